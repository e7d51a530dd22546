/*
 * Serializable, so Unity can store it on components: it holds lists of message names and value
 * types, plus one list for each kind of value.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class MessageOptions {
	
	public enum ValueType{None, Object, Text, Numeric, Vector2, Vector3};
	
	public List<string> message = new List<string>();
	public List<ValueType> type = new List<ValueType>();
	
	public List<Object> obj = new List<Object>();
	public List<string> text = new List<string>();
	public List<float> num = new List<float>();
	public List<Vector2> vect2 = new List<Vector2>();
	public List<Vector3> vect3 = new List<Vector3>();
}

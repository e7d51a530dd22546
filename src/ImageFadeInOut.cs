/*
 * Pulses the taphere image forever, as fadeIn and fadeOut start each other when they finish.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ImageFadeInOut : MonoBehaviour
{
	public Image taphere;

	public float fadeInTime = 2f;

	public float fadeOutTime = 2f;

	private IEnumerator fadeIn()
	{
		// Eleven alpha steps from 0 to 1 in tenths, each waiting fadeInTime/10 (0.2 s by default),
		// then a 0.2 s hold.
		for (float i = 0f; i <= 10f; i += 1f)
		{
			this.taphere.color = new Color(this.taphere.color.r, this.taphere.color.g, this.taphere.color.b, i / 10f);
			yield return new WaitForSeconds(this.fadeInTime / 10f);
		}
		yield return new WaitForSeconds(0.2f);
		base.StartCoroutine(this.fadeOut());
		yield break;
	}

	private IEnumerator fadeOut()
	{
		for (float i = 10f; i >= 0f; i -= 1f)
		{
			this.taphere.color = new Color(this.taphere.color.r, this.taphere.color.g, this.taphere.color.b, i / 10f);
			yield return new WaitForSeconds(this.fadeOutTime / 10f);
		}
		base.StartCoroutine(this.fadeIn());
		yield break;
	}

	private void Start()
	{
		base.StartCoroutine(this.fadeIn());
	}

	private void Update()
	{
	}
}

// Stand-in for hoMove, the path mover of a waypoint asset: moves its object forward along its own
// z axis at speed units a second, from Start on.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public float speed;
	bool moving;

	void Start()
	{
		StartMove();
	}

	public void StartMove()
	{
		moving = true;
	}

	public void ChangeSpeed(float value)
	{
		speed = value;
	}

	void Update()
	{
		if (moving) transform.position = transform.position + transform.forward * speed * Time.deltaTime;
	}
}

/*
 * Spins its object about the down axis at speed degrees per second while SetRotation enables it.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
	public bool isEnabled = false;
	public float speed = 10f;
	void Update () {
		if (isEnabled)
		{
			//rotate movement
			transform.Rotate(Vector3.down * Time.deltaTime * speed);
		}
	}

	public void SetRotation(bool opt)
	{
		 isEnabled = opt;
	}
}

/*
 * Each frame it turns its object by the current tilt, scaled by deltaTime and speed.
 */
using UnityEngine;

public class Accel : MonoBehaviour {
	public float speed = 10f;
	void Update () {
		//turn with the device's tilt: left / right about the vertical axis, forward / back about the horizontal one
		transform.Rotate(new Vector3(Input.acceleration.y, Input.acceleration.x, 0) * Time.deltaTime * speed);
	}
}

/*
 * Spins the object about its local Z axis at 360 degrees per second and logs RotationTracker's
 * angular velocity every frame.
 */
using UnityEngine;

public class ConstantSpin : MonoBehaviour {

	RotationTracker rotationTracker;

	void Start()
	{
		rotationTracker = GetComponent<RotationTracker>();
	}

	// Update is called once per frame
	void Update () {

		transform.Rotate(new Vector3(0f,0f,360f) * Time.deltaTime);
		Debug.Log(rotationTracker.angularVelocity);
	}
}

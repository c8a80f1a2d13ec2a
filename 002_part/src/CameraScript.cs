/*
 * Each frame, stores where the camera target's world position appears in this camera's screen
 * coordinates.
 */
using UnityEngine;

public class CameraScript:MonoBehaviour
{
	public Transform mainbox;
	public Transform cameratarget;

	public Vector3 screenPos1;

	void Start ()
	{

	}

	void Update ()
	{
		screenPos1 = GetComponent<Camera>().WorldToScreenPoint(cameratarget.position);
	}
}

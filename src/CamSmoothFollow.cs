using UnityEngine;

/// <summary>
/// Follow camera: cameraControl sets target, distance and height every frame.
/// </summary>
public class CamSmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;

	// Sits distance behind the target along its facing and height above it, looking at it.
	void LateUpdate ()
	{
		if (!target)
			return;
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.LookAt (target);
	}
}

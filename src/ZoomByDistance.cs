/*
 * Keeps this object a scroll-adjustable distance from a target along offset.
 */
using UnityEngine;

public class ZoomByDistance : MonoBehaviour {

	public Transform target;
	public Vector3 offset = new Vector3(0, 0, 1.0f);
	public float minZoom = 5.0f;
	public float maxZoom = 15.0f;
	public float zoomSpeed = 4.0f;
	private float currentZoom = 10.0f;


	void Update () {
		// With zoomSpeed 4, a scroll axis of 0.1 moves 10 to 9.6, then clamped to 5 through 15.
		currentZoom -= Input.GetAxis("Mouse ScrollWheel") * zoomSpeed;
		currentZoom = Mathf.Clamp(currentZoom, minZoom, maxZoom);
	}
	void LateUpdate () {
		transform.position = target.position - offset * currentZoom;
	}

}

/*
 * Turns mouse movement into first-person look: this object pitches about its local x axis, while
 * its parent turns about its own up axis.
 */
using UnityEngine;

public class CameraWalk : MonoBehaviour {


	
	Vector2 mouseLook;
	Vector2 smoothV;
	public float sensitive = 2.0f;
	public float smoothing = 1.0f;
	GameObject character;

	void Start () {

		character = transform.parent.gameObject;

	}
	
	void Update () {
		
		Vector2 mouseDelta = new Vector2(Input.GetAxisRaw("Mouse X"), Input.GetAxisRaw("Mouse Y"));
	    mouseDelta = Vector2.Scale(mouseDelta, new Vector2(sensitive * smoothing, sensitive * smoothing));
	    // With sensitive 2 and smoothing 1, a raw delta of 1 becomes 2 and the lerp factor is 1,
	    // so 2 degrees are added this frame.
	    smoothV.x = Mathf.Lerp (smoothV.x, mouseDelta.x, 1f / smoothing);
	    smoothV.y = Mathf.Lerp (smoothV.y, mouseDelta.y, 1f / smoothing);
	    mouseLook += smoothV;
		
		transform.localRotation = Quaternion.AngleAxis (-mouseLook.y, Vector3.right);
		character.transform.localRotation = Quaternion.AngleAxis (mouseLook.x, character.transform.up);
	}

}

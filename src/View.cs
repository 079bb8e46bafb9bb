/*
 * Moves the main camera to fixed front or top poses and turns camera rotation off in MAIN,
 * resetting the btnRotateCam label to Rotate.
 */
using UnityEngine;

public class View : MonoBehaviour {

	public static bool isTopView;

	// Use this for initialization
	void Start () {
		
	}
	
	public void FrontView(){
		
		Camera.main.transform.rotation = Quaternion.Euler(0 , 0 , 0);
		Camera.main.transform.position = new Vector3(  0.5f , 0.5f , -3 ); 

		MAIN._isRotateCam = false;
		GameObject rotCam = GameObject.Find("btnRotateCam");
		rotCam.GetComponentInChildren<UnityEngine.UI.Text>().text = "Rotate";

	}

	public void TopView(){
		
		isTopView = true;
		// Pitching 90 degrees about x points the camera straight down from height 3 over the point
		// (0.5, 0.5).
		Camera.main.transform.rotation = Quaternion.Euler(90 , 0 ,0);
		Camera.main.transform.position = new Vector3( 0.5f , 3 , 0.5f );


		MAIN._isRotateCam = false;
		GameObject rotCam = GameObject.Find("btnRotateCam");
		rotCam.GetComponentInChildren<UnityEngine.UI.Text>().text = "Rotate";

	}


}

/*
 * Edits cams on the selected part, removing the selected module's rotation about Vector3.down
 * first and putting it back afterwards. CamFrontDis reads a millimetre value from the infFrontFoot
 * field and stores it as the frame's panelFront. For PG1 frames it also shifts the frame in z by
 * the change. ChangeFaceCam moves name-matched child cubes to the opposite face of the selected
 * frame or panel and toggles the Cam component's camFace to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class EditCam : MonoBehaviour {
	bool changeFaceCam;
	public void CamFrontDis (string f){
		GameObject tempinfcamFront = GameObject.Find("infFrontFoot");
		// Empty or non-numeric text changes nothing. The field holds millimetres, while
		// positions are in metres.
		float tempfcamFront;
		if (!float.TryParse(tempinfcamFront.GetComponent<InputField>().text, out tempfcamFront)) return;
		// MAIN.GOsellected needs a Panel component; the z shift below is made while its rotation
		// is removed.
		MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
		Transform frame = MAIN.FRAMEsellected.transform;
		// The frame is detached during the move and then reattached to its Panel.GoParent.
		frame.parent = null;
		// The shift uses the old panelFront before it is overwritten. Example: old panelFront 0.02
		// and text "30" give z + 0.02 - 0.03, so the frame moves 0.01 toward -z.
		if(frame.GetComponent<Panel>().PG1)
			frame.transform.position = new Vector3(frame.transform.position.x, frame.transform.position.y, frame.transform.position.z+frame.GetComponent<Panel>().panelFront-tempfcamFront*0.001f);
		frame.GetComponent<Panel>().panelFront = tempfcamFront/1000f;
		frame.parent = frame.GetComponent<Panel>().GoParent.transform;
		MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
	}
	public void ChangeFaceCam () {
		// Renderer bounds are world-aligned, so the bounds sizes and axis-aligned moves in
		// ChangeFaceCamBase are measured with the module unrotated.
		MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
		ChangeFaceCamBase();
		MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
	}
	public void ChangeFaceCamBase () {
		changeFaceCam = true;
		if (changeFaceCam) {
			// When both flags are set the panel is used; the chosen part needs a Cam component.
			if(MAIN._issellectedFrame || MAIN._issellectedPanel){
				GameObject tempPanel = null;
				if(MAIN._issellectedFrame){
					tempPanel = MAIN.FRAMEsellected;
				}
				if(MAIN._issellectedPanel){
					tempPanel = MAIN.PANELsellected;
				}
				// Go includes inactive objects and tempPanel itself, and the loop reparents every
				// entry, so each needs a Panel with GoParent set.
				Transform[] Go = tempPanel.GetComponentsInChildren<Transform>(true);
				// Each face flips to its opposite, putting matched cubes 0.005 inside that face.
				// Example: a centre y of 0.5 and a bounds height of 0.018 put the cubes at y
				// 0.496. camFace changes only if some name matches.
				if(tempPanel.GetComponent<Cam>().camFace == "faceTop"){
					foreach(Transform C in Go)
					{
						if(C.name == "camD15FL" || C.name == "camD15FR" || C.name == "camD15BL" || C.name == "camD15BR" || C.name == "camD15TL" || C.name == "camD15TR" || C.name == "camD15BOL" || C.name == "camD15BOR"){
							// Children are detached so they stay put while this cube moves; they
							// are still in Go, so the loop reparents them when it reaches them.
							C.DetachChildren();
							C.transform.position = new Vector3(C.transform.position.x, tempPanel.transform.position.y-tempPanel.GetComponent<Renderer>().bounds.size.y/2+0.005f, C.transform.position.z);
							tempPanel.GetComponent<Cam>().camFace = "faceBottom";
						}
						C.transform.parent = C.GetComponent<Panel>().GoParent.transform;
					}
				}else if(tempPanel.GetComponent<Cam>().camFace == "faceBottom"){
					foreach(Transform C in Go)
					{
						if(C.name == "camD15FL" || C.name == "camD15FR" || C.name == "camD15BL" || C.name == "camD15BR" || C.name == "camD15TL" || C.name == "camD15TR" || C.name == "camD15BOL" || C.name == "camD15BOR"){
							C.DetachChildren();
							C.transform.position = new Vector3(C.transform.position.x, tempPanel.transform.position.y+tempPanel.GetComponent<Renderer>().bounds.size.y/2-0.005f, C.transform.position.z);
							tempPanel.GetComponent<Cam>().camFace = "faceTop";
						}
						C.transform.parent = C.GetComponent<Panel>().GoParent.transform;
					}
				}else if(tempPanel.GetComponent<Cam>().camFace == "faceRight"){
					print("Right");
					foreach(Transform C in Go)
					{
						// Left/right match FT, FB, BT, BB instead of FL, FR, BL, BR and move cubes
						// along x.
						if(C.name == "camD15FT" || C.name == "camD15FB" || C.name == "camD15BT" || C.name == "camD15BB" || C.name == "camD15TL" || C.name == "camD15TR" || C.name == "camD15BOL" || C.name == "camD15BOR"){
							C.DetachChildren();
							C.transform.position = new Vector3(tempPanel.transform.position.x-tempPanel.GetComponent<Renderer>().bounds.size.x/2+0.005f, C.transform.position.y, C.transform.position.z);
							tempPanel.GetComponent<Cam>().camFace = "faceLeft";
						}
						C.transform.parent = C.GetComponent<Panel>().GoParent.transform;
					}
				}else if(tempPanel.GetComponent<Cam>().camFace == "faceLeft"){
					print("Left");
					foreach(Transform C in Go)
					{
						if(C.name == "camD15FT" || C.name == "camD15FB" || C.name == "camD15BT" || C.name == "camD15BB" || C.name == "camD15TL" || C.name == "camD15TR" || C.name == "camD15BOL" || C.name == "camD15BOR"){
							C.DetachChildren();
							C.transform.position = new Vector3(tempPanel.transform.position.x+tempPanel.GetComponent<Renderer>().bounds.size.x/2-0.005f, C.transform.position.y, C.transform.position.z);
							tempPanel.GetComponent<Cam>().camFace = "faceRight";
						}
						C.transform.parent = C.GetComponent<Panel>().GoParent.transform;
					}
				}else if(tempPanel.GetComponent<Cam>().camFace == "faceFront"){
					// Front/back use the top/bottom names but move cubes along z.
					foreach(Transform C in Go)
					{
						if(C.name == "camD15FL" || C.name == "camD15FR" || C.name == "camD15BL" || C.name == "camD15BR" || C.name == "camD15TL" || C.name == "camD15TR" || C.name == "camD15BOL" || C.name == "camD15BOR"){
							C.DetachChildren();
							C.transform.position = new Vector3(C.transform.position.x, C.transform.position.y, tempPanel.transform.position.z+tempPanel.GetComponent<Renderer>().bounds.size.z/2-0.005f);
							tempPanel.GetComponent<Cam>().camFace = "faceBack";
						}
						C.transform.parent = C.GetComponent<Panel>().GoParent.transform;
					}
				}else if(tempPanel.GetComponent<Cam>().camFace == "faceBack"){
					foreach(Transform C in Go)
					{
						if(C.name == "camD15FL" || C.name == "camD15FR" || C.name == "camD15BL" || C.name == "camD15BR" || C.name == "camD15TL" || C.name == "camD15TR" || C.name == "camD15BOL" || C.name == "camD15BOR"){
							C.DetachChildren();
							C.transform.position = new Vector3(C.transform.position.x, C.transform.position.y, tempPanel.transform.position.z-tempPanel.GetComponent<Renderer>().bounds.size.z/2+0.005f);
							tempPanel.GetComponent<Cam>().camFace = "faceFront";
						}
						C.transform.parent = C.GetComponent<Panel>().GoParent.transform;
					}
				}
			}
			changeFaceCam = false;
		}
	}
}

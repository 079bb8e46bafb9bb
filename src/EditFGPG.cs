/*
 * Edits the horizontal rails of the selected cabinet. It can split a full top or bottom panel into
 * a front strip and a back strip, merge such strips back into one panel, and change a strip's
 * depth, front overhang, flat or upright orientation, and front or back position. The public
 * methods read the cabinet from MAIN.GOsellected and the rail from MAIN.FRAMEsellected. Before any
 * maths they turn the cabinet back by its modulRotateAngle, so world-aligned Renderer.bounds and
 * positions match the cabinet's own axes, and they turn it forward again at the end. In that
 * unturned frame the cabinet front lies toward -Z and its top toward +Y. Most methods detach the
 * parts they move and reattach each one to its Panel.GoParent, so every moved object needs a Panel
 * with GoParent set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class EditFGPG : MonoBehaviour
{
	/// <summary>
	/// Looked up by name in Start; GameObject.Find gives null when no active object has that name.
	/// </summary>
	private GameObject togFG1;
	private GameObject togFG2;
	// Use this for initialization
	void Start ()
	{
		togFG1 = GameObject.Find ("TogFG1");
		togFG2 = GameObject.Find ("TogFG2");
	}
	
	/// <summary>
	/// Merges the front and back strips on the selected rail's side into one full-depth panel,
	/// named FT at the top or FB at the bottom, then destroys both strips and clears the cabinet's
	/// FG1 or FG2. The selected rail's name picks the side. A rail with any other name leaves the
	/// cabinet as it was, turned back and then forward again.
	/// </summary>
	public void RemoveFG ()
	{
		MAIN.GOsellected.transform.Rotate (Vector3.down, -MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
		GameObject Gobase = MAIN.GOsellected;
		GameObject Gofg = MAIN.FRAMEsellected;
		float FgFront1 = 0;
		float FgFront2 = 0;
		// Collected once, before any Destroy. Destroy only takes effect at the end of the frame,
		// so the strips can still be found by name in the delete loops below.
		Transform[] ts = MAIN.GOsellected.GetComponentsInChildren<Transform> (true);
		// The overhang comes from FT1 for the top panel and from FB1 for the bottom one. If that
		// strip is missing, the overhang stays 0.
		foreach (Transform tran in ts) {
			if (tran.gameObject.name == "FT1") {
				FgFront1 = tran.gameObject.GetComponent<Panel> ().panelFront;
			}
			if (tran.gameObject.name == "FB1") {
				FgFront2 = tran.gameObject.GetComponent<Panel> ().panelFront;
			}
		}
		string moduletypeFG = MAIN.GOsellected.GetComponent<Panel> ().modulType;
		// These are world bounds of the cabinet, which equal its width, height and depth only
		// because it was turned back just above.
		float PosX = MAIN.GOsellected.GetComponent<Renderer> ().bounds.size.x;
		float PosY = MAIN.GOsellected.GetComponent<Renderer> ().bounds.size.y;
		float PosZ = MAIN.GOsellected.GetComponent<Renderer> ().bounds.size.z;
		float PanelT = MAIN.GOsellected.GetComponent<Panel> ().panelT;
		if (MAIN.FRAMEsellected.gameObject.name == "FT1" || MAIN.FRAMEsellected.gameObject.name == "FT2") {
			GameObject go = GameObject.CreatePrimitive (PrimitiveType.Cube);
			// Width leaves room for the two side panels, and depth adds the overhang; e.g. width
			// 0.6, thickness 0.018, depth 0.56 and overhang 0.02 give 0.564 by 0.018 by 0.58.
			go.transform.localScale = new Vector3 (PosX - (2 * PanelT), PanelT, PosZ + FgFront1);
			// Puts the top face flush with the cabinet top; e.g. cabinet height 0.72 and thickness
			// 0.018 put the centre 0.351 above the cabinet centre.
			float tYFG = Gobase.transform.position.y + (PosY / 2 - PanelT / 2);
			// Moving the centre half the overhang toward -Z keeps the back face on the cabinet
			// back while the front sticks out. With 0.58 depth and a 0.02 overhang, the back face
			// stays at +0.28 and the front face reaches -0.30.
			go.transform.position = new Vector3 (Gobase.transform.position.x, tYFG, Gobase.transform.position.z - FgFront1 / 2);
			go.AddComponent<ParentChild> ().isParent = false;
			go.GetComponent<ParentChild> ().isChild = true;
			// parentID holds the new panel's own instance ID, and childID copies the cabinet's
			// parentID, which links the panel to that cabinet.
			go.GetComponent<ParentChild> ().parentID = go.GetInstanceID ();
			go.GetComponent<ParentChild> ().childID = Gobase.GetComponent<ParentChild> ().parentID;
			go.GetComponent<Renderer> ().material = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMaterial;
			go.gameObject.name = "FT";
			go.tag = "Modul";
			go.layer = 8;
			go.transform.parent = Gobase.transform;
			// Called after the cube is parented to the cabinet and before any of its Panel fields
			// are written below.
			Panel.addPanelData (go, Gobase);
			go.GetComponent<Panel> ().panelMaterial = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMaterial;
			go.GetComponent<Panel> ().panelMat = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMat;
			go.GetComponent<Panel> ().panelFront = FgFront1;
			go.GetComponent<Panel> ().panelDirection = "H";
			go.AddComponent<Cam> ();
			go.GetComponent<Cam> ().camFace = "faceTop";
			// Both strips are removed, whichever one of the pair was selected.
			foreach (Transform tran in ts) {//delete FT
				if (tran.gameObject.name == "FT1" || tran.gameObject.name == "FT2") {
					Destroy (tran.gameObject);
					print ("delete FT done");
				}
			}
			// frameType changes only from KitchenBase; any other value is kept.
			if (MAIN.GOsellected.GetComponent<Panel> ().frameType == "KitchenBase") {
				MAIN.GOsellected.GetComponent<Panel> ().frameType = "F1";
			}
			// RemoveFG clears this flag and changeFG1 sets it.
			MAIN.GOsellected.GetComponent<Panel> ().FG1 = false;
		}
		// FRAMEsellected may already be queued for Destroy, but its name is still readable here
		// because Destroy is deferred.
		if (MAIN.FRAMEsellected.gameObject.name == "FB1" || MAIN.FRAMEsellected.gameObject.name == "FB2") {
			GameObject gobottom = GameObject.CreatePrimitive (PrimitiveType.Cube);
			gobottom.transform.localScale = new Vector3 (PosX - (2 * PanelT), PanelT, PosZ + FgFront2);
			// Mirror of the top case: the bottom face sits flush with the cabinet bottom.
			float tYFG = Gobase.transform.position.y - (PosY / 2 - PanelT / 2);
			gobottom.transform.position = new Vector3 (Gobase.transform.position.x, tYFG, Gobase.transform.position.z - FgFront2 / 2);
			gobottom.AddComponent<ParentChild> ().isParent = false;
			gobottom.GetComponent<ParentChild> ().isChild = true;
			gobottom.GetComponent<ParentChild> ().parentID = gobottom.GetInstanceID ();
			gobottom.GetComponent<ParentChild> ().childID = Gobase.GetComponent<ParentChild> ().parentID;
			gobottom.GetComponent<Renderer> ().material = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMaterial;
			gobottom.gameObject.name = "FB";
			gobottom.tag = "Modul";
			gobottom.layer = 8;
			gobottom.transform.parent = Gobase.transform;
			Panel.addPanelData (gobottom, Gobase);
			gobottom.GetComponent<Panel> ().panelMaterial = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMaterial;
			gobottom.GetComponent<Panel> ().panelMat = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMat;
			gobottom.GetComponent<Panel> ().panelFront = FgFront2;
			gobottom.AddComponent<Cam> ();
			gobottom.GetComponent<Cam>().camFace = "faceBottom";
			foreach (Transform tran in ts) {//delete FB
				if (tran.gameObject.name == "FB1" || tran.gameObject.name == "FB2") {
					Destroy (tran.gameObject);
					print ("delete FB done");
				}
			}
			// RemoveFG clears this flag and changeFG2 sets it.
			MAIN.GOsellected.GetComponent<Panel> ().FG2 = false;
		}
		MAIN.GOsellected.transform.Rotate (Vector3.down, MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
	}

	/// <summary>
	/// Splits the selected rail into a front strip FT1 and a back strip FT2, each 0.106 deep with
	/// the rail's width and thickness. It then destroys any child named FT, lengthens the BA panel
	/// upward, and sets the cabinet's FG1. Clearing MAIN._issellected at the end makes a second
	/// call do nothing until something is selected again.
	/// </summary>
	public void changeFG1 ()
	{
		if (MAIN._issellected) {
			MAIN.GOsellected.transform.Rotate (Vector3.down, -MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
			GameObject Gobase = MAIN.GOsellected;
			GameObject Gofg = MAIN.FRAMEsellected;
			// Detached so its world position and bounds are read without the cabinet's transform
			// in between. It is reattached to its GoParent once both strips exist.
			Gofg.transform.parent = null;
			float frontFG = Gofg.GetComponent<Panel> ().panelFront;
			string moduletypeFG = MAIN.GOsellected.GetComponent<Panel> ().modulType;
			float posXf = MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.x;
			float posZf = MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.z;
			float PanelTF = MAIN.FRAMEsellected.GetComponent<Panel> ().panelT;
			GameObject go = GameObject.CreatePrimitive (PrimitiveType.Cube);
			// 0.106 is the strip depth; the 0.053 used below is half of it.
			go.transform.localScale = new Vector3 (posXf, PanelTF, 0.106f);
			float tXFG = Gofg.transform.position.y;
			// Keeps FT1's front face on the rail's front face. E.g. a rail 0.58 deep centred at z
			// gives an offset of 0.237, so FT1 spans z-0.29 to z-0.184.
			float tZFG = Gofg.transform.position.z - (posZf / 2 - 0.053f);
			go.transform.position = new Vector3 (Gofg.transform.position.x, tXFG, tZFG);
			go.AddComponent<ParentChild> ().isParent = false;
			go.GetComponent<ParentChild> ().isChild = true;
			go.GetComponent<ParentChild> ().parentID = go.GetInstanceID ();
			go.GetComponent<ParentChild> ().childID = Gobase.GetComponent<ParentChild> ().parentID;
			go.GetComponent<Renderer> ().material = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMaterial;
			go.gameObject.name = "FT1";
			go.tag = "Modul";
			go.layer = 8;
			go.transform.parent = Gobase.transform;
			Panel.addPanelData (go, Gobase);
			go.GetComponent<Panel> ().panelMaterial = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMaterial;
			go.GetComponent<Panel> ().panelMat = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMat;
			go.GetComponent<Panel> ().panelFront = frontFG;
			// On the strips, FG1 marks FT1 as the front one and FG2 marks FT2 as the back one.
			// HeightFG branches on these flags, and changeDirectionFG branches on the names.
			go.GetComponent<Panel> ().FG1 = true;
			go.GetComponent<Panel> ().panelDirection = "H";
			// Read back from the world Y size while the cabinet is turned back, so it equals the
			// strip's thickness.
			go.GetComponent<Panel> ().panelT = go.GetComponent<Renderer> ().bounds.size.y;
			go.GetComponent<Panel> ().panelEdgeE1 = "Edge-" + go.GetComponent<Panel> ().panelMat;
			go.GetComponent<Panel> ().panelEdgeE3 = "Edge-" + go.GetComponent<Panel> ().panelMat;
			go.AddComponent<Cam> ();
			go.GetComponent<Cam> ().camFace = "faceTop";
			go.GetComponent<Cam> ().camFromSide = "fromFront";
			go.GetComponent<Cam> ().connectNameLeft = "None";
			go.GetComponent<Cam> ().connectNameRight = "None";
			GameObject goBack = GameObject.CreatePrimitive (PrimitiveType.Cube);
			goBack.transform.localScale = new Vector3 (posXf, PanelTF, 0.106f);
			float tXFG2 = Gofg.transform.position.y;
			// The back strip's back face ends 0.018 short of the rail's back face. With the same
			// 0.58 rail, FT2 is centred at z+0.219 and spans z+0.166 to z+0.272.
			float tZFG2 = Gofg.transform.position.z + (posZf / 2 - 0.053f) - 0.018f;
			goBack.transform.position = new Vector3 (Gofg.transform.position.x, tXFG2, tZFG2);
			goBack.AddComponent<ParentChild> ().isParent = false;
			goBack.GetComponent<ParentChild> ().isChild = true;
			goBack.GetComponent<ParentChild> ().parentID = goBack.GetInstanceID ();
			goBack.GetComponent<ParentChild> ().childID = Gobase.GetComponent<ParentChild> ().parentID;
			goBack.GetComponent<Renderer> ().material = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMaterial;
			goBack.gameObject.name = "FT2";
			goBack.tag = "Modul";
			goBack.layer = 8;
			goBack.transform.parent = Gobase.transform;
			Panel.addPanelData (goBack, Gobase);
			goBack.GetComponent<Panel> ().panelMaterial = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMaterial;
			goBack.GetComponent<Panel> ().panelMat = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMat;
			goBack.GetComponent<Panel> ().FG2 = true;
			goBack.GetComponent<Panel> ().panelDirection = "H";
			goBack.GetComponent<Panel> ().panelT = goBack.GetComponent<Renderer> ().bounds.size.y;
			goBack.GetComponent<Panel> ().panelBackOver = true;
			goBack.GetComponent<Panel> ().panelEdgeE1 = "Edge-" + goBack.GetComponent<Panel> ().panelMat;
			goBack.GetComponent<Panel> ().panelEdgeE3 = "Edge-" + goBack.GetComponent<Panel> ().panelMat;
			goBack.AddComponent<Cam> ();
			goBack.GetComponent<Cam> ().camFace = "faceTop";
			goBack.GetComponent<Cam> ().camFromSide = "fromBack";
			goBack.GetComponent<Cam> ().connectNameLeft = "None";
			goBack.GetComponent<Cam> ().connectNameRight = "None";
			Gofg.transform.parent = Gofg.GetComponent<Panel> ().GoParent.transform;
			float PanelTb = MAIN.GOsellected.GetComponent<Panel> ().panelT;
			// Collected after the strips were added, so FT1 and FT2 appear in it but never match
			// the names tested below.
			Transform[] tsg = MAIN.GOsellected.GetComponentsInChildren<Transform> (true);
			foreach (Transform tran in tsg) {
				if (tran.gameObject.name == "FT") {//delete FT
					Destroy (tran.gameObject);
					print ("delete FT done");
				}
				// BA is detached, and so are its CamClone-tagged descendants, so changing its
				// scale does not stretch or shift them.
				if (tran.gameObject.name == "BA") {
					tran.parent = null;
					Transform[] tsBack = tran.GetComponentsInChildren<Transform> (true);
					foreach (Transform tBack in tsBack) {
						if (tBack.tag == "CamClone") {
							tBack.transform.parent = null;
						}
					}
					// Grows by PanelTb - 0.01 and moves up by half of that, so the bottom edge
					// stays and the top edge rises. E.g. PanelTb 0.018 adds 0.008 to the height
					// and 0.004 to Y.
					tran.transform.localScale = new Vector3 (tran.transform.localScale.x, tran.transform.localScale.y - 0.01f + PanelTb, tran.transform.localScale.z);
					tran.transform.position = new Vector3 (tran.transform.position.x, tran.transform.position.y - 0.005f + PanelTb / 2, tran.transform.position.z);
					// Both the panelH and H records grow by the same amount as the scale.
					tran.GetComponent<Panel> ().panelH = tran.GetComponent<Panel> ().panelH - 0.01f + PanelTb;
					tran.GetComponent<Panel> ().H = tran.GetComponent<Panel> ().H - 0.01f + PanelTb;
					//ranh
					foreach (Transform tRanh in tsBack) {
						if (tRanh.gameObject.name == "camRanhLeft" || tRanh.gameObject.name == "camRanhRight") {
							// The side grooves grow by the same amount and move the same way as
							// the back panel. Their height is set from panelH, not from their
							// current scale.
							tRanh.transform.localScale = new Vector3 (tRanh.transform.localScale.x, tRanh.GetComponent<Panel> ().panelH - 0.01f + PanelTb, tRanh.transform.localScale.z);
							tRanh.transform.position = new Vector3 (tRanh.transform.position.x, tRanh.transform.position.y - 0.005f + PanelTb / 2, tRanh.transform.position.z);
							tRanh.GetComponent<Panel> ().panelH = tRanh.GetComponent<Panel> ().panelH - 0.01f + PanelTb;
							tRanh.GetComponent<Panel> ().H = tRanh.GetComponent<Panel> ().panelH;
						}
						// The top groove is not resized, only raised by the full growth, so it
						// stays at BA's new top edge.
						if (tRanh.gameObject.name == "camRanhTop") {
							tRanh.transform.position = new Vector3 (tRanh.transform.position.x, tRanh.transform.position.y - 0.01f + PanelTb, tRanh.transform.position.z);
						}
						// tsBack includes BA itself, so every entry, BA included, must carry a
						// Panel with GoParent set.
						tRanh.transform.parent = tRanh.GetComponent<Panel> ().GoParent.transform;
					}
					tran.parent = tran.GetComponent<Panel> ().GoParent.transform;
				}
			}
			MAIN.GOsellected.GetComponent<Panel> ().FG1 = true;
			MAIN.GOsellected.transform.Rotate (Vector3.down, MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
			MAIN._issellected = false;
		}
	}

	/// <summary>
	/// Same split as changeFG1, done on the bottom. It creates strips FB1 and FB2, destroys any
	/// child named FB, grows the BA panel downward, and sets the cabinet's FG2. It is guarded by
	/// and clears MAIN._issellected in the same way.
	/// </summary>
	public void changeFG2 ()
	{
		if (MAIN._issellected) {
			MAIN.GOsellected.transform.Rotate (Vector3.down, -MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
			GameObject Gobase = MAIN.GOsellected;
			GameObject Gofg = MAIN.FRAMEsellected;
			Gofg.transform.parent = null;
			float frontFG = Gofg.GetComponent<Panel> ().panelFront;
			string moduletypeFG = MAIN.GOsellected.GetComponent<Panel> ().modulType;
			float posXf = MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.x;
			float posZf = MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.z;
			float PanelTF = MAIN.FRAMEsellected.GetComponent<Panel> ().panelT;
			GameObject go = GameObject.CreatePrimitive (PrimitiveType.Cube);
			go.AddComponent<ParentChild> ().isParent = false;
			go.GetComponent<ParentChild> ().isChild = true;
			go.GetComponent<ParentChild> ().parentID = go.GetInstanceID ();
			go.GetComponent<ParentChild> ().childID = Gobase.GetComponent<ParentChild> ().parentID;
			go.transform.localScale = new Vector3 (posXf, PanelTF, 0.106f);
			float tXFG = Gofg.transform.position.y;
			// As in changeFG1, FB1's front face lands on the rail's front face.
			float tZFG = Gofg.transform.position.z - (posZf / 2 - 0.053f);
			go.transform.position = new Vector3 (Gofg.transform.position.x, tXFG, tZFG);
			go.GetComponent<Renderer> ().material = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMaterial;
			go.gameObject.name = "FB1";
			go.tag = "Modul";
			go.layer = 8;
			go.transform.parent = MAIN.GOsellected.transform;
			Panel.addPanelData (go, MAIN.GOsellected);
			go.GetComponent<Panel> ().panelMaterial = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMaterial;
			go.GetComponent<Panel> ().panelMat = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMat;
			go.GetComponent<Panel> ().panelFront = frontFG;
			go.GetComponent<Panel> ().FG1 = true;
			go.GetComponent<Panel> ().panelDirection = "H";
			go.GetComponent<Panel> ().panelT = go.GetComponent<Renderer> ().bounds.size.y;
			go.GetComponent<Panel> ().panelEdgeE1 = "Edge-" + go.GetComponent<Panel> ().panelMat;
			go.GetComponent<Panel> ().panelEdgeE3 = "Edge-" + go.GetComponent<Panel> ().panelMat;
			go.AddComponent<Cam> ();
			go.GetComponent<Cam> ().camFace = "faceTop";
			go.GetComponent<Cam> ().camFromSide = "fromFront";
			go.GetComponent<Cam> ().connectNameLeft = "None";
			go.GetComponent<Cam> ().connectNameRight = "None";
			GameObject goBack = GameObject.CreatePrimitive (PrimitiveType.Cube);
			goBack.AddComponent<ParentChild> ().isParent = false;
			goBack.GetComponent<ParentChild> ().isChild = true;
			goBack.GetComponent<ParentChild> ().parentID = goBack.GetInstanceID ();
			goBack.GetComponent<ParentChild> ().childID = Gobase.GetComponent<ParentChild> ().parentID;
			goBack.transform.localScale = new Vector3 (posXf, PanelTF, 0.106f);
			float tXFG2 = MAIN.FRAMEsellected.transform.position.y;
			// The back strip again stops 0.018 short of the rail's back face.
			float tZFG2 = MAIN.FRAMEsellected.transform.position.z + (posZf / 2 - 0.053f) - 0.018f;
			goBack.transform.position = new Vector3 (MAIN.FRAMEsellected.transform.position.x, tXFG2, tZFG2);
			goBack.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			goBack.gameObject.name = "FB2";
			goBack.tag = "Modul";
			goBack.layer = 8;
			goBack.transform.parent = MAIN.GOsellected.transform;
			Panel.addPanelData (goBack, MAIN.GOsellected);
			goBack.GetComponent<Panel> ().panelMaterial = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMaterial;
			goBack.GetComponent<Panel> ().panelMat = MAIN.FRAMEsellected.GetComponent<Panel> ().panelMat;
			goBack.GetComponent<Panel> ().FG2 = true;
			goBack.GetComponent<Panel> ().panelDirection = "H";
			goBack.GetComponent<Panel> ().panelT = goBack.GetComponent<Renderer> ().bounds.size.y;
			goBack.GetComponent<Panel> ().panelBackOver = true;
			goBack.GetComponent<Panel> ().panelEdgeE1 = "Edge-" + goBack.GetComponent<Panel> ().panelMat;
			goBack.GetComponent<Panel> ().panelEdgeE3 = "Edge-" + goBack.GetComponent<Panel> ().panelMat;
			print ("FB2");
			goBack.AddComponent<Cam> ();
			goBack.GetComponent<Cam> ().camFace = "faceTop";
			goBack.GetComponent<Cam> ().camFromSide = "fromBack";
			goBack.GetComponent<Cam> ().connectNameLeft = "None";
			goBack.GetComponent<Cam> ().connectNameRight = "None";

			Gofg.transform.parent = Gofg.GetComponent<Panel> ().GoParent.transform;
			float PanelTb = MAIN.GOsellected.GetComponent<Panel> ().panelT;
			// Gathered after FB1 and FB2 were parented to the cabinet, so they are in the list but
			// match neither name below.
			Transform[] tsg = MAIN.GOsellected.GetComponentsInChildren<Transform> (true);
			foreach (Transform tran in tsg) {
				if (tran.gameObject.name == "FB") {//delete FB
					Destroy (tran.gameObject);
					print ("delete FB done");
				}
				if (tran.gameObject.name == "BA") {
					tran.parent = null;
					Transform[] tsBack = tran.GetComponentsInChildren<Transform> (true);
					foreach (Transform tBack in tsBack) {
						if (tBack.tag == "CamClone") {
							tBack.transform.parent = null;
						}
					}
					// Grows by PanelTb - 0.01 as in changeFG1, but moves down by half of that, so
					// the top edge stays and the bottom edge drops; e.g. 0.018 lowers the centre
					// by 0.004.
					tran.transform.localScale = new Vector3 (tran.transform.localScale.x, tran.transform.localScale.y - 0.01f + PanelTb, tran.transform.localScale.z);
					tran.transform.position = new Vector3 (tran.transform.position.x, tran.transform.position.y + 0.005f - PanelTb / 2, tran.transform.position.z);
					tran.GetComponent<Panel> ().panelH = tran.GetComponent<Panel> ().panelH - 0.01f + PanelTb;
					tran.GetComponent<Panel> ().H = tran.GetComponent<Panel> ().H - 0.01f + PanelTb;
					//ranh
					foreach (Transform tRanh in tsBack) {
						if (tRanh.gameObject.name == "camRanhLeft" || tRanh.gameObject.name == "camRanhRight") {
							tRanh.transform.localScale = new Vector3 (tRanh.transform.localScale.x, tRanh.GetComponent<Panel> ().panelH - 0.01f + PanelTb, tRanh.transform.localScale.z);
							tRanh.transform.position = new Vector3 (tRanh.transform.position.x, tRanh.transform.position.y + 0.005f - PanelTb / 2, tRanh.transform.position.z);
							tRanh.GetComponent<Panel> ().panelH = tRanh.GetComponent<Panel> ().panelH - 0.01f + PanelTb;
							tRanh.GetComponent<Panel> ().H = tRanh.GetComponent<Panel> ().panelH;
						}
						// The bottom groove is not resized, only lowered by the full growth, so it
						// follows BA's new bottom edge.
						if (tRanh.gameObject.name == "camRanhBottom") {
							tRanh.transform.position = new Vector3 (tRanh.transform.position.x, tRanh.transform.position.y + 0.01f - PanelTb, tRanh.transform.position.z);
						}
						tRanh.transform.parent = tRanh.GetComponent<Panel> ().GoParent.transform;
					}
					tran.parent = tran.GetComponent<Panel> ().GoParent.transform;
				}
			}
			MAIN.GOsellected.GetComponent<Panel> ().FG2 = true;
			MAIN.GOsellected.transform.Rotate (Vector3.down, MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
			MAIN._issellected = false;
		}
	}
	//Height FG
	public void HeightFG (string f)
	{
		// The argument f is not read. The depth comes from the infHeightFG InputField and is
		// divided by 1000, so 150 becomes 0.15.
		GameObject IF = GameObject.Find ("infHeightFG");
		float height;
		// Empty or non-numeric text changes nothing, and the cabinet is not turned.
		if (!float.TryParse (IF.GetComponent<InputField> ().text, out height)) return;
		MAIN.GOsellected.transform.Rotate (Vector3.down, -MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
		GameObject Gofg = MAIN.FRAMEsellected;
		Gofg.transform.parent = null;
		float olk2 = Gofg.GetComponent<Panel> ().panelH;
		// kRad2 is the change in depth; e.g. panelH 0.106 and input 150 give 0.044.
		float kRad2 = height / 1000 - olk2;
		// The array includes Gofg itself. Cam-tagged objects are detached before the resize so
		// that scaling Gofg does not stretch or move them. They are moved by hand below and
		// reattached to their GoParent at the end.
		Transform[] tsa = Gofg.GetComponentsInChildren<Transform> (true);
		foreach (Transform tra in tsa) {
			if (tra.tag == "Cam") {
				tra.transform.parent = null;
			}
		}
		print ("X1=" + Gofg.GetComponent<Renderer> ().bounds.size.x);
		print ("Y1=" + Gofg.GetComponent<Renderer> ().bounds.size.y);
		print ("Z1=" + Gofg.GetComponent<Renderer> ().bounds.size.z);
		if (MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection == "H") {
			Gofg.transform.parent = null;
			// With the rail detached and the cabinet turned back, the world bounds equal the
			// cube's scale. X and Y are therefore kept, and only the depth along Z is replaced.
			Gofg.transform.localScale = new Vector3 (Gofg.GetComponent<Renderer> ().bounds.size.x, Gofg.GetComponent<Renderer> ().bounds.size.y, height / 1000);
			print ("X2=" + Gofg.GetComponent<Renderer> ().bounds.size.x);
			print ("Y2=" + Gofg.GetComponent<Renderer> ().bounds.size.y);
			print ("Z2=" + Gofg.GetComponent<Renderer> ().bounds.size.z);
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().FG1 == true) {
				// A front rail keeps its front face fixed by moving its centre half the change
				// toward the back, and its back-side Cam objects follow the moved back face.
				Gofg.transform.position = new Vector3 (Gofg.transform.position.x, Gofg.transform.position.y, Gofg.transform.position.z + kRad2 / 2f);
				print ("k=" + kRad2);
				foreach (Transform tran2 in tsa) {
					if (tran2.tag == "Cam" && tran2.GetComponent<Cam> ().camFromSide == "fromBack") {
						tran2.transform.position = new Vector3 (tran2.transform.position.x, tran2.transform.position.y, tran2.transform.position.z + kRad2);
					}
				}
			}
			// Back strip: the centre moves half the change toward -Z so the back face stays put,
			// and front-side Cam objects follow the front face. With 0.044 the centre moves -0.022
			// and those Cams move -0.044.
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().FG2 == true) {
				Gofg.transform.position = new Vector3 (Gofg.transform.position.x, Gofg.transform.position.y, Gofg.transform.position.z - kRad2 / 2f);
				foreach (Transform tran2 in tsa) {
					if (tran2.tag == "Cam" && tran2.GetComponent<Cam> ().camFromSide == "fromFront") {
						tran2.transform.position = new Vector3 (tran2.transform.position.x, tran2.transform.position.y, tran2.transform.position.z - kRad2);
					}
				}
			}
		}
		if (MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection == "F") {
			// An upright rail has been turned a quarter turn about X by changeDirectionFG, so its
			// local Z runs along world Y and is still the scale to set.
			Gofg.transform.localScale = new Vector3 (Gofg.transform.localScale.x, Gofg.transform.localScale.y, height * 0.001f);
			// A top rail keeps its top face and a bottom rail (FB1, FB2) its bottom face; the Cam
			// objects measured from the other face move the whole change with that face.
			bool kBottom = Gofg.name == "FB1" || Gofg.name == "FB2";
			// For a top rail with a change of 0.044, kDown is 0.044, so the centre drops 0.022 and
			// fromBottom Cams drop 0.044. For FB1 or FB2 the signs flip: the centre rises 0.022
			// and fromTop Cams rise 0.044.
			float kDown = kBottom ? -kRad2 : kRad2;
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().FG1 == true) {
				Gofg.transform.position = new Vector3 (Gofg.transform.position.x, Gofg.transform.position.y - kDown / 2f, Gofg.transform.position.z);
			}
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().FG2 == true) {
				Gofg.transform.position = new Vector3 (Gofg.transform.position.x, Gofg.transform.position.y - kDown / 2f, Gofg.transform.position.z);
			}
			foreach (Transform tab in tsa) {
				if (tab.tag == "Cam" && tab.GetComponent<Cam> ().camFromSide == (kBottom ? "fromTop" : "fromBottom")) {
					tab.transform.position = new Vector3 (tab.transform.position.x, tab.transform.position.y - kDown, tab.transform.position.z);
				}
			}
		}
	
		// Each Cam-tagged object needs a Panel whose GoParent is set, or this reattach fails.
		foreach (Transform tra in tsa) {
			if (tra.tag == "Cam") {
				tra.transform.parent = tra.GetComponent<Panel> ().GoParent.transform;
			}
		}
		// Stored so the next call measures its change from the new depth.
		Gofg.GetComponent<Panel> ().panelH = height / 1000;
		Gofg.transform.parent = Gofg.GetComponent<Panel> ().GoParent.transform;
		MAIN.GOsellected.transform.Rotate (Vector3.down, MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
	}

	/// <summary>
	/// dir 0 lays the selected rail flat ("H") and dir 1 stands it upright ("F"). Asking for the
	/// direction it already has leaves its pose alone, but it is still detached, reattached and has
	/// its scale rounded. Only FT1, FT2, FB1 and FB2 get a computed position; any other name lands
	/// at world Y and Z of 0 in the chosen branch.
	/// </summary>
	public void changeDirectionFG (int dir)
	{
		MAIN.GOsellected.transform.Rotate (Vector3.down, -MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
		GameObject gomain = MAIN.GOsellected.gameObject;
		GameObject gp = MAIN.FRAMEsellected.gameObject;
		// Read before the turn. panelH and panelT are refreshed from the new bounds at the end of
		// each branch.
		float kP = gp.GetComponent<Panel> ().panelT;
		float ky = gp.GetComponent<Panel> ().panelH;
		float kf = gp.GetComponent<Panel> ().panelFront;
		MAIN.UnParent (gp);
		gp.transform.parent = null;
		print ("FGpanelD=" + gp.GetComponent<Renderer> ().bounds.size.z);
		print ("FGpanelH=" + gp.GetComponent<Renderer> ().bounds.size.y);
		float k1 = 0;
		float k2 = 0;

		if (dir == 0 && MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection != "H") {
			// A quarter turn about X lays the rail flat again.
			gp.transform.Rotate (Vector3.left, -90f);
			if (MAIN.FRAMEsellected.gameObject.name == "FT1") {
				// Flat top front rail: the top face is flush with the cabinet top and the front
				// face sits kf ahead of the cabinet front. E.g. a cabinet centred at 0.36 Y and 0
				// Z, 0.72 high and 0.56 deep, with kP 0.018, ky 0.106 and kf 0.02, gives Y 0.711
				// and Z -0.247.
				k1 = gomain.transform.position.y + gomain.GetComponent<Renderer> ().bounds.size.y / 2f - kP / 2f;
				k2 = gomain.transform.position.z - gomain.GetComponent<Renderer> ().bounds.size.z / 2f + ky / 2f - kf;
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFace = "faceTop";
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFromSide = "fromFront";
			}
			if (MAIN.FRAMEsellected.gameObject.name == "FT2") {
				k1 = gomain.transform.position.y + gomain.GetComponent<Renderer> ().bounds.size.y / 2f - kP / 2f;
				// Back rails take no overhang; their back face sits 0.018 in from the cabinet
				// back.
				k2 = gomain.transform.position.z + gomain.GetComponent<Renderer> ().bounds.size.z / 2f - ky / 2f - 0.018f;
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFace = "faceTop";
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFromSide = "fromBack";
			}
			if (MAIN.FRAMEsellected.gameObject.name == "FB1") {
				// Bottom rails keep their bottom face on the cabinet bottom.
				k1 = gomain.transform.position.y - gomain.GetComponent<Renderer> ().bounds.size.y / 2f + kP / 2f;
				k2 = gomain.transform.position.z - gomain.GetComponent<Renderer> ().bounds.size.z / 2f + ky / 2f - kf;
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFace = "faceTop";
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFromSide = "fromFront";
			}
			if (MAIN.FRAMEsellected.gameObject.name == "FB2") {

				k1 = gomain.transform.position.y - gomain.GetComponent<Renderer> ().bounds.size.y / 2f + kP / 2f;
				k2 = gomain.transform.position.z + gomain.GetComponent<Renderer> ().bounds.size.z / 2f - ky / 2f - 0.018f;

				MAIN.FRAMEsellected.GetComponent<Cam> ().camFace = "faceTop";
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFromSide = "fromBack";
			}
			gp.transform.position = new Vector3 (gp.transform.position.x, k1, k2);

			MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection = "H";
			// Once flat, the depth lies along world Z and the thickness along Y, so both are read
			// back from the bounds.
			MAIN.FRAMEsellected.GetComponent<Panel> ().panelH = MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.z;
			MAIN.FRAMEsellected.GetComponent<Panel> ().panelT = MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.y;
		}
		if (dir == 1 && MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection != "F") {
			gp.transform.Rotate (Vector3.left, 90f);
			if (MAIN.FRAMEsellected.gameObject.name == "FT1") {
				// Upright, the rail hangs ky down from the cabinet top and its thickness kP lies
				// along Z. With the numbers above, the centre Y is 0.667 and Z is -0.291.
				k1 = gomain.transform.position.y + gomain.GetComponent<Renderer> ().bounds.size.y / 2f - ky / 2f;
				k2 = gomain.transform.position.z - gomain.GetComponent<Renderer> ().bounds.size.z / 2f + kP / 2f - kf;
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFace = "faceFront";
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFromSide = "fromTop";
			}
			if (MAIN.FRAMEsellected.gameObject.name == "FT2") {
				k1 = gomain.transform.position.y + gomain.GetComponent<Renderer> ().bounds.size.y / 2f - ky / 2f;
				k2 = gomain.transform.position.z + gomain.GetComponent<Renderer> ().bounds.size.z / 2f - kP / 2f - 0.018f;
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFace = "faceFront";
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFromSide = "fromBottom";
			}
			if (MAIN.FRAMEsellected.gameObject.name == "FB1") {
				k1 = gomain.transform.position.y - gomain.GetComponent<Renderer> ().bounds.size.y / 2f + ky / 2f;
				k2 = gomain.transform.position.z - gomain.GetComponent<Renderer> ().bounds.size.z / 2f + kP / 2f - kf;
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFace = "faceFront";
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFromSide = "fromTop";
			}
			if (MAIN.FRAMEsellected.gameObject.name == "FB2") {
				k1 = gomain.transform.position.y - gomain.GetComponent<Renderer> ().bounds.size.y / 2f + ky / 2f;
				// Upright back rail: its back face is 0.018 in from the cabinet back.
				k2 = gomain.transform.position.z + gomain.GetComponent<Renderer> ().bounds.size.z / 2f - kP / 2f - 0.018f;
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFace = "faceFront";
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFromSide = "fromBottom";
			}
				gp.transform.position = new Vector3 (gp.transform.position.x, k1, k2);
			MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection = "F";
			// Upright, the height lies along world Y and the thickness along Z.
			MAIN.FRAMEsellected.GetComponent<Panel> ().panelH = MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.y;
			MAIN.FRAMEsellected.GetComponent<Panel> ().panelT = MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.z;
		}
		// SetParent keeps the world pose, so Unity works out a new localScale relative to
		// GoParent.
		gp.transform.SetParent (gp.GetComponent<Panel> ().GoParent.transform);
		// Each scale component is rounded to 7 decimals; e.g. 0.01800000071 becomes 0.018.
		gp.transform.localScale = new Vector3 ((float)Math.Round (gp.transform.localScale.x, 7), (float)Math.Round (gp.transform.localScale.y, 7), (float)Math.Round (gp.transform.localScale.z, 7));	
		if (gp.name == "FT2") {
			print ("3rotate02y=" + gp.GetComponent <Renderer>().bounds.size.y);
			print ("3rotate02z=" + gp.GetComponent <Renderer>().bounds.size.z);
		}
		if (gp.name == "FT1") {
			print ("3rotate01y=" + gp.GetComponent <Renderer>().bounds.size.y);
			print ("3rotate01z=" + gp.GetComponent <Renderer>().bounds.size.z);
		}
		MAIN.GOsellected.transform.Rotate (Vector3.down, MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
	}

	public void FrontFG (string f)
	{
		// The input is divided by 1000 and stored as panelFront. Only FT1 and FB1 move and are
		// updated; any other rail is detached and reattached unchanged.
		GameObject IF = GameObject.Find ("infFrontFG");
		float front;
		// Empty or non-numeric text changes nothing, and the cabinet is not turned.
		if (!float.TryParse (IF.GetComponent<InputField> ().text, out front)) return;
		MAIN.GOsellected.transform.Rotate (Vector3.down, -MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
		Transform tf = MAIN.FRAMEsellected.transform;
		tf.parent = null;
		if (tf.name == "FT1" || tf.name == "FB1") {
			// The centre moves along Z by the old overhang minus the new one. E.g. old 0.02 and
			// input 30 give -0.01, which pushes the front face 0.01 further out toward -Z.
			tf.transform.position = new Vector3 (tf.transform.position.x, tf.transform.position.y, tf.transform.position.z + tf.GetComponent<Panel> ().panelFront - front * 0.001f);
			tf.GetComponent<Panel> ().panelFront = front / 1000;
		}
		tf.parent = tf.GetComponent<Panel> ().GoParent.transform;
		MAIN.GOsellected.transform.Rotate (Vector3.down, MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
	}

	public void FrontPG (string f)
	{
		// Reads infFrontPG and divides it by 1000; the argument f is not read.
		GameObject IF = GameObject.Find ("infFrontPG");
		float front;
		// Empty or non-numeric text changes nothing, and the cabinet is not turned.
		if (!float.TryParse (IF.GetComponent<InputField> ().text, out front)) return;
		MAIN.GOsellected.transform.Rotate (Vector3.down, -MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
		Transform tf = MAIN.FRAMEsellected.transform;
		tf.parent = null;
		// Only a PG1 rail moves. panelFront is stored below either way, so a rail at the back
		// keeps its place, and the new value is used when changePositionPG brings it to the front.
		if (tf.GetComponent<Panel>().PG1) {
			tf.transform.position = new Vector3 (tf.transform.position.x, tf.transform.position.y, tf.transform.position.z + tf.GetComponent<Panel> ().panelFront - front * 0.001f);
		}
		tf.GetComponent<Panel> ().panelFront = front / 1000;

		tf.parent = tf.GetComponent<Panel> ().GoParent.transform;
		MAIN.GOsellected.transform.Rotate (Vector3.down, MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
	}
	//Height PG
	public void HeightPG (string f)
	{
		// Reads infHeightPG and divides it by 1000, then applies the change as HeightFG does, but
		// keyed on PG1 and PG2.
		GameObject IF = GameObject.Find ("infHeightPG");
		float height;
		// Empty or non-numeric text changes nothing, and the cabinet is not turned.
		if (!float.TryParse (IF.GetComponent<InputField> ().text, out height)) return;
		MAIN.GOsellected.transform.Rotate (Vector3.down, -MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
		GameObject Gofg = MAIN.FRAMEsellected;
		Gofg.transform.parent = null;
		float olk2 = Gofg.GetComponent<Panel> ().panelH;
		float kRad2 = height / 1000 - olk2;
		// The array includes Gofg. Cam-tagged objects are detached during the resize and
		// reattached to their GoParent afterwards.
		Transform[] tsa = Gofg.GetComponentsInChildren<Transform> (true);
		foreach (Transform tra in tsa) {
			if (tra.tag == "Cam") {
				tra.transform.parent = null;
			}
		}
		print ("X1=" + Gofg.GetComponent<Renderer> ().bounds.size.x);
		print ("Y1=" + Gofg.GetComponent<Renderer> ().bounds.size.y);
		print ("Z1=" + Gofg.GetComponent<Renderer> ().bounds.size.z);
		if (MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection == "H") {
			Gofg.transform.parent = null;
			Gofg.transform.localScale = new Vector3 (Gofg.GetComponent<Renderer> ().bounds.size.x, height / 1000, Gofg.GetComponent<Renderer> ().bounds.size.y);
			print ("X2=" + Gofg.GetComponent<Renderer> ().bounds.size.x);
			print ("Y2=" + Gofg.GetComponent<Renderer> ().bounds.size.y);
			print ("Z2=" + Gofg.GetComponent<Renderer> ().bounds.size.z);
			// The centre and the matching Cam objects move along Z by half of kRad2 and by all of
			// it, in the same pattern as HeightFG.
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().PG1 == true) {
				Gofg.transform.position = new Vector3 (Gofg.transform.position.x, Gofg.transform.position.y, Gofg.transform.position.z + kRad2 / 2f);
				print ("k=" + kRad2);
				foreach (Transform tran2 in tsa) {
					if (tran2.tag == "Cam" && tran2.GetComponent<Cam> ().camFromSide == "fromBack") {
						tran2.transform.position = new Vector3 (tran2.transform.position.x, tran2.transform.position.y, tran2.transform.position.z + kRad2);
					}
				}
			}
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().PG2 == true) {

				Gofg.transform.position = new Vector3 (Gofg.transform.position.x, Gofg.transform.position.y, Gofg.transform.position.z - kRad2 / 2f);
				foreach (Transform tran2 in tsa) {
					if (tran2.tag == "Cam" && tran2.GetComponent<Cam> ().camFromSide == "fromFront") {
						tran2.transform.position = new Vector3 (tran2.transform.position.x, tran2.transform.position.y, tran2.transform.position.z - kRad2);
					}
				}
			}
		}
		if (MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection == "F") {
			// Upright, this sets local Y and leaves the centre in place. fromTop Cams rise and
			// fromBottom Cams drop by half the change each; e.g. 0.022 each for a change of 0.044.
			Gofg.transform.localScale = new Vector3 (Gofg.transform.localScale.x, height * 0.001f, Gofg.transform.localScale.z);
			foreach (Transform tab in tsa) {
				if (tab.tag == "Cam" && tab.GetComponent<Cam> ().camFromSide == "fromTop") {
					tab.transform.position = new Vector3 (tab.transform.position.x, tab.transform.position.y + kRad2 / 2f, tab.transform.position.z);
				}
				if (tab.tag == "Cam" && tab.GetComponent<Cam> ().camFromSide == "fromBottom") {
					tab.transform.position = new Vector3 (tab.transform.position.x, tab.transform.position.y - kRad2 / 2f, tab.transform.position.z);
				}
			}
		}
		
		foreach (Transform tra in tsa) {
			if (tra.tag == "Cam") {
				tra.transform.parent = tra.GetComponent<Panel> ().GoParent.transform;
			}
		}
		// Stored so the next call measures its change from this height.
		Gofg.GetComponent<Panel> ().panelH = height / 1000;
		Gofg.transform.parent = Gofg.GetComponent<Panel> ().GoParent.transform;
		MAIN.GOsellected.transform.Rotate (Vector3.down, MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
	}

	/// <summary>
	/// Does what changeDirectionFG does for the PG rail, but only Z is recomputed, from PG1 for the
	/// front or PG2 for the back. Rotate turns the cube about its own centre, so Y stays where it
	/// was, and panelH and panelT are not refreshed here.
	/// </summary>
	public void changeDirectionPG (int dir)
	{
		MAIN.GOsellected.transform.Rotate (Vector3.down, -MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
		GameObject gomain = MAIN.GOsellected.gameObject;
		GameObject gp = MAIN.FRAMEsellected.gameObject;
		float kP = gp.GetComponent<Panel> ().panelT;
		float ky = gp.GetComponent<Panel> ().panelH;
		float kf = gp.GetComponent<Panel> ().panelFront;
		gp.transform.parent = null;
		// If neither PG1 nor PG2 is set, k2 stays 0 and the rail moves to world Z 0.
		float k2 = 0;
		if (dir == 0 && MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection != "H") {
			gp.transform.Rotate (Vector3.left, -90f);
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().PG1 == true) {
				// Flat front rail: its front face sits kf ahead of the cabinet front, using the
				// depth ky along Z.
				k2 = gomain.transform.position.z - gomain.GetComponent<Renderer> ().bounds.size.z / 2f + ky / 2f - kf;
			}
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().PG2 == true) {
				k2 = gomain.transform.position.z + gomain.GetComponent<Renderer> ().bounds.size.z / 2f - ky / 2f - 0.018f;
			}
			gp.transform.position = new Vector3 (gp.transform.position.x, gp.transform.position.y, k2);
			MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection = "H";
			MAIN.FRAMEsellected.GetComponent<Cam> ().camFace = "faceTop";
			// A flat rail's side follows PG2: fromBack at the back, otherwise fromFront.
			MAIN.FRAMEsellected.GetComponent<Cam> ().camFromSide = MAIN.FRAMEsellected.GetComponent<Panel> ().PG2 ? "fromBack" : "fromFront";
			print ("X=" + MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.x);
			print ("Y=" + MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.y);
			print ("Z=" + MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.z);
		}
		if (dir == 1 && MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection != "F") {
			gp.transform.Rotate (Vector3.left, 90f);
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().PG1 == true) {
				// Upright, the Z extent is the thickness kP, so kP replaces ky in the offset.
				k2 = gomain.transform.position.z - gomain.GetComponent<Renderer> ().bounds.size.z / 2f + kP / 2f - kf;
			}
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().PG2 == true) {
				k2 = gomain.transform.position.z + gomain.GetComponent<Renderer> ().bounds.size.z / 2f - kP / 2f - 0.018f;
			}
			gp.transform.position = new Vector3 (gp.transform.position.x, gp.transform.position.y, k2);
			MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection = "F";
			MAIN.FRAMEsellected.GetComponent<Cam> ().camFace = "faceFront";
			// An upright rail is marked fromTop, whether it is at the front or the back.
			MAIN.FRAMEsellected.GetComponent<Cam> ().camFromSide = "fromTop";
			print ("X=" + MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.x);
			print ("Y=" + MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.y);
			print ("Z=" + MAIN.FRAMEsellected.GetComponent<Renderer> ().bounds.size.z); 
		}
		gp.transform.parent = gp.GetComponent<Panel> ().GoParent.transform;
		MAIN.GOsellected.transform.Rotate (Vector3.down, MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
	}

	/// <summary>
	/// Moves the PG rail to the front (dir 0) or the back (dir 1) and flips PG1 and PG2 so that
	/// exactly one is set. The offset uses panelH when the rail is flat and panelT when it is
	/// upright, because whichever one lies along Z in that orientation is the one that matters.
	/// Only a flat rail changes camFromSide; an upright one keeps fromTop, as changeDirectionPG gives it.
	/// </summary>
	public void changePositionPG (int dir)
	{
		MAIN.GOsellected.transform.Rotate (Vector3.down, -MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
		GameObject gomain = MAIN.GOsellected.gameObject;
		GameObject gp = MAIN.FRAMEsellected.gameObject;
		float kP = gp.GetComponent<Panel> ().panelT;
		float ky = gp.GetComponent<Panel> ().panelH;
		float kf = gp.GetComponent<Panel> ().panelFront;
		gp.transform.parent = null;
		float k2 = 0;
		// Runs only when the rail is not already at the front. The dir 1 branch uses the same
		// guard for the back.
		if (dir == 0 && MAIN.FRAMEsellected.GetComponent<Panel> ().PG1 == false) {
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection == "H") {
				k2 = gomain.transform.position.z - gomain.GetComponent<Renderer> ().bounds.size.z / 2f + ky / 2f - kf;
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFromSide = "fromFront";
			}
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection == "F") {
				// Upright, the Z extent is the thickness kP, and front placement still subtracts
				// the overhang kf.
				k2 = gomain.transform.position.z - gomain.GetComponent<Renderer> ().bounds.size.z / 2f + kP / 2f - kf;
			}
			gp.transform.position = new Vector3 (gp.transform.position.x, gp.transform.position.y, k2);
			MAIN.FRAMEsellected.GetComponent<Panel> ().PG1 = true;
			MAIN.FRAMEsellected.GetComponent<Panel> ().PG2 = false;
		}
		if (dir == 1 && MAIN.FRAMEsellected.GetComponent<Panel> ().PG2 == false) {
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection == "H") {
				// Back placement: a cabinet 0.56 deep centred at 0, with ky 0.106, gives 0.28 -
				// 0.053 - 0.018 = 0.209.
				k2 = gomain.transform.position.z + gomain.GetComponent<Renderer> ().bounds.size.z / 2f - ky / 2f - 0.018f;
				MAIN.FRAMEsellected.GetComponent<Cam> ().camFromSide = "fromBack";
			}
			if (MAIN.FRAMEsellected.GetComponent<Panel> ().panelDirection == "F") {
				k2 = gomain.transform.position.z + gomain.GetComponent<Renderer> ().bounds.size.z / 2f - kP / 2f - 0.018f;
			}
			gp.transform.position = new Vector3 (gp.transform.position.x, gp.transform.position.y, k2);
			MAIN.FRAMEsellected.GetComponent<Panel> ().PG2 = true;
			MAIN.FRAMEsellected.GetComponent<Panel> ().PG1 = false;
		}
		// The rail goes back under its GoParent with the new Z, and the flags now hold exactly one
		// of PG1 and PG2.
		gp.transform.parent = gp.GetComponent<Panel> ().GoParent.transform;
		MAIN.GOsellected.transform.Rotate (Vector3.down, MAIN.GOsellected.GetComponent<Panel> ().modulRotateAngle);
	}
}

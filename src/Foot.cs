/*
 * Builds the feet under a cabinet object GO in one of two ways. FootKitchen makes an invisible box
 * as tall as the feet directly under GO, places four thin legs at its corners, and then parents
 * the box to GO. FootWardrobe instead finds an existing child named "ZoneFoot" under GO and adds a
 * front and a back plinth panel to it, sized from GO's panel thickness. Both methods first copy
 * GO's scale into W, H and D, and each new part gets ParentChild and Panel components that point
 * at the object it hangs from.
 */
using UnityEngine;

public class Foot : MonoBehaviour {
	public GameObject footCube;

	/// <summary>
	/// W, H and D are overwritten from GO's localScale at the start of each build call.
	/// </summary>
	public float W;
	public float H;
	public float D;
	/// <summary>
	/// Used only by FootWardrobe, which replaces this default with GO's panelT before using it.
	/// </summary>
	public float t = 0.018f;

	public void FootKitchen (float hight, GameObject GO) {
		W = GO.transform.localScale.x;
		H = GO.transform.localScale.y;
		D = GO.transform.localScale.z;

		footCube = GameObject.CreatePrimitive (PrimitiveType.Cube);
		// GO's localScale is treated as its size, so the box sits flush under GO. For example, GO
		// at y 0.5 with scale y 0.7 and hight 0.1 gives a box centre of 0.5 - 0.35 - 0.05 = 0.1,
		// so the box top meets GO's bottom at 0.15.
		footCube.transform.localPosition = new Vector3 (GO.transform.position.x, GO.transform.position.y - GO.transform.localScale.y / 2 - hight / 2, GO.transform.position.z);
		footCube.transform.localScale = new Vector3 (W, hight, D);
		// The box is only hidden, not removed, so it still holds the legs and takes the tag and
		// layer below.
		footCube.GetComponent<Renderer> ().enabled = false;
		footCube.name = "footCube";
		footCube.tag = "Foot";
		footCube.layer = 15;
		footCube.AddComponent<ParentChild> ().isParent = true;
		footCube.GetComponent<ParentChild> ().isChild = true;
		// The box stores its own id as parentID and GO's id as childID; every leg below repeats
		// this pattern with the box's id.
		footCube.GetComponent<ParentChild> ().parentID = footCube.GetInstanceID ();
		footCube.GetComponent<ParentChild> ().childID = GO.GetInstanceID ();
		footCube.AddComponent<Panel> ().GoParent = GO;

		//----Foot1

		GameObject Foot1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
		Foot1.transform.localScale = new Vector3 (0.05f, hight, 0.05f);
		// Foot1 is centred 0.05 in from the box's minimum x and minimum z edges. For example, a
		// box 0.6 wide centred at x 0 puts it at -0.25, leaving 0.025 between the edge of the 0.05
		// leg and the box edge.
		Foot1.transform.position = new Vector3 (footCube.transform.position.x - footCube.transform.localScale.x / 2 + 0.05f, footCube.transform.position.y, footCube.transform.position.z - footCube.transform.localScale.z / 2 + 0.05f);
		Foot1.GetComponent<Renderer> ().material = MAIN.matFootKitchen;
		Foot1.name = "Foot1";
		Foot1.tag = "Foot";
		Foot1.layer = 15;
		// Setting parent keeps the world position just computed, so the leg stays at its corner
		// inside the box.
		Foot1.transform.parent = footCube.transform;
		Foot1.AddComponent<ParentChild> ().isParent = true;
		Foot1.GetComponent<ParentChild> ().isChild = true;
		Foot1.GetComponent<ParentChild> ().parentID = Foot1.GetInstanceID ();
		Foot1.GetComponent<ParentChild> ().childID = footCube.GetInstanceID ();
		Foot1.AddComponent<Panel> ().GoParent = footCube;
		Foot1.GetComponent<Panel> ().panelMaterial = MAIN.matFootKitchen;

		//----Foot2

		GameObject Foot2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
		Foot2.transform.localScale = new Vector3 (0.05f, hight, 0.05f);
		// Foot2 takes the maximum-x, minimum-z corner.
		Foot2.transform.position = new Vector3 (footCube.transform.position.x + footCube.transform.localScale.x / 2 - 0.05f, footCube.transform.position.y, footCube.transform.position.z - footCube.transform.localScale.z / 2 + 0.05f);
		Foot2.GetComponent<Renderer> ().material = MAIN.matFootKitchen;
		Foot2.name = "Foot2";
		Foot2.tag = "Foot";
		Foot2.layer = 15;
		Foot2.transform.parent = footCube.transform;
		Foot2.AddComponent<ParentChild> ().isParent = true;
		Foot2.GetComponent<ParentChild> ().isChild = true;
		Foot2.GetComponent<ParentChild> ().parentID = Foot2.GetInstanceID ();
		Foot2.GetComponent<ParentChild> ().childID = footCube.GetInstanceID ();
		Foot2.AddComponent<Panel> ().GoParent = footCube;
		Foot2.GetComponent<Panel> ().panelMaterial = MAIN.matFootKitchen;

		//----Foot3

		GameObject Foot3 = GameObject.CreatePrimitive (PrimitiveType.Cube);
		Foot3.transform.localScale = new Vector3 (0.05f, hight, 0.05f);
		// Foot3 takes the maximum-x, maximum-z corner.
		Foot3.transform.position = new Vector3 (footCube.transform.position.x + footCube.transform.localScale.x / 2 - 0.05f, footCube.transform.position.y, footCube.transform.position.z + footCube.transform.localScale.z / 2 - 0.05f);
		Foot3.GetComponent<Renderer> ().material = MAIN.matFootKitchen;
		Foot3.name = "Foot3";
		Foot3.tag = "Foot";
		Foot3.layer = 15;
		Foot3.transform.parent = footCube.transform;
		Foot3.AddComponent<ParentChild> ().isParent = true;
		Foot3.GetComponent<ParentChild> ().isChild = true;
		Foot3.GetComponent<ParentChild> ().parentID = Foot3.GetInstanceID ();
		Foot3.GetComponent<ParentChild> ().childID = footCube.GetInstanceID ();
		Foot3.AddComponent<Panel> ().GoParent = footCube;
		Foot3.GetComponent<Panel> ().panelMaterial = MAIN.matFootKitchen;

		//----Foot4

		GameObject Foot4 = GameObject.CreatePrimitive (PrimitiveType.Cube);
		Foot4.transform.localScale = new Vector3 (0.05f, hight, 0.05f);
		// Foot4 takes the minimum-x, maximum-z corner, completing the four corners.
		Foot4.transform.position = new Vector3 (footCube.transform.position.x - footCube.transform.localScale.x / 2 + 0.05f, footCube.transform.position.y, footCube.transform.position.z + footCube.transform.localScale.z / 2 - 0.05f);
		Foot4.GetComponent<Renderer> ().material = MAIN.matFootKitchen;
		Foot4.name = "Foot4";
		Foot4.tag = "Foot";
		Foot4.layer = 15;
		Foot4.transform.parent = footCube.transform;
		Foot4.AddComponent<ParentChild> ().isParent = true;
		Foot4.GetComponent<ParentChild> ().isChild = true;
		Foot4.GetComponent<ParentChild> ().parentID = Foot4.GetInstanceID ();
		Foot4.GetComponent<ParentChild> ().childID = footCube.GetInstanceID ();
		Foot4.AddComponent<Panel> ().GoParent = footCube;

		Foot4.GetComponent<Panel> ().panelMaterial = MAIN.matFootKitchen;
		// The box is parented last, after every leg position has been worked out in world space,
		// so nothing shifts.
		footCube.transform.parent = GO.transform;
	}

	public void FootWardrobe (float hight, GameObject GO) {
		// GO must carry a Panel, or this line fails before anything is built.
		t = GO.GetComponent<Panel> ().panelT;

		W = GO.transform.localScale.x;
		H = GO.transform.localScale.y;
		D = GO.transform.localScale.z;

		// The true argument also searches inactive children. If several are named "ZoneFoot" the
		// last one wins, and if none is found footCube keeps whatever it held before.
		Transform[] allChildren = GO.GetComponentsInChildren<Transform> (true);
		foreach (Transform child in allChildren)
			if (child.name == "ZoneFoot") {
				footCube = child.gameObject;
			}

		//----Foot1
		GameObject FootFront = GameObject.CreatePrimitive (PrimitiveType.Cube);
		// The width is W - 2t and the depth is t. For example, W 0.8 and t 0.018 give a panel
		// 0.764 wide.
		FootFront.transform.localScale = new Vector3 (W - 2 * t, hight, t);
		// The front face lines up with the minimum-z side of ZoneFoot's renderer bounds. For
		// example, a bounds depth of 0.5 centred at z 0 gives z = -0.25 + 0.009 = -0.241.
		FootFront.transform.position = new Vector3 (footCube.transform.position.x , footCube.transform.position.y,
			footCube.transform.position.z - footCube.GetComponent<Renderer> ().bounds.size.z / 2 + t / 2);
		FootFront.GetComponent<Renderer> ().material = MAIN.matMS24006H;
		FootFront.name = "FootFront";
		FootFront.tag = "Modul";
		FootFront.layer = 8;
		FootFront.transform.parent = footCube.transform;
		FootFront.AddComponent<ParentChild> ().isParent = true;
		FootFront.GetComponent<ParentChild> ().isChild = true;
		FootFront.GetComponent<ParentChild> ().parentID = FootFront.GetInstanceID ();
		// The link is read from ZoneFoot's own ParentChild, so ZoneFoot must already have one.
		FootFront.GetComponent<ParentChild> ().childID = footCube.GetComponent<ParentChild> ().parentID;
		print("footCube=" + footCube.GetComponent<ParentChild> ().parentID);
		// The following lines read FootFront's Panel, and nothing here adds one, so this call must
		// leave a Panel on the object.
		Panel.addPanelData (FootFront, footCube);
		FootFront.GetComponent<Panel> ().GoParent = footCube;
		FootFront.GetComponent<Panel> ().panelMaterial = MAIN.matMS24006H;
		FootFront.GetComponent<Panel> ().panelMat = "MS24006";		
		// panelW and panelH come from world-space renderer bounds, measured after the scale and
		// position are set.
		FootFront.GetComponent<Panel> ().panelW = FootFront.GetComponent<Renderer> ().bounds.size.x;
		FootFront.GetComponent<Panel> ().panelH = FootFront.GetComponent<Renderer> ().bounds.size.y;
		FootFront.GetComponent<Panel> ().panelFront = 0f;
		FootFront.GetComponent<Panel> ().panelDirection = "F";
		FootFront.GetComponent<Panel> ().PG1 = true;
		FootFront.GetComponent<Panel> ().panelEdgeE1 = "Edge-" + FootFront.GetComponent<Panel> ().panelMat;
		FootFront.GetComponent<Panel> ().panelEdgeE3 = "Edge-" + FootFront.GetComponent<Panel> ().panelMat;
		FootFront.AddComponent<Cam> ();
		// The front plinth is given "faceBack" and the back plinth is given "faceFront".
		FootFront.GetComponent<Cam> ().camFace = "faceBack";
		FootFront.GetComponent<Cam> ().camFromSide = "fromTop";
		FootFront.GetComponent<Cam> ().connectNameLeft = "None";
		FootFront.GetComponent<Cam> ().connectNameRight = "None";

		//----Foot2
		GameObject FootBack = GameObject.CreatePrimitive (PrimitiveType.Cube);
		FootBack.transform.localScale = new Vector3 (W - 2 * t, hight, t);
		// The back panel is pulled in by a further 0.018 beyond half its thickness. With the
		// bounds from the front example this gives 0.25 - 0.009 - 0.018 = 0.223.
		FootBack.transform.position = new Vector3 (footCube.transform.position.x, footCube.transform.position.y,
			footCube.transform.position.z + footCube.GetComponent<Renderer> ().bounds.size.z / 2 - t / 2 - 0.018f);
		FootBack.GetComponent<Renderer> ().material = MAIN.matMS24006H;
		FootBack.name = "FootBack";
		FootBack.tag = "Modul";
		FootBack.layer = 8;
		FootBack.transform.parent = footCube.transform;
		FootBack.AddComponent<ParentChild> ().isParent = true;
		FootBack.GetComponent<ParentChild> ().isChild = true;
		FootBack.GetComponent<ParentChild> ().parentID = FootBack.GetInstanceID ();
		FootBack.GetComponent<ParentChild> ().childID = footCube.GetComponent<ParentChild> ().parentID;
		Panel.addPanelData(FootBack, footCube);
		FootBack.GetComponent<Panel> ().GoParent = footCube;
		FootBack.GetComponent<Panel> ().panelMaterial = MAIN.matMS24006H;
		FootBack.GetComponent<Panel> ().panelMat = "MS24006";		
		// The size is copied from FootFront's bounds, which match here because both panels got the
		// same scale.
		FootBack.GetComponent<Panel> ().panelW = FootFront.GetComponent<Renderer> ().bounds.size.x;
		FootBack.GetComponent<Panel> ().panelH = FootFront.GetComponent<Renderer> ().bounds.size.y;
		FootBack.GetComponent<Panel> ().panelFront = 0;
		FootBack.GetComponent<Panel> ().panelDirection = "F";
		FootBack.GetComponent<Panel> ().PG2 = true;
		FootBack.GetComponent<Panel> ().panelEdgeE1 = "Edge-" + FootBack.GetComponent<Panel> ().panelMat;
		FootBack.GetComponent<Panel> ().panelEdgeE3 = "Edge-" + FootBack.GetComponent<Panel> ().panelMat;
		FootBack.AddComponent<Cam> ();
		FootBack.GetComponent<Cam> ().camFace = "faceFront";
		FootBack.GetComponent<Cam> ().camFromSide = "fromTop";
		FootBack.GetComponent<Cam> ().connectNameLeft = "None";
		FootBack.GetComponent<Cam> ().connectNameRight = "None";
		// ZoneFoot was found somewhere under GO, and this makes it a direct child of GO.
		footCube.transform.parent = GO.transform;
	}
}

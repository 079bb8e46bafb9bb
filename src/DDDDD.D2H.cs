/*
 * Builds a pair of side-by-side cube doors, named D2HL and D2HR, for whatever MAIN reports as
 * selected. The _issellected / _issellectedZone / _issellectedDoor flags pick one of three
 * mutually exclusive branches: split an existing door in two, fill the selected zone, or find the
 * "Zone" child of the selected object and cover it. Each branch sizes and places the cubes in
 * world space, gives them a ParentChild link and Panel data via Panel.addPanelData, parents them
 * under the zone, and adds a Handle through HandleCylinder. Only the first branch removes an
 * object, and it leaves MAIN.DOORsellected pointing at the new right half.
 */
using UnityEngine;

public partial class DDDDD : MonoBehaviour {

	public void D2H(string doorType, string handleType, string handleLocationRight, string handleLocationLeft) {
		// Splits the selected door. The door's Panel.ZoneParent becomes MAIN.ZONEsellected, so
		// both halves go under the zone that held the original.
		if (MAIN._issellected && MAIN._issellectedDoor) {
			//main

			t = MAIN.GOsellected.GetComponent<Panel> ().panelT;

			MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel> ().ZoneParent;

			// Renderer.bounds is a world-axis box, so these are the door's world extents. The
			// halves are made as unparented unit cubes, so localScale equals their size in those
			// same units.
			float DoorW = MAIN.DOORsellected.GetComponent<Renderer> ().bounds.size.x;
			float DoorH = MAIN.DOORsellected.GetComponent<Renderer> ().bounds.size.y;
			float DoorT = MAIN.DOORsellected.GetComponent<Renderer> ().bounds.size.z;
			//DOOR_L
			GameObject DOOR_L = GameObject.CreatePrimitive (PrimitiveType.Cube);
			// Each half is DoorW/2 - gap1 wide, and its centre sits DoorW/4 - gap1/2 from the door
			// centre. Example: DoorW = 1.0, gap1 = 0.002 gives width 0.498 and offset 0.249, so
			// the left half spans -0.498..0 and the right spans 0..0.498. The halves meet at the
			// middle and are inset gap1 at the outer edges.
			DOOR_L.transform.localScale = new Vector3 (DoorW / 2 - gap1, DoorH , DoorT);
			DOOR_L.transform.position = new Vector3 (MAIN.DOORsellected.transform.position.x - (DoorW / 4 - gap1 / 2), MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);
			DOOR_L.GetComponent<Renderer> ().material = MAIN.DOORsellected.GetComponent<Panel> ().panelMaterial;
			DOOR_L.name = "D2HL";

			DOOR_L.tag = "Door";
			DOOR_L.layer = 8;

			// Both halves are flagged as parent and child; parentID is the half's own id and
			// childID is the zone's id.
			DOOR_L.AddComponent<ParentChild> ().isParent = true;
			DOOR_L.GetComponent<ParentChild> ().isChild = true;
			DOOR_L.GetComponent<ParentChild> ().parentID = DOOR_L.GetInstanceID ();
			DOOR_L.GetComponent<ParentChild> ().childID = MAIN.ZONEsellected.GetInstanceID ();



			// The lines below read the Panel component on the new half, so this call must come
			// first. They then copy material, panelMat and doorIn from the door being replaced.
			Panel.addPanelData (DOOR_L, MAIN.GOsellected);
			DOOR_L.GetComponent<Panel> ().panelMaterial = MAIN.DOORsellected.GetComponent<Panel> ().panelMaterial;
			DOOR_L.GetComponent<Panel> ().panelMat = MAIN.DOORsellected.GetComponent<Panel> ().panelMat;
			DOOR_L.GetComponent<Panel> ().doorIn = MAIN.DOORsellected.GetComponent<Panel> ().doorIn;
			DOOR_L.GetComponent<Panel> ().ZoneParent = MAIN.ZONEsellected;
			DOOR_L.GetComponent<Panel> ().zoneParentID = MAIN.ZONEsellected.GetInstanceID ();

			//in D
			MAIN.ZONEsellected.GetComponent<Panel> ().zoneParentID = MAIN.ZONEsellected.GetInstanceID ();

			// Parenting happens after positioning; assigning transform.parent keeps the world
			// position and scale just set.
			DOOR_L.transform.parent = MAIN.ZONEsellected.transform;
			DOOR_L.GetComponent<Panel> ().GoParent = MAIN.GOsellected;
			// The left half is given handleLocationRight and the right half handleLocationLeft.
			// The cylinder sizes are fixed constants.
			DOOR_L.AddComponent<Handle> ().HandleCylinder (doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0, DOOR_L);


			//DOOR_R
			GameObject DOOR_R = GameObject.CreatePrimitive (PrimitiveType.Cube);
			DOOR_R.transform.localScale = new Vector3 (DoorW / 2 - gap1, DoorH , DoorT);
			DOOR_R.transform.position = new Vector3 (MAIN.DOORsellected.transform.position.x + (DoorW / 4 - gap1 / 2), MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);
			DOOR_R.GetComponent<Renderer> ().material = MAIN.DOORsellected.GetComponent<Panel> ().panelMaterial;
			DOOR_R.name = "D2HR";

			DOOR_R.tag = "Door";
			DOOR_R.layer = 8;

			DOOR_R.AddComponent<ParentChild> ().isParent = true;
			DOOR_R.GetComponent<ParentChild> ().isChild = true;
			DOOR_R.GetComponent<ParentChild> ().parentID = DOOR_R.GetInstanceID ();
			DOOR_R.GetComponent<ParentChild> ().childID = MAIN.ZONEsellected.GetInstanceID ();


			Panel.addPanelData (DOOR_R, MAIN.GOsellected);
			DOOR_R.GetComponent<Panel> ().panelMaterial = MAIN.DOORsellected.GetComponent<Panel> ().panelMaterial;
			DOOR_R.GetComponent<Panel> ().panelMat = MAIN.DOORsellected.GetComponent<Panel> ().panelMat;
			DOOR_R.GetComponent<Panel> ().doorIn = MAIN.DOORsellected.GetComponent<Panel> ().doorIn;
			DOOR_R.GetComponent<Panel> ().ZoneParent = MAIN.ZONEsellected;
			DOOR_R.GetComponent<Panel> ().zoneParentID = MAIN.ZONEsellected.GetInstanceID ();

			//in D
			MAIN.ZONEsellected.GetComponent<Panel> ().zoneParentID = MAIN.ZONEsellected.GetInstanceID ();


			DOOR_R.transform.parent = MAIN.ZONEsellected.transform;
			DOOR_R.GetComponent<Panel> ().GoParent = MAIN.GOsellected;
			DOOR_R.AddComponent<Handle> ().HandleCylinder (doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0, DOOR_R);

			// Unity's Destroy takes effect at the end of the frame. DOORsellected is moved to the
			// right half so later calls see a live door.
			Destroy (MAIN.DOORsellected);
			MAIN.DOORsellected = DOOR_R;
		}



		// Fills the selected zone with two new doors using the fixed MS101G material and doorIn =
		// true, instead of copying an existing door.
		if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor) {
			t = MAIN.GOsellected.GetComponent<Panel> ().panelT;

			float zoneW = MAIN.ZONEsellected.GetComponent<Renderer> ().bounds.size.x;
			float zoneH = MAIN.ZONEsellected.GetComponent<Renderer> ().bounds.size.y;
			float zoneT = MAIN.ZONEsellected.GetComponent<Renderer> ().bounds.size.z;


			GameObject Door_L = GameObject.CreatePrimitive (PrimitiveType.Cube);
			// Width zoneW/2 - 3*gap1 with centre offset zoneW/4 - gap1/2. Example: zoneW = 1.0,
			// gap1 = 0.002 puts the left door at -0.496..-0.002 and the right at 0.002..0.496,
			// leaving 0.004 between them.
			Door_L.transform.localScale = new Vector3 (zoneW / 2 - 3f * gap1, zoneH - 2 * gap2, t); 
			float ZOZ;
			// For frame types F2, F4 and F5, the door centre sits t/2 beyond the zone's -z face,
			// so the door lies wholly in front of it. For any other type, the door's front face is
			// flush with that face and the door sits inside the zone depth.
			if (MAIN.GOsellected.GetComponent<Panel> ().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel> ().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel> ().frameType == "F5") {
				ZOZ = MAIN.ZONEsellected.transform.position.z - (zoneT / 2 + t / 2);
			} else {
				ZOZ = MAIN.ZONEsellected.transform.position.z - (zoneT / 2 - t / 2);
			}
			Door_L.transform.position = new Vector3 (MAIN.ZONEsellected.transform.position.x - (zoneW / 4 - gap1 / 2), MAIN.ZONEsellected.transform.position.y, ZOZ);
			// Writes the zone's world x to the Unity console.
			Debug.Log (MAIN.ZONEsellected.transform.position.x);
			Door_L.GetComponent<Renderer> ().material = MAIN.matMS101G;
			Door_L.name = "D2HL";
			Door_L.tag = "Door";
			Door_L.layer = 8;
			Door_L.AddComponent<ParentChild> ().isParent = true;
			Door_L.GetComponent<ParentChild> ().isChild = true;
			Door_L.GetComponent<ParentChild> ().parentID = Door_L.GetInstanceID ();
			Door_L.GetComponent<ParentChild> ().childID = MAIN.ZONEsellected.GetInstanceID ();


			Panel.addPanelData (Door_L, MAIN.GOsellected);

			Door_L.GetComponent<Panel> ().panelMaterial = MAIN.matMS101G;
			Door_L.GetComponent<Panel> ().panelMat = "MS101G";
			Door_L.GetComponent<Panel> ().doorIn = true;
			Door_L.GetComponent<Panel> ().ZoneParent = MAIN.ZONEsellected;
			Door_L.GetComponent<Panel> ().zoneParentID = MAIN.ZONEsellected.GetInstanceID ();

			//in d
			MAIN.ZONEsellected.GetComponent<Panel> ().zoneParentID = MAIN.ZONEsellected.GetInstanceID ();


			Door_L.transform.parent = MAIN.ZONEsellected.transform;
			Door_L.GetComponent<Panel> ().GoParent = MAIN.GOsellected;
			// The handle side is swapped the same way as in the split branch: the left door gets
			// handleLocationRight.
			Door_L.AddComponent<Handle> ().HandleCylinder (doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0, Door_L);


			//right
			GameObject Door_R = GameObject.CreatePrimitive (PrimitiveType.Cube);
			// Same sizing and depth rule as the left door, mirrored to +x.
			Door_R.transform.localScale = new Vector3 (zoneW / 2 - 3f * gap1, zoneH - 2 * gap2, t); 
			float ZOZR;
			if (MAIN.GOsellected.GetComponent<Panel> ().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel> ().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel> ().frameType == "F5") {
				ZOZR = MAIN.ZONEsellected.transform.position.z - (zoneT / 2 + t / 2);
			} else {
				ZOZR = MAIN.ZONEsellected.transform.position.z - (zoneT / 2 - t / 2);
			}
			Door_R.transform.position = new Vector3 (MAIN.ZONEsellected.transform.position.x + (zoneW / 4 - gap1 / 2), MAIN.ZONEsellected.transform.position.y, ZOZR);
			Door_R.GetComponent<Renderer> ().material =MAIN.matMS101G;
			Door_R.name = "D2HR";

			Door_R.tag = "Door";
			Door_R.layer = 8;

			Door_R.AddComponent<ParentChild> ().isParent = true;
			Door_R.GetComponent<ParentChild> ().isChild = true;
			Door_R.GetComponent<ParentChild> ().parentID = Door_R.GetInstanceID ();
			Door_R.GetComponent<ParentChild> ().childID = MAIN.ZONEsellected.GetInstanceID ();


			Panel.addPanelData (Door_R, MAIN.GOsellected);

			Door_R.GetComponent<Panel> ().panelMaterial = MAIN.matMS101G;
			Door_R.GetComponent<Panel> ().panelMat = "MS101G";
			Door_R.GetComponent<Panel> ().doorIn = true;
			Door_R.GetComponent<Panel> ().ZoneParent = MAIN.ZONEsellected;
			Door_R.GetComponent<Panel> ().zoneParentID = MAIN.ZONEsellected.GetInstanceID ();

			//in d
			MAIN.ZONEsellected.GetComponent<Panel> ().zoneParentID = MAIN.ZONEsellected.GetInstanceID ();


			Door_R.transform.parent = MAIN.ZONEsellected.transform;
			Door_R.GetComponent<Panel> ().GoParent = MAIN.GOsellected;
			Door_R.AddComponent<Handle> ().HandleCylinder (doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0, Door_R);
		}

		// Nothing specific is selected inside the object, so the doors are built over its child
		// named "Zone".
		if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor) {
			//  #zone	
			t = MAIN.GOsellected.GetComponent<Panel> ().panelT;

			//Zone
			Transform[] allTransform = MAIN.GOsellected.GetComponentsInChildren<Transform> (true);
			// The search includes inactive children and the root itself. If several are named
			// "Zone", the last one wins; if none is, mainZone keeps whatever it already held.
			foreach (var item in allTransform) {
				if (item.name == "Zone") {
					mainZone = item;
					mainZone.GetComponent<ParentChild> ().parentID = item.GetComponent<ParentChild> ().parentID;
				}
			}

			// Starts from the zone bounds grown by 2*t in width and height, then each frame type
			// trims it. Example: bounds 1.0 x 2.0 and t = 0.018 give 1.036 x 2.036 by default. F2
			// and F4 give 1.0 x 2.0, F3 gives 1.036 x 2.018, and F5 gives 1.0 x 2.018.
			float zoneW = mainZone.GetComponent<Renderer> ().bounds.size.x + 2 * t;
			float zoneH = mainZone.GetComponent<Renderer> ().bounds.size.y + 2 * t;
			float zoneT = mainZone.GetComponent<Renderer> ().bounds.size.z;
			if (MAIN.GOsellected.GetComponent<Panel> ().frameType == "F2") {
				zoneW -= 2 * t;
				zoneH -= 2 * t;
			}
			if (MAIN.GOsellected.GetComponent<Panel> ().frameType == "F3") {
				zoneH -= t;
			}
			if (MAIN.GOsellected.GetComponent<Panel> ().frameType == "F4") {
				zoneW -= 2 * t;
				zoneH -= 2 * t;
			}
			if (MAIN.GOsellected.GetComponent<Panel> ().frameType == "F5") {
				zoneW -= 2 * t;
				zoneH -= t;
			}



			//left

			GameObject Door_L = GameObject.CreatePrimitive (PrimitiveType.Cube);

			// The extra 0.0001 keeps the door's back face just off the zone's front face, so the
			// two surfaces do not coincide.
			float ZOZ = mainZone.transform.position.z - (zoneT / 2 + t / 2 + 0.0001f);

			if (MAIN.GOsellected.GetComponent<Panel> ().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel> ().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel> ().frameType == "F5") {
				// F2, F4 and F5 use the same 3*gap1 / 2*gap2 margins as the zone branch. Other
				// types trim only 2*gap1 from the width and 2*gap1 from the height.
				Door_L.transform.localScale = new Vector3 (zoneW / 2 - 3f * gap1, zoneH - 2 * gap2, t); 
			} else {
				Door_L.transform.localScale = new Vector3 (zoneW / 2 - 2f * gap1, zoneH - 2 * gap1, t); 
			}

			if (MAIN.GOsellected.GetComponent<Panel> ().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel> ().frameType == "F5") {
				Door_L.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x - (zoneW / 4 - gap1 / 2), mainZone.transform.position.y - (t / 2), ZOZ);
			} else {
				Door_L.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x - (zoneW / 4 - gap1 / 2), mainZone.transform.position.y, ZOZ);
			}
			Door_L.GetComponent<Renderer> ().material = MAIN.matMS101G;
			Door_L.name = "D2HL";
			Door_L.tag = "Door";
			Door_L.layer = 8;

			// This branch parents before adding ParentChild; the world placement is kept either
			// way.
			Door_L.transform.parent = mainZone.transform;

			Door_L.AddComponent<ParentChild> ().isParent = true;
			Door_L.GetComponent<ParentChild> ().isChild = true;
			Door_L.GetComponent<ParentChild> ().parentID = Door_L.GetInstanceID ();
			// childID is the zone's stored ParentChild.parentID, not its instance id as in the
			// other branches.
			Door_L.GetComponent<ParentChild> ().childID = mainZone.GetComponent<ParentChild> ().parentID;

			Panel.addPanelData (Door_L, MAIN.GOsellected);
			Door_L.GetComponent<Panel> ().panelMaterial = MAIN.matMS101G;
			Door_L.GetComponent<Panel> ().panelMat = "MS101G";
			Door_L.GetComponent<Panel> ().GoParent = MAIN.GOsellected;
			// Doors built here are marked doorIn = false, unlike the zone branch.
			Door_L.GetComponent<Panel> ().doorIn = false;
			Door_L.GetComponent<Panel> ().ZoneParent = mainZone.gameObject;
			Door_L.GetComponent<Panel> ().GoParent = MAIN.GOsellected;
			Door_L.AddComponent<Handle> ().HandleCylinder (doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0, Door_L);

			//right
			GameObject Door_R = GameObject.CreatePrimitive (PrimitiveType.Cube);

			// Right door uses the same depth, sizing and F3/F5 height rules as the left, mirrored
			// to +x.
			float ZOZR = mainZone.transform.position.z - (zoneT / 2 + t / 2 + 0.0001f);
			if (MAIN.GOsellected.GetComponent<Panel> ().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel> ().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel> ().frameType == "F5") {
				Door_R.transform.localScale = new Vector3 (zoneW / 2 - 3f * gap1, zoneH - 2 * gap2, t); 
			} else {
				Door_R.transform.localScale = new Vector3 (zoneW / 2 - 2f * gap1, zoneH - 2 * gap1, t); 
			}
			if (MAIN.GOsellected.GetComponent<Panel> ().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel> ().frameType == "F5") {
				Door_R.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x + (zoneW / 4 - gap1 / 2), mainZone.transform.position.y - (t / 2), ZOZR);
			} else {
				Door_R.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x + (zoneW / 4 - gap1 / 2), mainZone.transform.position.y, ZOZR);
			}
			Door_R.GetComponent<Renderer> ().material = MAIN.matMS101G;
			Door_R.name = "D2HR";
			Door_R.tag = "Door";
			Door_R.layer = 8;
			Door_R.transform.parent = mainZone.transform;

			Door_R.AddComponent<ParentChild> ().isParent = true;
			Door_R.GetComponent<ParentChild> ().isChild = true;
			Door_R.GetComponent<ParentChild> ().parentID = Door_R.GetInstanceID ();
			Door_R.GetComponent<ParentChild> ().childID = mainZone.GetComponent<ParentChild> ().parentID;

			Panel.addPanelData (Door_R, MAIN.GOsellected);
			Door_R.GetComponent<Panel> ().panelMaterial = MAIN.matMS101G;
			Door_R.GetComponent<Panel> ().panelMat = "MS101G";
			Door_R.GetComponent<Panel> ().doorIn = false;
			Door_R.GetComponent<Panel> ().ZoneParent = mainZone.gameObject;
			Door_R.GetComponent<Panel> ().GoParent = MAIN.GOsellected;
			// The right door receives handleLocationLeft, matching the swap used in every branch.
			Door_R.AddComponent<Handle> ().HandleCylinder (doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0, Door_R);
		}


	}
}

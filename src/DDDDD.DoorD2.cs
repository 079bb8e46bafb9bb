using UnityEngine;
using UnityEngine.UI;

public partial class DDDDD : MonoBehaviour {

	/// <summary>
	/// Splits the selection into two doors under a hidden "D2" holder. The three branches are
	/// checked in turn against the selection flags, and which one runs depends on whether a door, a
	/// zone or only a cabinet is selected.
	/// </summary>
	public void DoorD2()
	{
		//change whole door
		if(MAIN._issellected&&MAIN._issellectedDoor)
		{
			GameObject modul = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent.gameObject; 
			GameObject holder = MAIN.DOORsellected.transform.parent.gameObject == modul ? MAIN.DOORsellected : MAIN.DOORsellected.transform.parent.gameObject;
			// A holder that stores no size is left alone, and the picked door is replaced from
			// its own box and place.
			if (holder.GetComponent<Panel>().doorW == 0)
			{
				D2("Standard", "H1", "CenterRight", "CenterLeft");
				return;
			}
			GameObject myBox = GameObject.CreatePrimitive (PrimitiveType.Cube);
		
			myBox.name = "D2";
			myBox.tag = "ParentModul";
			myBox.transform.parent = MAIN.GOsellected.transform;
			// Disable the mesh renderer, since we won't actually see anything
			myBox.GetComponent<Renderer>().enabled = false;

			myBox.AddComponent<Panel>();

			//sizes
			// Each half takes half the old holder's doorW less gap1. For example, doorW 0.6 with
			// gap1 0.002 gives 0.298 per door.
			float DLW = holder.GetComponent<Panel>().doorW / 2 - gap1;
			float DLH = holder.GetComponent<Panel>().doorH;


			// Gap and offsets come from the old door so the new pair sits where it did, and the
			// left offset is read from the old holder.
			float DLGap = MAIN.DOORsellected.GetComponent<Panel>().doorFront;
			float DLtop = MAIN.DOORsellected.GetComponent<Panel>().doorTop;
			float DLleft = holder.GetComponent<Panel>().doorLeft;
			float DLright = MAIN.DOORsellected.GetComponent<Panel>().doorRight;
			float DLdown = MAIN.DOORsellected.GetComponent<Panel>().doorBottom;
			//door

			string hingleType = MAIN.DOORsellected.GetComponent<Panel>().hingleType;
			int hingleNumber = MAIN.DOORsellected.GetComponent<Panel>().hingleNumber;
			string handleType = MAIN.DOORsellected.GetComponent<Panel>().handleType;
			string handleRotation = MAIN.DOORsellected.GetComponent<Panel>().handleRotation;
			Material DpanelMaterial = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
			float DpanelT = MAIN.DOORsellected.GetComponent<Panel>().panelT;

			//left and right

			DoorBaseCreate (myBox, modul, "D2L", DLW, DLH, DLGap, DLleft, DLright, DLtop, DLdown, hingleType, "Left", hingleNumber, handleType, "CenterRight", handleRotation, DpanelMaterial, DpanelT);
			// Both halves share one size and set of offsets. Only the name, hinge side and handle
			// position differ, so the handles sit toward the middle.
			DoorBaseCreate (myBox, modul, "D2R", DLW, DLH, DLGap, DLleft, DLright, DLtop, DLdown, hingleType, "Right", hingleNumber, handleType, "CenterLeft", handleRotation, DpanelMaterial, DpanelT);

			// The holder keeps the full width of the holder it replaces, not the sum of the two
			// halves.
			myBox.GetComponent<Panel>().doorW = holder.GetComponent<Panel>().doorW;
			myBox.GetComponent<Panel>().doorH = DLH;
			myBox.GetComponent<Panel>().doorT = DpanelT;
			// The old holder is destroyed only after every value has been read from it and its
			// children. Moving this earlier would leave the reads pointing at a dying object. The
			// selection that went with it is cleared, as in DoorD1L.
			Destroy (holder);
			MAIN._issellected = false;
			MAIN._issellectedDoor = false;

		}

		//add new
		if(MAIN._issellected&&MAIN._issellectedZone&&!MAIN._issellectedDoor)
		{
			GameObject myBox = GameObject.CreatePrimitive (PrimitiveType.Cube);
		
			myBox.name = "D2";
			myBox.tag = "ParentModul";
			myBox.transform.parent = MAIN.GOsellected.transform;
			// Disable the mesh renderer, since we won't actually see anything
			myBox.GetComponent<Renderer>().enabled = false;

			myBox.AddComponent<Panel>();

			//sizes
			GameObject modul = MAIN.ZONEsellected;
			// Zone width comes from renderer bounds, so it is in world units. Half of it less
			// three gap1 leaves room for the two outer gaps and the middle gap.
			float DLW = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x / 2 - 3 * gap1;
			float DLH = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y - 2 * gap2;

			//transf
			float DLGap = 0;
			//gap
			float DLtop = -gap2-MAIN.GOsellected.GetComponent<Panel>().panelT;
			float DLleft = 0;
			float DLright =-gap2-MAIN.GOsellected.GetComponent<Panel>().panelT;
			float DLdown = -gap2-MAIN.GOsellected.GetComponent<Panel>().panelT;
			//door
			string hingleType = "C";
			int hingleNumber = 2; //at least 2 = TOP and BOT
			string handleType = "Hand";
			string handleRotation = "Vertical";
			Material DpanelMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
			float DpanelT = MAIN.GOsellected.GetComponent<Panel>().panelT;

			//left and right

			DoorBaseCreate (myBox, modul, "D2L", DLW, DLH, DLGap, DLleft, DLright, DLtop, DLdown, hingleType, "Left", hingleNumber, handleType, "CenterRight", handleRotation, DpanelMaterial, DpanelT);
			DoorBaseCreate (myBox, modul, "D2R", DLW, DLH, DLGap, DLleft, DLright, DLtop, DLdown, hingleType, "Right", hingleNumber, handleType, "CenterLeft", handleRotation, DpanelMaterial, DpanelT);


			// The holder records the zone size less gap2 on each side, not the sum of the door
			// sizes.
			myBox.GetComponent<Panel>().doorW = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x-2*gap2;
			myBox.GetComponent<Panel>().doorH = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y-2*gap2;
			myBox.GetComponent<Panel>().doorT = DpanelT;

		}

		// This branch runs with a cabinet selected and no zone or door. It places one pair on
		// every child named "Zone".
		if(MAIN._issellected&&!MAIN._issellectedZone&&!MAIN._issellectedDoor)
		{
			GameObject myBox = GameObject.CreatePrimitive (PrimitiveType.Cube);
		
			myBox.name = "D2";
			myBox.tag = "ParentModul";
			myBox.transform.parent = MAIN.GOsellected.transform;
			// Disable the mesh renderer, since we won't actually see anything
			myBox.GetComponent<Renderer>().enabled = false;

			myBox.AddComponent<Panel>();

			//sizes

			GameObject zone;

			// Sizes come from the cabinet's own panelW and panelH rather than from a zone. For
			// example, panelW 0.8 with gap1 0.002 gives 0.396 per door.
			float DLW = MAIN.GOsellected.GetComponent<Panel>().panelW/2-2*gap1;
			float DLH = MAIN.GOsellected.GetComponent<Panel>().panelH- 2*gap1;

			//transf
			float DLGap = MAIN.GOsellected.GetComponent<Panel>().panelT;
			//gap
			float DLtop = -gap1;
			float DLleft = 0;
			float DLright =-gap1;
			float DLdown = -gap1;
			//door
			string hingleType = "A";
			int hingleNumber = 2; //at least 2 = TOP and BOT
			string handleType = "Hand";
			string handleRotation = "Vertical";
			Material DpanelMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
			float DpanelT = MAIN.GOsellected.GetComponent<Panel>().panelT;



			// Passing true includes inactive children. If no child is named "Zone", the holder
			// stays empty and no doors are made.
			Transform[] childs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
			foreach (Transform child in childs)
			{
				if (child.name == "Zone" )
				{
					zone= child.gameObject;

					// This reads and writes the same component, so parentID keeps its value.
					zone.GetComponent<ParentChild>().parentID =  child.GetComponent<ParentChild>().parentID;
				
					//left and right
					DoorBaseCreate (myBox, zone, "D2L", DLW, DLH, DLGap, DLleft, DLright, DLtop, DLdown, hingleType, "Left", hingleNumber, handleType, "CenterRight", handleRotation, DpanelMaterial, DpanelT);
					DoorBaseCreate (myBox, zone, "D2R", DLW, DLH, DLGap, DLleft, DLright, DLtop, DLdown, hingleType, "Right", hingleNumber, handleType, "CenterLeft", handleRotation, DpanelMaterial, DpanelT);
					// With more than one zone, each pass overwrites these holder sizes with the
					// same values.
					myBox.GetComponent<Panel>().doorW = MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x-2*gap1;
					myBox.GetComponent<Panel>().doorH = MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y-2*gap1;
					myBox.GetComponent<Panel>().doorT = DpanelT;

				}
			}
		}

	}


	/// <summary>
	/// Same as DoorD2, but the doors are stacked: "D2T" over "D2B". Both have hinge side "None" and
	/// the handle at "Center".
	/// </summary>
	public void DoorD2V()
	{
		//change whole door
		if(MAIN._issellected&&MAIN._issellectedDoor)
		{
			GameObject modul = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent.gameObject; 
			GameObject holder = MAIN.DOORsellected.transform.parent.gameObject == modul ? MAIN.DOORsellected : MAIN.DOORsellected.transform.parent.gameObject;
			// A holder that stores no size is left alone, and the picked door is replaced from
			// its own box and place.
			if (holder.GetComponent<Panel>().doorW == 0)
			{
				D2V("Standard", "H1", "Center");
				return;
			}
			GameObject myBox = GameObject.CreatePrimitive (PrimitiveType.Cube);
		
			myBox.name = "D2V";
			myBox.tag = "ParentModul";
			myBox.transform.parent = MAIN.GOsellected.transform;
			// Disable the mesh renderer, since we won't actually see anything
			myBox.GetComponent<Renderer>().enabled = false;

			myBox.AddComponent<Panel>();

			//sizes
			float DLW = holder.GetComponent<Panel>().doorW;
			// Each door keeps the full width and takes half the height less gap1.
			float DLH = holder.GetComponent<Panel>().doorH / 2 - gap1;


			float DLGap = MAIN.DOORsellected.GetComponent<Panel>().doorFront;
			float DLtop = MAIN.DOORsellected.GetComponent<Panel>().doorTop;
			float DLleft = holder.GetComponent<Panel>().doorLeft;
			float DLright = MAIN.DOORsellected.GetComponent<Panel>().doorRight;
			float DLdown = MAIN.DOORsellected.GetComponent<Panel>().doorBottom;
			//door

			string hingleType = MAIN.DOORsellected.GetComponent<Panel>().hingleType;
			int hingleNumber = MAIN.DOORsellected.GetComponent<Panel>().hingleNumber;
			string handleType = MAIN.DOORsellected.GetComponent<Panel>().handleType;
			string handleRotation = MAIN.DOORsellected.GetComponent<Panel>().handleRotation;
			Material DpanelMaterial = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
			float DpanelT = MAIN.DOORsellected.GetComponent<Panel>().panelT;

			//top and bottom

			DoorBaseCreate (myBox, modul, "D2T", DLW, DLH, DLGap, DLleft, DLright, DLtop, DLdown, hingleType, "None", hingleNumber, handleType, "Center", handleRotation, DpanelMaterial, DpanelT);
			DoorBaseCreate (myBox, modul, "D2B", DLW, DLH, DLGap, DLleft, DLright, DLtop, DLdown, hingleType, "None", hingleNumber, handleType, "Center", handleRotation, DpanelMaterial, DpanelT);

			// Width is stored from DLW, which in this branch equals the old holder's doorW.
			myBox.GetComponent<Panel>().doorW = DLW;
			myBox.GetComponent<Panel>().doorH = holder.GetComponent<Panel>().doorH;
			myBox.GetComponent<Panel>().doorT = DpanelT;
			// The old holder is destroyed only after its sizes and its door's settings have been
			// read.
			Destroy (holder);
			MAIN._issellected = false;
			MAIN._issellectedDoor = false;

		}

		//add new
		if(MAIN._issellected&&MAIN._issellectedZone&&!MAIN._issellectedDoor)
		{
			GameObject myBox = GameObject.CreatePrimitive (PrimitiveType.Cube);
		
			myBox.name = "D2V";
			myBox.tag = "ParentModul";
			myBox.transform.parent = MAIN.GOsellected.transform;
			// Disable the mesh renderer, since we won't actually see anything
			myBox.GetComponent<Renderer>().enabled = false;

			myBox.AddComponent<Panel>();

			//sizes
			GameObject modul = MAIN.ZONEsellected;
			float DLW = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x - 2 * gap2;
			// Height is halved less three gap1 for the two outer gaps and the middle gap, while
			// width loses gap2 on each side.
			float DLH = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y / 2 - 3 * gap1;

			//transf
			float DLGap = 0;
			//gap
			float DLtop = -gap2-MAIN.GOsellected.GetComponent<Panel>().panelT;
			float DLleft = 0;
			float DLright =-gap2-MAIN.GOsellected.GetComponent<Panel>().panelT;
			float DLdown = -gap2-MAIN.GOsellected.GetComponent<Panel>().panelT;
			//door
			string hingleType = "None";
			// Stacked doors from a zone or a cabinet get no hinges, and hingleNumber is 0 to match
			// hinge type "None".
			int hingleNumber = 0;
			string handleType = "Hand";
			string handleRotation = "Vertical";
			Material DpanelMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
			float DpanelT = MAIN.GOsellected.GetComponent<Panel>().panelT;

			//top and bottom

			DoorBaseCreate (myBox, modul, "D2T", DLW, DLH, DLGap, DLleft, DLright, DLtop, DLdown, hingleType, "None", hingleNumber, handleType, "Center", handleRotation, DpanelMaterial, DpanelT);
			DoorBaseCreate (myBox, modul, "D2B", DLW, DLH, DLGap, DLleft, DLright, DLtop, DLdown, hingleType, "None", hingleNumber, handleType, "Center", handleRotation, DpanelMaterial, DpanelT);

			myBox.GetComponent<Panel>().doorW = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x-2*gap2;
			myBox.GetComponent<Panel>().doorH = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y-2*gap2;
			myBox.GetComponent<Panel>().doorT = DpanelT;

		}

		if(MAIN._issellected&&!MAIN._issellectedZone&&!MAIN._issellectedDoor)
		{
			GameObject myBox = GameObject.CreatePrimitive (PrimitiveType.Cube);
		
			myBox.name = "D2V";
			myBox.tag = "ParentModul";
			myBox.transform.parent = MAIN.GOsellected.transform;
			// Disable the mesh renderer, since we won't actually see anything
			myBox.GetComponent<Renderer>().enabled = false;

			myBox.AddComponent<Panel>();

			//sizes

			GameObject zone;

			float DLW = MAIN.GOsellected.GetComponent<Panel>().panelW - 2 * gap1;
			// Full cabinet width less two gap1, and half the height less two gap1.
			float DLH = MAIN.GOsellected.GetComponent<Panel>().panelH / 2 - 2 * gap1;

			//transf
			float DLGap = MAIN.GOsellected.GetComponent<Panel>().panelT;
			//gap
			float DLtop = -gap1;
			float DLleft = 0;
			float DLright =-gap1;
			float DLdown = -gap1;
			//door
			string hingleType = "None";
			int hingleNumber = 0;
			string handleType = "Hand";
			string handleRotation = "Vertical";
			Material DpanelMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
			float DpanelT = MAIN.GOsellected.GetComponent<Panel>().panelT;



			// Every child named "Zone", active or not, gets a stacked pair. If there are none, the
			// holder is left empty.
			Transform[] childs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
			foreach (Transform child in childs)
			{
				if (child.name == "Zone" )
				{
					zone= child.gameObject;

					zone.GetComponent<ParentChild>().parentID =  child.GetComponent<ParentChild>().parentID;
				
					//top and bottom
					DoorBaseCreate (myBox, zone, "D2T", DLW, DLH, DLGap, DLleft, DLright, DLtop, DLdown, hingleType, "None", hingleNumber, handleType, "Center", handleRotation, DpanelMaterial, DpanelT);
					DoorBaseCreate (myBox, zone, "D2B", DLW, DLH, DLGap, DLleft, DLright, DLtop, DLdown, hingleType, "None", hingleNumber, handleType, "Center", handleRotation, DpanelMaterial, DpanelT);

					myBox.GetComponent<Panel>().doorW = MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x-2*gap1;
					myBox.GetComponent<Panel>().doorH = MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y-2*gap1;
					myBox.GetComponent<Panel>().doorT = DpanelT;

				}
			}
		}

	}

}

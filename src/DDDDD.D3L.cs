/*
 * Replaces a selection with three equal cube door panels side by side (named D3L, D3M and D3R) and
 * attaches each one under a zone. Which of three branches runs depends on the shared selection
 * flags on MAIN: a selected door is split and replaced, a selected zone gets the three doors on
 * its front face, and a selected object with neither gets them sized from its child named "Zone"
 * and adjusted for the frame type. Every panel gets the same setup: material and tag, a
 * ParentChild link to the zone, Panel data copied from MAIN.GOsellected, then a cylinder handle.
 * The fields t, gap1, gap2 and mainZone are shared with the rest of the class. Only the door
 * branch changes the selection, by pointing MAIN.DOORsellected at the new middle door.
 */
using UnityEngine;

public partial class DDDDD : MonoBehaviour {
	/// <summary>
	/// The handle arguments are passed straight to Handle.HandleCylinder. The left and middle doors
	/// get handleLocationRight and the right door gets handleLocationLeft. No branch runs unless
	/// MAIN._issellected is true.
	/// </summary>
	public void D3L(string doorType, string handleType, string handleLocationRight, string handleLocationLeft)
	{
		// The three branch conditions test the door and zone flags in ways that don't overlap.
		// This branch needs a selected door, and the other two need _issellectedDoor to be false.
		if(MAIN._issellected && MAIN._issellectedDoor)
		{
			// In this branch, thickness comes from the door being replaced, not from
			// MAIN.GOsellected as in the other branches.
			t = MAIN.DOORsellected.GetComponent<Panel>().panelT;
			// Resetting the selected zone to the door's own zone makes the new panels attach where
			// the old door sat, even if a different zone was selected before.
			MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;
			// Renderer bounds are a world-space box, so tx and ty are the old door's world width
			// and height. All three new panels are sized from them.
			float tx = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
			float ty = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
			float tz = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;
			
			//create door left
			GameObject DoorLeft = GameObject.CreatePrimitive(PrimitiveType.Cube);
			float DLeftZ = MAIN.DOORsellected.transform.position.z;
			// Each panel takes a third of the width less a gap1 on each side. For example, with tx
			// = 1.2 and gap1 = 0.01 the width is 0.4 - 0.02 = 0.38, and the height shrinks by 2 *
			// gap1.
			DoorLeft.transform.localScale = new Vector3(tx / 3f - 2f*gap1, ty - 2f*gap1, t);
			// The side panels sit tx/3 - gap1/2 from the centre. With tx = 1.2 and gap1 = 0.01
			// that offset is 0.395, so the left panel spans -0.585 to -0.205 and the middle one
			// spans -0.19 to 0.19, which leaves a 0.015 gap between them and 0.015 inside the old
			// edge at -0.6.
			DoorLeft.transform.position = new Vector3 (MAIN.DOORsellected.transform.position.x -  (tx / 3f - gap1/2f) , 
			                                           MAIN.DOORsellected.transform.position.y ,
			                                           DLeftZ);
			DoorLeft.GetComponent<Renderer>().material = MAIN.matMS101G;
			DoorLeft.name = "D3L";
			DoorLeft.tag="Door";
			DoorLeft.layer = 8;
			// The parent is set after the world scale and position, and Unity's parent setter
			// keeps the world transform. That way the panel stays where it was placed, whatever
			// the zone's own scale.
			DoorLeft.transform.parent=MAIN.ZONEsellected.transform;
			
			//zone child
			DoorLeft.AddComponent<ParentChild>();
			// The door is flagged as both parent and child, and its own instance ID serves as its
			// parent ID, so later panels can in turn link to it.
			DoorLeft.GetComponent<ParentChild>().isParent = true;
			DoorLeft.GetComponent<ParentChild>().isChild = true;
			DoorLeft.GetComponent<ParentChild>().parentID = DoorLeft.GetInstanceID();
			// The link to the zone goes through the zone's ParentChild.parentID. The zone must
			// carry a ParentChild component, or GetComponent returns null and reading parentID
			// throws.
			DoorLeft.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
			
			// The Panel data is built from MAIN.GOsellected. Every GetComponent<Panel>() call
			// below relies on the component this call adds.
			Panel.addPanelData(DoorLeft, MAIN.GOsellected);
			DoorLeft.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
			DoorLeft.GetComponent<Panel>().panelMat = "MS101G";
			DoorLeft.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
			// doorIn is set on the same Panel that addPanelData added, as are the fields that
			// follow.
			DoorLeft.GetComponent<Panel>().doorIn = false;
			DoorLeft.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
			// Both GoParent assignments name the same zone GameObject, so GoParent ends as the
			// zone either way.
			DoorLeft.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
			// The left panel's handle is placed with handleLocationRight.
			DoorLeft.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0f, DoorLeft);
			
			
			//create door right
			GameObject DoorRight = GameObject.CreatePrimitive(PrimitiveType.Cube);
			float DRightZ = MAIN.DOORsellected.transform.position.z;
			DoorRight.transform.localScale = new Vector3(tx / 3f - 2f*gap1, ty - 2f*gap1, t);
			DoorRight.transform.position = new Vector3 (MAIN.DOORsellected.transform.position.x + (tx / 3f - gap1/2f) , 
			                                            MAIN.DOORsellected.transform.position.y ,
			                                            DRightZ);
			DoorRight.GetComponent<Renderer>().material = MAIN.matMS101G;
			DoorRight.name = "D3R";
			DoorRight.tag="Door";
			DoorRight.layer = 8;
			DoorRight.transform.parent=MAIN.ZONEsellected.transform;
			
			//zone child
			DoorRight.AddComponent<ParentChild>();
			DoorRight.GetComponent<ParentChild>().isParent = true;
			DoorRight.GetComponent<ParentChild>().isChild = true;
			DoorRight.GetComponent<ParentChild>().parentID = DoorRight.GetInstanceID();
			DoorRight.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
			
			Panel.addPanelData(DoorRight, MAIN.GOsellected);
			DoorRight.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
			DoorRight.GetComponent<Panel>().panelMat = "MS101G";
			DoorRight.GetComponent<Panel>().doorIn = false;
			DoorRight.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
			DoorRight.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
			DoorRight.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
			// The right panel's handle uses handleLocationLeft, the only panel of the three that
			// does.
			DoorRight.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0f, DoorRight);
			
			
			//create door middle
			GameObject DoorMid = GameObject.CreatePrimitive(PrimitiveType.Cube);
			float DMidZ = MAIN.DOORsellected.transform.position.z;
			DoorMid.transform.localScale = new Vector3(tx / 3f - 2f*gap1, ty - 2f*gap1, t);
			// The middle panel has the same size as the side panels but is centred on the old
			// door's x, so the three cover the old width in equal thirds.
			DoorMid.transform.position = new Vector3 (MAIN.DOORsellected.transform.position.x  , 
			                                          MAIN.DOORsellected.transform.position.y ,
			                                          DMidZ);
			DoorMid.GetComponent<Renderer>().material = MAIN.matMS101G;
			DoorMid.name = "D3M";
			DoorMid.tag="Door";
			DoorMid.layer = 8;
			DoorMid.transform.parent=MAIN.ZONEsellected.transform;
			
			//zone child
			DoorMid.AddComponent<ParentChild>();
			DoorMid.GetComponent<ParentChild>().isParent = true;
			DoorMid.GetComponent<ParentChild>().isChild = true;
			DoorMid.GetComponent<ParentChild>().parentID = DoorMid.GetInstanceID();
			DoorMid.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
			
			Panel.addPanelData(DoorMid, MAIN.GOsellected);
			DoorMid.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
			DoorMid.GetComponent<Panel>().panelMat = "MS101G";
			DoorMid.GetComponent<Panel>().doorIn = false;
			DoorMid.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
			DoorMid.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
			DoorMid.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
			// The middle panel's handle uses handleLocationRight, like the left panel.
			DoorMid.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0f, DoorMid);
			
			//destroy current door
			Destroy(MAIN.DOORsellected);
			// The selection is moved to the new middle panel so it refers to a live object once
			// the old one is gone.
			MAIN.DOORsellected = DoorMid;
		}

        // A zone is selected but no door. Three panels are added in front of that zone, and
        // nothing is destroyed or reselected.
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // Thickness comes from the selected object's Panel, while the size comes from the
            // zone's world bounds.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            float tx = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float ty = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float tz = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;

            //create door left
            GameObject DoorLeft = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float DLeftZ = -1f;
            // For F2, F4 and F5 the panel sits fully outside the zone's -z face; for any other
            // frame it sits inside that face, flush with it. For example, with zone z = 0, tz =
            // 0.5 and t = 0.02, F2 gives z = -0.26 (span -0.27 to -0.25) and other frames give z =
            // -0.24 (span -0.25 to -0.23).
            if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" 
               || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                DLeftZ = MAIN.ZONEsellected.transform.position.z - (tz / 2f + t / 2f);
            else DLeftZ = MAIN.ZONEsellected.transform.position.z - (tz / 2f - t / 2f);


            // Sizing and spacing match the door branch, with the zone's bounds in place of the
            // door's: a third of the width less 2 * gap1 each, side panels offset by tx/3 -
            // gap1/2.
            DoorLeft.transform.localScale = new Vector3(tx / 3f - 2f * gap1, ty - 2f * gap1, t);
            DoorLeft.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x - (tx / 3f - gap1 / 2f),
                                                       MAIN.ZONEsellected.transform.position.y,
                                                       DLeftZ);
            DoorLeft.GetComponent<Renderer>().material = MAIN.matMS101G;
            DoorLeft.name = "D3L";
            DoorLeft.tag = "Door";
            DoorLeft.layer = 8;
            DoorLeft.transform.parent = MAIN.ZONEsellected.transform;

            //zone child
            DoorLeft.AddComponent<ParentChild>();
            DoorLeft.GetComponent<ParentChild>().isParent = true;
            DoorLeft.GetComponent<ParentChild>().isChild = true;
            DoorLeft.GetComponent<ParentChild>().parentID = DoorLeft.GetInstanceID();
            DoorLeft.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;

            Panel.addPanelData(DoorLeft, MAIN.GOsellected);
            DoorLeft.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            DoorLeft.GetComponent<Panel>().panelMat = "MS101G";
            DoorLeft.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            DoorLeft.GetComponent<Panel>().doorIn = false;
            DoorLeft.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            DoorLeft.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            DoorLeft.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0f, DoorLeft);


            //create door right
            GameObject DoorRight = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float DRightZ = -1f;
            // The depth rule is repeated for each panel, so all three always share one z.
            if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" 
               || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                DRightZ = MAIN.ZONEsellected.transform.position.z - (tz / 2f + t / 2f);
            else DRightZ = MAIN.ZONEsellected.transform.position.z - (tz / 2f - t / 2f);
            

            DoorRight.transform.localScale = new Vector3(tx / 3f - 2f * gap1, ty - 2f * gap1, t);
            DoorRight.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x + (tx / 3f - gap1 / 2f),
                                                        MAIN.ZONEsellected.transform.position.y,
                                                        DRightZ);
            DoorRight.GetComponent<Renderer>().material = MAIN.matMS101G;
            DoorRight.name = "D3R";
            DoorRight.tag = "Door";
            DoorRight.layer = 8;
            DoorRight.transform.parent = MAIN.ZONEsellected.transform;

            //zone child
            DoorRight.AddComponent<ParentChild>();
            DoorRight.GetComponent<ParentChild>().isParent = true;
            DoorRight.GetComponent<ParentChild>().isChild = true;
            DoorRight.GetComponent<ParentChild>().parentID = DoorRight.GetInstanceID();
            DoorRight.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;

            Panel.addPanelData(DoorRight, MAIN.GOsellected);
            DoorRight.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            DoorRight.GetComponent<Panel>().panelMat = "MS101G";
            DoorRight.GetComponent<Panel>().doorIn = false;
            DoorRight.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            DoorRight.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            DoorRight.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            DoorRight.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0f, DoorRight);


            //create door middle
            GameObject DoorMid = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float DMidZ = -1f;
            if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" 
               || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                DMidZ = MAIN.ZONEsellected.transform.position.z - (tz / 2f + t / 2f);
            else DMidZ = MAIN.ZONEsellected.transform.position.z - (tz / 2f - t / 2f);
            

            DoorMid.transform.localScale = new Vector3(tx / 3f - 2f * gap1, ty - 2f * gap1, t);
            // The middle panel is centred on the zone's x and y.
            DoorMid.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x,
                                                      MAIN.ZONEsellected.transform.position.y,
                                                      DMidZ);
            DoorMid.GetComponent<Renderer>().material = MAIN.matMS101G;
            DoorMid.name = "D3M";
            DoorMid.tag = "Door";
            DoorMid.layer = 8;
            DoorMid.transform.parent = MAIN.ZONEsellected.transform;

            //zone child
            DoorMid.AddComponent<ParentChild>();
            DoorMid.GetComponent<ParentChild>().isParent = true;
            DoorMid.GetComponent<ParentChild>().isChild = true;
            DoorMid.GetComponent<ParentChild>().parentID = DoorMid.GetInstanceID();
            DoorMid.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;

            Panel.addPanelData(DoorMid, MAIN.GOsellected);
            DoorMid.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            DoorMid.GetComponent<Panel>().panelMat = "MS101G";
            DoorMid.GetComponent<Panel>().doorIn = false;
            DoorMid.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            DoorMid.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            DoorMid.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            // This branch leaves MAIN.DOORsellected and the selection flags untouched.
            DoorMid.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0f, DoorMid);
        }

		// The whole object is selected, with no zone or door. The panels are sized from the
		// object's zone and from its frame type.
		if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
		{
			t = MAIN.GOsellected.GetComponent<Panel>().panelT;
			// Passing true includes inactive children, and the object's own transform is part of
			// the result as well.
			Transform[] allChildren = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
			foreach (Transform child in allChildren) 
			{
				// Each child named "Zone" overwrites mainZone, so the last match in hierarchy
				// order is used. If there is no match, mainZone keeps whatever the field held
				// before this call.
				if(child.name == "Zone")
				{
					mainZone = child;
					mainZone.GetComponent<ParentChild>().parentID = child.GetComponent<ParentChild>().parentID;
				}
			}
			// The zone's width and height are widened by one thickness on each side, to cover the
			// frame around the zone.
			float tx = mainZone.GetComponent<Renderer>().bounds.size.x  + 2f * t;
			float ty = mainZone.GetComponent<Renderer>().bounds.size.y  + 2f * t;
			float tz = mainZone.GetComponent<Renderer>().bounds.size.z ;

			// The frame type takes back part of that growth. F2 and F4 return to the bare zone
			// size, F3 keeps the extra width but grows the height by only t, F5 keeps the zone
			// width and grows the height by t, and other frame types keep the full +2t on both.
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F2"){tx -= 2f*t; ty -= 2f*t;}
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F3"){ty -= 1f*t;}
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F4"){tx -= 2f*t; ty -= 2f*t;}
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F5"){tx -= 2f*t; ty -= 1f*t;}

			//create door left
			GameObject DoorLeft = GameObject.CreatePrimitive(PrimitiveType.Cube);
			// The panel's back face is placed 0.0001 in front of the zone's -z face, so the two
			// faces don't coincide. With zone z = 0, tz = 0.5 and t = 0.02, z = -0.2601.
			float DLeftZ = mainZone.transform.position.z - (tz / 2f + t / 2f + 0.0001f);
			// For F2, F4 and F5 the width loses 3 * gap1 and the height uses gap2. Other frames
			// keep the 2 * gap1 margins used in the other branches.
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" 
			   || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
				DoorLeft.transform.localScale = new Vector3(tx / 3f - 3f*gap1, ty - 2f*gap2, t);
			else DoorLeft.transform.localScale = new Vector3(tx / 3f - 2f*gap1, ty - 2f*gap1, t);
			
			// F3 and F5 grew the height by only t, so the panel is lowered by t/2 to hang over the
			// bottom. For example, with zone height 1.0, t = 0.02 and F3, ty = 1.02 centred 0.01
			// low spans -0.52 to +0.50: flush at the top and t past the bottom, before gaps.
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
			{
				// The x offset is taken from the selected object's centre rather than the zone's,
				// while y comes from the zone.
				DoorLeft.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x -  (tx / 3f - gap1/2f) , 
				                                           mainZone.transform.position.y - t/2f,
				                                           DLeftZ);
			}
			else 
			{
				DoorLeft.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x -  (tx / 3f - gap1/2f) , 
				                                           mainZone.transform.position.y,
				                                           DLeftZ);
			}
			DoorLeft.GetComponent<Renderer>().material = MAIN.matMS101G;
			DoorLeft.name = "D3L";
			DoorLeft.tag="Door";
			DoorLeft.layer = 8;
			// Panels here attach to the zone found above, not to MAIN.ZONEsellected, which this
			// branch neither reads nor changes.
			DoorLeft.transform.parent=(mainZone.transform);
			
			//zone child
			DoorLeft.AddComponent<ParentChild>();
			DoorLeft.GetComponent<ParentChild>().isParent = true;
			DoorLeft.GetComponent<ParentChild>().isChild = true;
			DoorLeft.GetComponent<ParentChild>().parentID = DoorLeft.GetInstanceID();
			// The zone needs a ParentChild component for this link, just as in the other branches.
			DoorLeft.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
			
			Panel.addPanelData(DoorLeft, MAIN.GOsellected);
			DoorLeft.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
			DoorLeft.GetComponent<Panel>().panelMat = "MS101G";
			DoorLeft.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
			DoorLeft.GetComponent<Panel>().doorIn = false;
			DoorLeft.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
			DoorLeft.GetComponent<Panel>().GoParent = mainZone.gameObject;
			DoorLeft.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0f, DoorLeft);
			
			
			//create door right
			GameObject DoorRight = GameObject.CreatePrimitive(PrimitiveType.Cube);
			float DRightZ = mainZone.transform.position.z - (tz / 2f + t / 2f + 0.0001f);
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" 
				|| MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
				DoorRight.transform.localScale = new Vector3(tx / 3f - 3f*gap1, ty - 2f*gap2, t);
			else DoorRight.transform.localScale = new Vector3(tx / 3f - 2f*gap1, ty - 2f*gap1, t);

			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
			{
				// The right panel mirrors the left one about the object's centre, with the same
				// frame-dependent y drop.
				DoorRight.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x +  (tx / 3f - gap1/2f) , 
				                                            mainZone.transform.position.y - t/2f,
				                                            DRightZ);
			}
			else 
			{
				DoorRight.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x +  (tx / 3f - gap1/2f) , 
				                                            mainZone.transform.position.y,
				                                            DRightZ);
			}
			DoorRight.GetComponent<Renderer>().material = MAIN.matMS101G;
			DoorRight.name = "D3R";
			DoorRight.tag="Door";
			DoorRight.layer = 8;
			DoorRight.transform.parent=(mainZone.transform);
			//zone child
			DoorRight.AddComponent<ParentChild>();
			DoorRight.GetComponent<ParentChild>().isParent = true;
			DoorRight.GetComponent<ParentChild>().isChild = true;
			DoorRight.GetComponent<ParentChild>().parentID = DoorRight.GetInstanceID();
			DoorRight.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
			
			Panel.addPanelData(DoorRight, MAIN.GOsellected);
			DoorRight.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
			DoorRight.GetComponent<Panel>().panelMat = "MS101G";
			DoorRight.GetComponent<Panel>().doorIn = false;
			DoorRight.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
			DoorRight.GetComponent<Panel>().GoParent = mainZone.gameObject;
			DoorRight.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
			DoorRight.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0f, DoorRight);
			
			
			//create door middle
			GameObject DoorMid = GameObject.CreatePrimitive(PrimitiveType.Cube);
			// All three panels share this depth, so they lie in one plane in front of the zone.
			float DMidZ = mainZone.transform.position.z - (tz / 2f + t / 2f + 0.0001f);
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" 
				|| MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
				DoorMid.transform.localScale = new Vector3(tx / 3f - 3f*gap1, ty - 2f*gap2, t);
			else DoorMid.transform.localScale = new Vector3(tx / 3f - 2f*gap1, ty - 2f*gap1, t);
			
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
			{
				// The middle panel is centred on the selected object's x, and so is the left/right
				// pair, so the row stays symmetric about that object.
				DoorMid.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x , 
				                                           mainZone.transform.position.y - t/2f,
				                                           DMidZ);
			}
			else 
			{
				DoorMid.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x , 
				                                           mainZone.transform.position.y,
				                                           DMidZ);
			}
			DoorMid.GetComponent<Renderer>().material = MAIN.matMS101G;
			DoorMid.name = "D3M";
			DoorMid.tag="Door";
			DoorMid.layer = 8;
			DoorMid.transform.parent=(mainZone.transform);

			//zone child
			DoorMid.AddComponent<ParentChild>();
			DoorMid.GetComponent<ParentChild>().isParent = true;
			DoorMid.GetComponent<ParentChild>().isChild = true;
			DoorMid.GetComponent<ParentChild>().parentID = DoorMid.GetInstanceID();
			DoorMid.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
			
			Panel.addPanelData(DoorMid, MAIN.GOsellected);
			DoorMid.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
			DoorMid.GetComponent<Panel>().panelMat = "MS101G";
			DoorMid.GetComponent<Panel>().doorIn = false;
			DoorMid.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
			DoorMid.GetComponent<Panel>().GoParent = mainZone.gameObject;
			DoorMid.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
			// As in the other branches, the middle handle uses handleLocationRight, and this
			// branch leaves the selection unchanged.
			DoorMid.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0f, DoorMid);
		}
	}
}

/*
 * Builds a drawer unit with one, two or three drawers inside the selected zone of the selected
 * piece. Each OP_DR handler saves an undo snapshot, turns the piece back by its modulRotateAngle,
 * calls OP_DRBase, and then turns it forward again. OP_DRBase reads and rewrites the shared
 * selection fields in MAIN. It adds an invisible root box under the piece, a frame inside the box,
 * then drawers, doors and side panels, and links them through Panel and ParentChild ids. It marks
 * everything under the root as one option and ends by clearing every selection field.
 */
using UnityEngine;
using UnityEngine.UI;




public class Option : MonoBehaviour {

 

	public GameObject cubeOrigin; 



	/// <summary>
	/// Asks for one drawer of type DRB with a fallback length of 0.45 and a height of 0.12;
	/// OP_DRBase replaces the length whenever the measured depth is at least 0.20.
	/// </summary>
	public void OP_DR1(){
		
		gameObject.AddComponent<UndoRedo>().SaveStackUndo();



		 // Renderer.bounds is an axis-aligned world box, so on a rotated piece its x and z sizes
		 // would mix width and depth; turning by the negative angle first lets OP_DRBase measure
		 // the zone unrotated.
		 MAIN .GOsellected.transform.Rotate(Vector3.down, - MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

		if (  MAIN._issellected  == true) {  if (  MAIN._issellectedZone  == true) {

			GameObject GO = MAIN.GOsellected;

			OP_DRBase( MAIN .GOsellected ,  MAIN .ZONEsellected , 1, "DRB",0.45f, 0.12f	);
			// OP_DRBase ends by nulling MAIN.GOsellected, so the saved piece is put back here; the
			// closing Rotate depends on it.
			MAIN .GOsellected = GO;



		}					}



		 // Applies the angle again, returning the piece, which now has the drawer unit as a child,
		 // to its earlier rotation.
		 MAIN .GOsellected.transform.Rotate(Vector3.down,  MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

	}




	/// <summary>
	/// Same sequence as OP_DR1, asking for two drawers.
	/// </summary>
	public void OP_DR2(){
		
		gameObject.AddComponent<UndoRedo>().SaveStackUndo();



		 MAIN .GOsellected.transform.Rotate(Vector3.down, - MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

		if ( MAIN ._issellected == true) {  if ( MAIN ._issellectedZone == true) {

			GameObject GO =  MAIN.GOsellected;

			OP_DRBase( MAIN .GOsellected , MAIN .ZONEsellected , 2, "DRB",0.45f, 0.12f	);
			MAIN .GOsellected = GO;



		}					}
 		



		 MAIN .GOsellected.transform.Rotate(Vector3.down,  MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

	}



	/// <summary>
	/// Same sequence as OP_DR1, asking for three drawers.
	/// </summary>
	public void OP_DR3(){
		
		gameObject.AddComponent<UndoRedo>().SaveStackUndo();


		 MAIN .GOsellected.transform.Rotate(Vector3.down, - MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
			if ( MAIN ._issellected == true) { if ( MAIN ._issellectedZone == true) {


			GameObject GO =  MAIN.GOsellected;

			OP_DRBase( MAIN .GOsellected , MAIN .ZONEsellected ,3, "DRB",0.45f, 0.12f	);
			MAIN .GOsellected = GO;





		}					}



		 MAIN .GOsellected.transform.Rotate(Vector3.down,  MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

	}







	/// <summary>
	/// Builds nothing unless MAIN._issellected is set. ZoneSellected needs a Renderer and a Panel,
	/// and GoParent needs Panel and ParentChild components. drawerLenght is kept only when the
	/// measured length stays under 0.20.
	/// </summary>
	public void OP_DRBase (GameObject GoParent, GameObject ZoneSellected, int numberDR,  string drawerType, float drawerLenght, float drawerHight){

 


		if (MAIN._issellected == true) {

			Material Mat =  MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
			if (	MAIN.GOsellected.GetComponent<Panel>().panelMat == "MS24006") { Mat =   MAIN.matMS24006H;}
			if (	MAIN.GOsellected.GetComponent<Panel>().panelMat == "ST6161") { Mat =   MAIN.matST6161H;}
			if (	MAIN.GOsellected.GetComponent<Panel>().panelMat == "MS101G") { Mat =   MAIN.matMS101G;}



			float W, H, D, LD;
			// Usable width leaves 0.10 out of the zone width, and LD, the box depth, leaves 0.04
			// at the zone's low-z face.
			W = ZoneSellected.GetComponent<Renderer>().bounds.size.x -0.10f;
			H = ZoneSellected.GetComponent<Renderer>().bounds.size.y;
			D = ZoneSellected.GetComponent<Renderer>().bounds.size.z;
			LD=     D - 0.04f;


			// Snaps LD down to a 0.05 step between 0.20 and 0.50 and copies it into drawerLenght.
			// A zone 0.42 deep gives LD 0.38, snapped to 0.35; one 0.60 deep gives 0.56, capped at
			// 0.5.
			if (LD >= 0.20f && LD < 0.25f) {	LD = 0.2f;		 drawerLenght = LD;		}
			if (LD >= 0.25f && LD < 0.30f) {	LD = 0.25f;		 drawerLenght = LD;		}
			if (LD >= 0.30f && LD < 0.35f) { 	LD = 0.3f;		 drawerLenght = LD;		}
			if (LD >= 0.35f && LD < 0.40f) { 	LD = 0.35f;		 drawerLenght = LD;		}
			if (LD >= 0.40f && LD < 0.45f) { 	LD = 0.4f;		 drawerLenght = LD;		}
			if (LD >= 0.45f && LD < 0.50f) { 	LD = 0.45f;		 drawerLenght = LD;		}
			if (LD >= 0.50f ) {	LD = 0.5f;		 drawerLenght = LD;		}




			cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);

			// The y terms cancel because H is the zone height, which leaves the zone's y. For z, a
			// zone at z 0 that is 0.5 deep gives LD 0.45, so z = -0.25 + 0.04 + 0.225 = 0.015.
			cubeOrigin.transform.localPosition = new Vector3(ZoneSellected.transform.position.x, ZoneSellected.transform.position.y - ZoneSellected.GetComponent<Renderer>().bounds.size.y / 2 + H / 2,   ZoneSellected.transform.position.z - ZoneSellected.GetComponent<Renderer>().bounds.size.z / 2 + 0.04f + LD/2);
			// Width adds the 0.10 back, so the box spans the full zone width.
			cubeOrigin.transform.localScale = new Vector3(W + 0.1f, H, LD);
			cubeOrigin.GetComponent<Renderer>().enabled = false;
			cubeOrigin.name = "OP-DR";
			// The Option tag must exist in the project's tag list, because assigning an undefined
			// tag throws.
			cubeOrigin.tag = "Option";
			cubeOrigin.layer = 8;

			cubeOrigin.AddComponent<Panel>().modulType = drawerType;
			cubeOrigin.GetComponent<Panel>().panelW = W+0.1f;
			cubeOrigin.GetComponent<Panel>().panelD = LD;
			cubeOrigin.GetComponent<Panel>().panelH = H;
			cubeOrigin.GetComponent<Panel>().W = W+0.1f;
			cubeOrigin.GetComponent<Panel>().D = LD;
			cubeOrigin.GetComponent<Panel>().H = H;
			cubeOrigin.GetComponent<Panel>().panelT = GoParent.GetComponent<Panel>().panelT;
			cubeOrigin.GetComponent<Panel>().panelMat = GoParent.GetComponent<Panel>().panelMat;

			cubeOrigin.GetComponent<Panel>().ZoneParent = ZoneSellected;
			cubeOrigin.GetComponent<Panel>().modulType = drawerType;
			cubeOrigin.transform.parent = GoParent.transform;

			cubeOrigin.GetComponent<Panel>().GoParent =   GoParent;
			cubeOrigin.GetComponent<Panel>().frontOption = 0;


			cubeOrigin.GetComponent<Panel>().isOption = true;
			// The zone gets its own instance ID as zoneParentID, so the zone and the box share
			// that value.
			cubeOrigin.GetComponent<Panel>().zoneParentID =  ZoneSellected.GetInstanceID();
			ZoneSellected.GetComponent<Panel>().zoneParentID  =  ZoneSellected.GetInstanceID();
			cubeOrigin.AddComponent<ParentChild>().isParent = true;
			cubeOrigin.GetComponent<ParentChild>().isChild = true;
			cubeOrigin.GetComponent<ParentChild>().parentID = cubeOrigin.GetInstanceID();
			// Reads GoParent's ParentChild, so that component must already exist on the piece; the
			// box's childID points at the piece's parentID.
			cubeOrigin.GetComponent<ParentChild>().childID = GoParent.GetComponent<ParentChild>().parentID;


			print ("GoParent.GetInstanceID ()=" +   GoParent.GetInstanceID ());
			print ("GoParent.parentID ()=" +  GoParent.GetComponent<ParentChild>().parentID);



			cubeOrigin.AddComponent<Frame>().FrameType("OP-DR", "FG2", W, H, LD, 
				0, 0,
				0, 0, 
				0, 0.017f, 
				0, 0,GoParent.GetComponent<Panel>().panelMat);
			// Frame creates its own cubeOrigin; it is moved onto the box, reparented under it,
			// named DR-F, and linked by ParentChild and zone ids in the same way the box is linked
			// to the piece.
			cubeOrigin.GetComponent<Frame>().cubeOrigin.transform.position = cubeOrigin.transform.position;
			cubeOrigin.GetComponent<Frame>().cubeOrigin.transform.parent = cubeOrigin.transform;
			cubeOrigin.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = cubeOrigin;







			cubeOrigin.GetComponent<Frame>().cubeOrigin.name = "DR-F";
			cubeOrigin.GetComponent<Frame>().cubeOrigin.AddComponent<ParentChild>().isParent = true;
			cubeOrigin.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().isChild = true;
			cubeOrigin.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().parentID =  cubeOrigin.GetComponent<Frame>().cubeOrigin.GetInstanceID();
			cubeOrigin.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();

			cubeOrigin.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().ZoneParent = ZoneSellected;
			cubeOrigin.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().zoneParentID = ZoneSellected.GetInstanceID();






			GameObject ZoneOP = null;

			// Searches the frame's descendants, inactive ones included, for an object named Zone,
			// and the last match wins. The frame must produce one, because ZoneOP is dereferenced
			// next.
			Transform[] res = cubeOrigin.GetComponent<Frame>().cubeOrigin.GetComponentsInChildren<Transform>(true);
 
				foreach (Transform GO in res) {
				if (GO.name == "Zone") {            print ("ZoneOP");
					ZoneOP = GO.gameObject;


				}
			}

			// The frame's inner zone becomes the selected zone and is passed to every DrawerBase
			// call.
			MAIN ._issellectedZone = true; 
			MAIN .ZONEsellected = ZoneOP.gameObject;


			float W1, H1, D1, Tra, AT, bep, drawerW, drawerH, drawerD;


			W1 = MAIN .ZONEsellected.GetComponent<Renderer>().bounds.size.x;
			H1 = MAIN .ZONEsellected.GetComponent<Renderer>().bounds.size.y;
			D1 = MAIN .ZONEsellected.GetComponent<Renderer>().bounds.size.z;
			Tra = cubeOrigin.GetComponent<Panel>().panelT;
			// AT and bep go to DrawerBase unchanged, and each drawer is 0.026 narrower than the
			// inner zone.
			AT = 0.007f;
			bep = 0.020f;
			drawerW = 0;
			drawerH = 0;
			drawerD = 0;




			// Only type DRB builds drawers; any other type leaves the unit without them.
			if (drawerType == "DRB") {
				
				drawerW = W1 - 0.026f;
				drawerH = drawerHight;
				drawerD = drawerLenght;		 
				if (numberDR == 1) {
					 gameObject.AddComponent<Drawer>().DrawerBase(drawerType, drawerW, drawerH, drawerD, 
					  bep,
					  AT, Tra, 
					cubeOrigin.GetComponent<Panel>().panelMat, MAIN .ZONEsellected ); 
				}


				// The fifth argument sets each drawer apart: bep for the first and H1/2 for the
				// second. Only the first call adds a Drawer component; the later call reuses it
				// through GetComponent.
				if (numberDR == 2) {

					gameObject.AddComponent<Drawer>().DrawerBase(drawerType, drawerW, drawerH, drawerD, bep,AT, Tra, cubeOrigin.GetComponent<Panel>().panelMat, MAIN .ZONEsellected );
					gameObject.GetComponent<Drawer>().DrawerBase(drawerType, drawerW,  drawerH, drawerD, H1/2 , AT, Tra, cubeOrigin.GetComponent<Panel>().panelMat, MAIN .ZONEsellected);
				}

				// Three drawers start at bep, H1/3 + bep and 2·H1/3 + bep; with an inner zone 0.72
				// high that gives 0.02, 0.26 and 0.50.
				if (numberDR == 3) {
					gameObject.AddComponent<Drawer>().DrawerBase(drawerType, drawerW, drawerH, drawerD, bep, 
					AT, Tra, 
					cubeOrigin.GetComponent<Panel>().panelMat, MAIN .ZONEsellected );
					gameObject.GetComponent<Drawer>().DrawerBase(drawerType, drawerW, 
						drawerH, drawerD, 
					 H1/3 + bep, 
						AT, Tra, cubeOrigin.GetComponent<Panel>().panelMat, MAIN .ZONEsellected);
					gameObject.GetComponent<Drawer>().DrawerBase(drawerType, drawerW, drawerH, drawerD, H1/3 +H1/3 + bep, 
						AT, Tra, cubeOrigin.GetComponent<Panel>().panelMat, MAIN .ZONEsellected);
				}

			}
 
	 
			// Before the Door call the selection moves to the frame and the zone is cleared, so
			// Door runs with the frame as MAIN.GOsellected.
			MAIN ._issellected = true;			 MAIN .GOsellected =  cubeOrigin.GetComponent<Frame>().cubeOrigin.gameObject;
			MAIN ._issellectedZone = false;	 MAIN .ZONEsellected = null;

		






			// The Door method matches the drawer count; a count outside 1 to 3 adds no door.
			if (numberDR == 1) { cubeOrigin .AddComponent<Door> ().btnD1V ();}
			if (numberDR == 2) { cubeOrigin .AddComponent<Door> ().btnD2V ();}
			if (numberDR == 3) { cubeOrigin .AddComponent<Door> ().btnD3V ();}



			 MAIN ._issellectedFrame = true;
			// Reuses res from the Zone search, so only objects that were under the frame before
			// the Drawer and Door calls are visited. VL and VR each get a P component, and the
			// result of its PFV is reached through P.cubeOrigin.
			foreach (Transform GO in res) {
				if (GO.name == "VL") {
					 MAIN. FRAMEsellected = GO.gameObject;
					GO.gameObject.AddComponent<P> ().PFV ();
					// The new panel's GoParent is moved under the root box, and its Panel.GoParent
					// and ParentChild.childID point at the root. ZoneParent and zoneParentID point
					// at the outer zone, not the frame's inner one.
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.transform.parent = cubeOrigin.transform;
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.GetComponent<Panel> ().GoParent = cubeOrigin;

					GO.GetComponent<P> ().cubeOrigin.name = "PFL";



					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().ZoneParent = ZoneSellected.gameObject;
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.AddComponent<ParentChild> ().isParent = true;
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.GetComponent<ParentChild> ().isChild = true;
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.GetComponent<ParentChild> ().parentID = GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.GetInstanceID ();
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.GetComponent<ParentChild> ().childID =cubeOrigin.GetInstanceID ();
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().zoneParentID =  ZoneSellected.GetInstanceID ();






				}

				if (GO.name == "VR") {
					 MAIN .FRAMEsellected = GO.gameObject;
					GO.gameObject.AddComponent<P> ().PFV ();
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.transform.parent = cubeOrigin.transform;
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.GetComponent<Panel> ().GoParent = cubeOrigin;

					GO.GetComponent<P> ().cubeOrigin.name = "PFR";

					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().ZoneParent = ZoneSellected.gameObject;				

					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().ZoneParent = ZoneSellected;
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().zoneParentID =  ZoneSellected.GetInstanceID ();
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.AddComponent<ParentChild> ().isParent = true;
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.GetComponent<ParentChild> ().isChild = true;
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.GetComponent<ParentChild> ().parentID = GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.GetInstanceID ();
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().GoParent.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().ZoneParent = ZoneSellected;
					GO.GetComponent<P> ().cubeOrigin.GetComponent<Panel> ().zoneParentID =  ZoneSellected.GetInstanceID ();
				}





			}






			// Collects the root and every descendant, inactive ones included, and marks each with
			// the root and its instance ID. Each one must carry a Panel, or GetComponent returns
			// null and the assignment throws.
			res = cubeOrigin.GetComponentsInChildren <Transform>(true);
			foreach (Transform GO in res) {
				GO.GetComponent<Panel>().isOption = true;
			GO.GetComponent<Panel>().OptionRoot = cubeOrigin;
			GO.GetComponent<Panel>().OptionRootID =  cubeOrigin.GetInstanceID();
			}









		}


		// Runs whether or not anything was built and leaves nothing selected, so callers that need
		// the piece afterwards must restore it themselves.
		MAIN ._issellected = false; 
		MAIN ._issellectedZone = false; 
		MAIN .GOsellected = null; 
		MAIN .ZONEsellected = null; 

	}
}

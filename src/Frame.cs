/*
 * Builds furniture carcasses in the scene out of scaled Unity cube primitives: an invisible box
 * named cubeOrigin sets the outer size, and top, bottom, side and back panels plus invisible Zone
 * boxes are created as its children, each tagged, layered and given ParentChild and Panel data.
 * FrameType, FrameBase and FrameType1 are three builders that branch on a frame-type string. The
 * FrameF1-style wrappers create an empty root, call one builder on a new Frame, and then hook the
 * resulting cubeOrigin under that root. EditFrameFG1 and EditFrameFG2 rework the top, and for FG2
 * also the bottom, of the module held in MAIN.GOsellected. AddBack builds a back panel on that
 * module when its Panel's modulDeleteBack is true. The static thickness t is shared by every
 * Frame, and the edit methods overwrite it, so later wrapper calls build with the last edited
 * thickness.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each Frame instance keeps the cubeOrigin and Zone of the carcass it last built. Because of this,
/// every wrapper adds a fresh Frame to its new root and reads that Frame's cubeOrigin straight
/// after the build call.
/// </summary>
public class Frame : MonoBehaviour {
	/// <summary>
	/// Every build method reassigns cubeOrigin and Zone. Any code that needs a handle to an earlier
	/// carcass built on the same Frame must copy the reference before the next build.
	/// </summary>
	public GameObject cubeOrigin, cubePanel, Zone;
	public static GameObject[]ZoneList;
	public string materialPanel = "6161";
	/// <summary>
	/// FrameType subtracts front from the box depth and stores it as the module's panelFront. A
	/// Frame that was just added with AddComponent holds 0 here, unless FrameType1 or an edit
	/// method has set it, so FrameType's D then equals D1.
	/// </summary>
	public float front, backPanel;
	public static float dis;
	/// <summary>
	/// These fields are static, so one value serves every Frame: the wrappers pass t as panel
	/// thickness and b as back thickness. EditFrameFG1 and EditFrameFG2 assign the selected
	/// module's panelT to t, which changes the thickness used by all later wrapper calls. Inside
	/// FrameType, FrameBase and FrameType1, a parameter named t hides this field, while FrameType1
	/// reads b directly for its back panel.
	/// </summary>
	public static float t = 0.017f, b = 0.007f;

	/// <summary>
	/// Builds a complete carcass for frame types F1, F2, F3, FG1, FG2 and KitchenBase inside a W1 ×
	/// H1 × D1 box whose minimum corner sits at the world origin. It creates cubeOrigin first, then
	/// the type-specific top and bottom parts, then left and right sides for every type, then a
	/// back panel for all types except FG1 and FG2, and finally the interior Zone. topFront,
	/// bottomFront, leftFront and rightFront lengthen the matching panel toward −z. foot raises the
	/// bottom, back and Zone, and top adds a zone above the box in F1. With the FrameF1 defaults
	/// (0.8, 0.6, 0.4, t = 0.017) the box spans 0..0.8, 0..0.6 and 0..0.4.
	/// </summary>
	public  void FrameType(string modulType, string frameType, float W1, float H1, float D1, float topFront, float bottomFront,float leftFront, float rightFront,float back, float t, float foot, float top, string matterial) {
		// mat goes to most horizontal parts and matV to the sides and back. MS101G uses one
		// material for both. Any other material string leaves both null, and those nulls are what
		// the panels below receive.
		Material mat = null, matV = null;
		if (matterial == "MS24006")
		{
			mat = MAIN.matMS24006H;
			matV = MAIN.matMS24006V;
		}
		if (matterial == "ST6161")
		{
			mat = MAIN.matST6161H;
			matV = MAIN.matST6161V;
		}
		if (matterial == "MS101G")
		{
			mat = MAIN.matMS101G;
			matV = MAIN.matMS101G;
		}
		cubeOrigin = GameObject.CreatePrimitive (PrimitiveType.Cube);
		// This is set before the cube has a parent, so localPosition is its world position.
		// Centring at half the size puts the box's minimum corner at the origin: 0.8 × 0.6 × 0.4
		// gives a centre of (0.4, 0.3, 0.2).
		cubeOrigin.transform.localPosition = new Vector3 (W1 / 2, H1 / 2, D1 / 2); 
		cubeOrigin.transform.localScale = new Vector3 (W1, H1, D1);

			float W, H, D;

			W = cubeOrigin.transform.localScale.x;
			H = cubeOrigin.transform.localScale.y;
			// W, H and D are read back from the scale just set, so they equal W1, H1 and D1 −
			// front. The panels below use this reduced depth.
			D = cubeOrigin.transform.localScale.z - front;
				
			// cubeOrigin is an invisible bounding box. It only supplies size, position and a
			// parent transform for the visible panels.
			cubeOrigin.GetComponent<Renderer> ().enabled = false;
			cubeOrigin.name = "cubeOrigin";
			cubeOrigin.tag = "Modul";
			cubeOrigin.layer = 9;
			// ParentChild convention used throughout: parentID holds the object's own instance ID,
			// and childID holds the ID of the object it belongs to. cubeOrigin is both a parent
			// and a child; its childID is filled in by the wrapper that puts it under a root.
			cubeOrigin.AddComponent<ParentChild> ().isParent = true;
			cubeOrigin.GetComponent<ParentChild> ().isChild = true;
			cubeOrigin.GetComponent<ParentChild> ().parentID = cubeOrigin.GetInstanceID ();
		// The Panel on cubeOrigin stores the build inputs that later code reads back. EditFrameFG1
		// and EditFrameFG2 read panelFront, panelT, panelFoot, modulType and frameType. AddBack
		// reads panelW, panelH, panelT, modulFootHight, modulBack, panelMaterial, panelMat and
		// panelBackOverFloat.
		cubeOrigin.AddComponent<Panel> ();
			cubeOrigin.GetComponent<Panel> ().modulType = modulType;
			cubeOrigin.GetComponent<Panel> ().modulFootHight = foot;
			cubeOrigin.GetComponent<Panel> ().modulTopHight = top;
			cubeOrigin.GetComponent<Panel> ().panelW = W;
			cubeOrigin.GetComponent<Panel> ().panelH = H;
			cubeOrigin.GetComponent<Panel> ().panelD = D;
			cubeOrigin.GetComponent<Panel> ().W = W;
			cubeOrigin.GetComponent<Panel> ().H = H;
			cubeOrigin.GetComponent<Panel> ().D = D;
			cubeOrigin.GetComponent<Panel> ().panelT = t;
			cubeOrigin.GetComponent<Panel> ().panelFoot = foot;
			cubeOrigin.GetComponent<Panel> ().panelFront = front;
			cubeOrigin.GetComponent<Panel> ().modulBack = back;
			cubeOrigin.GetComponent<Panel> ().panelMat = matterial;
			cubeOrigin.GetComponent<Panel> ().panelMaterial = mat;
			cubeOrigin.GetComponent<Panel> ().panelMaterialH = mat;
			cubeOrigin.GetComponent<Panel> ().panelMaterialV = matV;
			cubeOrigin.GetComponent<Panel> ().panelMaterialDirection = "H";
			cubeOrigin.AddComponent<PanelTemp> ();
			
			
			// In F1 the top and bottom are W − 2t wide and sit between full-height sides. F1 is
			// also the only type in this method that builds the zone above the top.
			if (frameType == "F1") //F1 khung gương với tấm top, bottom đặt trong tấm trái phải
			{
				cubeOrigin.GetComponent<Panel> ().frameType = frameType;
				GameObject panelTop = GameObject.CreatePrimitive (PrimitiveType.Cube);
				// The top is D + topFront deep, and its centre moves −topFront/2 in z. With front
				// 0 this keeps the rear face at the box's rear and sends the extra depth toward
				// −z. With H = 0.6 and t = 0.017, PTy is 0.3 + 0.2915 = 0.5915, which puts the
				// upper face at exactly 0.6.
				panelTop.transform.localScale = new Vector3 (W - 2 * t, t, D + topFront);
				float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
				
				panelTop.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, cubeOrigin.transform.position.z - topFront / 2);			
				// Child link: the panel's parentID is its own ID and its childID is cubeOrigin's
				// ID, following the convention set on cubeOrigin.
				panelTop.AddComponent<ParentChild> ().isParent = false;
				panelTop.GetComponent<ParentChild> ().isChild = true;
				panelTop.GetComponent<ParentChild> ().parentID = panelTop.GetInstanceID ();
				panelTop.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			
				panelTop.GetComponent<Renderer> ().material = mat;
				panelTop.name = "FT";
				panelTop.tag = "Modul";
				panelTop.layer = 8;
				// Unity keeps the world pose when a parent is assigned this way, so the world
				// position and scale set above survive the reparenting.
				panelTop.transform.parent = cubeOrigin.transform;
				
				// Material, material name and direction are assigned after addPanelData, so these
				// are the values left on the Panel whatever addPanelData set.
				Panel.addPanelData (panelTop,cubeOrigin);
				panelTop.GetComponent<Panel>().panelMaterial = mat;
				panelTop.GetComponent<Panel>().panelMat = matterial;
				panelTop.GetComponent<Panel>().panelDirection = "H";
				// The F1 top and bottom get an edge string only on E1 and E3. Which of E1–E4 are
				// edged differs per frame type and per panel, so copy the pattern of the matching
				// branch when adding a type.
				panelTop.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
				panelTop.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
				panelTop.AddComponent<Cam>();
				panelTop.GetComponent<Cam>().camFace = "faceTop"; 
				panelTop.GetComponent<Cam>().connectNameLeft = "None"; 
				panelTop.GetComponent<Cam>().connectNameRight = "None"; 
				panelTop.GetComponent<Cam>().addCam3(panelTop, "Cam3", "edgeLeft", "faceBottom"); 
				panelTop.GetComponent<Cam>().addCam3(panelTop, "Cam3", "edgeRight", "faceBottom"); 
				
			//---------------------------
				
				GameObject panelBottom = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panelBottom.AddComponent<ParentChild> ().isParent = false;
				panelBottom.GetComponent<ParentChild> ().isChild = true;
				panelBottom.GetComponent<ParentChild> ().parentID = panelBottom.GetInstanceID ();
				panelBottom.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			
				panelBottom.transform.localScale = new Vector3 (W - 2 * t, t, D + bottomFront);
				// The bottom centre is raised by foot: with t = 0.017 it sits at 0.0085 + foot, so
				// its underside is foot above the box floor. The space below it is left for the
				// foot zone.
				float PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 - foot);
				panelBottom.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, cubeOrigin.transform.position.z - bottomFront / 2);
				panelBottom.GetComponent<Renderer> ().material = mat;
				panelBottom.name = "FB";
				panelBottom.tag = "Modul";
				panelBottom.layer = 8;
				panelBottom.transform.parent = cubeOrigin.transform;
				
				Panel.addPanelData (panelBottom,cubeOrigin);
				panelBottom.GetComponent<Panel>().panelMaterial = mat;
				panelBottom.GetComponent<Panel>().panelMat = matterial;
				panelBottom.GetComponent<Panel>().panelDirection = "H";
				panelBottom.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
				panelBottom.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
				panelBottom.AddComponent<Cam>();
				panelBottom.GetComponent<Cam>().camFace = "faceBottom"; 
				panelBottom.GetComponent<Cam>().connectNameLeft = "None"; 
				panelBottom.GetComponent<Cam>().connectNameRight = "None"; 
				panelBottom.GetComponent<Cam>().addCam3(panelBottom, "Cam3", "edgeLeft", "faceTop"); 
				panelBottom.GetComponent<Cam>().addCam3(panelBottom, "Cam3", "edgeRight", "faceTop"); 
			
			//-----------------------
			if(foot>=0) {
				// The condition is foot ≥ 0, so a zero foot still creates ZoneFoot with zero
				// height, and only a negative foot skips it.
				GameObject Foot = null;
				Foot = GameObject.CreatePrimitive(PrimitiveType.Cube); 
				Foot.AddComponent<ParentChild>().isParent = false;Foot.GetComponent<ParentChild>().isChild = true;
				Foot.GetComponent<ParentChild>().parentID = Foot.GetInstanceID(); Foot.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID(); 
				Foot.AddComponent<Panel>().GoParent = cubeOrigin; 
				// Width and depth come from cubeOrigin's renderer bounds. The width loses 2t so
				// the zone fits between the sides.
				Foot.GetComponent<Panel>().panelW = cubeOrigin.GetComponent<Renderer>().bounds.size.x - 2 * t; 
				Foot.GetComponent<Panel>().panelH = foot; 
				Foot.GetComponent<Panel>().panelD = cubeOrigin.GetComponent<Renderer>().bounds.size.z;
				// The centre y is the bottom panel's centre less t/2 less foot/2: (0.0085 + foot)
				// − 0.0085 − foot/2 = foot/2. The zone therefore fills 0..foot directly under the
				// bottom panel.
				Foot.transform.position = new Vector3(cubeOrigin.transform.position.x, panelBottom.transform.position.y - t/2 - foot/2,  cubeOrigin.transform.position.z); 
				Foot.transform.localScale = new Vector3(cubeOrigin.GetComponent<Renderer>().bounds.size.x - 2 * t,foot , cubeOrigin.GetComponent<Renderer>().bounds.size.z); 
				// Like the main Zone, it is invisible, tagged Zone, on layer 11 and parented under
				// cubeOrigin, so it moves with the carcass.
				Foot.GetComponent<Renderer>().enabled = false; Foot.name = "ZoneFoot"; 
				Foot.tag = "Zone"; 
				Foot.layer = 11; 
				Foot.transform.parent = cubeOrigin.transform; 
			}
			// ZoneTop sits directly on the top panel: its centre is the top's upper face plus
			// top/2, so for a 0.6 box it spans 0.6..0.6 + top, outside cubeOrigin. panelTop is
			// declared inside the F1 block, which is why only F1 can build this zone.
			if(top>=0) {
				GameObject Top = null;
				Top = GameObject.CreatePrimitive(PrimitiveType.Cube); 
				Top.AddComponent<ParentChild>().isParent = false;Top.GetComponent<ParentChild>().isChild = true;
				Top.GetComponent<ParentChild>().parentID = Top.GetInstanceID(); Top.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID(); 
				Top.AddComponent<Panel>().GoParent = cubeOrigin; 
				// The top zone follows the same width and depth rule as the foot zone: bounds
				// width less 2t, and full bounds depth.
				Top.GetComponent<Panel>().panelW = cubeOrigin.GetComponent<Renderer>().bounds.size.x - 2 * t; 
				Top.GetComponent<Panel>().panelH = top; 
				Top.GetComponent<Panel>().panelD = cubeOrigin.GetComponent<Renderer>().bounds.size.z;
				Top.transform.position = new Vector3(cubeOrigin.transform.position.x, panelTop.transform.position.y + t/2 + top/2,  cubeOrigin.transform.position.z); 
				Top.transform.localScale = new Vector3(cubeOrigin.GetComponent<Renderer>().bounds.size.x - 2 * t,top , cubeOrigin.GetComponent<Renderer>().bounds.size.z); 
				Top.GetComponent<Renderer>().enabled = false;
				Top.name = "ZoneTop"; 
				Top.tag = "Zone"; 
				Top.layer = 11; 
				Top.transform.parent = cubeOrigin.transform; 
			}

		}

			// F2 puts a full-width top over the sides, which are shortened by t further down. The
			// bottom stays between the sides as in F1, and no top zone is built.
			if (frameType == "F2") {
				print("F2");
				cubeOrigin.GetComponent<Panel> ().frameType = frameType;
				GameObject panelTop = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panelTop.transform.localScale = new Vector3 (W, t, D + topFront);
				float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
				// In F1, F2 and F3 the top offset is subtracted, so a positive topFront extends
				// the top toward the front in all these types.
				panelTop.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, cubeOrigin.transform.position.z - topFront / 2);
				panelTop.AddComponent<ParentChild> ().isParent = false;
				panelTop.GetComponent<ParentChild> ().isChild = true;
				panelTop.GetComponent<ParentChild> ().parentID = panelTop.GetInstanceID ();
				panelTop.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				panelTop.GetComponent<Renderer> ().material = mat;
				// The top's Panel is flagged front in F2 and F3, but not in F1.
				panelTop.AddComponent<Panel> ().front = true;
				panelTop.name = "FT";
				panelTop.tag = "Modul";
				panelTop.layer = 8;
				panelTop.transform.parent = cubeOrigin.transform;

				Panel.addPanelData (panelTop, cubeOrigin);
				panelTop.GetComponent<Panel>().panelMaterial = mat;
				panelTop.GetComponent<Panel>().panelMat = matterial;
				panelTop.GetComponent<Panel>().panelDirection = "H";
				panelTop.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
				// The full-width F2 top is edged on all four edges, unlike the F1 top.
				panelTop.GetComponent<Panel>().panelEdgeE2 = "Edge-" + matterial;
				panelTop.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
				panelTop.GetComponent<Panel>().panelEdgeE4 = "Edge-" + matterial;
				panelTop.AddComponent<Cam>();
				// Here the top's camFace is faceBottom and no Cam3 is added to it. In F2 the Cam3
				// entries go on the top edges of the two sides instead.
				panelTop.GetComponent<Cam>().camFace = "faceBottom"; 
				panelTop.GetComponent<Cam>().connectNameLeft = "None"; 
				panelTop.GetComponent<Cam>().connectNameRight = "None"; 
//>>>>>>>>>>>>>>>>>>>>>>>>>> end panel top

				GameObject panelBottom = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panelBottom.AddComponent<ParentChild> ().isParent = false;
				panelBottom.GetComponent<ParentChild> ().isChild = true;
				panelBottom.GetComponent<ParentChild> ().parentID = panelBottom.GetInstanceID ();
				panelBottom.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				panelBottom.transform.localScale = new Vector3 (W - 2 * t, t, D + bottomFront);
				float PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 - foot);
				panelBottom.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, cubeOrigin.transform.position.z - bottomFront / 2);
				panelBottom.GetComponent<Renderer> ().material = mat;
				panelBottom.name = "FB";
				panelBottom.tag = "Modul";
				panelBottom.layer = 8;
				panelBottom.transform.parent = cubeOrigin.transform;

				Panel.addPanelData (panelBottom, cubeOrigin);
				panelBottom.GetComponent<Panel>().panelMaterial = mat;
				panelBottom.GetComponent<Panel>().panelMat = matterial;
				panelBottom.GetComponent<Panel>().panelDirection = "H";
				panelBottom.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
				panelBottom.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
				panelBottom.AddComponent<Cam>();
				panelBottom.GetComponent<Cam>().camFace = "faceTop"; 
				panelBottom.GetComponent<Cam>().connectNameLeft = "None"; 
				panelBottom.GetComponent<Cam>().connectNameRight = "None"; 
				panelBottom.GetComponent<Cam>().addCam3(panelBottom, "Cam3", "edgeLeft", "faceTop"); 
				panelBottom.GetComponent<Cam>().addCam3(panelBottom, "Cam3", "edgeRight", "faceTop");
				//-----------------------
				if(foot>=0) {
					// F2 builds only the foot zone, using the same placement as F1: the zone spans
					// 0..foot under the bottom panel.
					GameObject Foot = null;
					Foot = GameObject.CreatePrimitive(PrimitiveType.Cube); 
					Foot.AddComponent<ParentChild>().isParent = false;Foot.GetComponent<ParentChild>().isChild = true;
					Foot.GetComponent<ParentChild>().parentID = Foot.GetInstanceID(); Foot.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID(); 
					Foot.AddComponent<Panel>().GoParent = cubeOrigin; 
					Foot.GetComponent<Panel>().panelW = cubeOrigin.GetComponent<Renderer>().bounds.size.x - 2 * t; 
					Foot.GetComponent<Panel>().panelH = foot; 
					Foot.GetComponent<Panel>().panelD = cubeOrigin.GetComponent<Renderer>().bounds.size.z;
					Foot.transform.position = new Vector3(cubeOrigin.transform.position.x, panelBottom.transform.position.y - t/2 - foot/2,  cubeOrigin.transform.position.z); 
					Foot.transform.localScale = new Vector3(cubeOrigin.GetComponent<Renderer>().bounds.size.x - 2 * t,foot , cubeOrigin.GetComponent<Renderer>().bounds.size.z); 
					Foot.GetComponent<Renderer>().enabled = false; Foot.name = "ZoneFoot"; 
					Foot.tag = "Zone"; 
					Foot.layer = 11; 
					Foot.transform.parent = cubeOrigin.transform; 
				}

			}

			// F3 uses a full-width top and a full-width bottom, and the sides built further down
			// are shortened by 2t to fit between them. No foot or top zone is built for F3.
			if (frameType == "F3") {
				cubeOrigin.GetComponent<Panel> ().frameType = frameType;
				GameObject panelTop = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panelTop.transform.localScale = new Vector3 (W, t, D + topFront);
				float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
				panelTop.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, cubeOrigin.transform.position.z - topFront / 2);
				panelTop.AddComponent<ParentChild> ().isParent = false;
				panelTop.GetComponent<ParentChild> ().isChild = true;
				panelTop.GetComponent<ParentChild> ().parentID = panelTop.GetInstanceID ();
				panelTop.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				panelTop.GetComponent<Renderer> ().material = mat;
				panelTop.AddComponent<Panel> ().front = true;
				panelTop.name = "FT";
				panelTop.tag = "Modul";
				panelTop.layer = 8;
				panelTop.transform.parent = cubeOrigin.transform;

				Panel.addPanelData (panelTop, cubeOrigin);
				panelTop.GetComponent<Panel>().panelMaterial = mat;
				panelTop.GetComponent<Panel>().panelMat = matterial;
				panelTop.GetComponent<Panel>().panelDirection = "H";
				panelTop.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
				panelTop.GetComponent<Panel>().panelEdgeE2 = "Edge-" + matterial;
				panelTop.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
				panelTop.GetComponent<Panel>().panelEdgeE4 = "Edge-" + matterial;
				panelTop.AddComponent<Cam>();
				panelTop.GetComponent<Cam>().camFace = "faceBottom"; 
				panelTop.GetComponent<Cam>().connectNameLeft = "None"; 
				panelTop.GetComponent<Cam>().connectNameRight = "None"; 
				//>>>>>>>>>>>>>>>>>>>>>>>>>> end panel top

				GameObject panelBottom = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panelBottom.AddComponent<ParentChild> ().isParent = false;
				panelBottom.GetComponent<ParentChild> ().isChild = true;
				panelBottom.GetComponent<ParentChild> ().parentID = panelBottom.GetInstanceID ();
				panelBottom.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				// Unlike F1 and F2, the F3 bottom is the full width W and is edged on all four
				// edges.
				panelBottom.transform.localScale = new Vector3 (W, t, D + bottomFront);
				float PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 - foot);
				panelBottom.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, cubeOrigin.transform.position.z - bottomFront / 2);
				panelBottom.GetComponent<Renderer> ().material = mat;
				panelBottom.name = "FB";
				panelBottom.tag = "Modul";
				panelBottom.layer = 8;
				panelBottom.transform.parent = cubeOrigin.transform;

				Panel.addPanelData (panelBottom, cubeOrigin);
				panelBottom.GetComponent<Panel>().panelMaterial = mat;
				panelBottom.GetComponent<Panel>().panelMat = matterial;
				panelBottom.GetComponent<Panel>().panelDirection = "H";
				panelBottom.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
				panelBottom.GetComponent<Panel>().panelEdgeE2 = "Edge-" + matterial;
				panelBottom.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
				panelBottom.GetComponent<Panel>().panelEdgeE4 = "Edge-" + matterial;
				panelBottom.AddComponent<Cam>();
				panelBottom.GetComponent<Cam>().camFace = "faceTop"; 
				panelBottom.GetComponent<Cam>().connectNameLeft = "None"; 
				panelBottom.GetComponent<Cam>().connectNameRight = "None"; 
			}

			// FG1 replaces the single top with two 0.106-deep strips, one at the front and one at
			// the rear. It keeps one full-depth bottom, renames the module type to DR-F, and
			// builds no back panel.
			if (frameType == "FG1") {
				cubeOrigin.GetComponent<Panel> ().frameType = frameType;
				cubeOrigin.GetComponent<Panel> ().modulType = "DR-F";
				GameObject Front1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				Front1.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
				float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
				// Half of the 0.106 strip depth is 0.053, so a centre at D/2 − 0.053 from the box
				// centre puts the strip's outer face flush with the box's −z face; Front2 mirrors
				// this on the +z face. With D = 0.4 the two strips cover 0..0.106 and 0.294..0.4
				// of the depth.
				float PTz = cubeOrigin.transform.position.z - (D / 2 - 0.053f);
				Front1.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, PTz);

				Front1.AddComponent<ParentChild> ().isParent = false;
				Front1.GetComponent<ParentChild> ().isChild = true;
				Front1.GetComponent<ParentChild> ().parentID = Front1.GetInstanceID ();
				Front1.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				// The renderer shows matMS24006H regardless of the material argument, while the
				// Panel records mat and matterial.
				Front1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				Front1.name = "FT1";
				
				Front1.tag = "Modul";
				Front1.layer = 8;
				Front1.transform.parent = cubeOrigin.transform;
				Panel.addPanelData (Front1, cubeOrigin);
				Front1.GetComponent<Panel>().panelMaterial = mat;
				Front1.GetComponent<Panel>().panelMat = matterial;
				Front1.GetComponent<Panel>().panelDirection = "H";
//pannel Top2---------------------------------------------
				GameObject Front2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				Front2.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
				PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
				PTz = cubeOrigin.transform.position.z + (D / 2 - 0.053f);
				Front2.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, PTz);

				Front2.AddComponent<ParentChild> ().isParent = false;
				Front2.GetComponent<ParentChild> ().isChild = true;
				Front2.GetComponent<ParentChild> ().parentID = Front2.GetInstanceID ();
				Front2.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				Front2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				Front2.name = "FT2";

				Front2.tag = "Modul";
				Front2.layer = 8;
				Front2.transform.parent = cubeOrigin.transform;
				Panel.addPanelData (Front2, cubeOrigin);
				Front2.GetComponent<Panel>().panelMaterial = mat;
				Front2.GetComponent<Panel>().panelMat = matterial;
				Front2.GetComponent<Panel>().panelDirection = "H";

				GameObject panelBottom = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panelBottom.AddComponent<ParentChild> ().isParent = false;
				panelBottom.GetComponent<ParentChild> ().isChild = true;
				panelBottom.GetComponent<ParentChild> ().parentID = panelBottom.GetInstanceID ();
				panelBottom.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				// The FG1 bottom is the full depth D and does not use bottomFront.
				panelBottom.transform.localScale = new Vector3 (W - 2 * t, t, D);
				float PBy;
				// For KCB modules the bottom sits on the box floor and ignores foot. Every other
				// module type raises it by foot.
				if(modulType == "KCB") PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2) ;
				else PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 -foot);
				panelBottom.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, cubeOrigin.transform.position.z);
				panelBottom.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				panelBottom.name = "FB";
				panelBottom.tag = "Modul";
				panelBottom.layer = 8;
				panelBottom.transform.parent = cubeOrigin.transform;
				
				Panel.addPanelData (panelBottom,cubeOrigin);
				panelBottom.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
				panelBottom.GetComponent<Panel>().panelMat = "MS24006";

			}

			// FG2 uses four 0.106-deep strips, two at the top and two at the bottom, front and
			// rear, with the same z offsets as FG1's top strips. No back panel is built.
			if (frameType == "FG2") {
				cubeOrigin.GetComponent<Panel> ().frameType = frameType;
				cubeOrigin.GetComponent<Panel> ().modulType = "DR-F";
				GameObject Front1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				Front1.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
				float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
				float PTz = cubeOrigin.transform.position.z - (D / 2 - 0.053f);
				Front1.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, PTz);
				
				Front1.AddComponent<ParentChild> ().isParent = false;
				Front1.GetComponent<ParentChild> ().isChild = true;
				Front1.GetComponent<ParentChild> ().parentID = Front1.GetInstanceID ();
				Front1.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				Front1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				Front1.name = "FT1";
				
				Front1.tag = "Modul";
				Front1.layer = 8;
				Panel.addPanelData (Front1,cubeOrigin);
				Front1.GetComponent<Panel>().panelMaterial = mat;
				Front1.GetComponent<Panel>().panelMat = matterial;
				Front1.GetComponent<Panel>().panelDirection = "H";
				
				Front1.transform.parent = cubeOrigin.transform;
				//pannel Top2---------------------------------------------
				GameObject Front2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				Front2.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
				PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
				PTz = cubeOrigin.transform.position.z + (D / 2 - 0.053f);
				Front2.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, PTz);
				
				Front2.AddComponent<ParentChild> ().isParent = false;
				Front2.GetComponent<ParentChild> ().isChild = true;
				Front2.GetComponent<ParentChild> ().parentID = Front2.GetInstanceID ();
				Front2.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				Front2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				Front2.name = "FT2";
				
				Front2.tag = "Modul";
				Front2.layer = 8;
				Front2.transform.parent = cubeOrigin.transform;
				Panel.addPanelData (Front2,cubeOrigin);
				Front2.GetComponent<Panel>().panelMaterial = mat;
				Front2.GetComponent<Panel>().panelMat = matterial;
				Front2.GetComponent<Panel>().panelDirection = "H";
				
				GameObject panelBottom1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panelBottom1.AddComponent<ParentChild> ().isParent = false;
				panelBottom1.GetComponent<ParentChild> ().isChild = true;
				panelBottom1.GetComponent<ParentChild> ().parentID = panelBottom1.GetInstanceID ();
				panelBottom1.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				// The bottom strips mirror the top strips: 0.106 deep, W − 2t wide, and flush with
				// the −z and +z faces respectively.
				panelBottom1.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
				float PBy;
				// Both bottom strips are raised by foot for every module type; there is no KCB
				// case here.
				PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 -foot);
				PTz = cubeOrigin.transform.position.z - (D / 2 - 0.053f);
				panelBottom1.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, PTz);
				panelBottom1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				panelBottom1.name = "FB1";
				panelBottom1.tag = "Modul";
				panelBottom1.layer = 8;
				panelBottom1.transform.parent = cubeOrigin.transform;
				
				Panel.addPanelData (panelBottom1, cubeOrigin);
				panelBottom1.GetComponent<Panel>().panelMaterial = mat;
				panelBottom1.GetComponent<Panel>().panelMat = matterial;
				panelBottom1.GetComponent<Panel>().panelDirection = "H";
//panel bottom2---------------------
				GameObject panelBottom2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panelBottom2.AddComponent<ParentChild> ().isParent = false;
				panelBottom2.GetComponent<ParentChild> ().isChild = true;
				panelBottom2.GetComponent<ParentChild> ().parentID = panelBottom2.GetInstanceID ();
				panelBottom2.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				panelBottom2.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);

				PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 -foot);
				PTz = cubeOrigin.transform.position.z + (D / 2 - 0.053f);
				panelBottom2.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, PTz);
				panelBottom2.GetComponent<Renderer> ().material =MAIN.matMS24006H;
				panelBottom2.name = "FB2";
				panelBottom2.tag = "Modul";
				panelBottom2.layer = 8;
				panelBottom2.transform.parent = cubeOrigin.transform;
				
				Panel.addPanelData (panelBottom2, cubeOrigin);
				panelBottom2.GetComponent<Panel>().panelMaterial = mat;
				panelBottom2.GetComponent<Panel>().panelMat = matterial;
				panelBottom2.GetComponent<Panel>().panelDirection = "H";
			}

			// KitchenBase closes the top with two upright strips instead of a flat top: a
			// 0.06-tall strip at the front and a 0.106-tall strip toward the rear. It also builds
			// a full-depth bottom between the sides, and the common sides and back follow.
			if(frameType == "KitchenBase") {
				cubeOrigin.GetComponent<Panel> ().frameType = frameType;
				GameObject Front1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				// Front1T becomes the strip's visible height once the rotation below is applied.
				float Front1T = 0.06f;
				Front1.transform.localScale = new Vector3 (W - 2 * t, t, Front1T);
				// The 90° turn about −x swaps the strip's y and z extents. Front1T becomes its
				// height and t its depth, so the strip stands as a vertical board spanning the
				// width.
				Front1.transform.Rotate(Vector3.left,90f);
				// With H = 0.6, Fdy is 0.3 + 0.27 = 0.57, so the 0.06 strip spans 0.54..0.6 and
				// its upper edge is flush with the box top. Fdz puts its outer face flush with the
				// −z face.
				float Fdy = cubeOrigin.transform.position.y + (H / 2 - Front1T / 2);
				float Fdz = cubeOrigin.transform.position.z - (D / 2 - t / 2 );
				Front1.transform.position = new Vector3 (cubeOrigin.transform.position.x, Fdy, Fdz);
				
				Front1.AddComponent<ParentChild> ().isParent = false;
				Front1.GetComponent<ParentChild> ().isChild = true;
				Front1.GetComponent<ParentChild> ().parentID = Front1.GetInstanceID ();
				Front1.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				Front1.GetComponent<Renderer> ().material = mat;
				Front1.name = "FT1";
				
				Front1.tag = "Modul";
				Front1.layer = 8;
				Panel.addPanelData (Front1,cubeOrigin);
				Front1.GetComponent<Panel>().panelMaterial = mat;
				Front1.GetComponent<Panel>().panelMat = cubeOrigin.GetComponent<Panel>().panelMat;
				Front1.GetComponent<Panel>().panelFront = 0f;
				Front1.GetComponent<Panel>().FG1 = true;
				Front1.GetComponent<Panel>().panelDirection = "F";
				// Height and thickness are read from the rotated renderer bounds and rounded to 5
				// decimals, which gives 0.06 and t rather than the pre-rotation scale values.
				Front1.GetComponent<Panel>().panelH = (float)Math.Round(Front1.GetComponent<Renderer>().bounds.size.y,5);
				Front1.GetComponent<Panel>().panelT = (float)Math.Round(Front1.GetComponent<Renderer>().bounds.size.z,5);
				Front1.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
				Front1.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
				Front1.AddComponent<Cam>();
				Front1.GetComponent<Cam>().camFace = "faceFront"; 
				Front1.GetComponent<Cam>().camFromSide = "fromTop"; 
				Front1.GetComponent<Cam>().connectNameLeft = "None"; 
				Front1.GetComponent<Cam>().connectNameRight = "None";
				// Front1 is joined with Dowel entries on both side edges through Cam.addCamChot,
				// while Front2 below uses Cam3 entries through Cam.addCamFG.
				Cam.addCamChot(Front1,"Dowel","edgeLeft","fromTop");
				Cam.addCamChot(Front1,"Dowel","edgeRight","fromTop");
				Front1.transform.parent = cubeOrigin.transform;

				// top second

				GameObject Front2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				float Front2T = 0.106f;
				Front2.transform.localScale = new Vector3 (W - 2 * t, t, Front2T);
				Front2.transform.Rotate(Vector3.left,90f);
				float Fdyy = cubeOrigin.transform.position.y + (H / 2 - Front2T / 2);
				// Fdzz places the 0.106 strip's rear face 0.018 in from the +z face: a centre at
				// D/2 − t/2 − 0.018, plus t/2, gives D/2 − 0.018. This is the same plane as the
				// front face of the back panel built later, which is centred at D/2 − 0.018 +
				// back/2.
				float Fdzz = cubeOrigin.transform.position.z + (D / 2 - t / 2 - 0.018f);
				Front2.transform.position = new Vector3 (cubeOrigin.transform.position.x, Fdyy, Fdzz);
				
				Front2.AddComponent<ParentChild> ().isParent = false;
				Front2.GetComponent<ParentChild> ().isChild = true;
				Front2.GetComponent<ParentChild> ().parentID = Front2.GetInstanceID ();
				Front2.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				Front2.GetComponent<Renderer> ().material = mat;
				Front2.name = "FT2";
				
				Front2.tag = "Modul";
				Front2.layer = 8;
				Panel.addPanelData (Front2,cubeOrigin);
				Front2.GetComponent<Panel>().panelMaterial = mat;
				Front2.GetComponent<Panel>().panelMat = cubeOrigin.GetComponent<Panel>().panelMat;
				Front2.GetComponent<Panel>().panelFront = 0f;
				Front2.GetComponent<Panel>().FG2 = true;
				Front2.GetComponent<Panel>().panelDirection = "F";
				Front2.GetComponent<Panel>().panelH = Front2.GetComponent<Renderer>().bounds.size.y;
				Front2.GetComponent<Panel>().panelT = (float)Math.Round(Front2.GetComponent<Renderer>().bounds.size.z,5);
				Front2.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
				Front2.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
				Front2.AddComponent<Cam>();
				Front2.GetComponent<Cam>().camFace = "faceFront"; 
				Front2.GetComponent<Cam>().camFromSide = "fromTop"; 
				Front2.GetComponent<Cam>().connectNameLeft = "None"; 
				Front2.GetComponent<Cam>().connectNameRight = "None";
				
				Cam.addCamFG(Front2,"Cam3","edgeLeft","faceFront","fromTop");
				Cam.addCamFG(Front2,"Cam3","edgeRight","faceFront","fromTop");
				Front2.transform.parent = cubeOrigin.transform;				
				
				GameObject panelBottom = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panelBottom.AddComponent<ParentChild> ().isParent = false;
				panelBottom.GetComponent<ParentChild> ().isChild = true;
				panelBottom.GetComponent<ParentChild> ().parentID = panelBottom.GetInstanceID ();
				panelBottom.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				// The KitchenBase bottom matches the F1 bottom: it sits between the sides, is
				// raised by foot, and is lengthened toward −z by bottomFront.
				panelBottom.transform.localScale = new Vector3 (W - 2 * t, t, D + bottomFront);
				float PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 - foot);
				panelBottom.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, cubeOrigin.transform.position.z - bottomFront / 2);
				panelBottom.GetComponent<Renderer> ().material = mat;
				panelBottom.name = "FB";
				panelBottom.tag = "Modul";
				panelBottom.layer = 8;
				panelBottom.transform.parent = cubeOrigin.transform;
				
				Panel.addPanelData (panelBottom, cubeOrigin);
				panelBottom.GetComponent<Panel>().panelMaterial = mat;
				panelBottom.GetComponent<Panel>().panelMat = matterial;
				panelBottom.GetComponent<Panel>().panelDirection = "H";
				panelBottom.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
				panelBottom.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
				panelBottom.AddComponent<Cam>();
				panelBottom.GetComponent<Cam>().camFace = "faceTop"; 
				panelBottom.GetComponent<Cam>().connectNameLeft = "None"; 
				panelBottom.GetComponent<Cam>().connectNameRight = "None"; 
				panelBottom.GetComponent<Cam>().addCam3(panelBottom, "Cam3", "edgeLeft", "faceTop"); 
				panelBottom.GetComponent<Cam>().addCam3(panelBottom, "Cam3", "edgeRight", "faceTop");

			}

				// Sides are built for every frame type. If frameType matches none of the branches
				// below, this cube keeps the primitive defaults of unit scale at the origin.
				GameObject panelLeft = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panelLeft.AddComponent<ParentChild> ().isParent = false;
				panelLeft.GetComponent<ParentChild> ().isChild = true;
				panelLeft.GetComponent<ParentChild> ().parentID = panelLeft.GetInstanceID ();
				panelLeft.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				// Full-height sides are used for F1, KitchenBase, FG1 and FG2, because the other
				// parts of these types fit between them.
				if(frameType == "F1" || frameType == "KitchenBase" || frameType == "FG1" || frameType == "FG2") 
				{
					// Sides are lengthened toward −z the same way as the top: depth D + leftFront,
					// with the centre moved −leftFront/2.
					panelLeft.transform.localScale = new Vector3 (t, H, D+leftFront);
					// VLx puts the side's outer face on the box's left face: 0.4 − (0.4 − 0.0085)
					// = 0.0085, so the 0.017-thick side spans 0..0.017.
					float VLx = cubeOrigin.transform.position.x - (cubeOrigin.transform.localScale.x /2 - t/2);
					panelLeft.transform.position = new Vector3 (VLx, cubeOrigin.transform.position.y, cubeOrigin.transform.position.z - leftFront/2);
				}
				// F2 sides are H − t tall and lowered by t/2, so they run from the floor up to H −
				// t (0..0.583 for a 0.6 box) and the full-width top rests on them.
				if(frameType == "F2") {panelLeft.transform.localScale = new Vector3 (t, H-t, D+leftFront);
					float VLx = cubeOrigin.transform.position.x - (cubeOrigin.transform.localScale.x /2 - t/2);
					panelLeft.transform.position = new Vector3 (VLx, cubeOrigin.transform.position.y - t/2 , cubeOrigin.transform.position.z - leftFront/2);
									}
				// F3 sides are H − 2t tall and centred, spanning t..H − t, so they fit between the
				// full-width top and bottom.
				if(frameType == "F3") {
					panelLeft.transform.localScale = new Vector3 (t, H-2*t, D+leftFront);
					float VLx = cubeOrigin.transform.position.x - (cubeOrigin.transform.localScale.x /2 - t/2);
					panelLeft.transform.position = new Vector3 (VLx, cubeOrigin.transform.position.y, cubeOrigin.transform.position.z - leftFront/2);
				}
				panelLeft.GetComponent<Renderer> ().material = matV;
				panelLeft.name = "VL";
				panelLeft.tag = "Modul";
				panelLeft.layer = 8;
				panelLeft.transform.parent = cubeOrigin.transform;
				Panel.addPanelData (panelLeft,cubeOrigin);
				panelLeft.GetComponent<Panel>().panelMaterial = matV;
				panelLeft.GetComponent<Panel>().panelMat = matterial;
				panelLeft.GetComponent<Panel>().panelDirection = "V";
				
				panelLeft.AddComponent<Cam>();
				panelLeft.GetComponent<Cam>().camFace = "faceRight"; 
				
				// Side edges by type: all four edges for F1, KitchenBase, FG1 and FG2; E1, E3 and
				// E4 for F2; E1 and E3 for F3.
				if(frameType == "F1" || frameType == "KitchenBase" || frameType == "FG1" || frameType == "FG2"){ 
					
					panelLeft.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
					panelLeft.GetComponent<Panel>().panelEdgeE2 = "Edge-" + matterial;
					panelLeft.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
					panelLeft.GetComponent<Panel>().panelEdgeE4 = "Edge-" + matterial;
				}
				
				
				// In F2 and F3 the Cam3 connectors for the top go on the sides' edgeTop. F3 also
				// adds them on edgeBottom for its full-width bottom. The connectName fields record
				// which edges carry a Cam3.
				if(frameType == "F2") { 
					
					panelLeft.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
					panelLeft.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
					panelLeft.GetComponent<Panel>().panelEdgeE4 = "Edge-" + matterial;

					panelLeft.GetComponent<Cam>().addCam3(panelLeft, "Cam3", "edgeTop", "faceRight"); 
					panelLeft.GetComponent<Cam>().connectNameTop = "Cam3"; 
					panelLeft.GetComponent<Cam>().connectNameBottom = "None"; 
					panelLeft.GetComponent<Cam>().connectNameLeft = "None"; 
					panelLeft.GetComponent<Cam>().connectNameRight = "None"; 
				}
				if(frameType == "F3") 
				{ 
					panelLeft.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
					panelLeft.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
					panelLeft.GetComponent<Cam>().addCam3(panelLeft, "Cam3", "edgeTop", "faceRight"); 
					panelLeft.GetComponent<Cam>().addCam3(panelLeft, "Cam3", "edgeBottom", "faceRight"); 
					panelLeft.GetComponent<Cam>().connectNameTop = "Cam3"; 
					panelLeft.GetComponent<Cam>().connectNameBottom = "Cam3"; 
					panelLeft.GetComponent<Cam>().connectNameLeft = "None"; 
					panelLeft.GetComponent<Cam>().connectNameRight = "None"; 
				}
			GameObject panelRight = GameObject.CreatePrimitive (PrimitiveType.Cube); 
			panelRight.AddComponent<ParentChild> ().isParent = false;
			panelRight.GetComponent<ParentChild> ().isChild = true;
			panelRight.GetComponent<ParentChild> ().parentID = panelRight.GetInstanceID ();
			panelRight.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			if(frameType == "F1" || frameType == "KitchenBase" || frameType == "FG1" || frameType == "FG2" ) 
				{panelRight.transform.localScale = new Vector3 (t, H, D+rightFront);
				// This mirrors VLx: 0.4 + 0.3915 = 0.7915, so the right side spans 0.783..0.8.
				float VRx = cubeOrigin.transform.position.x + (cubeOrigin.transform.localScale.x / 2 - t/2);
				panelRight.transform.position = new Vector3 (VRx, cubeOrigin.transform.position.y, cubeOrigin.transform.position.z - rightFront/2);
				}
				if(frameType == "F2") {panelRight.transform.localScale = new Vector3 (t, H-t, D+rightFront);
					float VRx = cubeOrigin.transform.position.x + (cubeOrigin.transform.localScale.x /2 - t/2);
					panelRight.transform.position = new Vector3 (VRx, cubeOrigin.transform.position.y - t/2 , cubeOrigin.transform.position.z - rightFront/2);

				}
				if(frameType == "F3") {
					panelRight.transform.localScale = new Vector3 (t, H-2*t, D+rightFront);
					float VRx = cubeOrigin.transform.position.x + (cubeOrigin.transform.localScale.x /2 - t/2);
					panelRight.transform.position = new Vector3 (VRx, cubeOrigin.transform.position.y, cubeOrigin.transform.position.z - rightFront/2);

				}
				panelRight.GetComponent<Renderer> ().material = matV;
				panelRight.name = "VR";
				panelRight.tag = "Modul";
				panelRight.layer = 8;
				panelRight.transform.parent = cubeOrigin.transform;
				Panel.addPanelData (panelRight,cubeOrigin);
				panelRight.GetComponent<Panel>().panelMaterial = matV;
				panelRight.GetComponent<Panel>().panelMat = matterial;
				panelRight.GetComponent<Panel>().panelDirection = "V";

				panelRight.AddComponent<Cam>();
				panelRight.GetComponent<Cam>().camFace = "faceLeft"; 
				
				if(frameType == "F1" || frameType == "KitchenBase" || frameType == "FG1" || frameType == "FG2"){ 
					
					panelRight.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
					panelRight.GetComponent<Panel>().panelEdgeE2 = "Edge-" + matterial;
					panelRight.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
					panelRight.GetComponent<Panel>().panelEdgeE4 = "Edge-" + matterial;
				}
				if(frameType == "F2") {

					panelRight.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
					panelRight.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
					panelRight.GetComponent<Panel>().panelEdgeE4 = "Edge-" + matterial;

					panelRight.GetComponent<Cam>().addCam3(panelRight, "Cam3", "edgeTop", "faceLeft"); 
					panelRight.GetComponent<Cam>().connectNameTop = "Cam3"; 
					panelRight.GetComponent<Cam>().connectNameBottom = "None"; 
					panelRight.GetComponent<Cam>().connectNameLeft = "None"; 
					panelRight.GetComponent<Cam>().connectNameRight = "None"; 
					
					
				}
				if(frameType == "F3") 
				{ 
					panelRight.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
					panelRight.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
					panelRight.GetComponent<Cam>().addCam3(panelRight, "Cam3", "edgeTop", "faceLeft"); 
					panelRight.GetComponent<Cam>().addCam3(panelRight, "Cam3", "edgeBottom", "faceLeft"); 
					panelRight.GetComponent<Cam>().connectNameTop = "Cam3"; 
					panelRight.GetComponent<Cam>().connectNameBottom = "Cam3"; 
					panelRight.GetComponent<Cam>().connectNameLeft = "None"; 
					panelRight.GetComponent<Cam>().connectNameRight = "None"; 
				}
				
			// FG1 and FG2 get no back panel; every other frameType value does.
			if(frameType == "FG1" || frameType == "FG2") {}else {
				GameObject panelBack = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panelBack.AddComponent<ParentChild> ().isParent = false;
				panelBack.GetComponent<ParentChild> ().isChild = true;
				panelBack.GetComponent<ParentChild> ().parentID = panelBack.GetInstanceID ();
				panelBack.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				// The back is 0.02 wider and taller than the opening between the carcass panels,
				// so it overlaps 0.01 into each. With W 0.8, H 0.6, t 0.017 and foot 0 it is 0.786
				// × 0.586, with thickness equal to the back argument. Its height loses foot and
				// the centre rises foot/2, so the back starts above the foot zone.
				panelBack.transform.localScale = new Vector3 (W - 2 * t + 0.02f, H  - 2 * t + 0.02f - foot ,back);
				
				// BAz puts the back's front face 0.018 in from the +z face, with its thickness
				// running outward. With D 0.4 and back 0.007, the centre is 0.2 + 0.2 − 0.018 +
				// 0.0035 = 0.3855, so the back spans 0.382..0.389.
				float BAz = cubeOrigin.transform.position.z + (cubeOrigin.transform.localScale.z / 2 - 0.018f + back/2);
				panelBack.transform.position = new Vector3 (cubeOrigin.transform.position.x, cubeOrigin.transform.position.y + foot/2, BAz);
				
				panelBack.GetComponent<Renderer> ().material = matV;
				panelBack.name = "BA";
				panelBack.tag = "Modul";
				panelBack.layer = 8;
				panelBack.transform.parent = cubeOrigin.transform;
				Panel.addPanelData (panelBack,cubeOrigin);
				panelBack.GetComponent<Panel>().panelMaterial = matV;
				panelBack.GetComponent<Panel>().panelMat = "B" + matterial;
				panelBack.GetComponent<Panel>().panelDirection = "F";
				panelBack.GetComponent<Panel>().modulBack = back;
				panelBack.GetComponent<Panel>().panelBackOverFloat = 0.018f;
				panelBack.AddComponent<Cam>();
				panelBack.GetComponent<Cam>().addRanh(panelBack,back);
				// The inset is stored on cubeOrigin too, because the Zone below reads it from
				// cubeOrigin's Panel. For FG1 and FG2 this line is skipped, and the Zone uses
				// whatever value that Panel already holds.
				cubeOrigin.GetComponent<Panel> ().panelBackOverFloat = 0.018f;
				
		}
				// The main Zone is the invisible box for the interior space, reused by the static
				// Zone-tagged layer 11 convention of the foot and top zones.
				Zone = GameObject.CreatePrimitive (PrimitiveType.Cube);
				Zone.AddComponent<ParentChild> ().isParent = false;
				Zone.GetComponent<ParentChild> ().isChild = true;
				Zone.GetComponent<ParentChild> ().parentID = Zone.GetInstanceID ();
				Zone.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
				// The Zone fills the interior: W − 2t wide; H − 2t − foot tall, centred foot/2 up;
				// and D − overFloat deep, shifted overFloat/2 toward −z so it stops at the back's
				// front face. For the F1 defaults it measures 0.766 × 0.566 × 0.382.
				Zone.transform.position = new Vector3 (cubeOrigin.transform.position.x, cubeOrigin.transform.position.y + foot / 2, cubeOrigin.transform.position.z - cubeOrigin.GetComponent<Panel>().panelBackOverFloat / 2);
				Zone.transform.localScale = new Vector3 (W - 2 * t, H - 2 * t - foot, D - cubeOrigin.GetComponent<Panel>().panelBackOverFloat);
				
				Zone.GetComponent<Renderer> ().enabled = false;
				Zone.name = "Zone";
				Zone.tag = "Zone";
				Zone.layer = 11;
				Zone.transform.parent = cubeOrigin.transform;
				// addPanelData receives MAIN.GOsellected here rather than cubeOrigin. GoParent is
				// then set to cubeOrigin explicitly, and that is the link the edit methods use
				// when they reattach children.
				Panel.addPanelData (Zone, MAIN.GOsellected);
		Zone.GetComponent<Panel> ().GoParent = cubeOrigin;
		Zone.GetComponent<Panel> ().LevelVM = 0;
		Zone.GetComponent<Panel> ().LevelHM = 0;
	}


	//------------------------------------------ create Frame --------------------------------
	public void FrameF1()
	{
		// Creates the root for an F1 frame: an empty object tagged ParentModul holding a new
		// Frame. That Frame builds the carcass at the default 0.8 × 0.6 × 0.4 size, with back b,
		// thickness t, no front offsets, no foot or top, and material MS24006.
		GameObject SPACE = new GameObject ();
		SPACE.name = "FRAME-F";
		SPACE.tag = "ParentModul";
		SPACE.AddComponent<Frame> ().FrameType ("FRAME", "F1", 0.8f, 0.6f, 0.4f, 0, 0, 0, 0, b, t, 0, 0, "MS24006");
		// This must follow FrameType, which assigns cubeOrigin. Afterwards the carcass is a child
		// of the root, and GoParent and childID point back to the root.
		SPACE.GetComponent<Frame> ().cubeOrigin.transform.parent = SPACE.transform;
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<Panel> ().GoParent = SPACE;
		SPACE.AddComponent<ParentChild> ().isParent = true;
		SPACE.GetComponent<ParentChild>().isChild = false;
		SPACE.GetComponent<ParentChild> ().parentID = SPACE.GetInstanceID ();
		// This completes the two-way link: the root's parentID is its own ID, and cubeOrigin's
		// childID now names the root.
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<ParentChild> ().childID = SPACE.GetInstanceID ();
		SPACE.AddComponent<Panel> ();
		// Hides the frame selection panel once the frame is placed.
		MAIN.pnlSelectFrame.SetActive (false);
	}

	/// <summary>
	/// Same sequence as FrameF1, with frame type F2.
	/// </summary>
	public void FrameF2()
	{
		GameObject SPACE = new GameObject ();
		SPACE.name = "FRAME-F";
		SPACE.tag = "ParentModul";
		SPACE.AddComponent<Frame> ().FrameType ("FRAME", "F2", 0.8f, 0.6f, 0.4f, 0, 0, 0, 0, b, t, 0, 0, "MS24006");
		SPACE.GetComponent<Frame> ().cubeOrigin.transform.parent = SPACE.transform;
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<Panel> ().GoParent = SPACE;
		SPACE.AddComponent<ParentChild> ().isParent = true;
		SPACE.GetComponent<ParentChild>().isChild = false;
		SPACE.GetComponent<ParentChild> ().parentID = SPACE.GetInstanceID ();
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<ParentChild> ().childID = SPACE.GetInstanceID ();
		SPACE.AddComponent<Panel> ();
		MAIN.pnlSelectFrame.SetActive (false);
	}

	/// <summary>
	/// Same sequence as FrameF1, with frame type F3.
	/// </summary>
	public void FrameF3()
	{
		GameObject SPACE = new GameObject ();
		SPACE.name = "FRAME-F";
		SPACE.tag = "ParentModul";
		SPACE.AddComponent<Frame> ().FrameType ("FRAME", "F3", 0.8f, 0.6f, 0.4f, 0, 0, 0, 0, b, t, 0, 0, "MS24006");
		SPACE.GetComponent<Frame> ().cubeOrigin.transform.parent = SPACE.transform;
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<Panel> ().GoParent = SPACE;
		SPACE.AddComponent<ParentChild> ().isParent = true;
		SPACE.GetComponent<ParentChild>().isChild = false;
		SPACE.GetComponent<ParentChild> ().parentID = SPACE.GetInstanceID ();
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<ParentChild> ().childID = SPACE.GetInstanceID ();
		SPACE.AddComponent<Panel> ();
		MAIN.pnlSelectFrame.SetActive (false);
	}

	/// <summary>
	/// Builds a TCW module using FrameBase with frame type FCW. The root is set up as in FrameF1,
	/// except that no Panel is added to the root and the frame selection panel is left as it is.
	/// </summary>
	public void FrameTCW_F()
	{
		GameObject SPACE = new GameObject ();
		SPACE.name = "TCW-F";
		SPACE.tag = "ParentModul";
		SPACE.AddComponent<Frame> ().FrameBase ("TCW", "FCW", 0.8f, 0.6f, 0.4f, b,0,t,0, "6161");
		SPACE.GetComponent<Frame> ().cubeOrigin.transform.parent = SPACE.transform;
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<Panel> ().GoParent = SPACE;
		SPACE.AddComponent<ParentChild> ().isParent = true;
		SPACE.GetComponent<ParentChild>().isChild = false;
		SPACE.GetComponent<ParentChild> ().parentID = SPACE.GetInstanceID ();
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<ParentChild> ().childID = SPACE.GetInstanceID ();

	}
	/// <summary>
	/// Same as FrameTCW_F but with module type TCB, frame type FCB and a 0.05 foot, so the bottom,
	/// back and Zone start 0.05 above the box floor.
	/// </summary>
	public void FrameTCB_F()
	{
		GameObject SPACE = new GameObject ();
		SPACE.name = "TCB-F";
		SPACE.tag = "ParentModul";
		SPACE.AddComponent<Frame> ().FrameBase ("TCB", "FCB", 0.8f, 0.6f, 0.4f, b,0,t,0.05f, "6161");
		SPACE.GetComponent<Frame> ().cubeOrigin.transform.parent = SPACE.transform;
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<Panel> ().GoParent = SPACE;
		SPACE.AddComponent<ParentChild> ().isParent = true;
		SPACE.GetComponent<ParentChild>().isChild = false;
		SPACE.GetComponent<ParentChild> ().parentID = SPACE.GetInstanceID ();
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<ParentChild> ().childID = SPACE.GetInstanceID ();
		
	}

	/// <summary>
	/// Builds FG1 through FrameBase with module type TCM. FrameFG2 below differs only in frame
	/// type.
	/// </summary>
	public void FrameFG1() {
		GameObject SPACE = new GameObject ();
		SPACE.name = "FG1";
		SPACE.tag = "ParentModul";
		SPACE.AddComponent<Frame> ().FrameBase ("TCM", "FG1", 0.8f, 0.6f, 0.4f, b ,0, t, 0, "6161");
		SPACE.GetComponent<Frame> ().cubeOrigin.transform.parent = SPACE.transform;
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<Panel> ().GoParent = SPACE;
		SPACE.AddComponent<ParentChild> ().isParent = true;
		SPACE.GetComponent<ParentChild>().isChild = false;
		SPACE.GetComponent<ParentChild> ().parentID = SPACE.GetInstanceID ();
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<ParentChild> ().childID = SPACE.GetInstanceID ();
		
	}
	
	public void FrameFG2() {
		GameObject SPACE = new GameObject ();
		SPACE.name = "FG2";
		SPACE.tag = "ParentModul";
		SPACE.AddComponent<Frame> ().FrameBase ("TCM", "FG2", 0.8f, 0.6f, 0.4f, b ,0, t, 0, "6161");
		SPACE.GetComponent<Frame> ().cubeOrigin.transform.parent = SPACE.transform;
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<Panel> ().GoParent = SPACE;
		SPACE.AddComponent<ParentChild> ().isParent = true;
		SPACE.GetComponent<ParentChild>().isChild = false;
		SPACE.GetComponent<ParentChild> ().parentID = SPACE.GetInstanceID ();
		SPACE.GetComponent<Frame> ().cubeOrigin.GetComponent<ParentChild> ().childID = SPACE.GetInstanceID ();
		
	}
//-------------------  ch?nh s?a Sub modul -------------------   
	
	public void EditFrameFG1() {
		// Acts only while an object is selected, and works on MAIN.GOsellected. It removes the
		// single top, then, depending on the module's frameType, either adds two top strips (F1,
		// F2) or lowers the module top by t and adds two strips plus a separate full-size board
		// above (F3, F4, F5). Other frame types only get the deletion.
		if( MAIN._issellected ) {
			float W1, H1, D1;
			
			// Sizes come from localScale, so they match the world size only while the selected
			// object's parent is unscaled.
			W1 = MAIN.GOsellected.transform.localScale.x;
			H1 = MAIN.GOsellected.transform.localScale.y;
			D1 = MAIN.GOsellected.transform.localScale.z;
			
			front = MAIN.GOsellected.GetComponent<Panel>().panelFront;
			// This assigns the static t, so the selected module's thickness also becomes the
			// default for all later builds.
			t = MAIN.GOsellected.GetComponent<Panel>().panelT;
			// The array includes the selected object itself and inactive children. It is captured
			// once here and reused by the reparenting loop further down.
			Transform[] conSelect = MAIN.GOsellected.GetComponentsInChildren<Transform> (true);
			// Destroy takes effect after the current frame's update, so the destroyed tops are
			// still in conSelect when the later loop walks it.
			foreach (Transform con in conSelect) {
				// Delete All Front and Foot
				if(con.name == "FT") Destroy(con.gameObject);
				if(MAIN.GOsellected.GetComponent<Panel>().modulType == "TCB") {
					// For TCB modules the side panels' own Panel is flagged G.
					if (con.name == "VL" || con.name == "VR") con.gameObject.GetComponent<Panel>().G = true;
				}
			}
			
			// For F1 and F2 the removed top is replaced by two 0.106-deep strips between the
			// sides, flush with the front and rear faces. The module keeps its size.
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F1" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F2") {
				GameObject FF1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				// With W1 0.8 and t 0.017 each strip is 0.766 wide; the strip centres sit 0.053 in
				// from the −z and +z faces.
				FF1.transform.localScale = new Vector3 (W1 - 2 * t, t, 0.106f);
				float PTy = MAIN.GOsellected.transform.position.y + (H1 / 2 - t / 2);
				float PTz = MAIN.GOsellected.transform.position.z - (D1 / 2 - 0.053f);
				FF1.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, PTy, PTz);
				
				FF1.AddComponent<ParentChild> ().isParent = false;
				FF1.GetComponent<ParentChild> ().isChild = true;
				FF1.GetComponent<ParentChild> ().parentID = FF1.GetInstanceID ();
				FF1.GetComponent<ParentChild> ().childID = MAIN.GOsellected.GetInstanceID ();
				FF1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				FF1.name = "FT1";
				
				FF1.tag = "Modul";
				FF1.layer = 8;
				Panel.addPanelData (FF1,MAIN.GOsellected);
				FF1.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
				FF1.GetComponent<Panel>().panelMat = "MS24006";
				FF1.GetComponent<Panel>().FG1 = true;
				FF1.GetComponent<Panel>().panelDirection = "H";
				
				FF1.transform.parent = MAIN.GOsellected.transform;
				
				
				GameObject FF2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				FF2.transform.localScale = new Vector3 (W1 - 2 * t, t, 0.106f);
				PTy = MAIN.GOsellected.transform.position.y + (H1 / 2 - t / 2);
				PTz = MAIN.GOsellected.transform.position.z + (D1 / 2 - 0.053f);
				FF2.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, PTy, PTz);
				
				FF2.AddComponent<ParentChild> ().isParent = false;
				FF2.GetComponent<ParentChild> ().isChild = true;
				FF2.GetComponent<ParentChild> ().parentID = FF2.GetInstanceID ();
				FF2.GetComponent<ParentChild> ().childID = MAIN.GOsellected.GetInstanceID ();
				FF2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				FF2.name = "FT2";
				
				FF2.tag = "Modul";
				FF2.layer = 8;
				FF2.transform.parent = MAIN.GOsellected.transform;
				Panel.addPanelData (FF2,MAIN.GOsellected);
				FF2.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
				FF2.GetComponent<Panel>().panelMat = "MS24006";
				FF2.GetComponent<Panel>().FG2 = true;
				FF2.GetComponent<Panel>().panelDirection = "H";
			}
			
			// For F3, F4 and F5 the strips are placed one t lower than a top would be. The
			// selected box is then shortened by t from the top, and a separate board P fills the
			// freed t.
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5") {
				GameObject PA1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				PA1.transform.localScale = new Vector3 (W1 - 2 * t, t, 0.106f);
				float PA1y = MAIN.GOsellected.transform.position.y + (H1 / 2 - t / 2) -t;
				// PA1 is moved +front in z, so it steps back by the module's front offset, while
				// PA2 stays flush with the rear face.
				float PA1z = MAIN.GOsellected.transform.position.z - (D1 / 2 - 0.053f) + front;
				PA1.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, PA1y, PA1z);
				
				PA1.AddComponent<ParentChild> ().isParent = false;
				PA1.GetComponent<ParentChild> ().isChild = true;
				PA1.GetComponent<ParentChild> ().parentID = PA1.GetInstanceID ();
				PA1.GetComponent<ParentChild> ().childID = MAIN.GOsellected.GetInstanceID ();
				PA1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				PA1.name = "FT1";
				
				PA1.tag = "Modul";
				PA1.layer = 8;
				
				GameObject PA2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				PA2.transform.localScale = new Vector3 (W1 - 2 * t, t, 0.106f);
				float PA2y = MAIN.GOsellected.transform.position.y + (H1 / 2 - t / 2) -t;
				float PA2z = MAIN.GOsellected.transform.position.z + (D1 / 2 - 0.053f);
				PA2.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, PA2y, PA2z);
				
				PA2.AddComponent<ParentChild> ().isParent = false;
				PA2.GetComponent<ParentChild> ().isChild = true;
				PA2.GetComponent<ParentChild> ().parentID = PA2.GetInstanceID ();
				PA2.GetComponent<ParentChild> ().childID = MAIN.GOsellected.GetInstanceID ();
				PA2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				PA2.name = "FT2";
				
				PA2.tag = "Modul";
				PA2.layer = 8;
				// Move position and scale of Subs modul
				MAIN.GOsellected.transform.DetachChildren ();
				// Children are detached first so that shrinking and moving the box does not
				// stretch or move them; the loop below reattaches them through GoParent. The scale
				// loses t and the centre drops t/2, so only the top face moves: a 0.6 box centred
				// at 0.3 with t 0.017 becomes 0.583 tall, centred at 0.2915, spanning 0..0.583.
				MAIN.GOsellected.transform.localScale = new Vector3 (MAIN.GOsellected.transform.localScale.x,MAIN.GOsellected.transform.localScale.y - t,MAIN.GOsellected.transform.localScale.z);
				MAIN.GOsellected.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x,MAIN.GOsellected.transform.position.y-t/2,MAIN.GOsellected.transform.position.z);
				// Move position and scale of Zone and back
				foreach (Transform con in conSelect) {
					// Zone and back get the same shrink and drop after their own children are
					// detached, so their tops move down by t together with the box.
					if(con.name == "Zone" || con.name == "BA") {
						con.transform.DetachChildren ();
						con.transform.localScale = new Vector3 (con.transform.localScale.x, con.transform.localScale.y - t, con.transform.localScale.z);
						con.transform.position = new Vector3 (con.transform.position.x, con.transform.position.y - t/2, con.transform.position.z);
					}
					// This runs for every entry, including the selected object itself, and
					// reattaches each one to its Panel's GoParent. Every entry therefore needs a
					// Panel with GoParent set.
					con.transform.parent = con.GetComponent<Panel>().GoParent.transform;
				}
				
				// The new strips are parented only now, after the resize, so they keep the size
				// and position computed from the original H1.
				Panel.addPanelData (PA1,MAIN.GOsellected);
				PA1.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
				PA1.GetComponent<Panel>().panelMat = "MS24006";
				PA1.GetComponent<Panel>().FG1 = true;
				PA1.GetComponent<Panel>().panelDirection = "H";
				PA1.transform.parent = MAIN.GOsellected.transform;
				
				Panel.addPanelData (PA2,MAIN.GOsellected);
				PA2.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
				PA2.GetComponent<Panel>().panelMat = "MS24006";
				PA2.GetComponent<Panel>().FG2 = true;
				PA2.GetComponent<Panel>().panelDirection = "H";
				PA2.transform.parent = MAIN.GOsellected.transform;
				
				//			>>>>>>>>>>>>>>>>>> board
				
				GameObject PA = new GameObject ();
				// The board is built as a separate module with its own root P, an invisible
				// cubeOrigin and a visible panel P. None of these are under the selected module.
				PA.name = "P";
				
				GameObject cubeOriginP = GameObject.CreatePrimitive (PrimitiveType.Cube);
				cubeOriginP.transform.localScale = new Vector3 (W1, t, D1);
				// H1 is the pre-shrink height but the position is the lowered one, so the board
				// centre is the old top less t/2. The board fills exactly the t freed at the top:
				// 0.2915 + 0.3 = 0.5915, spanning 0.583..0.6.
				cubeOriginP.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y  + H1 /2 , MAIN.GOsellected.transform.position.z);
				cubeOriginP.AddComponent<ParentChild> ().isParent = true;cubeOriginP.GetComponent<ParentChild> ().isChild = false;
				cubeOriginP.GetComponent<ParentChild> ().parentID = cubeOriginP.GetInstanceID ();
				// The board's cubeOrigin is a parent and not a child, so its childID is 0.
				cubeOriginP.GetComponent<ParentChild> ().childID = 0;
				
				cubeOriginP.transform.parent = PA.transform;
				
				float W, H, D;
				Vector3 posCenter;
				
				W = cubeOriginP.transform.localScale.x;
				H = cubeOriginP.transform.localScale.y;
				D = cubeOriginP.transform.localScale.z;
				posCenter = new Vector3 (cubeOriginP.transform.position.x, cubeOriginP.transform.position.y, cubeOriginP.transform.position.z);
				
				cubeOriginP.GetComponent<Renderer> ().enabled = false;
				cubeOriginP.name = "cubeOrigin";
				
				cubeOriginP.tag = "Modul";
				cubeOriginP.layer = 9;
				
				
				GameObject panel = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panel.AddComponent<ParentChild> ().isParent = false;
				panel.GetComponent<ParentChild> ().isChild = true;
				panel.GetComponent<ParentChild> ().parentID = panel.GetInstanceID ();
				panel.GetComponent<ParentChild> ().childID = cubeOriginP.GetInstanceID ();
				
				panel.transform.localScale = new Vector3 (W, H, D);
				panel.transform.position = new Vector3 (cubeOriginP.transform.position.x, cubeOriginP.transform.position.y, cubeOriginP.transform.position.z);
				panel.GetComponent<Renderer> ().material = MAIN.matMS101G;
				panel.name = "P";
				panel.tag = "Modul";
				panel.layer = 8;
				panel.transform.parent = cubeOriginP.transform;
				
				panel.AddComponent<Panel>();
				panel.GetComponent<Panel>().panelType = "P";
				panel.GetComponent<Panel>().panelW = W;
				// For this flat board, panelH holds the depth D and panelT holds the thickness.
				panel.GetComponent<Panel>().panelH = D;
				panel.GetComponent<Panel>().panelT = t;
				panel.GetComponent<Panel>().panelMat = "MS101G";
				panel.GetComponent<Panel>().parentModulName = cubeOriginP.name;
				panel.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
				
				//end
			}
		}
	}

	
	/// <summary>
	/// Builds carcasses for frame types FCW, FCB, FG1 and FG2, using the same W1 × H1 × D1 box
	/// placement as FrameType. Every panel uses the MS24006 materials and panelMat strings, and no
	/// Cam, edge or front data is set. The sides, back and Zone are always built. For module type
	/// KCB, the FG1 bottom, the back and the Zone ignore foot.
	/// </summary>
	public void FrameBase(string modulType, string frameType, float W1, float H1, float D1, float back,float front, float t, float foot, string matterial) {
		float W, H, D;
		Vector3 posCenter;
		Material transparentMATERIAL = (Material)Resources.Load( "trans", typeof(Material));

		
		cubeOrigin = GameObject.CreatePrimitive (PrimitiveType.Cube);
		// The root cube is added to MAIN.ListSttModul here; FrameType and FrameType1 do not do
		// this.
		MAIN.ListSttModul.Add (cubeOrigin);
		cubeOrigin.transform.localPosition = new Vector3 (W1 / 2, H1 / 2, D1 / 2); 
		cubeOrigin.transform.localScale = new Vector3 (W1, H1, D1);
		
		W = cubeOrigin.transform.localScale.x;
		H = cubeOrigin.transform.localScale.y;
		D = cubeOrigin.transform.localScale.z;
		posCenter = cubeOrigin.transform.position;
		
		cubeOrigin.GetComponent<Renderer> ().enabled = false;
		
		cubeOrigin.name = "cubeOrigin";
		
		cubeOrigin.tag = "Modul";
		cubeOrigin.layer = 9;
		cubeOrigin.AddComponent<ParentChild> ().isParent = true;
		cubeOrigin.GetComponent<ParentChild> ().isChild = true;
		cubeOrigin.GetComponent<ParentChild> ().parentID = cubeOrigin.GetInstanceID ();
		
		cubeOrigin.AddComponent<Panel> ();
		cubeOrigin.GetComponent<Panel> ().modulType = modulType;
		cubeOrigin.GetComponent<Panel> ().panelW = W;
		cubeOrigin.GetComponent<Panel> ().panelH = H;
		cubeOrigin.GetComponent<Panel> ().panelD = D;
		cubeOrigin.GetComponent<Panel> ().panelT = t;
		cubeOrigin.GetComponent<Panel> ().panelFoot = foot;
		cubeOrigin.GetComponent<Panel> ().modulFootHight = foot;
		// The 0.018 back inset is stored up front, but in this method the Zone keeps the full
		// depth D.
		cubeOrigin.GetComponent<Panel> ().panelBackOverFloat = 0.018f;
		cubeOrigin.GetComponent<Panel> ().panelMat = "MS24006";
		cubeOrigin.GetComponent<Panel> ().panelMaterial = MAIN.matMS24006H;
		cubeOrigin.GetComponent<Panel> ().modulBack = back;
		
		// FCW: the top and bottom sit between full-height sides, both at full depth D with no
		// front offsets. The bottom is raised by foot.
		if(frameType == "FCW")
		{
			cubeOrigin.GetComponent<Panel>().frameType = frameType;
			GameObject panelTop = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelTop.transform.localScale = new Vector3 (W - 2 * t, t, D);
			float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
			panelTop.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, cubeOrigin.transform.position.z);
			
			panelTop.AddComponent<ParentChild> ().isParent = false;
			panelTop.GetComponent<ParentChild> ().isChild = true;
			panelTop.GetComponent<ParentChild> ().parentID = panelTop.GetInstanceID ();
			panelTop.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			
			panelTop.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelTop.name = "FT";
			
			panelTop.tag = "Modul";
			panelTop.layer = 8;
			panelTop.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelTop,cubeOrigin);
			panelTop.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelTop.GetComponent<Panel>().panelMat = "MS24006";
			
			GameObject panelBottom = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelBottom.AddComponent<ParentChild> ().isParent = false;
			panelBottom.GetComponent<ParentChild> ().isChild = true;
			panelBottom.GetComponent<ParentChild> ().parentID = panelBottom.GetInstanceID ();
			panelBottom.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			
			panelBottom.transform.localScale = new Vector3 (W - 2 * t, t, D);
			float PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 - foot);
			panelBottom.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, cubeOrigin.transform.position.z);
			panelBottom.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelBottom.name = "FB";
			
			panelBottom.tag = "Modul";
			panelBottom.layer = 8;
			panelBottom.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelBottom,cubeOrigin);
			panelBottom.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelBottom.GetComponent<Panel>().panelMat = "MS24006";
		}		
		
		// FCB: a full-width top over sides shortened by t, and a bottom between the sides raised
		// by foot.
		if(frameType == "FCB")
		{
			cubeOrigin.GetComponent<Panel>().frameType = frameType;
			GameObject panelTop = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelTop.transform.localScale = new Vector3 (W, t, D);
			float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
			panelTop.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, cubeOrigin.transform.position.z);
			
			panelTop.AddComponent<ParentChild> ().isParent = false;
			panelTop.GetComponent<ParentChild> ().isChild = true;
			panelTop.GetComponent<ParentChild> ().parentID = panelTop.GetInstanceID ();
			panelTop.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			
			panelTop.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelTop.name = "FT";
			
			panelTop.tag = "Modul";
			panelTop.layer = 8;
			panelTop.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelTop,cubeOrigin);
			panelTop.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelTop.GetComponent<Panel>().panelMat = "MS24006";
			
			GameObject panelBottom = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelBottom.AddComponent<ParentChild> ().isParent = false;
			panelBottom.GetComponent<ParentChild> ().isChild = true;
			panelBottom.GetComponent<ParentChild> ().parentID = panelBottom.GetInstanceID ();
			panelBottom.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();

			panelBottom.transform.localScale = new Vector3 (W - 2 * t, t, D);
			float PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 - foot);
			panelBottom.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, cubeOrigin.transform.position.z);
			panelBottom.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelBottom.name = "FB";
			
			panelBottom.tag = "Modul";
			panelBottom.layer = 8;
			panelBottom.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelBottom,cubeOrigin);
			panelBottom.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelBottom.GetComponent<Panel>().panelMat = "MS24006";
		}
		
		// FG1 here uses a shallower 0.074 front strip alongside the usual 0.106 rear strip. Both
		// strips get the FG1 or FG2 flag and direction H on their Panel.
		if(frameType == "FG1") {
			cubeOrigin.GetComponent<Panel>().frameType = frameType;
			GameObject Front1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			Front1.transform.localScale = new Vector3 (W - 2 * t, t, 0.074f);
			float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
			// Half of 0.074 is 0.037, so this centre keeps the shallower strip's outer face flush
			// with the −z face.
			float PTz = cubeOrigin.transform.position.z - (D / 2 - 0.037f);
			Front1.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, PTz);
			
			Front1.AddComponent<ParentChild> ().isParent = false;
			Front1.GetComponent<ParentChild> ().isChild = true;
			Front1.GetComponent<ParentChild> ().parentID = Front1.GetInstanceID ();
			Front1.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			Front1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			Front1.name = "FT1";
			Front1.tag = "Modul";
			Front1.layer = 8;
			Front1.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (Front1,cubeOrigin);
			Front1.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			Front1.GetComponent<Panel>().panelMat = "MS24006";
			Front1.GetComponent<Panel>().FG1 = true;
			Front1.GetComponent<Panel>().panelDirection = "H";
			
			GameObject FF2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			FF2.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
			PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
			PTz = cubeOrigin.transform.position.z + (D / 2 - 0.053f);
			FF2.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, PTz);
			
			FF2.AddComponent<ParentChild> ().isParent = false;
			FF2.GetComponent<ParentChild> ().isChild = true;
			FF2.GetComponent<ParentChild> ().parentID = FF2.GetInstanceID ();
			FF2.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			FF2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			FF2.name = "FT2";
			
			FF2.tag = "Modul";
			FF2.layer = 8;
			FF2.transform.parent = cubeOrigin.transform;
			Panel.addPanelData (FF2,cubeOrigin);
			FF2.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			FF2.GetComponent<Panel>().panelMat = "MS24006";
			FF2.GetComponent<Panel>().FG2 = true;
			FF2.GetComponent<Panel>().panelDirection = "H";
			
			GameObject panelBottom = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelBottom.AddComponent<ParentChild> ().isParent = false;
			panelBottom.GetComponent<ParentChild> ().isChild = true;
			panelBottom.GetComponent<ParentChild> ().parentID = panelBottom.GetInstanceID ();
			panelBottom.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			panelBottom.transform.localScale = new Vector3 (W - 2 * t, t, D);
			float PBy;
			// For KCB the bottom sits on the box floor and ignores foot; other module types raise
			// it by foot.
			if(modulType == "KCB") PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2) ;
			else PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 -foot);
			panelBottom.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, cubeOrigin.transform.position.z);
			panelBottom.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelBottom.name = "FB";
			panelBottom.tag = "Modul";
			panelBottom.layer = 8;
			panelBottom.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelBottom,cubeOrigin);
			panelBottom.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelBottom.GetComponent<Panel>().panelMat = "MS24006";
		}
		// FG2 here uses 0.074 front and 0.106 rear strips at the top, and two 0.106 strips at the
		// bottom, both raised by foot for every module type.
		if(frameType == "FG2") {
			cubeOrigin.GetComponent<Panel>().frameType = frameType;
			GameObject Front1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			Front1.transform.localScale = new Vector3 (W - 2 * t, t, 0.074f);
			float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
			float PTz = cubeOrigin.transform.position.z - (D / 2 - 0.037f);
			Front1.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, PTz);
			
			Front1.AddComponent<ParentChild> ().isParent = false;
			Front1.GetComponent<ParentChild> ().isChild = true;
			Front1.GetComponent<ParentChild> ().parentID = Front1.GetInstanceID ();
			Front1.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			Front1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			Front1.name = "FT1";
			
			Front1.tag = "Modul";
			Front1.layer = 8;
			Panel.addPanelData (Front1,cubeOrigin);
			Front1.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			Front1.GetComponent<Panel>().panelMat = "MS24006";
			Front1.GetComponent<Panel>().FG1 = true;
			Front1.GetComponent<Panel>().panelDirection = "H";
			
			Front1.transform.parent = cubeOrigin.transform;
			
			// top second
			
			GameObject Front2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			Front2.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
			PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
			PTz = cubeOrigin.transform.position.z + (D / 2 - 0.053f);
			Front2.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, PTz);
			
			Front2.AddComponent<ParentChild> ().isParent = false;
			Front2.GetComponent<ParentChild> ().isChild = true;
			Front2.GetComponent<ParentChild> ().parentID = Front2.GetInstanceID ();
			Front2.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			Front2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			Front2.name = "FT2";
			
			Front2.tag = "Modul";
			Front2.layer = 8;
			Front2.transform.parent = cubeOrigin.transform;
			Panel.addPanelData (Front2,cubeOrigin);
			Front2.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			Front2.GetComponent<Panel>().panelMat = "MS24006";
			Front2.GetComponent<Panel>().FG2 = true;
			Front2.GetComponent<Panel>().panelDirection = "H";
			
			// bottom first
			
			GameObject panelBottom1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelBottom1.AddComponent<ParentChild> ().isParent = false;
			panelBottom1.GetComponent<ParentChild> ().isChild = true;
			panelBottom1.GetComponent<ParentChild> ().parentID = panelBottom1.GetInstanceID ();
			panelBottom1.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			panelBottom1.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
			float PBy;
			PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 -foot);
			PTz = cubeOrigin.transform.position.z - (D / 2 - 0.053f);
			panelBottom1.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, PTz);
			panelBottom1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelBottom1.name = "FB1";
			panelBottom1.tag = "Modul";
			panelBottom1.layer = 8;
			panelBottom1.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelBottom1,cubeOrigin);
			panelBottom1.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelBottom1.GetComponent<Panel>().panelMat = "MS24006";
			panelBottom1.GetComponent<Panel>().FG1 = true;
			panelBottom1.GetComponent<Panel>().panelDirection = "H";
			
			
			
			// bottom second
			
			GameObject panelBottom2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelBottom2.AddComponent<ParentChild> ().isParent = false;
			panelBottom2.GetComponent<ParentChild> ().isChild = true;
			panelBottom2.GetComponent<ParentChild> ().parentID = panelBottom2.GetInstanceID ();
			panelBottom2.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			panelBottom2.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
			
			PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 -foot);
			PTz = cubeOrigin.transform.position.z + (D / 2 - 0.053f);
			panelBottom2.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, PTz);
			panelBottom2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelBottom2.name = "FB2";
			
			panelBottom2.tag = "Modul";
			panelBottom2.layer = 8;
			panelBottom2.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelBottom2,cubeOrigin);
			panelBottom2.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelBottom2.GetComponent<Panel>().panelMat = "MS24006";
			panelBottom2.GetComponent<Panel>().FG2 = true;
			panelBottom2.GetComponent<Panel>().panelDirection = "H";
			
		}	
		
		GameObject panelLeft = GameObject.CreatePrimitive (PrimitiveType.Cube);
		panelLeft.AddComponent<ParentChild> ().isParent = false;
		panelLeft.GetComponent<ParentChild> ().isChild = true;
		panelLeft.GetComponent<ParentChild> ().parentID = panelLeft.GetInstanceID ();
		panelLeft.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
		// FCB sides are H − t tall and lowered by t/2 so they sit under the full-width top; all
		// other types use full-height sides.
		if(frameType == "FCB")
		{
			panelLeft.transform.localScale = new Vector3 (0.018f, H-t, D);
			float VLx = cubeOrigin.transform.position.x - (cubeOrigin.transform.localScale.x/2 - t/2);
			panelLeft.transform.position = new Vector3 (VLx, cubeOrigin.transform.position.y - t/2, cubeOrigin.transform.position.z);
		}
		else 
		{
			panelLeft.transform.localScale = new Vector3 (0.018f, H, D);
			float VLx = cubeOrigin.transform.position.x - (cubeOrigin.transform.localScale.x/2 - t/2);
			panelLeft.transform.position = new Vector3 (VLx, cubeOrigin.transform.position.y, cubeOrigin.transform.position.z);
		}
		panelLeft.GetComponent<Renderer> ().material = MAIN.matMS24006V;
		panelLeft.name = "VL";
		panelLeft.tag = "Modul";
		panelLeft.layer = 8;
		panelLeft.transform.parent = cubeOrigin.transform;
		Panel.addPanelData (panelLeft,cubeOrigin);
		panelLeft.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
		panelLeft.GetComponent<Panel>().panelMat = "MS24006";
		
		GameObject panelRight = GameObject.CreatePrimitive (PrimitiveType.Cube); 
		panelRight.AddComponent<ParentChild> ().isParent = false;
		panelRight.GetComponent<ParentChild> ().isChild = true;
		panelRight.GetComponent<ParentChild> ().parentID = panelRight.GetInstanceID ();
		panelRight.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
		if(frameType == "FCB") 
		{
			panelRight.transform.localScale = new Vector3 (t, H - t, D);
			float VRx = cubeOrigin.transform.position.x + (cubeOrigin.transform.localScale.x / 2 - t/2);
			panelRight.transform.position = new Vector3 (VRx, cubeOrigin.transform.position.y - t/2, cubeOrigin.transform.position.z);
		}
		else 
		{
			panelRight.transform.localScale = new Vector3 (t, H, D);
			float VRx = cubeOrigin.transform.position.x + (cubeOrigin.transform.localScale.x / 2 - t/2);
			panelRight.transform.position = new Vector3 (VRx, cubeOrigin.transform.position.y, cubeOrigin.transform.position.z);
		}
		panelRight.GetComponent<Renderer> ().material = MAIN.matMS24006V;
		panelRight.name = "VR";
		panelRight.tag = "Modul";
		panelRight.layer = 8;
		panelRight.transform.parent = cubeOrigin.transform;
		Panel.addPanelData (panelRight,cubeOrigin);
		panelRight.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
		panelRight.GetComponent<Panel>().panelMat = "MS24006";
		
		GameObject panelBack = GameObject.CreatePrimitive (PrimitiveType.Cube);
		panelBack.AddComponent<ParentChild> ().isParent = false;
		panelBack.GetComponent<ParentChild> ().isChild = true;
		panelBack.GetComponent<ParentChild> ().parentID = panelBack.GetInstanceID ();
		panelBack.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
		// For KCB the back spans the full inner height with no foot. Otherwise it is shortened by
		// foot and raised foot/2, as in FrameType.
		if (modulType == "KCB") {
			panelBack.transform.localScale = new Vector3 (W - 2 * t + 0.02f, H - 2 * t + 0.02f ,back);
			float BAz = cubeOrigin.transform.position.z + (cubeOrigin.transform.localScale.z / 2 - 0.018f + back/2);
			panelBack.transform.position = new Vector3 (cubeOrigin.transform.position.x, cubeOrigin.transform.position.y, BAz);
		}
		else{
			panelBack.transform.localScale = new Vector3 (W - 2 * t + 0.02f, H  - 2 * t + 0.02f - foot ,back);
			float BAz = cubeOrigin.transform.position.z + (cubeOrigin.transform.localScale.z / 2 - 0.018f + back/2);
			panelBack.transform.position = new Vector3 (cubeOrigin.transform.position.x, cubeOrigin.transform.position.y + foot/2, BAz);
		}
		panelBack.GetComponent<Renderer> ().material = MAIN.matMS24006V;
		panelBack.name = "BA";
		panelBack.tag = "Modul";
		panelBack.layer = 8;
		panelBack.transform.parent = cubeOrigin.transform;
		Panel.addPanelData (panelBack,cubeOrigin);
		panelBack.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
		panelBack.GetComponent<Panel>().panelMat = "BMS24006";
		
		Zone = GameObject.CreatePrimitive (PrimitiveType.Cube);
		Zone.AddComponent<ParentChild> ().isParent = false;
		Zone.GetComponent<ParentChild> ().isChild = true;
		Zone.GetComponent<ParentChild> ().parentID = Zone.GetInstanceID ();
		Zone.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
		// The Zone here keeps the full depth D and is not shortened by the back inset. For KCB it
		// also ignores foot.
		if (modulType == "KCB") {
			Zone.transform.position = new Vector3 (cubeOrigin.transform.position.x, cubeOrigin.transform.position.y, cubeOrigin.transform.position.z );
			Zone.transform.localScale = new Vector3 (W - 2 * t, H - 2 * t , D );
		}
		else {
			Zone.transform.position = new Vector3 (cubeOrigin.transform.position.x, cubeOrigin.transform.position.y + foot / 2, cubeOrigin.transform.position.z );
			Zone.transform.localScale = new Vector3 (W - 2 * t, H - 2 * t - foot, D );
		}
		Zone.GetComponent<Renderer> ().enabled = false;
		Zone.name = "Zone";
		Zone.tag = "Zone";
		Zone.layer = 11;
		Zone.transform.parent = cubeOrigin.transform;
		Panel.addPanelData (Zone, cubeOrigin);
		Zone.GetComponent<Panel> ().GoParent = cubeOrigin;
	}	
	

	/// <summary>
	/// Works like EditFrameFG1 but replaces both the top and the bottom. It deletes FT and FB, then
	/// adds two top strips and two bottom strips (F1, F2). For F3, F4 and F5 it adds four strips,
	/// shortens the box by t from the top, and builds the separate board P.
	/// </summary>
	public void EditFrameFG2() {
		if( MAIN._issellected ) {
			float W, H, D;
			Vector3 posCenter;
			float W1, H1, D1;
			Vector3 posCenter1;
			
			W1 = MAIN.GOsellected.transform.localScale.x;
			H1 = MAIN.GOsellected.transform.localScale.y;
			D1 = MAIN.GOsellected.transform.localScale.z;
			posCenter1 = MAIN.GOsellected.transform.position;

			front = MAIN.GOsellected.GetComponent<Panel>().panelFront;
			t = MAIN.GOsellected.GetComponent<Panel>().panelT;
			// The foot height is read from the selected module's panelFoot and raises the new
			// bottom strips.
			float foot = MAIN.GOsellected.GetComponent<Panel>().panelFoot;
			Transform[] conSelect = MAIN.GOsellected.GetComponentsInChildren<Transform> (true);
			// Destroy here is deferred in the same way as in EditFrameFG1, so the removed FT and
			// FB remain in conSelect for the reparenting loop.
			foreach (Transform con in conSelect) {
				// Delete All Front and Foot
				if(con.name == "FT" || con.name == "FB")Destroy(con.gameObject);
				if(MAIN.GOsellected.GetComponent<Panel>().modulType == "TCB") {
					if (con.name == "VL" || con.name == "VR") con.gameObject.GetComponent<Panel>().G = true;
				}
			}
			
			// For F1 and F2, four 0.106-deep strips replace the top and bottom, each flush with
			// the front or rear face. The module itself is not moved.
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F1" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F2") {
				GameObject FF1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				FF1.transform.localScale = new Vector3 (W1-2 * t, t, 0.106f);
				float PTy = MAIN.GOsellected.transform.position.y + (H1 / 2 - t / 2);
				float PTz = MAIN.GOsellected.transform.position.z - (D1 / 2 - 0.053f);
				FF1.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, PTy, PTz);
				
				FF1.AddComponent<ParentChild> ().isParent = false;
				FF1.GetComponent<ParentChild> ().isChild = true;
				FF1.GetComponent<ParentChild> ().parentID = FF1.GetInstanceID ();
				FF1.GetComponent<ParentChild> ().childID = MAIN.GOsellected.GetInstanceID ();
				FF1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				FF1.name = "FT1";
				
				FF1.tag = "Modul";
				FF1.layer = 8;
				Panel.addPanelData (FF1,MAIN.GOsellected);
				FF1.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
				FF1.GetComponent<Panel>().panelMat = "MS24006";
				FF1.GetComponent<Panel>().FG1 = true;
				FF1.GetComponent<Panel>().panelDirection = "H";
				
				FF1.transform.parent = MAIN.GOsellected.transform;
				
				
				GameObject FF2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				FF2.transform.localScale = new Vector3 (W1-2 * t, t, 0.106f);
				PTy = MAIN.GOsellected.transform.position.y + (H1 / 2 - t / 2);
				PTz = MAIN.GOsellected.transform.position.z + (D1 / 2 - 0.053f);
				FF2.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, PTy, PTz);
				
				FF2.AddComponent<ParentChild> ().isParent = false;
				FF2.GetComponent<ParentChild> ().isChild = true;
				FF2.GetComponent<ParentChild> ().parentID = FF2.GetInstanceID ();
				FF2.GetComponent<ParentChild> ().childID = MAIN.GOsellected.GetInstanceID ();
				FF2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				FF2.name = "FT2";
				
				FF2.tag = "Modul";
				FF2.layer = 8;
				FF2.transform.parent = MAIN.GOsellected.transform;
				Panel.addPanelData (FF2,MAIN.GOsellected);
				FF2.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
				FF2.GetComponent<Panel>().panelMat = "MS24006";
				FF2.GetComponent<Panel>().FG2 = true;
				FF2.GetComponent<Panel>().panelDirection = "H";
			
			// bottom first
			
			GameObject panelBottom1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelBottom1.AddComponent<ParentChild> ().isParent = false;
			panelBottom1.GetComponent<ParentChild> ().isChild = true;
			panelBottom1.GetComponent<ParentChild> ().parentID = panelBottom1.GetInstanceID ();
			panelBottom1.GetComponent<ParentChild> ().childID = MAIN.GOsellected.GetInstanceID ();
			panelBottom1.transform.localScale = new Vector3 (W1 - 2 * t, t, 0.106f);
			float PBy;
			// The bottom strip centre sits t/2 + foot above the box floor, where the removed FB
			// was.
			PBy = MAIN.GOsellected.transform.position.y - (H1 / 2 - t / 2 -foot);
			PTz = MAIN.GOsellected.transform.position.z - (D1 / 2 - 0.053f);
			panelBottom1.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, PBy, PTz);
			panelBottom1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelBottom1.name = "FB1";
			panelBottom1.tag = "Modul";
			panelBottom1.layer = 8;
			panelBottom1.transform.parent = MAIN.GOsellected.transform;
			
			Panel.addPanelData (panelBottom1,MAIN.GOsellected);
			panelBottom1.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelBottom1.GetComponent<Panel>().panelMat = "MS24006";
			panelBottom1.GetComponent<Panel>().FG1 = true;
			panelBottom1.GetComponent<Panel>().panelDirection = "H";
			

			
			
			// bottom second
			
			GameObject panelBottom2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelBottom2.AddComponent<ParentChild> ().isParent = false;
			panelBottom2.GetComponent<ParentChild> ().isChild = true;
			panelBottom2.GetComponent<ParentChild> ().parentID = panelBottom2.GetInstanceID ();
			panelBottom2.GetComponent<ParentChild> ().childID = MAIN.GOsellected.GetInstanceID ();
			panelBottom2.transform.localScale = new Vector3 (W1 - 2 * t, t, 0.106f);
			
			PBy = MAIN.GOsellected.transform.position.y - (H1 / 2 - t / 2 -foot);
			// posCenter1 is the position captured at the start. Nothing moves in this branch, so
			// it still equals the current position.
			PTz = posCenter1.z + (D1 / 2 - 0.053f);
			panelBottom2.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, PBy, PTz);
			panelBottom2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelBottom2.name = "FB2";
			
			panelBottom2.tag = "Modul";
			panelBottom2.layer = 8;
			panelBottom2.transform.parent = MAIN.GOsellected.transform;
			
			Panel.addPanelData (panelBottom2,MAIN.GOsellected);
			panelBottom2.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelBottom2.GetComponent<Panel>().panelMat = "MS24006";
			panelBottom2.GetComponent<Panel>().FG2 = true;
			panelBottom2.GetComponent<Panel>().panelDirection = "H";
			}
			
			if(MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5") {
				GameObject PA1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				PA1.transform.localScale = new Vector3 (W1 - 2 * t, t, 0.106f);
				// As in EditFrameFG1, PA1 and PA2 sit one t below where the removed top was,
				// matching the box top after it is lowered.
				float PA1y = MAIN.GOsellected.transform.position.y + (H1 / 2 - t / 2) -t;
				float PA1z = MAIN.GOsellected.transform.position.z - (D1 / 2 - 0.053f) + front;
				PA1.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, PA1y, PA1z);
				
				PA1.AddComponent<ParentChild> ().isParent = false;
				PA1.GetComponent<ParentChild> ().isChild = true;
				PA1.GetComponent<ParentChild> ().parentID = PA1.GetInstanceID ();
				PA1.GetComponent<ParentChild> ().childID = MAIN.GOsellected.GetInstanceID ();
				PA1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				PA1.name = "FT1";
				
				PA1.tag = "Modul";
				PA1.layer = 8;
				
				GameObject PA2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				PA2.transform.localScale = new Vector3 (W1 - 2 * t, t, 0.106f);
				float PA2y = MAIN.GOsellected.transform.position.y + (H1 / 2 - t / 2) -t;
				float PA2z = MAIN.GOsellected.transform.position.z + (D1 / 2 - 0.053f);
				PA2.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, PA2y, PA2z);
				
				PA2.AddComponent<ParentChild> ().isParent = false;
				PA2.GetComponent<ParentChild> ().isChild = true;
				PA2.GetComponent<ParentChild> ().parentID = PA2.GetInstanceID ();
				PA2.GetComponent<ParentChild> ().childID = MAIN.GOsellected.GetInstanceID ();
				PA2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				PA2.name = "FT2";
				
				PA2.tag = "Modul";
				PA2.layer = 8;
				
				GameObject PA3 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				PA3.transform.localScale = new Vector3 (W1 - 2 * t, t, 0.106f);
				// PA3 uses the same z as PA1, stepped back by front, and the same foot-raised
				// height as the removed bottom.
				float PA3y = MAIN.GOsellected.transform.position.y - (H1 / 2 - t / 2 -foot);
				float PA3z = MAIN.GOsellected.transform.position.z - (D1 / 2 - 0.053f - front);
				PA3.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, PA3y, PA3z);
				
				PA3.AddComponent<ParentChild> ().isParent = false;
				PA3.GetComponent<ParentChild> ().isChild = true;
				PA3.GetComponent<ParentChild> ().parentID = PA3.GetInstanceID ();
				PA3.GetComponent<ParentChild> ().childID = MAIN.GOsellected.GetInstanceID ();
				PA3.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				PA3.name = "FB1";
				
				PA3.tag = "Modul";
				PA3.layer = 8;
				
				GameObject PA4 = GameObject.CreatePrimitive (PrimitiveType.Cube);
				PA4.transform.localScale = new Vector3 (W1 - 2 * t, t, 0.106f);
				float PA4y = MAIN.GOsellected.transform.position.y - (H1 / 2 - t / 2 -foot);
				float PA4z = posCenter1.z + (D1 / 2 - 0.053f);
				PA4.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, PA4y, PA4z);
				
				PA4.AddComponent<ParentChild> ().isParent = false;
				PA4.GetComponent<ParentChild> ().isChild = true;
				PA4.GetComponent<ParentChild> ().parentID = PA4.GetInstanceID ();
				PA4.GetComponent<ParentChild> ().childID = MAIN.GOsellected.GetInstanceID ();
				PA4.GetComponent<Renderer> ().material = MAIN.matMS24006H;
				PA4.name = "FB2";
				
				PA4.tag = "Modul";
				PA4.layer = 8;
				
				// Move position and scale of Subs modul
				MAIN.GOsellected.transform.DetachChildren ();
				// Shrinking by t while dropping t/2 keeps the bottom face in place, so PA3 and
				// PA4, placed from the original bottom, still line up; only the top moves down by
				// t.
				MAIN.GOsellected.transform.localScale = new Vector3 (MAIN.GOsellected.transform.localScale.x,MAIN.GOsellected.transform.localScale.y - t,MAIN.GOsellected.transform.localScale.z);
				MAIN.GOsellected.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x,MAIN.GOsellected.transform.position.y-t/2,MAIN.GOsellected.transform.position.z);
				// Move position and scale of Zone and back
				foreach (Transform con in conSelect) {
					if(con.name == "Zone" || con.name == "BA") {
						con.transform.DetachChildren ();
						con.transform.localScale = new Vector3 (con.transform.localScale.x, con.transform.localScale.y - t, con.transform.localScale.z);
						con.transform.position = new Vector3 (con.transform.position.x, con.transform.position.y - t/2, con.transform.position.z);
					}
					con.transform.parent = con.GetComponent<Panel>().GoParent.transform;
				}
				
				Panel.addPanelData (PA1,MAIN.GOsellected);
				PA1.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
				PA1.GetComponent<Panel>().panelMat = "MS24006";
				PA1.GetComponent<Panel>().FG1 = true;
				PA1.GetComponent<Panel>().panelDirection = "H";
				PA1.transform.parent = MAIN.GOsellected.transform;
				
				Panel.addPanelData (PA2,MAIN.GOsellected);
				PA2.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
				PA2.GetComponent<Panel>().panelMat = "MS24006";
				PA2.GetComponent<Panel>().FG2 = true;
				PA2.GetComponent<Panel>().panelDirection = "H";
				PA2.transform.parent = MAIN.GOsellected.transform;
				
				Panel.addPanelData (PA3,MAIN.GOsellected);
				PA3.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
				PA3.GetComponent<Panel>().panelMat = "MS24006";
				PA3.GetComponent<Panel>().FG1 = true;
				PA3.GetComponent<Panel>().panelDirection = "H";
				PA3.transform.parent = MAIN.GOsellected.transform;
				
				Panel.addPanelData (PA4,MAIN.GOsellected);
				PA4.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
				PA4.GetComponent<Panel>().panelMat = "MS24006";
				PA4.GetComponent<Panel>().FG2 = true;
				PA4.GetComponent<Panel>().panelDirection = "H";
				PA4.transform.parent = MAIN.GOsellected.transform;
				
				//			>>>>>>>>>>>>>>>>>> board
				
				GameObject PA = new GameObject ();
				PA.name = "P";
				
				GameObject cubeOriginP = GameObject.CreatePrimitive (PrimitiveType.Cube);
				// The board covers the original footprint W1 × D1 with thickness t, and lands in
				// the t freed above the lowered box, as in EditFrameFG1.
				cubeOriginP.transform.localScale = new Vector3 (W1, t, D1);
				cubeOriginP.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y  + H1 /2 , MAIN.GOsellected.transform.position.z);
				cubeOriginP.AddComponent<ParentChild> ().isParent = true;cubeOriginP.GetComponent<ParentChild> ().isChild = false;
				cubeOriginP.GetComponent<ParentChild> ().parentID = cubeOriginP.GetInstanceID ();
				cubeOriginP.GetComponent<ParentChild> ().childID = 0;
				
				cubeOriginP.transform.parent = PA.transform;
				
				W = cubeOriginP.transform.localScale.x;
				H = cubeOriginP.transform.localScale.y;
				D = cubeOriginP.transform.localScale.z;
				posCenter = cubeOriginP.transform.position;
				
				cubeOriginP.GetComponent<Renderer> ().enabled = false;
				cubeOriginP.name = "cubeOrigin";
				
				cubeOriginP.tag = "Modul";
				cubeOriginP.layer = 9;
				
				
				GameObject panel = GameObject.CreatePrimitive (PrimitiveType.Cube);
				panel.AddComponent<ParentChild> ().isParent = false;
				panel.GetComponent<ParentChild> ().isChild = true;
				panel.GetComponent<ParentChild> ().parentID = panel.GetInstanceID ();
				panel.GetComponent<ParentChild> ().childID = cubeOriginP.GetInstanceID ();
				
				panel.transform.localScale = new Vector3 (W, H, D);
				panel.transform.position = new Vector3 (cubeOriginP.transform.position.x, cubeOriginP.transform.position.y, cubeOriginP.transform.position.z);
				panel.GetComponent<Renderer> ().material = MAIN.matMS101G;
				panel.name = "P";
				
				panel.tag = "Modul";
				panel.layer = 8;
				panel.transform.parent = cubeOriginP.transform;
				
				panel.AddComponent<Panel>();
				panel.GetComponent<Panel>().panelType = "P";
				panel.GetComponent<Panel>().panelW = W;
				panel.GetComponent<Panel>().panelH = D;
				panel.GetComponent<Panel>().panelT = t;
				panel.GetComponent<Panel>().panelMat = "MS101G";
				panel.GetComponent<Panel>().parentModulName = cubeOriginP.name;
				panel.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
				
			}
			
		}
	}
	
	/// <summary>
	/// A simpler builder for frame types F1 to F5, FG1 and FG2. It sets front from the offset
	/// arguments and recesses the carcass front by that amount. It then builds top and bottom,
	/// sides, back and Zone with MS24006 renderer materials, without Cam or edge data.
	/// </summary>
	public void FrameType1(string modulType, string frameType, float W1, float H1, float D1, float topFront, float bottomFront, float leftFront, float rightFront, float back, float t, float foot, string matterial) {
		
		// front takes the last nonzero offset in the order top, bottom, left, right: topFront 0.02
		// with leftFront 0.03 gives 0.03. When all four are 0, front keeps whatever value the
		// field already held.
		if (topFront != 0 || bottomFront != 0 || leftFront != 0 || rightFront != 0) 
		{
			if (topFront != 0) {front = topFront;}
			if (bottomFront != 0) {front = bottomFront;}
			if (leftFront != 0) {front = leftFront;}
			if (rightFront != 0) {front = rightFront;}
		}
		cubeOrigin = GameObject.CreatePrimitive (PrimitiveType.Cube);
		cubeOrigin.transform.localPosition = new Vector3 (W1 / 2, H1 / 2, D1 / 2); 
		cubeOrigin.transform.localScale = new Vector3 (W1, H1, D1);
		
		float W, H, D;
		Vector3 posCenter;
		
		W = cubeOrigin.transform.localScale.x;
		H = cubeOrigin.transform.localScale.y;
		// Depth loses front and the centre moves +front/2 in z, so the rear face stays put and the
		// −z face moves back by front. D1 0.4 with front 0.02 gives D 0.38, centred at 0.21 and
		// spanning 0.02..0.4.
		D = cubeOrigin.transform.localScale.z - front;
		posCenter =	new Vector3 (cubeOrigin.transform.position.x, cubeOrigin.transform.position.y, cubeOrigin.transform.position.z + front/2);
		
		cubeOrigin.GetComponent<Renderer> ().enabled = false;
		cubeOrigin.name = "cubeOrigin";
		cubeOrigin.tag = "Modul";
		cubeOrigin.layer = 9;
		cubeOrigin.AddComponent<ParentChild> ().isParent = true;
		cubeOrigin.GetComponent<ParentChild> ().isChild = true;
		cubeOrigin.GetComponent<ParentChild> ().parentID = cubeOrigin.GetInstanceID ();
		
		cubeOrigin.AddComponent<Panel> ();
		
		cubeOrigin.GetComponent<Panel> ().modulType = modulType;
		cubeOrigin.GetComponent<Panel> ().panelW = W;
		cubeOrigin.GetComponent<Panel> ().panelH = H;
		cubeOrigin.GetComponent<Panel> ().panelD = D;
		cubeOrigin.GetComponent<Panel> ().panelT = t;
		cubeOrigin.GetComponent<Panel> ().panelFoot = foot;
		cubeOrigin.GetComponent<Panel> ().modulFootHight = foot;
		cubeOrigin.GetComponent<Panel> ().panelBackOverFloat = 0.018f;
		cubeOrigin.GetComponent<Panel> ().panelFront = front;
		cubeOrigin.GetComponent<Panel> ().modulBack = back;
		cubeOrigin.GetComponent<Panel> ().panelMat = matterial;
		cubeOrigin.GetComponent<Panel> ().panelMaterial = MAIN.matMS24006H;
		
		
		// F1 and F2 share one layout here, with the top and bottom between full-height sides; only
		// the front flags differ.
		if (frameType == "F1" || frameType == "F2") //F1 khung gương với tấm top, bottom đặt trong tấm trái phải
		{
			
			cubeOrigin.GetComponent<Panel>().frameType = frameType;
			GameObject panelTop = GameObject.CreatePrimitive (PrimitiveType.Cube);
			// The top is lengthened toward −z by topFront from the recessed posCenter. With front
			// 0.02 and topFront 0.02, its −z face lands back on the original box face at 0.
			panelTop.transform.localScale = new Vector3 (W - 2 * t, t, D + topFront);
			float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
			panelTop.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, posCenter.z - topFront/2);			
			panelTop.AddComponent<ParentChild> ().isParent = false;
			panelTop.GetComponent<ParentChild> ().isChild = true;
			panelTop.GetComponent<ParentChild> ().parentID = panelTop.GetInstanceID ();
			panelTop.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			
			panelTop.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			// Front flags by type in this method: F2 flags the top, bottom and sides; F3 flags
			// only the top; F4 flags the top, bottom and sides; F5 flags the top and sides. F1,
			// FG1 and FG2 flag nothing.
			if (frameType == "F2")
			{
				panelTop.AddComponent<Panel> ().front = true;
			}
			else
			{
				panelTop.AddComponent<Panel> ().front = false;
			}
			panelTop.name = "FT";
			
			panelTop.tag = "Modul";
			panelTop.layer = 8;
			panelTop.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelTop,cubeOrigin);
			panelTop.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelTop.GetComponent<Panel>().panelMat = matterial;
			
			GameObject panelBottom = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelBottom.AddComponent<ParentChild> ().isParent = false;
			panelBottom.GetComponent<ParentChild> ().isChild = true;
			panelBottom.GetComponent<ParentChild> ().parentID = panelBottom.GetInstanceID ();
			panelBottom.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			
			panelBottom.transform.localScale = new Vector3 (W - 2 * t, t, D + bottomFront);
			// The bottom is raised by foot and lengthened toward −z by bottomFront, measured from
			// posCenter like the top.
			float PBy = cubeOrigin.transform.position.y - (H / 2- t / 2 - foot);
			panelBottom.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, posCenter.z - bottomFront/2);
			panelBottom.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			if (frameType == "F2")
			{
				panelBottom.AddComponent<Panel> ().front = true;
			}
			else
			{
				panelBottom.AddComponent<Panel> ().front = false;
			}
			panelBottom.name = "FB";
			
			panelBottom.tag = "Modul";
			panelBottom.layer = 8;
			panelBottom.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelBottom,cubeOrigin);
			panelBottom.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelBottom.GetComponent<Panel>().panelMat = matterial;
		}
		
		// F3, F4 and F5 share a full-width top over sides shortened by t, with the bottom between
		// the sides.
		if (frameType == "F3" || frameType == "F4" || frameType == "F5") //f1 khung gương có tấm bottom đặt trong tấm trái phải, top đặt ngoài trái phải
		{
			cubeOrigin.GetComponent<Panel>().frameType = frameType;
			GameObject panelTop = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelTop.transform.localScale = new Vector3 (W, t, D + topFront);
			float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
			panelTop.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, posCenter.z - topFront/2);
			panelTop.AddComponent<ParentChild> ().isParent = false;
			panelTop.GetComponent<ParentChild> ().isChild = true;
			panelTop.GetComponent<ParentChild> ().parentID = panelTop.GetInstanceID ();
			panelTop.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			panelTop.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelTop.AddComponent<Panel> ().front = true;
			panelTop.name = "FT";
			
			panelTop.tag = "Modul";
			panelTop.layer = 8;
			panelTop.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelTop,cubeOrigin);
			panelTop.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelTop.GetComponent<Panel>().panelMat = matterial;
			
			GameObject panelBottom = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelBottom.AddComponent<ParentChild> ().isParent = false;
			panelBottom.GetComponent<ParentChild> ().isChild = true;
			panelBottom.GetComponent<ParentChild> ().parentID = panelBottom.GetInstanceID ();
			panelBottom.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			panelBottom.transform.localScale = new Vector3 (W - 2 * t, t, D + bottomFront);
			float PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 - foot);
			panelBottom.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, posCenter.z - bottomFront/2);
			panelBottom.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			if(frameType == "F4")
			{
				panelBottom.AddComponent<Panel> ().front = true;
			}
			else
			{
				panelBottom.AddComponent<Panel> ().front = false;
			}
			panelBottom.name = "FB";
			
			panelBottom.tag = "Modul";
			panelBottom.layer = 8;
			panelBottom.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelBottom,cubeOrigin);
			panelBottom.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelBottom.GetComponent<Panel>().panelMat = matterial;
		}
		
		// FG1 here builds two 0.106 top strips and a bottom lengthened by bottomFront. The rear
		// strip is measured from posCenter, which keeps it flush with the unchanged rear face.
		if(frameType == "FG1") {
			cubeOrigin.GetComponent<Panel>().frameType = frameType;
			GameObject Front1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			Front1.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
			float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
			// The front strip is measured from cubeOrigin's own centre with the reduced depth D,
			// and a positive topFront moves it toward +z.
			float PTz = cubeOrigin.transform.position.z - (D / 2 - 0.053f - topFront);
			Front1.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, PTz);
			
			Front1.AddComponent<ParentChild> ().isParent = false;
			Front1.GetComponent<ParentChild> ().isChild = true;
			Front1.GetComponent<ParentChild> ().parentID = Front1.GetInstanceID ();
			Front1.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			Front1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			Front1.name = "FT1";
			
			Front1.tag = "Modul";
			Front1.layer = 8;
			Front1.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (Front1,cubeOrigin);
			Front1.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			Front1.GetComponent<Panel>().panelMat = matterial;
			
			GameObject FF2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			FF2.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
			PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
			PTz = posCenter.z + (D / 2 - 0.053f);
			FF2.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, PTz);
			
			FF2.AddComponent<ParentChild> ().isParent = false;
			FF2.GetComponent<ParentChild> ().isChild = true;
			FF2.GetComponent<ParentChild> ().parentID = FF2.GetInstanceID ();
			FF2.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			FF2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			FF2.name = "FT2";
			
			FF2.tag = "Modul";
			FF2.layer = 8;
			FF2.transform.parent = cubeOrigin.transform;
			Panel.addPanelData (FF2,cubeOrigin);
			FF2.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			FF2.GetComponent<Panel>().panelMat = matterial;
			
			
			GameObject panelBottom = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelBottom.AddComponent<ParentChild> ().isParent = false;
			panelBottom.GetComponent<ParentChild> ().isChild = true;
			panelBottom.GetComponent<ParentChild> ().parentID = panelBottom.GetInstanceID ();
			panelBottom.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			panelBottom.transform.localScale = new Vector3 (W - 2 * t, t, D + bottomFront);
			float PBy;
			if(modulType == "KCB") PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2) ;
			else PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 -foot);
			panelBottom.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, posCenter.z - bottomFront/2);
			panelBottom.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelBottom.name = "FB";
			panelBottom.tag = "Modul";
			panelBottom.layer = 8;
			panelBottom.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelBottom,cubeOrigin);
			panelBottom.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelBottom.GetComponent<Panel>().panelMat = matterial;
			
		}
		
		// FG2 here builds four 0.106 strips. The front ones are shifted toward +z by topFront and
		// bottomFront, and the rear ones stay flush with the rear face through posCenter.
		if(frameType == "FG2") {
			cubeOrigin.GetComponent<Panel>().frameType = frameType;
			GameObject Front1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			Front1.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
			float PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
			float PTz = cubeOrigin.transform.position.z - (D / 2 - 0.053f-topFront);
			Front1.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, PTz);
			
			Front1.AddComponent<ParentChild> ().isParent = false;
			Front1.GetComponent<ParentChild> ().isChild = true;
			Front1.GetComponent<ParentChild> ().parentID = Front1.GetInstanceID ();
			Front1.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			Front1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			Front1.name = "FT1";
			
			Front1.tag = "Modul";
			Front1.layer = 8;
			Panel.addPanelData (Front1,cubeOrigin);
			Front1.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			Front1.GetComponent<Panel>().panelMat = matterial;
			
			Front1.transform.parent = cubeOrigin.transform;
			
			// top second
			
			GameObject Front2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			Front2.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
			PTy = cubeOrigin.transform.position.y + (H / 2 - t / 2);
			PTz = posCenter.z + (D / 2 - 0.053f);
			Front2.transform.position = new Vector3 (cubeOrigin.transform.position.x, PTy, PTz);
			
			Front2.AddComponent<ParentChild> ().isParent = false;
			Front2.GetComponent<ParentChild> ().isChild = true;
			Front2.GetComponent<ParentChild> ().parentID = Front2.GetInstanceID ();
			Front2.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			Front2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			Front2.name = "FT2";
			
			Front2.tag = "Modul";
			Front2.layer = 8;
			Front2.transform.parent = cubeOrigin.transform;
			Panel.addPanelData (Front2,cubeOrigin);
			Front2.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			Front2.GetComponent<Panel>().panelMat = matterial;
			
			// bottom first
			
			GameObject panelBottom1 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelBottom1.AddComponent<ParentChild> ().isParent = false;
			panelBottom1.GetComponent<ParentChild> ().isChild = true;
			panelBottom1.GetComponent<ParentChild> ().parentID = panelBottom1.GetInstanceID ();
			panelBottom1.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			panelBottom1.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
			
			float PBy;
			PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 -foot);
			// A positive bottomFront moves this bottom front strip toward +z, in the same way
			// topFront moves the top one.
			PTz = cubeOrigin.transform.position.z - (D / 2 - 0.053f - bottomFront);
			panelBottom1.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, PTz);
			panelBottom1.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelBottom1.name = "FB1";
			panelBottom1.tag = "Modul";
			panelBottom1.layer = 8;
			panelBottom1.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelBottom1,cubeOrigin);
			panelBottom1.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelBottom1.GetComponent<Panel>().panelMat = matterial;
			
			// bottom second
			
			GameObject panelBottom2 = GameObject.CreatePrimitive (PrimitiveType.Cube);
			panelBottom2.AddComponent<ParentChild> ().isParent = false;
			panelBottom2.GetComponent<ParentChild> ().isChild = true;
			panelBottom2.GetComponent<ParentChild> ().parentID = panelBottom2.GetInstanceID ();
			panelBottom2.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
			panelBottom2.transform.localScale = new Vector3 (W - 2 * t, t, 0.106f);
			
			PBy = cubeOrigin.transform.position.y - (H / 2 - t / 2 -foot);
			PTz = posCenter.z + (D / 2 - 0.053f);
			panelBottom2.transform.position = new Vector3 (cubeOrigin.transform.position.x, PBy, PTz);
			panelBottom2.GetComponent<Renderer> ().material = MAIN.matMS24006H;
			panelBottom2.name = "FB2";
			
			panelBottom2.tag = "Modul";
			panelBottom2.layer = 8;
			panelBottom2.transform.parent = cubeOrigin.transform;
			
			Panel.addPanelData (panelBottom2,cubeOrigin);
			panelBottom2.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
			panelBottom2.GetComponent<Panel>().panelMat = matterial;
			
		}
		
		GameObject panelLeft = GameObject.CreatePrimitive (PrimitiveType.Cube);
		panelLeft.AddComponent<ParentChild> ().isParent = false;
		panelLeft.GetComponent<ParentChild> ().isChild = true;
		panelLeft.GetComponent<ParentChild> ().parentID = panelLeft.GetInstanceID ();
		panelLeft.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
		// F3, F4 and F5 use sides H − t tall, lowered by t/2; every other type uses full height H.
		// In both cases the sides are lengthened toward −z by their offset from posCenter.
		if(frameType == "F3" || frameType == "F4" || frameType == "F5") 
		{panelLeft.transform.localScale = new Vector3 (0.018f, H-t, D + leftFront);
			float VLx = cubeOrigin.transform.position.x - (cubeOrigin.transform.localScale.x /2 - t/2);
			panelLeft.transform.position = new Vector3 (VLx, cubeOrigin.transform.position.y - t/2 , posCenter.z - leftFront/2);
		}
		else
		{
			panelLeft.transform.localScale = new Vector3 (0.018f, H, D + leftFront);
			float VLx = cubeOrigin.transform.position.x - (cubeOrigin.transform.localScale.x /2 - t/2);
			panelLeft.transform.position = new Vector3 (VLx, cubeOrigin.transform.position.y, posCenter.z - leftFront/2);
			
		}
		panelLeft.GetComponent<Renderer> ().material = MAIN.matMS24006V;
		if (frameType == "F2" || frameType == "F4" || frameType == "F5")
		{
			panelLeft.AddComponent<Panel> ().front = true;
		}
		else
		{
			panelLeft.AddComponent<Panel> ().front = false;
		}
		panelLeft.name = "VL";
		panelLeft.tag = "Modul";
		panelLeft.layer = 8;
		panelLeft.transform.parent = cubeOrigin.transform;
		Panel.addPanelData (panelLeft,cubeOrigin);
		panelLeft.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
		panelLeft.GetComponent<Panel>().panelMat = matterial;
		
		GameObject panelRight = GameObject.CreatePrimitive (PrimitiveType.Cube); 
		panelRight.AddComponent<ParentChild> ().isParent = false;
		panelRight.GetComponent<ParentChild> ().isChild = true;
		panelRight.GetComponent<ParentChild> ().parentID = panelRight.GetInstanceID ();
		panelRight.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
		if(frameType == "F3" || frameType == "F4" || frameType == "F5") 
		{panelRight.transform.localScale = new Vector3 (t, H - t, D + rightFront);
			float VRx = cubeOrigin.transform.position.x + (cubeOrigin.transform.localScale.x / 2 - t/2);
			panelRight.transform.position = new Vector3 (VRx, cubeOrigin.transform.position.y - t/2, posCenter.z - rightFront/2);
		}
		else
		{
			panelRight.transform.localScale = new Vector3 (t, H, D  + rightFront);
			float VRx = cubeOrigin.transform.position.x + (cubeOrigin.transform.localScale.x / 2 - t/2);
			panelRight.transform.position = new Vector3 (VRx, cubeOrigin.transform.position.y, posCenter.z - rightFront/2);
		}
		panelRight.GetComponent<Renderer> ().material = MAIN.matMS24006V;
		if (frameType == "F2" || frameType == "F4" || frameType == "F5")
		{
			panelRight.AddComponent<Panel> ().front = true;
		}
		else
		{
			panelRight.AddComponent<Panel> ().front = false;
		}
		panelRight.name = "VR";		
		panelRight.tag = "Modul";
		panelRight.layer = 8;
		panelRight.transform.parent = cubeOrigin.transform;
		Panel.addPanelData (panelRight,cubeOrigin);
		panelRight.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
		panelRight.GetComponent<Panel>().panelMat = matterial;
		
		GameObject panelBack = GameObject.CreatePrimitive (PrimitiveType.Cube);
		panelBack.AddComponent<ParentChild> ().isParent = false;
		panelBack.GetComponent<ParentChild> ().isChild = true;
		panelBack.GetComponent<ParentChild> ().parentID = panelBack.GetInstanceID ();
		panelBack.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
		// The back's thickness is the static b. The back argument is only stored as modulBack on
		// cubeOrigin's Panel.
		panelBack.transform.localScale = new Vector3 (W - 2 * t + 0.02f, H  - 2 * t + 0.02f - foot ,b);
		// The inset is measured from cubeOrigin's full depth D1, whose rear face does not move
		// with front, so the back keeps the usual 0.018 inset from the rear.
		float BAz = cubeOrigin.transform.position.z + (cubeOrigin.transform.localScale.z/2 - 0.018f + b/2);
		panelBack.transform.position = new Vector3 (cubeOrigin.transform.position.x, cubeOrigin.transform.position.y + foot/2, BAz);
		panelBack.GetComponent<Renderer> ().material = MAIN.matMS24006V;
		panelBack.name = "BA";
		panelBack.tag = "Modul";
		panelBack.layer = 8;
		panelBack.transform.parent = cubeOrigin.transform;
		Panel.addPanelData (panelBack,cubeOrigin);
		panelBack.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
		panelBack.GetComponent<Panel>().panelMat = "B" + matterial;
		
		Zone = GameObject.CreatePrimitive (PrimitiveType.Cube);
		Zone.AddComponent<ParentChild> ().isParent = false;
		Zone.GetComponent<ParentChild> ().isChild = true;
		Zone.GetComponent<ParentChild> ().parentID = Zone.GetInstanceID ();
		Zone.GetComponent<ParentChild> ().childID = cubeOrigin.GetInstanceID ();
		Zone.AddComponent<Panel>().GoParent = cubeOrigin;
		// The Zone is centred on posCenter.z with depth D, so it spans the recessed carcass from
		// its front to the rear face with no back inset subtracted.
		Zone.transform.position = new Vector3 (cubeOrigin.transform.position.x, cubeOrigin.transform.position.y + foot / 2, posCenter.z);
		Zone.transform.localScale = new Vector3 (W - 2 * t, H - 2 * t - foot, D);
		Zone.GetComponent<Renderer> ().enabled = false;
		Zone.name = "Zone";
		Zone.tag = "Zone";
		Zone.layer = 11;
		Zone.transform.parent = cubeOrigin.transform;
	}

    /// <summary>
    /// Restores a back panel on the selected module. Size and position come from the values stored
    /// on the module's Panel, and the back is then extended toward any top, bottom or side whose
    /// Panel has panelBackOver set.
    /// </summary>
    public void AddBack()
    {
        // This needs a selected zone tagged Zone, but the back itself is built on
        // MAIN.GOsellected, not on the zone.
        if (MAIN._issellectedZone == true && MAIN.ZONEsellected.tag == "Zone")
        {
            // Runs only while modulDeleteBack is true, and clears it at the end, so repeated calls
            // add at most one back until the flag is set again.
            if (MAIN.GOsellected.GetComponent<Panel>().modulDeleteBack==true)
            {
                GameObject GOsell = MAIN.GOsellected.gameObject;
     

                // dk is the panel thickness and overT the back inset. All of these are stored
                // Panel values, not read from the module's current scale.
                float w, h, dk, foot, back;
                w = GOsell.GetComponent<Panel>().panelW;
                h = GOsell.GetComponent<Panel>().panelH;
                dk = GOsell.GetComponent<Panel>().panelT;
                foot = GOsell.GetComponent<Panel>().modulFootHight;
                back = GOsell.GetComponent<Panel>().modulBack;
                Material matH = GOsell.GetComponent<Panel>().panelMaterial;
                string mat = GOsell.GetComponent<Panel>().panelMat;
                float overT = GOsell.GetComponent<Panel>().panelBackOverFloat;

                GameObject panelBack = GameObject.CreatePrimitive(PrimitiveType.Cube);
                panelBack.AddComponent<ParentChild>().isParent = false;
                panelBack.GetComponent<ParentChild>().isChild = true;
                panelBack.GetComponent<ParentChild>().parentID = panelBack.GetInstanceID();
                // childID is the module's parentID, which under the ParentChild convention is the
                // module's own instance ID.
                panelBack.GetComponent<ParentChild>().childID = GOsell.GetComponent<ParentChild>().parentID;
                // This uses the same formula as the builders: with w 0.8, h 0.6, dk 0.017 and foot
                // 0 the back is 0.786 × 0.586, and its front face sits overT in from the module's
                // +z face.
                panelBack.transform.localScale = new Vector3((w - (2 * dk) + 0.02f), h - (2 * dk) + 0.02f - foot, back);
                float BAz = GOsell.transform.position.z + ((GOsell.transform.localScale.z / 2) - overT + back / 2);
                panelBack.transform.position = new Vector3(GOsell.transform.position.x, GOsell.transform.position.y + foot / 2, BAz);
                // Each FT, FB, VL or VR child whose Panel has panelBackOver set extends the back
                // toward that panel. Those four children must carry a Panel for these checks to
                // run.
                Transform[] conSelect = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
                foreach (Transform con in conSelect)
                {
                    if (con.name == "FT" && con.GetComponent<Panel>().panelBackOver == true)
                    {
                        // Height grows by dk − 0.01 and the centre rises (dk − 0.01)/2, so only
                        // the upper edge moves: with dk 0.017 the back gains 0.007 upward and its
                        // lower edge stays put. FB, VL and VR apply the same amount downward,
                        // toward −x and toward +x respectively.
                        panelBack.transform.localScale = new Vector3(panelBack.GetComponent<Renderer>().bounds.size.x, panelBack.GetComponent<Renderer>().bounds.size.y - 0.01f + dk, back);
                        panelBack.transform.position = new Vector3(panelBack.transform.position.x, panelBack.transform.position.y - 0.005f + dk/2, panelBack.transform.position.z);
                    }
                    if (con.name == "FB" && con.GetComponent<Panel>().panelBackOver == true)
                    {
                        panelBack.transform.localScale = new Vector3(panelBack.GetComponent<Renderer>().bounds.size.x, panelBack.GetComponent<Renderer>().bounds.size.y - 0.01f + dk, back);
                        panelBack.transform.position = new Vector3(panelBack.transform.position.x, panelBack.transform.position.y + 0.005f - dk/2, panelBack.transform.position.z);
                    }
                    if (con.name == "VL" && con.GetComponent<Panel>().panelBackOver == true)
                    {
                        panelBack.transform.localScale = new Vector3(panelBack.GetComponent<Renderer>().bounds.size.x - 0.01f + dk, panelBack.GetComponent<Renderer>().bounds.size.y, back);
                        panelBack.transform.position = new Vector3(panelBack.transform.position.x + 0.005f - dk/2, panelBack.transform.position.y, panelBack.transform.position.z);
                    }
                    if (con.name == "VR" && con.GetComponent<Panel>().panelBackOver == true)
                    {
                        panelBack.transform.localScale = new Vector3(panelBack.GetComponent<Renderer>().bounds.size.x - 0.01f + dk, panelBack.GetComponent<Renderer>().bounds.size.y, back);
                        panelBack.transform.position = new Vector3(panelBack.transform.position.x - 0.005f + dk/2, panelBack.transform.position.y, panelBack.transform.position.z);
                    }
                }
                panelBack.GetComponent<Renderer>().material = matH;
                panelBack.name = "BA";
                panelBack.tag = "Modul";
                panelBack.layer = 8;
                // Parenting happens only after all the size changes, so the bounds-based sizes
                // read above were taken while panelBack was unparented and unrotated, when bounds
                // and scale describe the same box.
                panelBack.transform.parent = GOsell.transform;
                Panel.addPanelData(panelBack, GOsell);
                panelBack.GetComponent<Panel>().panelMaterial = matH;
                panelBack.GetComponent<Panel>().panelMat = "B" + mat;
                panelBack.GetComponent<Panel>().panelDirection = "F";
                panelBack.GetComponent<Panel>().modulBack = back;
                panelBack.GetComponent<Panel>().panelBackOverFloat = overT;
                panelBack.AddComponent<Cam>();
                panelBack.GetComponent<Cam>().addRanh(panelBack, back);

                MAIN.GOsellected.GetComponent<Panel>().modulDeleteBack = false;
            }
        }
    }

}

/*
 * Builds joint fittings as small coloured cylinder markers under a panel, and records on the
 * panel's Cam which edge, face and fitting kind each joint uses. addCamFG puts one fitting on a
 * left or right rail edge. addCam puts a front and a back fitting, each 37 mm in, on any of the
 * four edges. Both read the panel's world position and Renderer bounds, detach the panel, create a
 * yellow marker tagged Cam with a cyan and a green child tagged CamClone, then put the panel back
 * under its Panel.GoParent and store the fitting kind in the matching connectName field. Every
 * marker gets its own Panel and Cam, and addCamInfo copies the owner's edge, face and side into
 * that Cam; a marker's camEdge is overwritten before its children are made, so the children
 * inherit the corrected value.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Cam : MonoBehaviour {
	// Joint data of a panel, or of a fitting marker (copied from its owner by addCamInfo).
	// Modul keeps each one as modul_<name> for save and undo.
	public string camFace;
	/// <summary>
	/// One of edgeLeft, edgeRight, edgeTop or edgeBottom; the builders compare these exact strings,
	/// so any other spelling makes them create nothing.
	/// </summary>
	public string camEdge;
	/// <summary>
	/// One of fromFront, fromBack, fromTop or fromBottom; addCamFG measures the dowel and pin from
	/// this side of the rail.
	/// </summary>
	public string camFromSide;
	public string camPosision;
	public string camDirection;
	/// <summary>
	/// connectNameLeft, connectNameRight, connectNameTop and connectNameBottom receive the fitting
	/// kind ("Cam3" or "Screw") for the edge it was placed on; a later fitting on the same edge
	/// overwrites the value.
	/// </summary>
	public string connectNameLeft;
	public string connectNameRight;
	public string connectNameTop;
	public string connectNameBottom;
	/// <summary>
	/// addCam sets camFront and camBack both to 0.037, the same 37 mm by which it sets its fittings
	/// in from the front and back faces.
	/// </summary>
	public float camFront;
	public float camBack;
	// Set on the copies that CloneCam makes inside a pierced board.
	public bool camClone;
	public static bool addCamOn;
	public List<GameObject> allTagModul = new List<GameObject>();
	public List<GameObject> allTagCamClone = new List<GameObject>();

	/// <summary>
	/// Called on a fitting marker's new Cam right after the marker is made. It takes the edge,
	/// face and side of the object the marker hangs from (the panel for a cam body or screw, the
	/// cam body for a dowel or pin), so CreateCam.AddCamNone finds every piece of an edge by
	/// camEdge. Callers that know the edge better overwrite camEdge afterwards.
	/// </summary>
	public void addCamInfo(GameObject marker, GameObject panel) {
		// When the owner has no Cam, this component's edge, face and side stay as they were;
		// nothing else is copied from the owner.
		Cam info = panel.GetComponent<Cam> ();
		if (info != null) {
			// Copying at creation time means a marker takes whatever the owner holds at that
			// moment, so the builders set the owner's fields first whenever the marker must see
			// the new value.
			camEdge = info.camEdge;
			camFace = info.camFace;
			camFromSide = info.camFromSide;
		}
		// Linked to what it hangs from, so that a saved or undone design puts it back there.
		if (marker.GetComponent<ParentChild> () == null) {
			marker.AddComponent<ParentChild> ().isChild = true;
			// parentID holds the marker's own instance ID and childID the owner's, in that order.
			marker.GetComponent<ParentChild> ().parentID = marker.GetInstanceID ();
			marker.GetComponent<ParentChild> ().childID = panel.GetInstanceID ();
		}
	}

	/// <summary>
	/// addCam for the face-frame rails FT1, FT2, FB1, FB2 and PG (and the plinth boards): one
	/// fitting on the left or right edge, measured from the rail side named by camFromSide
	/// (fromFront/fromBack on a flat rail, fromTop/fromBottom on an upright one). "Cam3" gives a
	/// yellow cam body 5 mm inside camFace with a cyan dowel, "Screw" a yellow screw with its
	/// cyan copy; both get a green pin. Dowel, screw and pin sit 4 mm outside the edge at
	/// mid-thickness, 37 mm (pin 69 mm) from that side. Marker names end in F, B, T or BO for the
	/// side and L or R for the edge, as CloneCam, EditCam and SaveLoad expect.
	/// </summary>
	public static void addCamFG(GameObject camPanelA, string argEdge, string camEdge, string camFace, string camFromSide) {
		// Any other fitting kind, or a top or bottom edge, leaves the rail untouched: no marker is
		// made and no connectName field changes.
		if ((argEdge == "Cam3" || argEdge == "Screw") && (camEdge == "edgeLeft" || camEdge == "edgeRight")) {
			// The rail is taken off its parent here and put back under Panel.GoParent at the end,
			// so camPanelA needs a Renderer, a Cam and a Panel whose GoParent is set.
			camPanelA.transform.parent = null;
			// Renderer bounds are in world space, so sx, sy and sz are half the rail's world
			// extents; a 600 mm wide rail gives sx = 0.3.
			float cx = camPanelA.transform.position.x; float cy = camPanelA.transform.position.y; float cz = camPanelA.transform.position.z;
			float sx = camPanelA.GetComponent<Renderer> ().bounds.size.x/2; float sy = camPanelA.GetComponent<Renderer> ().bounds.size.y/2; float sz = camPanelA.GetComponent<Renderer> ().bounds.size.z/2;
			// dir picks the end: +1 for the right end at maximum X, -1 for the left end at minimum
			// X, and nameEdge follows as R or L.
			float dir = 1; string nameEdge = "R";
			if (camEdge == "edgeLeft") { dir = -1; nameEdge = "L"; }
			// Only one of the tests below can match, since each compares against a different
			// string; a camFromSide outside the four leaves nameSide as F.
			string nameSide = "F";
			if (camFromSide == "fromBack") { nameSide = "B"; }
			if (camFromSide == "fromTop") { nameSide = "T"; }
			if (camFromSide == "fromBottom") { nameSide = "BO"; }
			// Dowel or screw (d) and pin (e) points; centre of the rail unless camFromSide moves them.
			float dx = cx + dir * (sx + 0.004f); float dy = cy; float dz = cz; float ey = cy; float ez = cz;
			// With cz = 0 and sz = 0.04, fromFront gives dz = -0.003 and ez = 0.029, so the dowel
			// sits 37 mm and the pin 69 mm behind the front face.
			if (camFromSide == "fromFront") { dz = cz - sz + 0.037f; ez = cz - sz + 0.069f; }
			if (camFromSide == "fromBack") { dz = cz + sz - 0.037f; ez = cz + sz - 0.069f; }
			// On an upright rail the same 37 mm and 69 mm are measured down from the top, or up
			// from the bottom, along Y instead of Z.
			if (camFromSide == "fromTop") { dy = cy + sy - 0.037f; ey = cy + sy - 0.069f; }
			if (camFromSide == "fromBottom") { dy = cy - sy + 0.037f; ey = cy - sy + 0.069f; }

			// head is the fitting's main marker, a cam body for Cam3 or the screw itself for
			// Screw, and it is the only marker this method tags Cam.
			GameObject head = GameObject.CreatePrimitive(PrimitiveType.Cylinder); head.tag = "Cam"; head.layer = 16;
			if (argEdge == "Cam3") {
				// This is written before head's addCamInfo call so the cam body copies the new
				// face; Screw leaves the rail's camFace as it was.
				camPanelA.GetComponent<Cam> ().camFace = camFace;
				// bx is 34 mm in from the end: 0.5 + 0.3 - 0.034 = 0.766 in the example. by and bz
				// start at the dowel's height and depth, and at most one of them is then moved to
				// 5 mm inside camFace.
				float bx = cx + dir * (sx - 0.034f); float by = dy; float bz = dz;
				// For faceTop with cy = 0.3 and sy = 0.009, by = 0.3 + 0.009 - 0.005 = 0.304,
				// which is 5 mm under the top face.
				if (camFace == "faceTop") { by = cy + sy - 0.005f; }
				if (camFace == "faceBottom") { by = cy - sy + 0.005f; }
				if (camFace == "faceFront") { bz = cz - sz + 0.005f; }
				if (camFace == "faceBack") { bz = cz + sz - 0.005f; }
				head.name = "camD15" + nameSide + nameEdge;
				// A Unity cylinder primitive is 1 unit across and 2 units tall, so this scale
				// makes a body 15 mm across and 12 mm tall.
				head.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
				// On a front or back face the cam body's axis goes through the face, along Z.
				if (camFace == "faceFront" || camFace == "faceBack") { head.transform.Rotate(Vector3.left, 90); }
				// With faceTop or faceBottom no rotation is applied, so the body keeps its upright
				// axis, running through that face.
				head.transform.position = new Vector3(bx, by, bz);
			}
			if (argEdge == "Screw") {
				head.name = "camD3T" + nameSide + nameEdge;
				// The screw is 3 mm across and 10 mm long; the 90 degree turn about Z lays its
				// axis along X, out through the end face.
				head.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); head.transform.Rotate(Vector3.forward, 90);
				// The screw takes the dowel point d, so a Screw fitting has its yellow screw
				// exactly where a Cam3 fitting would have its dowel.
				head.transform.position = new Vector3(dx, dy, dz);
			}
			head.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
			// Assigning transform.parent keeps the world position, so the placement computed above
			// survives the re-parenting.
			head.transform.parent = camPanelA.transform;
			// GoParent points each marker at its owner: the rail for head, and head for the cyan
			// and green markers below.
			head.AddComponent<Panel>().GoParent = camPanelA;
			// addCamInfo copies the rail's camEdge, which can differ from this call's edge, so the
			// next line replaces it; both must run before the cyan and green markers are made,
			// because those copy from head.
			head.AddComponent<Cam>().addCamInfo(head, camPanelA);
			head.GetComponent<Cam>().camEdge = camEdge;
			// EditFGPG.HeightFG/HeightPG move the fittings by this side when the rail is resized.
			head.GetComponent<Cam>().camFromSide = camFromSide;

			// Cam3: dowel; Screw: the screw's cyan copy, same place and size.
			GameObject camD10 = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD10.tag = "CamClone"; camD10.layer = 16;
			// For Cam3 the cyan marker is a dowel 10 mm across and 10 mm long, named camD10 with
			// the same side and edge suffix as head.
			if (argEdge == "Cam3") { camD10.name = "camD10" + nameSide + nameEdge; camD10.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f); }
			// The screw's cyan copy takes head's name, so two markers share one name under the
			// rail, the cyan one a child of the yellow one.
			if (argEdge == "Screw") { camD10.name = head.name; camD10.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); }
			// The same turn about Z as the screw lays the dowel's axis along X, pointing out
			// through the end face of the rail.
			camD10.transform.Rotate(Vector3.forward, 90);
			camD10.transform.position = new Vector3(dx, dy, dz);
			camD10.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
			// The cyan and green markers hang under head rather than the rail, so moving or
			// destroying head takes them along.
			camD10.transform.parent = head.transform;
			camD10.AddComponent<Panel>().GoParent = head;
			camD10.AddComponent<Cam>().addCamInfo(camD10, head);

			GameObject camChot = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camChot.tag = "CamClone"; camChot.layer = 16; camChot.name = "camChot" + nameSide + nameEdge;
			// The pin is 8.5 mm across and 10 mm long, lying along X like the dowel.
			camChot.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); camChot.transform.Rotate(Vector3.forward, 90);
			// The pin shares the dowel's X, 4 mm outside the end, but takes point e, which is 32
			// mm (69 - 37) further from camFromSide than the dowel.
			camChot.transform.position = new Vector3(dx, ey, ez);
			camChot.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
			camChot.transform.parent = head.transform;
			camChot.AddComponent<Panel>().GoParent = head;
			camChot.AddComponent<Cam>().addCamInfo(camChot, head);

			// Reattaching keeps the rail's world position, and the new markers move with it as its
			// children.
			camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
			// Only the edge that received the fitting is recorded; calling again for the same edge
			// overwrites the value and adds a second set of markers.
			if (camEdge == "edgeLeft") { camPanelA.GetComponent<Cam> ().connectNameLeft = argEdge; }
			if (camEdge == "edgeRight") { camPanelA.GetComponent<Cam> ().connectNameRight = argEdge; }
		}
	}

	/// <summary>
	/// Places a front and a back fitting, each 37 mm in from its face, on one edge of camPanelA.
	/// "Cam3" gives upright or sideways cam bodies with a cyan dowel and a green pin, "Screw" gives
	/// yellow screws with cyan copies and green pins, and any other connectName only adds the Cam
	/// component. Markers are named from F or B for front or back and R, L, T or B for the edge,
	/// for example camD15FR or camChotBB.
	/// </summary>
	public static void addCam(GameObject camPanelA, string dirA, GameObject camPanelB, string dirB, string connectName, string camEdge, string camFace) {
		// The joint fields below are written through GetComponent<Cam>, which returns the first
		// Cam on the panel; that is this new one only when the panel had none before.
		camPanelA.AddComponent<Cam>();
		float a = 0; float b = 0;
		if (dirA == "H") { a = camPanelA.GetComponent<Renderer> ().bounds.size.z * 1000; b = camPanelA.GetComponent<Renderer> ().bounds.size.x * 1000;}
		if (dirA == "V") { a = camPanelA.GetComponent<Renderer> ().bounds.size.z * 1000; b = camPanelA.GetComponent<Renderer> ().bounds.size.y * 1000; }
		if (dirA == "F") { a = camPanelA.GetComponent<Renderer> ().bounds.size.y * 1000; b = camPanelA.GetComponent<Renderer> ().bounds.size.x * 1000; }
		if (dirB == "H") {}
		if (dirB == "V") {}
		if (dirB == "F") {}

		if (connectName == "Cam3") {
			// Set on the panel before any marker is made, so each cam body's addCamInfo copies
			// this edge and face.
			camPanelA.GetComponent<Cam> ().camEdge = camEdge;
			camPanelA.GetComponent<Cam> ().camFace = camFace;
			// Both fields hold the 37 mm inset used for the front and back fittings below.
			camPanelA.GetComponent<Cam> ().camFront = 0.037f;
			camPanelA.GetComponent<Cam> ().camBack = 0.037f;
				// Right edge: camFace is expected to be faceTop or faceBottom, and each cam body
				// stands upright 34 mm in from the end; for a panel at x = 0.4 and 0.8 wide, camX
				// = 0.4 + 0.4 - 0.034 = 0.766.
				if (camEdge == "edgeRight") {
					// The panel is detached for the duration and put back under Panel.GoParent
					// once all six markers exist.
					camPanelA.transform.parent = null;
   					// camY sits 5 mm inside the chosen face: faceTop with y = 0.3 and 18 mm
   					// thickness gives 0.3 + 0.009 - 0.005 = 0.304.
   					float camY = 0; float camX = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.034f; 		
					if (camFace == "faceTop") { camY = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 -0.005f; }
					if (camFace == "faceBottom") { camY = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 +0.005f; }
						// The front fitting is 37 mm behind the front face: with z = 0 and depth
						// 0.56, camZ = -0.28 + 0.037 = -0.243.
						float camZ = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.037f;
						GameObject camD15FR = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD15FR.tag = "Cam"; camD15FR.layer = 16; camD15FR.name = "camD15FR";
						// No rotation is applied, so the 15 mm body keeps its vertical axis,
						// running through the top or bottom face.
						camD15FR.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f); camD15FR.transform.position = new Vector3(camX, camY, camZ); 
						camD15FR.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD15FR.transform.parent = camPanelA.transform;
						camD15FR.AddComponent<Panel>().GoParent = camPanelA;
						// The marker's addCamInfo copies the panel's edge, face and side, and the
						// next line sets camEdge again to this call's edge.
						camD15FR.AddComponent<Cam>().addCamInfo(camD15FR, camPanelA);
						camD15FR.GetComponent<Cam>().camEdge = camEdge;
				

						// The dowel point is 4 mm past the right end (0.4 + 0.4 + 0.004 = 0.804),
						// at mid-thickness and at the body's depth, so dowel and cam body line up
						// across the joint.
						float camChotFRX = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.004f;
						float camChotFRY = camPanelA.transform.position.y;
						float camChotFRZ = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.037f;   
						GameObject camD10FR = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camD10FR.tag = "CamClone"; camD10FR.layer = 16; camD10FR.name = "camD10FR";
						// The dowel is 10 mm across and 10 mm long; the turn about Z lays its axis
						// along X, out through the end.
						camD10FR.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f); camD10FR.transform.Rotate(Vector3.forward, 90);
						camD10FR.transform.position = new Vector3(camChotFRX, camChotFRY, camChotFRZ);
						camD10FR.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
						// Dowel and pin hang under the cam body, so the three pieces of one
						// fitting move and are removed together.
						camD10FR.transform.parent = camD15FR.transform;
						camD10FR.AddComponent<Panel>().GoParent = camD15FR;
						camD10FR.AddComponent<Cam>().addCamInfo(camD10FR, camD15FR);

						// The pin lies on the same line as the dowel but 69 mm behind the front
						// face, 32 mm further in than the dowel.
						float camChot1X = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.004f;
						float camChot1Y = camPanelA.transform.position.y;
						float camChot1Z = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.069f;   
						GameObject camChotFR = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camChotFR.tag = "CamClone"; camChotFR.layer = 16; camChotFR.name = "camChotFR";
						camChotFR.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); camChotFR.transform.Rotate(Vector3.forward, 90);
						camChotFR.transform.position = new Vector3(camChot1X, camChot1Y, camChot1Z);
						camChotFR.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						camChotFR.transform.parent = camD15FR.transform;
						camChotFR.AddComponent<Panel>().GoParent = camD15FR;
						camChotFR.AddComponent<Cam>().addCamInfo(camChotFR, camD15FR);

					// The back fitting mirrors the front one in Z: with z = 0 and depth 0.56,
					// camZ2 = 0.28 - 0.037 = 0.243.
					float camY2 = 0; float camX2 = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.034f;
						if (camFace == "faceTop") { camY2 = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 - 0.005f; }
						if (camFace == "faceBottom") { camY2 = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 + 0.005f; }
						float camZ2 = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.037f;
						GameObject camD15BR = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD15BR.tag = "Cam"; camD15BR.layer = 16; camD15BR.name = "camD15BR";
						camD15BR.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f); camD15BR.transform.position = new Vector3(camX2, camY2, camZ2); 
						camD15BR.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD15BR.transform.parent = camPanelA.transform;
						camD15BR.AddComponent<Panel>().GoParent = camPanelA;
						// Here the Cam is added and then looked up in two steps; it is the
						// marker's only Cam, so the result matches the chained form used for the
						// front body.
						camD15BR.AddComponent<Cam>();
						camD15BR.GetComponent<Cam>().addCamInfo(camD15BR, camPanelA);
						camD15BR.GetComponent<Cam>().camEdge = camEdge;

						// The back dowel is 4 mm past the right end at mid-thickness and at the
						// back body's depth.
						float camChotBRX = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.004f;
						float camChotBRY = camPanelA.transform.position.y;
						float camChotBRZ = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.037f;   
						GameObject camD10BR = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camD10BR.tag = "CamClone"; camD10BR.layer = 16; camD10BR.name = "camD10BR";
						camD10BR.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f); camD10BR.transform.Rotate(Vector3.forward, 90);
						camD10BR.transform.position = new Vector3(camChotBRX, camChotBRY, camChotBRZ);
						camD10BR.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
						camD10BR.transform.parent = camD15BR.transform;
						camD10BR.AddComponent<Panel>().GoParent = camD15BR;
						camD10BR.AddComponent<Cam>().addCamInfo(camD10BR, camD15BR);

						// The back pin sits 69 mm in from the back face: 0.28 - 0.069 = 0.211 in
						// the example.
						float camChot2X = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.004f;
						float camChot2Y = camPanelA.transform.position.y;
						float camChot2Z = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.069f;   
						GameObject camChotBR = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camChotBR.tag = "CamClone"; camChotBR.layer = 16; camChotBR.name = "camChotBR";
						camChotBR.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); camChotBR.transform.Rotate(Vector3.forward, 90);
						camChotBR.transform.position = new Vector3(camChot2X, camChot2Y, camChot2Z);
						camChotBR.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						camChotBR.transform.parent = camD15BR.transform;
						camChotBR.AddComponent<Panel>().GoParent = camD15BR;
						camChotBR.AddComponent<Cam>().addCamInfo(camChotBR, camD15BR);


					// The panel goes back under Panel.GoParent, keeping its world position, with
					// the new markers as its children.
					camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
					// Records the fitting kind for the right edge; a repeat call overwrites it and
					// adds another pair of fittings.
					camPanelA.GetComponent<Cam> ().connectNameRight = connectName;
				}

				// Left edge, mirrored in X: for a panel at x = 0.4 and 0.8 wide, the bodies stand
				// at 0.4 - 0.4 + 0.034 = 0.034, and the dowels and pins at -0.004.
				if (camEdge == "edgeLeft") {
					camPanelA.transform.parent = null;
   					// camY is 5 mm inside faceTop or faceBottom, as on the right edge.
   					float camY = 0; float camX = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.034f; 		
					if (camFace == "faceTop") { camY = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 -0.005f; }
					if (camFace == "faceBottom") { camY = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 +0.005f; }
						// The front left body is 37 mm behind the front face, the same depth as on
						// the right edge.
						float camZ = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.037f;
						GameObject camD15FL = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD15FL.tag = "Cam"; camD15FL.layer = 16; camD15FL.name = "camD15FL";
						camD15FL.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f); camD15FL.transform.position = new Vector3(camX, camY, camZ); 
						camD15FL.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD15FL.transform.parent = camPanelA.transform;
						camD15FL.AddComponent<Panel>().GoParent = camPanelA;
						camD15FL.AddComponent<Cam>();
						camD15FL.GetComponent<Cam>().addCamInfo(camD15FL, camPanelA);
						camD15FL.GetComponent<Cam>().camEdge = camEdge;

						// The dowel point is 4 mm beyond the left end, at mid-thickness and level
						// with the front body.
						float camChotFLX = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.004f;
						float camChotFLY = camPanelA.transform.position.y;
						float camChotFLZ = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.037f;   
						GameObject camD10FL = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camD10FL.tag = "CamClone"; camD10FL.layer = 16; camD10FL.name = "camD10FL";
						camD10FL.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f); camD10FL.transform.Rotate(Vector3.forward, 90);
						camD10FL.transform.position = new Vector3(camChotFLX, camChotFLY, camChotFLZ);
						camD10FL.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
						camD10FL.transform.parent = camD15FL.transform;
						camD10FL.AddComponent<Panel>().GoParent = camD15FL;
						camD10FL.AddComponent<Cam>().addCamInfo(camD10FL, camD15FL);


						// The front left pin is 69 mm behind the front face on the dowel's line.
						float camChot1X = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.004f;
						float camChot1Y = camPanelA.transform.position.y;
						float camChot1Z = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.069f;   
						// The local is called dcamChotFL, but the marker's name is camChotFL,
						// matching the pattern of the other pins.
						GameObject dcamChotFL = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						dcamChotFL.tag = "CamClone"; dcamChotFL.layer = 16; dcamChotFL.name = "camChotFL";
						dcamChotFL.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); dcamChotFL.transform.Rotate(Vector3.forward, 90);
						dcamChotFL.transform.position = new Vector3(camChot1X, camChot1Y, camChot1Z);
						dcamChotFL.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						dcamChotFL.transform.parent = camD15FL.transform;
						dcamChotFL.AddComponent<Panel>().GoParent = camD15FL;
						dcamChotFL.AddComponent<Cam>().addCamInfo(dcamChotFL, camD15FL);


					// The back left body is 34 mm in from the left end and 37 mm in front of the
					// back face.
					float camY2 = 0; float camX2 = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.034f;
						if (camFace == "faceTop") { camY2 = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 - 0.005f; }
						if (camFace == "faceBottom") { camY2 = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 + 0.005f; }
						float camZ2 = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.037f;
						GameObject camD15BL = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD15BL.tag = "Cam"; camD15BL.layer = 16; camD15BL.name = "camD15BL";
						camD15BL.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f); camD15BL.transform.position = new Vector3(camX2, camY2, camZ2); 
						camD15BL.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD15BL.transform.parent = camPanelA.transform;
						camD15BL.AddComponent<Panel>().GoParent = camPanelA;
						camD15BL.AddComponent<Cam>();
				
						camD15BL.GetComponent<Cam>().addCamInfo(camD15BL, camPanelA);
						camD15BL.GetComponent<Cam>().camEdge = camEdge;

						// The back left dowel sits 4 mm beyond the left end at the back body's
						// depth.
						float camChotBLX = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.004f;
						float camChotBLY = camPanelA.transform.position.y;
						float camChotBLZ = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.037f;   
						GameObject camD10BL = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camD10BL.tag = "CamClone"; camD10BL.layer = 16; camD10BL.name = "camD10BL";
						camD10BL.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f); camD10BL.transform.Rotate(Vector3.forward, 90);
						camD10BL.transform.position = new Vector3(camChotBLX, camChotBLY, camChotBLZ);
						camD10BL.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
						camD10BL.transform.parent = camD15BL.transform;
						camD10BL.AddComponent<Panel>().GoParent = camD15BL;
						camD10BL.AddComponent<Cam>().addCamInfo(camD10BL, camD15BL);

						// The back left pin is 69 mm in from the back face, on the same line as
						// the back dowel.
						float camChot2X = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.004f;
						float camChot2Y = camPanelA.transform.position.y;
						float camChot2Z = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.069f;   
						GameObject camChotBL = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camChotBL.tag = "CamClone"; camChotBL.layer = 16; camChotBL.name = "camChotBL";
						camChotBL.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); camChotBL.transform.Rotate(Vector3.forward, 90);
						camChotBL.transform.position = new Vector3(camChot2X, camChot2Y, camChot2Z);
						camChotBL.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						camChotBL.transform.parent = camD15BL.transform;
						camChotBL.AddComponent<Panel>().GoParent = camD15BL;
						camChotBL.AddComponent<Cam>().addCamInfo(camChotBL, camD15BL);


					// The panel is reattached under Panel.GoParent once the left edge's six
					// markers exist.
					camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
					// Records the fitting kind for the left edge.
					camPanelA.GetComponent<Cam> ().connectNameLeft = connectName;
				}

				// Top edge: print writes "edgeTop" to the Unity console. camFace is expected to be
				// faceLeft or faceRight, and the cam bodies lie on their side in that face.
				if (camEdge == "edgeTop") {
					print("edgeTop");
					camPanelA.transform.parent = null;
   					float camX = 0; 	
					// camX is 5 mm inside the chosen side face: a panel at x = 0 and 18 mm thick
					// gives 0 + 0.009 - 0.005 = 0.004 for faceRight.
					if (camFace == "faceLeft") { camX = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.005f; }
					if (camFace == "faceRight") { camX = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.005f; }
						// The bodies sit 34 mm below the top edge: with y = 0.36 and height 0.72,
						// camY = 0.36 + 0.36 - 0.034 = 0.686.
						float camY = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 - 0.034f;
						float camZ = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.037f;
						GameObject camD15FT = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD15FT.tag = "Cam"; camD15FT.layer = 16; camD15FT.name = "camD15FT";
						camD15FT.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f); 
						// The turn about Z lays the body's axis along X, so it runs through the
						// left or right face of the panel.
						camD15FT.transform.Rotate(Vector3.forward, 90);
						camD15FT.transform.position = new Vector3(camX, camY, camZ); 
						camD15FT.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD15FT.transform.parent = camPanelA.transform;
						camD15FT.AddComponent<Panel>().GoParent = camPanelA;
						camD15FT.AddComponent<Cam>();
						camD15FT.GetComponent<Cam>().addCamInfo(camD15FT, camPanelA);
						camD15FT.GetComponent<Cam>().camEdge = camEdge;

						// The back top body takes the same X and Y as the front one, and sits 37
						// mm in front of the back face.
						float camX2 = 0; 	
						if (camFace == "faceLeft") { camX2 = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.005f; }
						if (camFace == "faceRight") { camX2 = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.005f; }
						float camY2 = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 - 0.034f;
						float camZ2 = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.037f;
						GameObject camD15BT = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD15BT.tag = "Cam"; camD15BT.layer = 16; camD15BT.name = "camD15BT";
						camD15BT.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f); 
						camD15BT.transform.Rotate(Vector3.forward, 90);
						camD15BT.transform.position = new Vector3(camX2, camY2, camZ2); 
						camD15BT.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD15BT.transform.parent = camPanelA.transform;
						camD15BT.AddComponent<Panel>().GoParent = camPanelA;
						camD15BT.AddComponent<Cam>();
						camD15BT.GetComponent<Cam>().addCamInfo(camD15BT, camPanelA);
						camD15BT.GetComponent<Cam>().camEdge = camEdge;

						// The dowel point is centred in the panel's thickness and 4 mm above the
						// top edge: 0.72 + 0.004 = 0.724 in the example.
						float camChotFTX = camPanelA.transform.position.x;
						float camChotFTY = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 + 0.004f;
						float camChotFTZ = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.037f;   
						GameObject camD10FT = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camD10FT.tag = "CamClone"; camD10FT.layer = 16; camD10FT.name = "camD10FT";
						// These dowels get no rotation, so their axis stays vertical and points up
						// out of the top edge.
						camD10FT.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f); 
						camD10FT.transform.position = new Vector3(camChotFTX, camChotFTY, camChotFTZ);
						camD10FT.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
						camD10FT.transform.parent = camD15FT.transform;
						camD10FT.AddComponent<Panel>().GoParent = camD15FT;
						camD10FT.AddComponent<Cam>().addCamInfo(camD10FT, camD15FT);

						// The back top dowel sits 4 mm above the top edge, at the back body's
						// depth.
						float camChotBTX = camPanelA.transform.position.x;
						float camChotBTY = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 + 0.004f;
						float camChotBTZ = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.037f;   
						GameObject camD10BT = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camD10BT.tag = "CamClone"; camD10BT.layer = 16; camD10BT.name = "camD10BT";
						camD10BT.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f); 
						camD10BT.transform.position = new Vector3(camChotBTX, camChotBTY, camChotBTZ);
						camD10BT.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
						camD10BT.transform.parent = camD15BT.transform;
						camD10BT.AddComponent<Panel>().GoParent = camD15BT;
						camD10BT.AddComponent<Cam>().addCamInfo(camD10BT, camD15BT);

						// The front top pin stands above the top edge, 69 mm behind the front
						// face.
						float camChot1X = camPanelA.transform.position.x;
						float camChot1Y = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 + 0.004f;
						float camChot1Z = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.069f;   
						GameObject camChotFT = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camChotFT.tag = "CamClone"; camChotFT.layer = 16; camChotFT.name = "camChotFT";
						camChotFT.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); 
						camChotFT.transform.position = new Vector3(camChot1X, camChot1Y, camChot1Z);
						camChotFT.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						camChotFT.transform.parent = camD15FT.transform;
						camChotFT.AddComponent<Panel>().GoParent = camD15FT;
						camChotFT.AddComponent<Cam>().addCamInfo(camChotFT, camD15FT);
							
						// The back top pin stands above the top edge, 69 mm in from the back face.
						float camChot2X = camPanelA.transform.position.x;
						float camChot2Y = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 + 0.004f;
						float camChot2Z = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.069f;   
						GameObject camChotBT = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camChotBT.tag = "CamClone"; camChotBT.layer = 16; camChotBT.name = "camChotBT";
						camChotBT.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); 
						camChotBT.transform.position = new Vector3(camChot2X, camChot2Y, camChot2Z);
						camChotBT.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						camChotBT.transform.parent = camD15BT.transform;
						camChotBT.AddComponent<Panel>().GoParent = camD15BT;
						camChotBT.AddComponent<Cam>().addCamInfo(camChotBT, camD15BT);


					// The panel is reattached under Panel.GoParent once the top edge's six markers
					// exist.
					camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
					// Records the fitting kind for the top edge.
					camPanelA.GetComponent<Cam> ().connectNameTop = connectName;
				}

				// Bottom edge: the same layout as the top edge, flipped in Y, and print writes
				// "edgeBottom" to the Unity console.
				if (camEdge == "edgeBottom") {
					print("edgeBottom");
					camPanelA.transform.parent = null;
   					float camX = 0; 	
					if (camFace == "faceLeft") { camX = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.005f; }
					if (camFace == "faceRight") { camX = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.005f; }
						// The bodies sit 34 mm above the bottom edge: with y = 0.36 and height
						// 0.72, camY = 0.36 - 0.36 + 0.034 = 0.034.
						float camY = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 + 0.034f;
						float camZ = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.037f;
						
						GameObject camD15FB = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD15FB.tag = "Cam"; camD15FB.layer = 16; camD15FB.name = "camD15FB";
						camD15FB.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f); 
						// As on the top edge, the body is turned so that its axis runs through the
						// side face.
						camD15FB.transform.Rotate(Vector3.forward, 90);
						camD15FB.transform.position = new Vector3(camX, camY, camZ); 
						camD15FB.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD15FB.transform.parent = camPanelA.transform;
						camD15FB.AddComponent<Panel>().GoParent = camPanelA;
						camD15FB.AddComponent<Cam>();
						camD15FB.GetComponent<Cam>().addCamInfo(camD15FB, camPanelA);
						camD15FB.GetComponent<Cam>().camEdge = camEdge;

						// The back bottom body takes the same X and Y as the front one, 37 mm in
						// front of the back face.
						float camX2 = 0; 	
						if (camFace == "faceLeft") { camX2 = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.005f; }
						if (camFace == "faceRight") { camX2 = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.005f; }
						float camY2 = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 + 0.034f;
						float camZ2 = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.037f;
						GameObject camD15BB = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD15BB.tag = "Cam"; camD15BB.layer = 16; camD15BB.name = "camD15BB";
						camD15BB.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f); 
						camD15BB.transform.Rotate(Vector3.forward, 90);
						camD15BB.transform.position = new Vector3(camX2, camY2, camZ2); 
						camD15BB.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD15BB.transform.parent = camPanelA.transform;
						camD15BB.AddComponent<Panel>().GoParent = camPanelA;
						camD15BB.AddComponent<Cam>();
						camD15BB.GetComponent<Cam>().addCamInfo(camD15BB, camPanelA);
						camD15BB.GetComponent<Cam>().camEdge = camEdge;

						float camChotFBXFB = camPanelA.transform.position.x ;
						// The dowel point is 4 mm below the bottom edge (-0.004 in the example)
						// and centred in the panel's thickness.
						float camChotFBY2FB = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 - 0.004f;
						float camChotFBZFB = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.037f;   
						GameObject camD10FB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camD10FB.tag = "CamClone"; camD10FB.layer = 16; camD10FB.name = "camD10FB";
						// No rotation is applied, so the dowel points straight down out of the
						// bottom edge.
						camD10FB.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f); 
						camD10FB.transform.position = new Vector3(camChotFBXFB, camChotFBY2FB, camChotFBZFB);
						camD10FB.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
						camD10FB.transform.parent = camD15FB.transform;
						camD10FB.AddComponent<Panel>().GoParent = camD15FB;
						camD10FB.AddComponent<Cam>().addCamInfo(camD10FB, camD15FB);

						// The back bottom dowel sits 4 mm below the bottom edge, at the back
						// body's depth.
						float camChotBBX = camPanelA.transform.position.x ;
						float camChotBBY2 = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 - 0.004f;
						float camChotBBZ = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.037f;   
						GameObject camD10BB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camD10BB.tag = "CamClone"; camD10BB.layer = 16; camD10BB.name = "camD10BB";
						camD10BB.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f); 
						camD10BB.transform.position = new Vector3(camChotBBX, camChotBBY2, camChotBBZ);
						camD10BB.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
						camD10BB.transform.parent = camD15BB.transform;
						camD10BB.AddComponent<Panel>().GoParent = camD15BB;
						camD10BB.AddComponent<Cam>().addCamInfo(camD10BB, camD15BB);

						// The front bottom pin is 69 mm behind the front face, below the bottom
						// edge.
						float dcamChotFB = camPanelA.transform.position.x;
						float dcamChotFBY = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 - 0.004f;
						float dcamChotFBZ = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.069f;   
						GameObject camChotFB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camChotFB.tag = "CamClone"; camChotFB.layer = 16; camChotFB.name = "camChotFB";
						camChotFB.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); 
						camChotFB.transform.position = new Vector3(dcamChotFB, dcamChotFBY, dcamChotFBZ);
						camChotFB.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						camChotFB.transform.parent = camD15FB.transform;
						camChotFB.AddComponent<Panel>().GoParent = camD15FB;
						camChotFB.AddComponent<Cam>().addCamInfo(camChotFB, camD15FB);
							
						// The back bottom pin is 69 mm in from the back face, below the bottom
						// edge.
						float camChotBBX1 = camPanelA.transform.position.x ;
						float camChotBBY21 = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 - 0.004f;
						float camChotBBZ1 = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.069f;   
						GameObject camChotBB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
						camChotBB.tag = "CamClone"; camChotBB.layer = 16; camChotBB.name = "camChotBB";
						camChotBB.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); 
						camChotBB.transform.position = new Vector3(camChotBBX1, camChotBBY21, camChotBBZ1);
						camChotBB.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						camChotBB.transform.parent = camD15BB.transform;
						camChotBB.AddComponent<Panel>().GoParent = camD15BB;
						camChotBB.AddComponent<Cam>().addCamInfo(camChotBB, camD15BB);

					// The panel is reattached under Panel.GoParent once the bottom edge's six
					// markers exist.
					camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
					// Records the fitting kind for the bottom edge.
					camPanelA.GetComponent<Cam> ().connectNameBottom = connectName;
				}

		}

		// Screw sets only the insets; the panel's camEdge and camFace are left as they were, so
		// each screw copies the panel's existing face and then has its camEdge set explicitly.
		if (connectName == "Screw") {
			camPanelA.GetComponent<Cam> ().camFront = 0.037f;
			camPanelA.GetComponent<Cam> ().camBack = 0.037f;
				// Right edge: two yellow screws 4 mm past the right end at mid-thickness, one 37
				// mm behind the front face and one 37 mm in front of the back face.
				if (camEdge == "edgeRight") {
					camPanelA.transform.parent = null;
						// For a panel at x = 0.4 and 0.8 wide, camX = 0.4 + 0.4 + 0.004 = 0.804.
						float camX = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.004f;
						float camY = camPanelA.transform.position.y;
						float camZ = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.037f; 
						GameObject camD3TFR = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD3TFR.tag = "Cam"; camD3TFR.layer = 16; camD3TFR.name = "camD3TFR";
						camD3TFR.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						// The screw is 3 mm across and 10 mm long; the turn about Z lays it along
						// X, out through the end.
						camD3TFR.transform.Rotate(Vector3.forward, 90);
						camD3TFR.transform.position = new Vector3(camX, camY, camZ); 
						camD3TFR.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD3TFR.transform.parent = camPanelA.transform;
						camD3TFR.AddComponent<Panel>().GoParent = camPanelA;
						camD3TFR.AddComponent<Cam>();
						camD3TFR.GetComponent<Cam>().addCamInfo(camD3TFR, camPanelA);
						// The edge is set after addCamInfo, because addCamInfo copies the panel's
						// camEdge, which Screw never updates.
						camD3TFR.GetComponent<Cam>().camEdge = camEdge;

					camPanelA.transform.parent = null;
						// The back right screw mirrors the front one in Z: with z = 0 and depth
						// 0.56, camZBR = 0.243.
						float camXBR = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.004f;
						float camYBR = camPanelA.transform.position.y;
						float camZBR = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.037f; 
						GameObject camD3TBR = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD3TBR.tag = "Cam"; camD3TBR.layer = 16; camD3TBR.name = "camD3TBR";
						camD3TBR.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD3TBR.transform.Rotate(Vector3.forward, 90);
						camD3TBR.transform.position = new Vector3(camXBR, camYBR, camZBR); 
						camD3TBR.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD3TBR.transform.parent = camPanelA.transform;
						camD3TBR.AddComponent<Panel>().GoParent = camPanelA;
						camD3TBR.AddComponent<Cam>();
						camD3TBR.GetComponent<Cam>().addCamInfo(camD3TBR, camPanelA);
						camD3TBR.GetComponent<Cam>().camEdge = camEdge;

						// The cyan copy takes the screw's name, size and position and hangs under
						// it, so the pair moves and is removed together.
						GameObject camD10FR = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD10FR.tag = "CamClone"; camD10FR.layer = 16; camD10FR.name = "camD3TFR";
						camD10FR.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD10FR.transform.Rotate(Vector3.forward, 90);
						camD10FR.transform.position = new Vector3(camX, camY, camZ); 
						camD10FR.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan); 
						camD10FR.transform.parent = camD3TFR.transform;
						camD10FR.AddComponent<Panel>().GoParent = camD3TFR;
						camD10FR.AddComponent<Cam>().addCamInfo(camD10FR, camD3TFR);

						// The cyan copy of the back screw, with the same name and spot as that
						// screw.
						GameObject camD10BR = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD10BR.tag = "CamClone"; camD10BR.layer = 16; camD10BR.name = "camD3TBR";
						camD10BR.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD10BR.transform.Rotate(Vector3.forward, 90);
						camD10BR.transform.position = new Vector3(camXBR, camYBR, camZBR); 
						camD10BR.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan); 
						camD10BR.transform.parent = camD3TBR.transform;
						camD10BR.AddComponent<Panel>().GoParent = camD3TBR;
						camD10BR.AddComponent<Cam>().addCamInfo(camD10BR, camD3TBR);
						
						float chotFRx = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.004f; 
						float chotFRy = camPanelA.transform.position.y;
						float chotFRz = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.069f; 
						GameObject camChotFR = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camChotFR.tag = "CamClone"; camChotFR.layer = 16; camChotFR.name = "camChotFR";
						camChotFR.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); camChotFR.transform.Rotate(Vector3.forward, 90);
						camChotFR.transform.position = new Vector3(chotFRx, chotFRy, chotFRz); camChotFR.GetComponent<Renderer>().material.SetColor("_Color", Color.green); 
						camChotFR.transform.parent = camD3TFR.transform;
						camChotFR.AddComponent<Panel>().GoParent = camD3TFR;
						camChotFR.AddComponent<Cam>().addCamInfo(camChotFR, camD3TFR);

						// The back right pin is 69 mm in from the back face, on the back screw's
						// line.
						float chotBRx = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer> ().bounds.size.x/2 + 0.004f; 
						float chotBRy = camPanelA.transform.position.y;
						float chotBRz = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.069f; 
						GameObject camChotBR = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camChotBR.tag = "CamClone"; camChotBR.layer = 16; camChotBR.name = "camChotBR";
						camChotBR.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); camChotBR.transform.Rotate(Vector3.forward, 90);
						camChotBR.transform.position = new Vector3(chotBRx, chotBRy, chotBRz); camChotBR.GetComponent<Renderer>().material.SetColor("_Color", Color.green); 
						camChotBR.transform.parent = camD3TBR.transform;
						camChotBR.AddComponent<Panel>().GoParent = camD3TBR;
						camChotBR.AddComponent<Cam>().addCamInfo(camChotBR, camD3TBR);

					// The panel is reattached under Panel.GoParent once the right edge's six screw
					// markers exist.
					camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
					// Records "Screw" for the right edge; a repeat call overwrites it and adds
					// another set of markers.
					camPanelA.GetComponent<Cam> ().connectNameRight = connectName;
				}
				// Left edge: the same six screw markers, mirrored to 4 mm beyond the left end.
				if (camEdge == "edgeLeft") {

					camPanelA.transform.parent = null;
						// For a panel at x = 0.4 and 0.8 wide, camX = 0.4 - 0.4 - 0.004 = -0.004.
						float camX = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.004f;
						float camY = camPanelA.transform.position.y;
						float camZ = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.037f; 
						GameObject camD3TFL = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD3TFL.tag = "Cam"; camD3TFL.layer = 16; camD3TFL.name = "camD3TFL";
						camD3TFL.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD3TFL.transform.Rotate(Vector3.forward, 90);
						camD3TFL.transform.position = new Vector3(camX, camY, camZ); 
						camD3TFL.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD3TFL.transform.parent = camPanelA.transform;
						camD3TFL.AddComponent<Panel>().GoParent = camPanelA;
						camD3TFL.AddComponent<Cam>();
						camD3TFL.GetComponent<Cam>().addCamInfo(camD3TFL, camPanelA);
						camD3TFL.GetComponent<Cam>().camEdge = camEdge;

						// The back left screw sits 4 mm beyond the left end, 37 mm in front of the
						// back face.
						float camXBL = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.004f;
						float camYBL = camPanelA.transform.position.y;
						float camZBL = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.037f; 
						GameObject camD3TBL = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD3TBL.tag = "Cam"; camD3TBL.layer = 16; camD3TBL.name = "camD3TBL";
						camD3TBL.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD3TBL.transform.Rotate(Vector3.forward, 90);
						camD3TBL.transform.position = new Vector3(camXBL, camYBL, camZBL); 
						camD3TBL.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD3TBL.transform.parent = camPanelA.transform;
						camD3TBL.AddComponent<Panel>().GoParent = camPanelA;
						camD3TBL.AddComponent<Cam>();
						camD3TBL.GetComponent<Cam>().addCamInfo(camD3TBL, camPanelA);
						camD3TBL.GetComponent<Cam>().camEdge = camEdge;


						// The cyan copy of the front left screw, with the same name and spot, as a
						// child of that screw.
						GameObject camD10FL = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD10FL.tag = "CamClone"; camD10FL.layer = 16; camD10FL.name = "camD3TFL";
						camD10FL.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD10FL.transform.Rotate(Vector3.forward, 90);
						camD10FL.transform.position = new Vector3(camX, camY, camZ); 
						camD10FL.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan); 
						camD10FL.transform.parent = camD3TFL.transform;
						camD10FL.AddComponent<Panel>().GoParent = camD3TFL;
						camD10FL.AddComponent<Cam>().addCamInfo(camD10FL, camD3TFL);

						// The cyan copy of the back left screw.
						GameObject camD10BL = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD10BL.tag = "CamClone"; camD10BL.layer = 16; camD10BL.name = "camD3TBL";
						camD10BL.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD10BL.transform.Rotate(Vector3.forward, 90);
						camD10BL.transform.position = new Vector3(camXBL, camYBL, camZBL); 
						camD10BL.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan); 
						camD10BL.transform.parent = camD3TBL.transform;
						camD10BL.AddComponent<Panel>().GoParent = camD3TBL;
						camD10BL.AddComponent<Cam>().addCamInfo(camD10BL, camD3TBL);
						
						// The front left pin is 69 mm behind the front face, 4 mm beyond the left
						// end.
						float chotFLx = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.004f; 
						float chotFLy = camPanelA.transform.position.y;
						float chotFLz = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.069f; 
						GameObject camChotFL = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camChotFL.tag = "CamClone"; camChotFL.layer = 16; camChotFL.name = "camChotFL";
						camChotFL.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); camChotFL.transform.Rotate(Vector3.forward, 90);
						camChotFL.transform.position = new Vector3(chotFLx, chotFLy, chotFLz); camChotFL.GetComponent<Renderer>().material.SetColor("_Color", Color.green); 
						camChotFL.transform.parent = camD3TFL.transform;
						camChotFL.AddComponent<Panel>().GoParent = camD3TFL;
						camChotFL.AddComponent<Cam>().addCamInfo(camChotFL, camD3TFL);

						// The back left pin is 69 mm in from the back face.
						float chotBLx = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer> ().bounds.size.x/2 - 0.004f; 
						float chotBLy = camPanelA.transform.position.y;
						float chotBLz = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.069f; 
						GameObject camChotBL = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camChotBL.tag = "CamClone"; camChotBL.layer = 16; camChotBL.name = "camChotBL";
						camChotBL.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); camChotBL.transform.Rotate(Vector3.forward, 90);
						camChotBL.transform.position = new Vector3(chotBLx, chotBLy, chotBLz); camChotBL.GetComponent<Renderer>().material.SetColor("_Color", Color.green); 
						camChotBL.transform.parent = camD3TBL.transform;
						camChotBL.AddComponent<Panel>().GoParent = camD3TBL;
						camChotBL.AddComponent<Cam>().addCamInfo(camChotBL, camD3TBL);

					// The panel is reattached under Panel.GoParent once the left edge's screw
					// markers exist.
					camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
					// Records "Screw" for the left edge.
					camPanelA.GetComponent<Cam> ().connectNameLeft = connectName;	
				}
				
				// Top edge: the screws stand upright without a rotation, centred in the thickness
				// and 4 mm above the top edge; print writes "edgeTop" to the Unity console.
				if (camEdge == "edgeTop") {
					print("edgeTop");
					camPanelA.transform.parent = null;
						float camX = camPanelA.transform.position.x ;
						// With y = 0.36 and height 0.72, camY = 0.36 + 0.36 + 0.004 = 0.724.
						float camY = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 + 0.004f;
						float camZ = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.037f; 
						GameObject camD3TFT = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD3TFT.tag = "Cam"; camD3TFT.layer = 16; camD3TFT.name = "camD3TFT";
						camD3TFT.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD3TFT.transform.position = new Vector3(camX, camY, camZ); 
						camD3TFT.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD3TFT.transform.parent = camPanelA.transform;
						camD3TFT.AddComponent<Panel>().GoParent = camPanelA;
						camD3TFT.AddComponent<Cam>();
						camD3TFT.GetComponent<Cam>().addCamInfo(camD3TFT, camPanelA);
						camD3TFT.GetComponent<Cam>().camEdge = camEdge;

						// The back top screw takes the same X and Y as the front one, 37 mm in
						// front of the back face.
						float camXBT = camPanelA.transform.position.x ;
						float camYBT = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 + 0.004f;
						float camZBT = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.037f; 
						GameObject camD3TBT = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD3TBT.tag = "Cam"; camD3TBT.layer = 16; camD3TBT.name = "camD3TBT";
						camD3TBT.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD3TBT.transform.position = new Vector3(camXBT, camYBT, camZBT); 
						camD3TBT.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD3TBT.transform.parent = camPanelA.transform;
						camD3TBT.AddComponent<Panel>().GoParent = camPanelA;
						camD3TBT.AddComponent<Cam>();
						camD3TBT.GetComponent<Cam>().addCamInfo(camD3TBT, camPanelA);
						camD3TBT.GetComponent<Cam>().camEdge = camEdge;

						// The cyan copy of the front top screw, unrotated like the screw itself.
						GameObject camD10FT = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD10FT.tag = "CamClone"; camD10FT.layer = 16; camD10FT.name = "camD3TFT";
						camD10FT.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD10FT.transform.position = new Vector3(camX, camY, camZ); 
						camD10FT.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan); 
						camD10FT.transform.parent = camD3TFT.transform;
						camD10FT.AddComponent<Panel>().GoParent = camD3TFT;
						camD10FT.AddComponent<Cam>().addCamInfo(camD10FT, camD3TFT);

						// The cyan copy of the back top screw.
						GameObject camD10BT = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD10BT.tag = "CamClone"; camD10BT.layer = 16; camD10BT.name = "camD3TBT";
						camD10BT.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD10BT.transform.position = new Vector3(camXBT, camYBT, camZBT); 
						camD10BT.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan); 
						camD10BT.transform.parent = camD3TBT.transform;
						camD10BT.AddComponent<Panel>().GoParent = camD3TBT;
						camD10BT.AddComponent<Cam>().addCamInfo(camD10BT, camD3TBT);
						
						// The front top pin stands above the edge, 69 mm behind the front face.
						float chotFTx = camPanelA.transform.position.x ; 
						float chotFTy = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 + 0.004f;
						float chotFTz = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.069f; 
						GameObject camChotFT = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camChotFT.tag = "CamClone"; camChotFT.layer = 16; camChotFT.name = "camChotFT";
						camChotFT.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); 
						camChotFT.transform.position = new Vector3(chotFTx, chotFTy, chotFTz); camChotFT.GetComponent<Renderer>().material.SetColor("_Color", Color.green); 
						camChotFT.transform.parent = camD3TFT.transform;
						camChotFT.AddComponent<Panel>().GoParent = camD3TFT;
						camChotFT.AddComponent<Cam>().addCamInfo(camChotFT, camD3TFT);

						// The back top pin stands above the edge, 69 mm in from the back face.
						float chotBTx = camPanelA.transform.position.x ; 
						float chotBTy = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer> ().bounds.size.y/2 + 0.004f;
						float chotBTz = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.069f; 
						GameObject camChotBT = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camChotBT.tag = "CamClone"; camChotBT.layer = 16; camChotBT.name = "camChotBT";
						camChotBT.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); 
						camChotBT.transform.position = new Vector3(chotBTx, chotBTy, chotBTz); camChotBT.GetComponent<Renderer>().material.SetColor("_Color", Color.green); 
						camChotBT.transform.parent = camD3TBT.transform;
						camChotBT.AddComponent<Panel>().GoParent = camD3TBT;
						camChotBT.AddComponent<Cam>().addCamInfo(camChotBT, camD3TBT);

					// The panel is reattached under Panel.GoParent once the top edge's screw
					// markers exist.
					camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
					// Records "Screw" for the top edge.
					camPanelA.GetComponent<Cam> ().connectNameTop = connectName;
				}

				// Bottom edge: as for the top, but 4 mm below the bottom edge; print writes
				// "edgeBottom" to the Unity console.
				if (camEdge == "edgeBottom") {
					print("edgeBottom");
					camPanelA.transform.parent = null;
						float camX = camPanelA.transform.position.x ;
						// With y = 0.36 and height 0.72, camY = 0.36 - 0.36 - 0.004 = -0.004.
						float camY = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 - 0.004f;
						float camZ = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.037f; 
						GameObject camD3TFB = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD3TFB.tag = "Cam"; camD3TFB.layer = 16; camD3TFB.name = "camD3TFB";
						camD3TFB.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD3TFB.transform.position = new Vector3(camX, camY, camZ); 
						camD3TFB.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD3TFB.transform.parent = camPanelA.transform;
						camD3TFB.AddComponent<Panel>().GoParent = camPanelA;
						camD3TFB.AddComponent<Cam>();
						camD3TFB.GetComponent<Cam>().addCamInfo(camD3TFB, camPanelA);
						camD3TFB.GetComponent<Cam>().camEdge = camEdge;

						// The back bottom screw takes the same X and Y as the front one, 37 mm in
						// front of the back face.
						float camXBB = camPanelA.transform.position.x ;
						float camYBB = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 - 0.004f;
						float camZBB = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.037f; 
						GameObject camD3TBB = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD3TBB.tag = "Cam"; camD3TBB.layer = 16; camD3TBB.name = "camD3TBB";
						camD3TBB.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD3TBB.transform.position = new Vector3(camXBB, camYBB, camZBB); 
						camD3TBB.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow); 
						camD3TBB.transform.parent = camPanelA.transform;
						camD3TBB.AddComponent<Panel>().GoParent = camPanelA;
						camD3TBB.AddComponent<Cam>();
						camD3TBB.GetComponent<Cam>().addCamInfo(camD3TBB, camPanelA);
						camD3TBB.GetComponent<Cam>().camEdge = camEdge;

						// The cyan copy of the front bottom screw, with the same name and
						// position.
						GameObject camD10FB = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD10FB.tag = "CamClone"; camD10FB.layer = 16; camD10FB.name = "camD3TFB";
						camD10FB.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD10FB.transform.position = new Vector3(camX, camY, camZ); 
						camD10FB.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan); 
						camD10FB.transform.parent = camD3TFB.transform;
						camD10FB.AddComponent<Panel>().GoParent = camD3TFB;
						camD10FB.AddComponent<Cam>().addCamInfo(camD10FB, camD3TFB);

						// The cyan copy of the back bottom screw.
						GameObject camD10BB = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camD10BB.tag = "CamClone"; camD10BB.layer = 16; camD10BB.name = "camD3TBB";
						camD10BB.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f); 
						camD10BB.transform.position = new Vector3(camXBB, camYBB, camZBB); 
						camD10BB.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan); 
						camD10BB.transform.parent = camD3TBB.transform;
						camD10BB.AddComponent<Panel>().GoParent = camD3TBB;
						camD10BB.AddComponent<Cam>().addCamInfo(camD10BB, camD3TBB);
						
						// The front bottom pin is 69 mm behind the front face, below the bottom
						// edge.
						float chotFBx = camPanelA.transform.position.x ; 
						float chotFBy = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 - 0.004f;
						float chotFBz = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer> ().bounds.size.z/2 + 0.069f; 
						GameObject camChotFB = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camChotFB.tag = "CamClone"; camChotFB.layer = 16; camChotFB.name = "camChotFB";
						camChotFB.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); 
						camChotFB.transform.position = new Vector3(chotFBx, chotFBy, chotFBz); camChotFB.GetComponent<Renderer>().material.SetColor("_Color", Color.green); 
						camChotFB.transform.parent = camD3TFB.transform;
						camChotFB.AddComponent<Panel>().GoParent = camD3TFB;
						camChotFB.AddComponent<Cam>().addCamInfo(camChotFB, camD3TFB);

						// The back bottom pin is 69 mm in from the back face, below the bottom
						// edge.
						float chotBBx = camPanelA.transform.position.x ; 
						float chotBBy = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer> ().bounds.size.y/2 - 0.004f;
						float chotBBz = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer> ().bounds.size.z/2 - 0.069f; 
						GameObject camChotBB = GameObject.CreatePrimitive(PrimitiveType.Cylinder); camChotBB.tag = "CamClone"; camChotBB.layer = 16; camChotBB.name = "camChotBB";
						camChotBB.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f); 
						camChotBB.transform.position = new Vector3(chotBBx, chotBBy, chotBBz); camChotBB.GetComponent<Renderer>().material.SetColor("_Color", Color.green); 
						camChotBB.transform.parent = camD3TBB.transform;
						camChotBB.AddComponent<Panel>().GoParent = camD3TBB;
						camChotBB.AddComponent<Cam>().addCamInfo(camChotBB, camD3TBB);
					// The panel is reattached under Panel.GoParent, keeping its world position,
					// with the screw markers as its children.
					camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
					// Records "Screw" for the bottom edge.
					camPanelA.GetComponent<Cam> ().connectNameBottom = connectName;
				}
		

		}
	}
}

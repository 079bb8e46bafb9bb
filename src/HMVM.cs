/*
 * Splits a selected storage zone with a horizontal panel. Create_HM_Para builds a visible cube
 * spanning the zone's width and depth, then two invisible cubes that stand for the zone space
 * below and above it, and finally hides the original zone. Sizes come from the ZoneParent renderer
 * bounds, while the child zones are centred on MAIN.ZONEsellected. Each new object gets a
 * ParentChild record holding its own instance ID and the ID of the object it hangs under, plus
 * Panel data seeded through Panel.addPanelData.
 */
using UnityEngine;
using UnityEngine.UI;

public class HMVM : MonoBehaviour {

	public HMVM()
	{

	}

	public void Create_HM_Para(GameObject GoParent, GameObject ZoneParent, float thickness, float disFromBottom,  string connectLeft , string connectRight, int number, float front)
	{
		// Renderer bounds are a world-space axis-aligned box, so the panel matches the zone's
		// current scaled size.
		var newW = ZoneParent.GetComponent<Renderer>().bounds.size.x;
		var newH = ZoneParent.GetComponent<Renderer>().bounds.size.y;
		var newD = ZoneParent.GetComponent<Renderer>().bounds.size.z;
		var thick = thickness;

		var HMt2t = GameObject.CreatePrimitive(PrimitiveType.Cube);
		HMt2t.AddComponent<ParentChild>().isParent = true;
		HMt2t.GetComponent<ParentChild>().isChild = true;
		HMt2t.GetComponent<ParentChild>().parentID = HMt2t.GetInstanceID();
		HMt2t.GetComponent<ParentChild>().childID = GoParent.GetComponent<ParentChild>().parentID;

		HMt2t.transform.localScale = new Vector3(newW, thick, newD);

		// Starts at the zone's bottom face and rises by disFromBottom; for a zone centred at y 1.0
		// with height 0.8 and disFromBottom 0.3, the panel centre sits at 0.9.
		var HMt2tY = (ZoneParent.transform.position.y - newH / 2) + disFromBottom;
		HMt2t.transform.position = new Vector3(ZoneParent.transform.position.x, HMt2tY, ZoneParent.transform.position.z);

		HMt2t.GetComponent<Renderer>().material = GoParent.GetComponent<Panel>().panelMaterial;
		HMt2t.name = "HM";
		HMt2t.tag = "HM";
		HMt2t.layer = 8;
		HMt2t.transform.parent = GoParent.transform;
		// dis is half the zone height plus half the panel thickness, the distance from the zone
		// centre to a panel centre lying flush against the zone's top or bottom face.
		HMt2t.AddComponent<Panel> ().dis = (ZoneParent.GetComponent<Renderer> ().bounds.size.y / 2 + (thickness / 2));
		HMt2t.GetComponent<Panel>().GoParent = GoParent;
		HMt2t.GetComponent<Panel>().ZoneParent = ZoneParent;
		HMt2t.GetComponent<Panel>().zoneParentID = ZoneParent.GetInstanceID();
		MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = ZoneParent.GetInstanceID();

		Panel.addPanelData(HMt2t, GoParent);
		HMt2t.GetComponent<Panel>().panelMaterial = GoParent.GetComponent<Panel>().panelMaterial;
		HMt2t.GetComponent<Panel>().panelMat = GoParent.GetComponent<Panel>().panelMat;
		HMt2t.GetComponent<Panel>().panelDirection = "H";
		HMt2t.GetComponent<Panel>().panelEdgeE1 = "Edge-MS24006";
		HMt2t.GetComponent<Panel>().panelEdgeE3 = "Edge-MS24006";
		// Each split adds one to the LevelHM of the selected zone, and both child zones copy the
		// new value.
		HMt2t.GetComponent<Panel>().LevelHM = MAIN.ZONEsellected.GetComponent<Panel>().LevelHM + 1;

		HMt2t.AddComponent<Cam>();
		HMt2t.GetComponent<Cam>().addCam3(HMt2t, "Cam3", "edgeLeft", "faceBottom");
		HMt2t.GetComponent<Cam>().addCam3(HMt2t, "Cam3", "edgeRight", "faceBottom");

		var MAcp1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
		MAcp1.AddComponent<ParentChild>().isParent = false;
		MAcp1.GetComponent<ParentChild>().isChild = true;
		MAcp1.GetComponent<ParentChild>().parentID = MAcp1.GetInstanceID();
		MAcp1.GetComponent<ParentChild>().childID = HMt2t.GetInstanceID();
		// Each child zone is half the parent height minus half the panel thickness; with height
		// 1.0 and thickness 0.02 that is 0.49.
		MAcp1.transform.localScale = new Vector3(
			newW,
			((newH / 2) - (thick / 2)),
			newD);
		// The centre offset is (height + thickness) / 4, which is 0.255 for the numbers above, so
		// the lower zone spans from the bottom face up to 0.01 below the centre, leaving one
		// thickness free around the centre.
		var cp1Y = (MAIN.ZONEsellected.transform.position.y - (((newH / 2) + (thick / 2)) / 2));
		MAcp1.transform.position = new Vector3(
			MAIN.ZONEsellected.transform.position.x,
			cp1Y,
			MAIN.ZONEsellected.transform.position.z);
		// The zone cubes are only volumes, so their renderers are switched off.
		MAcp1.GetComponent<Renderer>().enabled = false;
		MAcp1.transform.parent = HMt2t.transform;
		MAcp1.name = "Zone1";
		MAcp1.tag = "Zone";
		MAcp1.layer = 11;
		Panel.addPanelData(MAcp1, MAIN.GOsellected);
		MAcp1.GetComponent<Panel>().zoneParentID = MAcp1.GetInstanceID();
		MAcp1.GetComponent<Panel>().GoParent = HMt2t;
		MAcp1.GetComponent<Panel>().LevelHM = HMt2t.GetComponent<Panel>().LevelHM;
		MAcp1.GetComponent<Panel>().LevelVM = MAIN.ZONEsellected.GetComponent<Panel>().LevelVM;

		var MAcp2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
		MAcp2.AddComponent<ParentChild>().isParent = false;
		MAcp2.GetComponent<ParentChild>().isChild = true;
		MAcp2.GetComponent<ParentChild>().parentID = MAcp2.GetInstanceID();
		MAcp2.GetComponent<ParentChild>().childID = HMt2t.GetInstanceID();

		MAcp2.transform.localScale = new Vector3(
			newW,
			((newH / 2) - (thick / 2)),
			newD);
		var cp2Y = (MAIN.ZONEsellected.transform.position.y + (((newH / 2) + (thick / 2)) / 2));
		MAcp2.transform.position = new Vector3(
			MAIN.ZONEsellected.transform.position.x,
			cp2Y,
			MAIN.ZONEsellected.transform.position.z);
		MAcp2.GetComponent<Renderer>().enabled = false;
		MAcp2.transform.parent = HMt2t.transform;
		MAcp2.name = "Zone2";
		MAcp2.tag = "Zone";
		MAcp2.layer = 11;
		Panel.addPanelData(MAcp2, MAIN.GOsellected);
		MAcp2.GetComponent<Panel>().zoneParentID = MAcp1.GetInstanceID();
		MAcp2.GetComponent<Panel>().GoParent = HMt2t;
		MAcp2.GetComponent<Panel>().LevelHM = HMt2t.GetComponent<Panel>().LevelHM;
		MAcp2.GetComponent<Panel>().LevelVM = MAIN.ZONEsellected.GetComponent<Panel>().LevelVM;


		// The original zone is kept but retagged and made invisible, so its two children take over
		// as the visible zones.
		MAIN.ZONEsellected.tag = "Hide";
		MAIN.ZONEsellected.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.GetComponent<Panel>().GoParent;
		MAIN.ZONEsellected.GetComponent<Renderer>().enabled = false;


		// Both record half the zone height plus half the thickness, which is twice the offset used
		// to centre each child zone.
		HMt2t.GetComponent<Panel>().distBottomHM = ((newH / 2) + (thick / 2));
		HMt2t.GetComponent<Panel>().distTopHM = ((newH / 2) + (thick / 2));
	}

}

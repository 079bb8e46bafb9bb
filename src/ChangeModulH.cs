/*
 * Changes the height of the selected module and the vertical position of HM panels inside it,
 * keeping the surrounding parts attached to the edges they touched before. Each public entry point
 * reads its targets from the static MAIN fields. It then detaches the module's hierarchy so
 * positions and scales can be edited in world space. It stretches or shifts each part by testing
 * its edges against the moving edge within small tolerances, and finally reattaches every part to
 * the object stored in its Panel.GoParent. ChangeTemplateModulH runs a full height change: it
 * grows the body through FTmoveY or direct scaling, places each HM level by level through
 * HMmoveChangeModulH, then rebuilds handles and cams and refits nested DR-F modules by adding a
 * new instance to each. HMmoveY moves one HM directly, ChangeDoorHdirect resizes one selected Door
 * against its neighbours, and ChangeModulNextTopH shortens and lifts the module sitting on top of
 * one that grew.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic; 

/// <summary>
/// Working values live in fields that each entry point reloads from MAIN, so a nested resize of a
/// DR-F module runs on a newly added instance rather than reusing this one mid-call.
/// </summary>
public class ChangeModulH : MonoBehaviour {
	/// <summary>
	/// Module being resized or whose HM is moved; each entry point overwrites it from
	/// MAIN.GOsellected, and every later step measures against it.
	/// </summary>
	GameObject GO;
	/// <summary>
	/// Object whose move drives the current pass: the HM panel from MAIN.PANELsellected, or in
	/// FTmoveY the child named FT, which is cleared first and set only if such a child exists.
	/// </summary>
	GameObject GOPanel;
	/// <summary>
	/// Signed vertical shift in scene units for the current pass; positive values move edges up,
	/// and parts above a moving edge shrink by it while parts below grow by it.
	/// </summary>
	float moveDis;
	/// <summary>
	/// HM objects found under the module, appended in the same order as their LevelHM values in the
	/// list below so index i in one matches index i in the other.
	/// </summary>
	List<GameObject> ListHM=new List<GameObject>();
	List<float> ListNumberLevelHM=new List<float>();
	/// <summary>
	/// Highest LevelHM seen; ChangeTemplateModulH walks levels 1 through this value in order.
	/// </summary>
	float MaxNumberLevelHM;
	/// <summary>
	/// Text is read with float.Parse and divided by 1000, so "600" means 0.6 scene units; the call
	/// throws if the text is not a number in the current culture. Every transform under
	/// MAIN.GOsellected needs a Panel component, since Panel members are read without null checks.
	/// </summary>
	public void ChangeTemplateModulH(string txt){
		GO=MAIN.GOsellected;
		// Thickness is captured before any scaling, because every later zone-height figure adds
		// exactly one thickness to a zone's rendered height.
		float oldPanelT=GO.GetComponent<Panel>().panelT;
		// Signed change in height: target 600 against a panelH of 0.72 gives 0.6 - 0.72 = -0.12, a
		// shrink of 0.12.
		float distance = float.Parse(txt)/1000 - GO.GetComponent<Panel> ().panelH;
		// OP-DR subtrees are detached to the scene root before the main child list is taken, so
		// their contents are neither stretched nor shifted with this module; childrenModulDR still
		// holds them and they are refitted to their zones at the end.
		Transform[] childrenModulDR =GO. GetComponentsInChildren<Transform>(true);
		foreach (Transform child in childrenModulDR) {
			if (child.name == "OP-DR" ) {
				child.parent = null;
			}
		}
		Transform[] children = GO.GetComponentsInChildren<Transform>(true);
		// A module whose GoParent is named P is scaled directly; any other module grows through
		// FTmoveY, which also moves its top parts and the parts touching them.
		if (GO.GetComponent<Panel> ().GoParent.name == "P") {
			// Uses world-space renderer bounds as the new local scale, which matches only while
			// the mesh is unit-sized with no rotation or parent scale.
			GO.transform.localScale = new Vector3 (GO.GetComponent<Renderer> ().bounds.size.x, GO.GetComponent<Renderer> ().bounds.size.y + distance, GO.GetComponent<Renderer> ().bounds.size.z);
			// Raising the centre by half the change keeps the bottom edge fixed: with a height of
			// 0.72 at centre 0.36, a change of -0.12 gives height 0.6 at centre 0.30, still
			// starting at 0.
			GO.transform.position = new Vector3 (GO.transform.position.x, GO.transform.position.y + distance / 2, GO.transform.position.z);
			GO.GetComponent<Panel> ().panelH = GO.GetComponent<Panel> ().panelH + distance;
			// Descendants named P get the same panelH change in their data only; their transforms
			// are not touched here.
			Transform[] childPG = GO.GetComponentsInChildren<Transform>(true);
			foreach (Transform chilPG in childPG) {
				if (chilPG.name == "P") {
					chilPG.GetComponent<Panel> ().panelH = chilPG.GetComponent<Panel> ().panelH + distance;
				}
			}
		}
		if (GO.GetComponent<Panel> ().GoParent.name != "P") {
			FTmoveY (distance);
		}
		foreach(Transform child in children){
			if(child.name=="HM"){
				ListHM.Add (child.gameObject);
				ListNumberLevelHM.Add (child.GetComponent<Panel> ().LevelHM);
			}
			if (child.name == "OP-DR" ) {
				child.parent = null;
			}
		}	
		// Reduces the collected levels to their maximum so the loop below knows how many passes to
		// run.
		MaxNumberLevelHM = Mathf.Max (ListNumberLevelHM.ToArray ());
		// Lower levels are placed first, so an HM nested in the zone of another is measured only
		// after the outer one has settled. An HM whose LevelHM is below 1 or not a whole number is
		// never matched and never moves.
		for (int i=1; i<=MaxNumberLevelHM;i++){
			foreach(GameObject GH in ListHM){
				if (GH.GetComponent<Panel> ().LevelHM == i) {
					// HMmoveChangeModulH reads its module from MAIN.GOsellected and its HM from
					// MAIN.PANELsellected, so the HM is published here before each call.
					MAIN._issellectedPanel = true;
					MAIN.PANELsellected = GH;
					// Zone height after the body resize plus one thickness; this is the span the
					// HM's top and bottom gaps must share.
					float newZoneParentH = GH.GetComponent<Panel> ().ZoneParent.GetComponent<Renderer> ().bounds.size.y + oldPanelT;
					// Growth of the zone since its height was last recorded in oldZoneParentH,
					// used when the HM keeps a fixed gap to the top.
					float ZoneParentDH = newZoneParentH - GH.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldZoneParentH;
					float HolderHbottom= GH.GetComponent<Panel>().distBottomHM;
					float HolderHup = GH.GetComponent<Panel>().distTopHM;
					float distanceHolderH = newZoneParentH;
					// Scales the bottom gap in proportion to the new span: bottom 0.4, top 0.6 and
					// a new span of 1.2 give 0.4 × 1.2 / 1.0 = 0.48, so moveHM is +0.08. A zero
					// sum of the two gaps would divide by zero.
					float HolderHScale = HolderHbottom * distanceHolderH / (HolderHbottom + HolderHup);
					float moveHM = HolderHScale - HolderHbottom;
					// With neither gap fixed the HM keeps its proportional place; with
					// FIXdistBottomHM set it is not moved at all, so its bottom gap stays as it
					// was.
					if (!GH.GetComponent<Panel> ().FIXdistBottomHM && !GH.GetComponent<Panel> ().FIXdistTopHM) {
						HMmoveChangeModulH (moveHM);
					}
					// With only the top gap fixed, all of the zone's growth goes below the HM, so
					// it moves by the full ZoneParentDH.
					if (GH.GetComponent<Panel> ().FIXdistTopHM&&!GH.GetComponent<Panel> ().FIXdistBottomHM) {
						HMmoveChangeModulH (ZoneParentDH);
					}
					// After the move the gaps are remeasured from the HM's Zone2 and Zone1
					// children (rendered height plus one thickness) into distTopHM and
					// distBottomHM, ready for the next proportional split.
					Transform[] childZone = GH.GetComponentsInChildren<Transform>(true);
					foreach (Transform childZ in childZone) {
						if (childZ.name == "Zone2") {
							GH.GetComponent<Panel> ().distTopHM = childZ.GetComponent<Renderer> ().bounds.size.y + oldPanelT;
						}
						if (childZ.name == "Zone1") {
							GH.GetComponent<Panel> ().distBottomHM = childZ.GetComponent<Renderer> ().bounds.size.y + oldPanelT;
						}
					}
				}
			}
		}
		// Records each zone's current height plus thickness so the next resize can compute
		// ZoneParentDH from this state.
		foreach(Transform child in children){
			if (child.name == "Zone" || child.name == "Zone1" || child.name == "Zone2") {
				child.GetComponent<Panel> ().oldZoneParentH = child.GetComponent<Renderer> ().bounds.size.y + oldPanelT;
			}
		}
		// Existing HandleCube objects are removed and a Handle component is added to this object
		// for every Door-tagged part that keeps a handle, to redraw each at its new size.
		foreach(Transform child in children){
			if(child.name=="HandleCube"){
				Destroy (child.gameObject);
			}
		}
		foreach(Transform child in children){			
			if (child.tag == "Door" && child.name != "ParentDoor" && child.name != "PG" && child.GetComponent<Panel>().handleType!="None") {
				this.gameObject.AddComponent<Handle> ().HandleRedraw (child.gameObject);

			}
		}
		// Cam and CamClone parts are removed except those named camRanh*, which are kept. Unity
		// defers Destroy until the end of the frame, so the removed objects are still in children
		// for the redraw loop below.
		foreach(Transform child in children){
			if(child.tag=="Cam"||child.tag=="CamClone"){
				if (child.name != "camRanhLeft" && child.name != "camRanhRight" && child.name != "camRanhTop" && child.name != "camRanhBottom" &&
					child.name != "camRanhLeftDR" && child.name != "camRanhRightDR" && child.name != "camRanhTopDR" && child.name != "camRanhBottomDR") {
					Destroy (child.gameObject);
				}
			}
		}
		// Each part carrying a Cam component gets its fittings rebuilt by CreateCam.redrawCam at
		// its new size and position.
		foreach (Transform child in children) {
			if (child.GetComponent<Cam> () != null) {
				CreateCam.redrawCam (child);
			}
		}
		// childrenModulDR was captured before any detaching, so it still reaches the OP-DR, PFR
		// and PFL parts and can fit them to their zones after the zones changed.
		foreach (Transform child in childrenModulDR) {
			if (child.name == "OP-DR" ) {
				// The target height is the OP-DR's zone height after the resize.
				GameObject gop = child.GetComponent<Panel> ().ZoneParent.gameObject;
				float heightZone = gop.GetComponent<Renderer> ().bounds.size.y;
				Transform[] child1 = child.GetComponentsInChildren<Transform>(true);
				foreach (Transform chi1 in child1) {
					// Every transform inside an OP-DR, the OP-DR itself included, needs a Panel,
					// because modulType is read from each one.
					if (chi1.GetComponent<Panel> ().modulType == "DR-F") {
						// A nested DR-F is resized by selecting it and running
						// ChangeTemplateModulH on a newly added component, with the zone height
						// sent back as thousandths: a zone of 0.45 becomes "450". MAIN.GOsellected
						// stays pointing at the last DR-F afterwards.
						MAIN._issellected = true;
						MAIN.GOsellected = chi1.gameObject;
						string txtDR_F = (heightZone * 1000).ToString ();
						print ("txtDR_F=" + txtDR_F);
						chi1.gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txtDR_F);
						// Recentres the DR-F horizontally on its zone, keeping its new height and
						// depth position.
						chi1.transform.position = new Vector3 (child.GetComponent<Panel> ().ZoneParent.transform.position.x, chi1.transform.position.y, chi1.transform.position.z);
						// The OP-DR goes back under its GoParent, and its panelH and H both take
						// the DR-F's rendered height.
						child.transform.parent = child.GetComponent<Panel> ().GoParent.transform;
						child.gameObject.GetComponent<Panel> ().panelH = chi1.GetComponent<Renderer> ().bounds.size.y;
						child.GetComponent<Panel>().H=child.GetComponent<Panel>().panelH;
					}
				}
			}
			// PFR is detached so localScale equals world size; it then takes the zone's rendered
			// height and the zone's centre y, spanning the zone exactly, before being reattached.
			if (child.name == "PFR") {
				child.parent = null;
				child.transform.localScale = new Vector3 (child.transform.localScale.x, child.GetComponent<Panel> ().ZoneParent.GetComponent<Renderer> ().bounds.size.y, child.transform.localScale.z);
				float positionYPFR = child.gameObject.GetComponent<Panel> ().ZoneParent.transform.position.y;
				child.transform.position = new Vector3 (child.transform.position.x, positionYPFR, child.transform.position.z);
				child.transform.parent = child.GetComponent<Panel> ().GoParent.transform;
				child.gameObject.GetComponent<Panel> ().panelH = child.GetComponent<Renderer> ().bounds.size.y;
				child.GetComponent<Panel>().H=child.GetComponent<Panel>().panelH;
			}
			// PFL is refitted exactly like PFR.
			if (child.name == "PFL") {
				child.parent = null;
				child.transform.localScale = new Vector3 (child.transform.localScale.x, child.GetComponent<Panel> ().ZoneParent.GetComponent<Renderer> ().bounds.size.y, child.transform.localScale.z);
				float positionYPFR = child.gameObject.GetComponent<Panel> ().ZoneParent.transform.position.y;
				child.transform.position = new Vector3 (child.transform.position.x, positionYPFR, child.transform.position.z);
				child.transform.parent = child.GetComponent<Panel> ().GoParent.transform;
				child.gameObject.GetComponent<Panel> ().panelH = child.GetComponent<Renderer> ().bounds.size.y;
				child.GetComponent<Panel>().H=child.GetComponent<Panel>().panelH;
			}
		}
	}

	/// <summary>
	/// Moves the HM in MAIN.PANELsellected by txt inside MAIN.GOsellected: parts resting on it
	/// shrink from below, parts hanging under it grow, Cam parts and Door-tagged parts follow. The
	/// HM itself moves last, so every comparison uses its old edges.
	/// </summary>
	public void HMmoveChangeModulH(float txt){
		GO = MAIN.GOsellected;
		GOPanel = MAIN.PANELsellected;
		moveDis = txt;
		Transform[] children =GO.GetComponentsInChildren<Transform>(true);
		// Inner bottom and inner top of the module, each one thickness in from the outer edge,
		// taken before anything is detached.
		float PanelOPHgo = GO.transform.position.y - GO.transform.localScale.y / 2 + GO.GetComponent<Panel> ().panelT;
		float PanelOPHstanho = GO.transform.position.y + GO.transform.localScale.y / 2 - GO.GetComponent<Panel> ().panelT;
		// children includes GO itself, so GO is also cut from its own parent here; the last loop
		// reattaches every entry, GO included, to its GoParent, so each Panel.GoParent must be
		// set.
		GO.transform.DetachChildren ();
		foreach (Transform child in children) {
			child.transform.parent = null;
			// Zone positions are saved so DRB parts can be judged against where their zone was
			// before the move.
			if (child.name == "Zone" || child.name == "Zone1" || child.name == "Zone2") {
				child.GetComponent<Panel> ().oldPositionX = child.transform.position.x;
				child.GetComponent<Panel> ().oldPositionY = child.transform.position.y;
				child.GetComponent<Panel> ().oldPositionZ = child.transform.position.z;
			}
		}
		// Only an object tagged HM is moved; for anything else the method just refits DRB parts
		// and reattaches.
		if (GOPanel.tag == "HM") {
			// Edges of the HM: top, bottom, left and right. Since everything is detached,
			// localScale equals world size here.
			float PanelOPHdo = GOPanel.transform.position.y + GOPanel.transform.localScale.y / 2;
			float PanelOPHthap = GOPanel.transform.position.y - GOPanel.transform.localScale.y / 2;
			float PanelOPWtrai = GOPanel.transform.position.x - GOPanel.transform.localScale.x / 2;
			float PanelOPWphai = GOPanel.transform.position.x + GOPanel.transform.localScale.x / 2;
			// Top edge of the zone that holds the HM; parts above the HM are stretched only up to
			// this line.
			float ZoneOP=GOPanel.GetComponent<Panel>().ZoneParent.transform.position.y+GOPanel.GetComponent<Panel>().ZoneParent.transform.localScale.y/2;
			// CamClone parts, Cam parts belonging to the HM, and Drawer parts other than DR and
			// DRB are reattached first, so they ride with their parents instead of being matched
			// edge by edge.
			foreach (Transform child in children) {
				if (child.tag == "CamClone") {
					child.parent = child.GetComponent<Panel> ().GoParent.transform;
				}
			}
			foreach (Transform child in children) {
				if (child.tag == "Cam"&&child.GetComponent<Panel>().GoParent.transform==GOPanel.transform) {
					child.parent = child.GetComponent<Panel> ().GoParent.transform;
				}
			}
			foreach (Transform child in children) {
				if (child.tag == "Drawer" && child.name!="DR"&&child.name!="DRB") {
					child.parent = child.GetComponent<Panel> ().GoParent.transform;
				}
			}

			foreach (Transform child in children) {
				// Bottom and top edges of the part, in that order, computed from centre and scale.
				float PanelHdo = child.transform.position.y - child.transform.localScale.y / 2;
				float PanelHstanho = child.transform.position.y + child.transform.localScale.y / 2;
				// A DRB part is judged by its zone's saved position and scale rather than by its
				// own box.
				if (child.name == "DRB") {
					PanelHstanho = child.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldPositionY + child.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldLocalScaleY / 2;
					PanelHdo = child.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldPositionY - child.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldLocalScaleY / 2;
				}
				float distPanelHdo = PanelHdo - PanelOPHdo;
				float distPanelHstanho = PanelHstanho - PanelOPHthap;
				float distPanelHdo1 = PanelHdo - PanelOPHgo;
				float distPanelHstanho1 = PanelHstanho - PanelOPHstanho;
				float distPanelHstanho2 = PanelHstanho - ZoneOP;
				// Applies only to parts whose centre lies between the HM's left and right edges
				// and whose top is not above the zone top by more than 2 mm. FT, FT1, FT2, DRB and
				// Door-tagged parts are left to later passes.
				if (child.transform.position.x < PanelOPWphai) {
					if (child.transform.position.x > PanelOPWtrai && child.name != "FT" && PanelHstanho < ZoneOP + 0.002f && child.tag!="Door" && child.name!="DRB" && child.name!="FT1" && child.name!="FT2") {
						if (child.tag != "Cam"&&child.tag!="CamClone"&&child.name!="DRVL"&&child.name!="DRVR"&&child.name!="DRFB"&&child.name!="DRFT"&&child.name!="BDR") {
							// Part sits on the HM (bottom within 0.0002 of its top) and reaches
							// the zone top: it shrinks by moveDis and shifts up half that, so its
							// top stays fixed. A part spanning 0.8 to 1.2 with moveDis 0.05 ends
							// at 0.85 to 1.2.
							if (Mathf.Abs (distPanelHstanho2)<=0.0002f
								&&Mathf.Abs (distPanelHdo)<=0.0002f 
								&&PanelHdo >= PanelOPHdo - 0.002f) {
								if(child.name!="DRB"){
									child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y - moveDis, child.transform.localScale.z);
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
									child.GetComponent<Panel>().panelH = child.GetComponent<Panel>().panelH - moveDis;
								}
								if(child.name=="DRB"){
									print ("ZONE topHM");
									ChangeDrawerPositionY (moveDis, child);
								}
							}

							// Part sits on the HM but stops short of the zone top: it rides the HM
							// up unchanged.
							if (Mathf.Abs (distPanelHstanho2)>0.0002f
								&&Mathf.Abs (distPanelHdo)<=0.0002f 
								&&PanelHdo >= PanelOPHdo - 0.002f) {
								child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
							}
							// Part is above the HM but neither on it nor at the zone top: it moves
							// by moveDis. A nested HM first has its D1H Door-tagged parts adjusted
							// by ChangeDoorH against its old edges.
							if (Mathf.Abs (distPanelHstanho2)>0.0002
								&&Mathf.Abs (distPanelHdo)>0.0002 
								&&PanelHdo >= PanelOPHdo - 0.002f) {
								if(child.name=="HM"){
									ChangeDoorH (moveDis, child,children);
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
								}else{
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
								}
							}
							// Part reaches the zone top but is not on the HM: like the first case,
							// it shrinks from below so its top stays fixed.
							if (Mathf.Abs (distPanelHstanho2)<=0.0002f
								&&Mathf.Abs (distPanelHdo)>0.0002f 
								&&PanelHdo >= PanelOPHdo - 0.002f) {
								if (child.name != "DRB") {
									child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y - moveDis, child.transform.localScale.z);
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
									child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH - moveDis;
								}
								if (child.name == "DRB") {
									ChangeDrawerPositionY (moveDis, child);
								}
							}
						}
						// For a Cam part, the tests use its GoParent's box instead of the Cam
						// part's own box.
						if (child.tag == "Cam") {
							GameObject goParent = child.GetComponent<Panel> ().GoParent;
							float PanelHdoGoparent = goParent.transform.position.y - goParent.transform.localScale.y / 2;
							float PanelHstanhoGoparent = goParent.transform.position.y + goParent.transform.localScale.y / 2;
							float distPanelHdoGoparent = PanelHdoGoparent - PanelOPHdo;
							float distPanelHstanhoGoparent = PanelHstanhoGoparent - PanelOPHthap;
							float distPanelHdoGoparent1 = PanelHdoGoparent - PanelOPHgo;
							float distPanelHstanhoGoparent1 = PanelHstanhoGoparent - PanelOPHstanho;
							float distPanelHstanhoGoparent2 = PanelHstanhoGoparent - ZoneOP;
							// When the GoParent's top is not at the module's inner top, a Cam part
							// at or above the HM top moves by moveDis, and the camD3T*B and
							// camChot*B ones also move when their bottom is at or above the HM
							// bottom.
							if (Mathf.Abs (distPanelHstanhoGoparent1) > 0.0002f
							    && PanelHstanho < ZoneOP) {
								if (PanelHdo >= PanelOPHdo - 0.002f) {
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
								}
								if (PanelHdo >= PanelOPHthap - 0.002f) {
									if (child.name == "camD3TFB" || child.name == "camD3TBB" || child.name == "camChotFB" || child.name == "camChotBB") {
										child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
									}
								}
							}
							// When the GoParent reaches the module's inner top, only the listed *B
							// Cam parts move with the HM.
							if (Mathf.Abs (distPanelHstanhoGoparent1) <= 0.0002f) {
								if (child.name == "camD15FB" || child.name == "camD15BB" || child.name == "camD3TFB" || child.name == "camD3TBB" || child.name == "camChotFB" || child.name == "camChotBB") {
									print ("Move");
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
								}
							}
						}
					}
				}
				// Second pass, for parts whose top is no more than 2 mm above the HM top; FB, DRB
				// and Door-tagged parts are skipped.
				if (child.transform.position.x < PanelOPWphai) {
					if (child.transform.position.x > PanelOPWtrai && PanelHstanho <= PanelOPHdo + 0.002f && child.name != "FB" && child.tag!="Door" && child.name!="DRB") {
						// A part whose top touches the HM bottom grows by moveDis and shifts up
						// half that, keeping its bottom fixed: 0.2 to 0.6 with moveDis 0.05
						// becomes 0.2 to 0.65.
						if (child.tag != "Cam"&&child.tag!="CamClone"&&child.name!="DRVL"&&child.name!="DRVR"&&child.name!="DRFB"&&child.name!="DRFT"&&child.name!="BDR" && Mathf.Abs (distPanelHstanho) <= 0.0002f) {
							if (child.name != "DRB") {
								child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y + moveDis, child.transform.localScale.z);
								child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
								child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH + moveDis;
							}
							if(child.name=="DRB"){
								ChangeDrawerPositionY (moveDis, child);
							}
						}
						if (child.tag == "Cam") {
							// The *T Cam parts whose centre lies inside the HM's height move with
							// it.
							if (child.transform.position.y > PanelOPHthap) {
								if (child.transform.position.y < PanelOPHdo) {
									if (child.name == "camD3TFT" || child.name == "camD3TBT"|| child.name == "camChotFT" || child.name == "camChotBT") {
										print ("cam1");
										child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
									}
								}
							}
							// camD15FT and camD15BT within 0.035 below the HM bottom also move
							// with it.
							if (child.transform.position.y <PanelOPHthap) {
								if (child.transform.position.y > PanelOPHthap-0.035f) {
									if (child.name == "camD15FT" || child.name == "camD15BT") {
										print ("cam2");
										child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
									}
								}
							}
						}
					}
				}
			}
			// Door-tagged parts come after the other parts because their edges are compared with
			// the HM's old edges, with a tolerance of the HM's thickness plus 5 mm.
			foreach (Transform child in children) {
				float PanelHdo = child.transform.position.y - child.transform.localScale.y / 2;
				float PanelHstanho = child.transform.position.y + child.transform.localScale.y / 2;
				float distPanelHdo1 = PanelHdo - PanelOPHthap;
				float distPanelHstanho1 = PanelOPHdo - PanelHstanho;
				if (child.tag == "Door")
				{
					if (child.transform.position.x <= PanelOPWphai) {					
						if (child.transform.position.x >= PanelOPWtrai && child.name!="PG") {
							if(child.GetComponent<Panel>().doorMultiType=="D1H"
								||child.GetComponent<Panel>().doorMultiType=="D2H"
								||child.GetComponent<Panel>().doorMultiType=="D3H"
								||child.GetComponent<Panel>().doorMultiType=="D4H"){
								// A D*H part whose bottom is near the HM bottom shrinks by moveDis
								// with its top fixed.
								if (Mathf.Abs(distPanelHdo1) <= GOPanel.GetComponent<Panel> ().panelT+0.005f) {
									child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y - moveDis, child.transform.localScale.z);
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis/2, child.transform.position.z);
									child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH - moveDis;
								}
								// A D*H part whose top is near the HM top grows by moveDis with
								// its bottom fixed.
								if (Mathf.Abs(distPanelHstanho1) <= GOPanel.GetComponent<Panel> ().panelT+0.005f) {
									child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y + moveDis, child.transform.localScale.z);
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis/2, child.transform.position.z);
									child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH + moveDis;
								}
							}
						}
					}
				}
				if (child.tag == "Door") {
					if (child.transform.position.x <= PanelOPWphai) {					
						if (child.transform.position.x >= PanelOPWtrai && child.name!="PG") {
							// Vertically stacked Door-tagged parts (D2V to D4V) are resized
							// together by ChangeDoorMultiH.
							if(child.GetComponent<Panel>().doorMultiType=="D2V"
								||child.GetComponent<Panel>().doorMultiType=="D3V"
								||child.GetComponent<Panel>().doorMultiType=="D4V"){
								ChangeDoorMultiH (moveDis, GOPanel, children, child);
							}
						}
					}
				}
			}
			// The HM itself moves only now, after every part has been compared with its old
			// position.
			GOPanel.transform.position = new Vector3 (GOPanel.transform.position.x, GOPanel.transform.position.y + moveDis, GOPanel.transform.position.z);
		}
		// Every DRB part is placed again from its zone's current height, whatever the tag of the
		// moved object.
		foreach (Transform child in children) {
			if (child.name == "DRB") {
				print ("111");
				ChangeDrawerPositionY (0, child);
			}
		}
		foreach (Transform child in children) {
			child.transform.parent = child.GetComponent<Panel> ().GoParent.transform;
		}
	}
	/// <summary>
	/// Marks an HM as keeping its bottom gap when Zone1 under that HM is the selected zone, so
	/// ChangeTemplateModulH will not move it.
	/// </summary>
	public void ZoneFix(){
		if (MAIN._issellectedZone && MAIN.ZONEsellected.name == "Zone1" && MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name=="HM") {
			MAIN.ZONEsellected.GetComponent<Panel> ().GoParent.GetComponent<Panel> ().FIXdistBottomHM = true;
		}
	}
	/// <summary>
	/// Places a DRB part so its gap from the zone bottom scales with the zone. With an old zone
	/// height of 0.6, a new one of 0.8 and dis 0.15, the added gap is 0.2 × 0.25 = 0.05 and the
	/// bottom lands 0.2 above the zone bottom. oldLocalScaleY must be non-zero and refreshed
	/// between calls, since dis accumulates.
	/// </summary>
	public void ChangeDrawerPositionY(float movedisHM,Transform DR){
		float ZoneParentH =DR. GetComponent<Panel> ().ZoneParent.GetComponent<Renderer> ().bounds.size.y;
		float ZoneParentChangeH = ZoneParentH - DR.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldLocalScaleY;
		float scalePositonY = DR.GetComponent<Panel> ().dis / DR.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldLocalScaleY;
		float newDistance = ZoneParentChangeH * scalePositonY;
		// Zone bottom plus half the part's height gives the centre of a part resting on the zone
		// bottom; adding the old and new gaps lifts it into place.
		float newDistanceScaleY = DR.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().transform.position.y - ZoneParentH / 2 + DR.GetComponent<Renderer> ().bounds.size.y / 2 + DR.GetComponent<Panel> ().dis + newDistance;
		DR.transform.position = new Vector3 (DR.transform.position.x, newDistanceScaleY, DR.transform.position.z);
		print("DRpositionY="+newDistanceScaleY);
		DR.GetComponent<Panel>().dis=DR.GetComponent<Panel>().dis+newDistance;
	}
	/// <summary>
	/// Same proportional gap as ChangeDrawerPositionY, but the part moves from its current position
	/// and also by movedisHM, so a part above a moving HM can ride it.
	/// </summary>
	public void ChangeDrawerH(float movedisHM,Transform DR){
		float ZoneParentH = DR.GetComponent<Panel> ().ZoneParent.GetComponent<Renderer> ().bounds.size.y;
		float ZoneParentChangeH = ZoneParentH - DR.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldLocalScaleY;
		float scalePositonY = DR.GetComponent<Panel> ().dis / DR.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldLocalScaleY;
		float newDistance = ZoneParentChangeH * scalePositonY;
		DR.transform.position = new Vector3 (DR.transform.position.x, DR.transform.position.y+newDistance+movedisHM, DR.transform.position.z);
		DR.GetComponent<Panel>().dis=DR.GetComponent<Panel>().dis+newDistance;
	}

	/// <summary>
	/// Resizes a vertical stack of Door-tagged parts that share door's GoParent. Three cases are
	/// checked in turn. If the stack top lies within 0.05 of its zone top, the bottom edge moves
	/// and each part takes an equal share. If door's bottom is at the panel's bottom and the stack
	/// is not at the zone top, the whole stack shifts. If door's top is at the panel's top, the top
	/// edge moves and the parts grow equally.
	/// </summary>
	public void ChangeDoorMultiH(float moveDis, GameObject GOPanel,Transform[] children,Transform door){
		float doorOPthap = 0;
		float doorOPtren = 0;
		float dis = 0;
		// For FT the reference stays 0, so dis is just the stack top.
		if (GOPanel.name != "FT") {
			doorOPthap = GOPanel.GetComponent<Panel> ().ZoneParent.transform.position.y + GOPanel.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().panelH / 2;
		}
		// The stack top is the bottom part's centre plus half its panelH plus one panelH per part
		// above it, which assumes equal heights. It is set only when door is a *VB part with at
		// least one other part sharing its GoParent; otherwise it stays 0.
		foreach (Transform child in children) {
			if (child.tag == "Door" && child.GetComponent<Panel> ().GoParent == door.GetComponent<Panel> ().GoParent && door != child) {
				if (door.name == "D2VB") {
					doorOPtren = door.transform.position.y + door.GetComponent<Panel> ().panelH / 2 + door.GetComponent<Panel> ().panelH;
				}
				if (door.name == "D3VB") {
					doorOPtren = door.transform.position.y + door.GetComponent<Panel> ().panelH / 2 + 2 * door.GetComponent<Panel> ().panelH;
				}
				if (door.name == "D4VB") {
					doorOPtren = door.transform.position.y + door.GetComponent<Panel> ().panelH / 2 + 3 * door.GetComponent<Panel> ().panelH;
				}
			}
		}
		dis = doorOPtren - doorOPthap;
		// Here PanelOPHdo is the panel's top edge and PanelOPHstanho its bottom edge, the reverse
		// of the names' use in HMmoveChangeModulH.
		float PanelOPHdo = GOPanel.transform.position.y + GOPanel.transform.localScale.y / 2;
		float PanelOPHstanho = GOPanel.transform.position.y - GOPanel.transform.localScale.y / 2;
		float PanelOPWtrai = GOPanel.transform.position.x - GOPanel.transform.localScale.x / 2;
		float PanelOPWphai = GOPanel.transform.position.x + GOPanel.transform.localScale.x / 2;
		float PanelHdo = door.transform.position.y - door.transform.localScale.y / 2;
		float PanelHstanho = door.transform.position.y + door.transform.localScale.y / 2;
		float distPanelHdo1 = PanelHdo - PanelOPHstanho;
		float distPanelHstanho1 = PanelOPHdo - PanelHstanho;
		// Stack shares a bottom move equally. With two parts of 0.4 from 0 and moveDis 0.1, each
		// shrinks to 0.35: the bottom one moves up 0.075 and ends at 0.1 to 0.45, the top one
		// moves up 0.025 and ends at 0.45 to 0.8, so the top stays fixed.
		if (Mathf.Abs(dis)<=0.05f) {
			if (door.name == "D2VB") {
				door.transform.localScale = new Vector3 (door.transform.localScale.x, door.transform.localScale.y - moveDis/2, door.transform.localScale.z);
				door.transform.position = new Vector3 (door.transform.position.x, door.transform.position.y + moveDis / 4 + moveDis / 2, door.transform.position.z);
				door.GetComponent<Panel> ().panelH = door.GetComponent<Panel> ().panelH - moveDis/2;
				foreach (Transform child in children) {
					// Every other transform with the same GoParent is resized in step, whatever
					// its tag.
					if (child.GetComponent<Panel> ().GoParent == door.GetComponent<Panel> ().GoParent && door != child) {
						child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y-moveDis/2, child.transform.localScale.z);
						child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 4, child.transform.position.z);
						child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH - moveDis/2;
					}
				}
			}
			// Three parts each lose a third; the bottom one rises by five sixths of moveDis, the
			// middle by a half and the top by a sixth, keeping the parts touching and the top
			// fixed.
			if (door.name == "D3VB") {
				door.transform.localScale = new Vector3 (door.transform.localScale.x, door.transform.localScale.y - moveDis/3, door.transform.localScale.z);
				door.transform.position = new Vector3 (door.transform.position.x, door.transform.position.y + moveDis / 6 + moveDis / 3 + moveDis/3, door.transform.position.z);
				door.GetComponent<Panel> ().panelH = door.GetComponent<Panel> ().panelH - moveDis/3;
				foreach (Transform child in children) {
					if (child.GetComponent<Panel> ().GoParent == door.GetComponent<Panel> ().GoParent && door != child) {
						child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y-moveDis/3, child.transform.localScale.z);
						child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH - moveDis/3;
						if (child.name == "D3VM") {
							child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 6 + moveDis / 3, child.transform.position.z);
						}
						if (child.name == "D3VT") {
							child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 6, child.transform.position.z);
						}
					}
				}
			}
			// Four parts each lose a quarter; they rise by 7/8, 5/8, 3/8 and 1/8 of moveDis from
			// bottom to top, so the top stays fixed.
			if (door.name == "D4VB") {
				door.transform.localScale = new Vector3 (door.transform.localScale.x, door.transform.localScale.y - moveDis/4, door.transform.localScale.z);
				door.transform.position = new Vector3 (door.transform.position.x, door.transform.position.y + moveDis/8 + moveDis/4 + moveDis/4 + moveDis/4, door.transform.position.z);
				door.GetComponent<Panel> ().panelH = door.GetComponent<Panel> ().panelH - moveDis/4;
				foreach (Transform child in children) {
					if (child.GetComponent<Panel> ().GoParent == door.GetComponent<Panel> ().GoParent && door != child) {
						child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y-moveDis/4, child.transform.localScale.z);
						child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH - moveDis/4;
						if (child.name == "D4VM1") {
							child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y +moveDis/8+ moveDis/4 + moveDis/4, child.transform.position.z);
						}
						if (child.name == "D4VM2") {
							child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis/8+moveDis/4, child.transform.position.z);
						}
						if (child.name == "D4VT") {
							child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis/8, child.transform.position.z);
						}
					}
				}
			}
		}
		// Door's bottom is at the panel's bottom while the stack is away from the zone top, so the
		// whole stack shifts by moveDis unchanged.
		if (Mathf.Abs(distPanelHdo1) <= GOPanel.GetComponent<Panel> ().panelT+0.005f && Mathf.Abs(dis) > 0.05f) {
			print ("midle");
			door.transform.position = new Vector3 (door.transform.position.x, door.transform.position.y + moveDis, door.transform.position.z);
			foreach (Transform child in children) {
				if (child.GetComponent<Panel> ().GoParent == door.GetComponent<Panel> ().GoParent && door != child) {
					child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
				}
			}
		}
		// Door's top is at the panel's top, so the stack grows upward: with two parts of 0.4 and
		// moveDis 0.1, the top one becomes 0.45 to 0.9 and the bottom one 0 to 0.45.
		if (Mathf.Abs(distPanelHstanho1) <= GOPanel.GetComponent<Panel> ().panelT+0.005f) {
			if (door.name == "D2VT") {
				door.transform.localScale = new Vector3 (door.transform.localScale.x, door.transform.localScale.y + moveDis/2, door.transform.localScale.z);
				door.transform.position = new Vector3 (door.transform.position.x, door.transform.position.y + moveDis / 4 + moveDis / 2, door.transform.position.z);
				door.GetComponent<Panel> ().panelH = door.GetComponent<Panel> ().panelH + moveDis/2;
				foreach (Transform child in children) {
					if (child.GetComponent<Panel> ().GoParent == door.GetComponent<Panel> ().GoParent && door != child) {
						child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y + moveDis/2, child.transform.localScale.z);
						child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 4, child.transform.position.z);
						child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH + moveDis/2;
					}
				}
			}
			if (door.name == "D3VT") {
				door.transform.localScale = new Vector3 (door.transform.localScale.x, door.transform.localScale.y + moveDis/3, door.transform.localScale.z);
				door.transform.position = new Vector3 (door.transform.position.x, door.transform.position.y + moveDis / 6 + moveDis / 3 + moveDis/3, door.transform.position.z);
				door.GetComponent<Panel> ().panelH = door.GetComponent<Panel> ().panelH + moveDis/3;
				foreach (Transform child in children) {
					if (child.GetComponent<Panel> ().GoParent == door.GetComponent<Panel> ().GoParent && door != child) {
						child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y+moveDis/3, child.transform.localScale.z);
						child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH + moveDis/3;
						if (child.name == "D3VM") {
							child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 6 + moveDis / 3, child.transform.position.z);
						}
						if (child.name == "D3VB") {
							child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 6, child.transform.position.z);
						}
					}
				}
			}
			if (door.name == "D4VT") {
				door.transform.localScale = new Vector3 (door.transform.localScale.x, door.transform.localScale.y + moveDis/4, door.transform.localScale.z);
				door.transform.position = new Vector3 (door.transform.position.x, door.transform.position.y + moveDis/8 + moveDis/4 + moveDis/4 + moveDis/4, door.transform.position.z);
				door.GetComponent<Panel> ().panelH = door.GetComponent<Panel> ().panelH + moveDis/4;
				foreach (Transform child in children) {
					if (child.GetComponent<Panel> ().GoParent == door.GetComponent<Panel> ().GoParent && door != child) {
						child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y+moveDis/4, child.transform.localScale.z);
						child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH + moveDis/4;
						if (child.name == "D4VM1") {
							child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis/8+moveDis/4, child.transform.position.z);
						}
						if (child.name == "D4VM2") {
							child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y +moveDis/8+ moveDis/4+moveDis/4, child.transform.position.z);
						}
						if (child.name == "D4VB") {
							child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis/8, child.transform.position.z);
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Resizes Door-tagged parts whose GoParent is named D1H against the panel passed in as
	/// GOPanel: a bottom near its bottom shrinks with the top fixed, a top near its top grows with
	/// the bottom fixed, each within the panel's thickness plus 5 mm.
	/// </summary>
	public void ChangeDoorH(float moveDis,Transform GOPanel,
		Transform[] children){
		float PanelOPHdo = GOPanel.transform.position.y + GOPanel.transform.localScale.y / 2;
		float PanelOPHstanho = GOPanel.transform.position.y - GOPanel.transform.localScale.y / 2;
		float PanelOPWtrai = GOPanel.transform.position.x - GOPanel.transform.localScale.x / 2;
		float PanelOPWphai = GOPanel.transform.position.x + GOPanel.transform.localScale.x / 2;

		foreach (Transform child in children) {
			float PanelHdo = child.transform.position.y - child.transform.localScale.y / 2;
			float PanelHstanho = child.transform.position.y + child.transform.localScale.y / 2;
			float distPanelHdo1 = PanelHdo - PanelOPHstanho;
			float distPanelHstanho1 = PanelOPHdo - PanelHstanho;
			if (child.tag == "Door") {
				if (child.transform.position.x <= PanelOPWphai) {					
					if (child.transform.position.x >= PanelOPWtrai && child.name!="PG"
						&&child.GetComponent<Panel>().GoParent.name=="D1H") {
						if (Mathf.Abs(distPanelHdo1) <= GOPanel.GetComponent<Panel> ().panelT+0.005f) {
							child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y - moveDis, child.transform.localScale.z);
							child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
							child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH - moveDis;
						}
						if (Mathf.Abs(distPanelHstanho1) <= GOPanel.GetComponent<Panel> ().panelT+0.005f) {
							child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y + moveDis, child.transform.localScale.z);
							child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
							child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH + moveDis;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Grows GO by txt with its bottom fixed, moving its FT child and the parts touching it up by
	/// the same amount. Parts resting under FT are stretched to follow it. MAIN.GOsellected must
	/// hold the module.
	/// </summary>
	public void FTmoveY(float txt){
		print ("FTmoveY1=" + txt);
		GO = MAIN.GOsellected;
		moveDis = txt;
		// KitchenBase frames, FG1 modules and DR-F modules get a temporary FT cube so the pass has
		// a top edge to move; it is destroyed at the end of this method.
		if (GO.GetComponent<Panel> ().frameType == "KitchenBase"||GO.GetComponent<Panel> ().FG1||GO.name=="DR-F") {
			print ("kitchen");
			GameObject FTkitchen = GameObject.CreatePrimitive (PrimitiveType.Cube);
			float wFull = GO.GetComponent<Panel> ().panelW;
			float hFull = GO.GetComponent<Panel> ().panelH;
			float dFull = GO.GetComponent<Panel> ().panelD;
			float tFull = GO.GetComponent<Panel> ().panelT;
			// The cube spans the width minus two thicknesses and sits with its top flush with GO's
			// top: height 0.72 and thickness 0.018 put its centre 0.351 above GO's centre.
			FTkitchen.transform.localScale = new Vector3 (wFull - 2 * tFull, tFull, dFull);
			float P8F3t3f = GO.transform.position.y + (hFull / 2 - tFull / 2);
			FTkitchen.transform.position = new Vector3 (GO.transform.position.x,P8F3t3f, GO.transform.position.z);
			FTkitchen.name = "FT";
			FTkitchen.tag = "Modul";
			FTkitchen.layer = 8;
			FTkitchen.transform.parent = GO.transform;
			FTkitchen.AddComponent<Panel> ();
			FTkitchen.GetComponent<Panel>().GoParent=GO;
			FTkitchen.AddComponent<Cam> ();
		}
		// children includes GO and any temporary FT; each must carry a Panel, as the loop below
		// writes to it.
		Transform[] children =GO.GetComponentsInChildren<Transform>(true);
		float PanelOPHgo = GO.transform.position.y - GO.transform.localScale.y / 2 + GO.GetComponent<Panel> ().panelT;
		float PanelOPHstanho = GO.transform.position.y + GO.transform.localScale.y / 2 - GO.GetComponent<Panel> ().panelT;
		// Old scale and position of every part are saved before any change, so Cam parts can be
		// judged by where their GoParent was.
		GO.transform.DetachChildren ();
		GOPanel = null;
		foreach (Transform child in children) {
			// GOPanel is cleared before this scan and set only when an FT exists, so the check
			// below guards the layout.
			if (child.name == "FT") {
				GOPanel = child.gameObject;
			}
			child.transform.parent = null;
			child.GetComponent<Panel>().oldLocalScaleY=child.transform.localScale.y;
			child.GetComponent<Panel>().oldPositionY = child.transform.position.y;
		}
		// Without an FT child only GO itself is resized and reattached.
		if (GOPanel != null && GOPanel.name == "FT") {
			float PanelOPHdo = GOPanel.transform.position.y + GOPanel.transform.localScale.y / 2;
			float PanelOPHthap = GOPanel.transform.position.y - GOPanel.transform.localScale.y / 2;
			float PanelOPWtrai = GOPanel.transform.position.x - GOPanel.transform.localScale.x / 2;
			float PanelOPWphai = GOPanel.transform.position.x + GOPanel.transform.localScale.x / 2;
			foreach (Transform child in children) {
				// CamClone parts, Cam parts of FT and Drawer parts other than DR and DRB are
				// reattached first so they move with their parents.
				if (child.tag == "CamClone") {
					child.parent = child.GetComponent<Panel> ().GoParent.transform;
				}
			}
			foreach (Transform child in children) {
				if (child.tag == "Cam"&&child.GetComponent<Panel>().GoParent.transform==GOPanel.transform) {
					child.parent = child.GetComponent<Panel> ().GoParent.transform;
				}
			}
			foreach (Transform child in children) {
				if (child.tag == "Drawer" && child.name!="DR"&&child.name!="DRB") {
					child.parent = child.GetComponent<Panel> ().GoParent.transform;
				}
			}
			foreach (Transform child in children) {
				// In this method PanelHdo is the part's top edge; for a DRB part it is its zone's
				// top edge.
				float PanelHdo = child.transform.position.y + child.transform.localScale.y / 2;
				if (child.name == "DRB") {
					PanelHdo = child.GetComponent<Panel> ().ZoneParent.transform.position.y + child.GetComponent<Panel> ().ZoneParent.transform.localScale.y / 2;
				}
				float distPanelHdo = PanelHdo - PanelOPHthap;
				// Side parts VL and VR grow by moveDis with their bottoms fixed, except in F2 and
				// F3 frames.
				if(child.name=="VL"||child.name=="VR"){
					if (GO.GetComponent<Panel> ().frameType != "F2" && GO.GetComponent<Panel> ().frameType != "F3") {
						child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y + moveDis, child.transform.localScale.z);
						child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
						child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH + moveDis;
					}
				}
				// FT1, FT2, ZoneTop, TopFront and TopBack shift up by the full change.
				if (child.name == "FT1"||child.name=="FT2") {
					child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
				}
				if(child.name=="ZoneTop"||child.name=="TopFront"||child.name=="TopBack"){
					child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
				}
				// BA is stretched on its own with its children detached; camRanhLeft and
				// camRanhRight are stretched with it and camRanhTop is shifted to its new top.
				if (child.name == "BA") {
					Transform[] BAchilds = child.GetComponentsInChildren<Transform> (true);
					child.DetachChildren ();
					child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y + moveDis, child.transform.localScale.z);
					child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
					child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH + moveDis;
					foreach (Transform BAchild in BAchilds) {
						if (BAchild.name == "camRanhLeft" || BAchild.name == "camRanhRight") {
							BAchild.transform.localScale = new Vector3 (BAchild.transform.localScale.x, BAchild.transform.localScale.y + moveDis, BAchild.transform.localScale.z);
							BAchild.transform.position = new Vector3 (BAchild.transform.position.x, BAchild.transform.position.y + moveDis / 2, BAchild.transform.position.z);
							BAchild.GetComponent<Panel> ().panelH = BAchild.GetComponent<Panel> ().panelH + moveDis;
						}
						if (BAchild.name == "camRanhTop") {
							BAchild.transform.position = new Vector3 (BAchild.transform.position.x, BAchild.transform.position.y + moveDis, BAchild.transform.position.z);
						}
					}
				}
				if (child.transform.position.x < PanelOPWphai) {
					if (child.transform.position.x > PanelOPWtrai && child.name != "FB" && child.tag!="Door") {
						if (child.tag == "Cam") {
							GameObject goP = child.GetComponent<Panel> ().GoParent;
							// A *T Cam part moves when its GoParent's saved top touched FT's
							// bottom within 0.0002.
							float P4 = goP.GetComponent<Panel> ().oldPositionY + goP.GetComponent<Panel> ().oldLocalScaleY / 2;
							float distPanelHdo4 = P4 - PanelOPHthap;
							if (Mathf.Abs (distPanelHdo4) <= 0.0002f) {
								if (child.name == "camD15FT" || child.name == "camD15BT" || child.name == "camD3TFT" || child.name == "camD3TBT" || child.name == "camChotFT" || child.name == "camChotBT") {
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
								}
							}
						}
						// A part whose top touches FT's bottom grows by moveDis with its bottom
						// fixed; DRB parts are left for ChangeDrawerPositionY.
						if (child.tag != "Cam"&&child.tag!="CamClone" && PanelHdo <= PanelOPHthap + 0.002f&&child.name!="DRVL"&&child.name!="DRVR"&&child.name!="DRFB"&&child.name!="DRFT"&&child.name!="BDR"&& Mathf.Abs (distPanelHdo) <= 0.0002) {
							if (child.name != "DRB") {
								child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y + moveDis, child.transform.localScale.z);
								child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
								child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH + moveDis;
							}
						}
					}
				}
			}
			foreach (Transform child in children) {
				float PanelHdo = child.transform.position.y + child.transform.localScale.y / 2;
				float distPanelHdo = PanelHdo - PanelOPHdo;
				if (child.tag == "Door")
				{
					if (child.transform.position.x <= PanelOPWphai) {					
						if (child.transform.position.x >= PanelOPWtrai && child.name!="PG") {
							if(child.GetComponent<Panel>().doorMultiType=="D1H"
								||child.GetComponent<Panel>().doorMultiType=="D2H"
								||child.GetComponent<Panel>().doorMultiType=="D3H"
								||child.GetComponent<Panel>().doorMultiType=="D4H"){
								// A D*H Door-tagged part whose top is within FT's thickness plus 5
								// mm of FT's top grows with its bottom fixed.
								if (Mathf.Abs(distPanelHdo) <= GOPanel.GetComponent<Panel> ().panelT+0.005f) {
									child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y + moveDis, child.transform.localScale.z);
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis/2, child.transform.position.z);
									child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH + moveDis;
								}
							}
						}
					}
				}
				if (child.tag == "Door") {
					if (child.transform.position.x <= PanelOPWphai) {					
						if (child.transform.position.x >= PanelOPWtrai && child.name!="PG") {
							if(child.GetComponent<Panel>().doorMultiType=="D2V"
								||child.GetComponent<Panel>().doorMultiType=="D3V"
								||child.GetComponent<Panel>().doorMultiType=="D4V"){
								ChangeDoorMultiH (moveDis, GOPanel, children, child);
							}
						}
					}
				}
			}
			foreach (Transform child in children) {
				// DRB parts whose GoParent is named Zone are placed again from their zone's new
				// height.
				if (child.name == "DRB"&&child.GetComponent<Panel>().GoParent.name=="Zone") {
					print ("DR Zone");
					ChangeDrawerPositionY (0, child);
				}
			}
			// FT moves only after all comparisons against its old edges are done.
			GOPanel.transform.position = new Vector3 (GOPanel.transform.position.x, GOPanel.transform.position.y + moveDis, GOPanel.transform.position.z);
		}

		// The module itself grows by moveDis with its bottom fixed.
		GO.transform.localScale = new Vector3 (GO.transform.localScale.x, GO.transform.localScale.y + moveDis, GO.transform.localScale.z);
		GO.transform.position = new Vector3 (GO.transform.position.x, GO.transform.position.y + moveDis / 2, GO.transform.position.z);
		GO.GetComponent<Panel> ().panelH = GO.GetComponent<Panel> ().panelH + moveDis;
		// The temporary FT is destroyed only for the kinds of module that received one.
		foreach(Transform child in children){
			if(child.name=="FT"){
				if (GO.GetComponent<Panel> ().frameType == "KitchenBase"||GO.GetComponent<Panel> ().FG1||
					GO.name=="DR-F") {
					Destroy (child.gameObject);
				}
			}
		}
		// Every part, GO included, goes back under its GoParent.
		foreach (Transform child in children) {
			child.transform.parent = child.GetComponent<Panel> ().GoParent.transform;
		}
	}
	/// <summary>
	/// Moves the HM in MAIN.PANELsellected by txt as a direct edit. Parts above shrink and parts
	/// below grow, and Door-tagged parts follow. The HM's gap values are updated, and handles and
	/// nested OP-DR modules are refreshed afterwards.
	/// </summary>
	public void HMmoveY(float txt){
		GO = MAIN.GOsellected;
		GOPanel = MAIN.PANELsellected;
		moveDis = txt;
		Transform[] childrenModulDR =GO.GetComponentsInChildren<Transform>(true);
		// OP-DR subtrees are detached before the child list is taken so they are not moved; they
		// are refitted at the end.
		foreach(Transform child in childrenModulDR){
			if (child.name == "OP-DR" ) {
				child.parent = null;
			}
		}
		Transform[] children =GO. GetComponentsInChildren<Transform>(true);
		float PanelOPHgo = GO.transform.position.y - GO.transform.localScale.y / 2 + GO.GetComponent<Panel> ().panelT;
		float PanelOPHstanho = GO.transform.position.y + GO.transform.localScale.y / 2 - GO.GetComponent<Panel> ().panelT;
		GO.transform.DetachChildren ();
		// GO is in children, so it is detached too and reattached later.
		foreach (Transform child in children) {
			child.transform.parent = null;
			if (child.name == "Zone" || child.name == "Zone1" || child.name == "Zone2") {
				child.GetComponent<Panel> ().oldPositionX = child.transform.position.x;
				child.GetComponent<Panel> ().oldPositionY = child.transform.position.y;
				child.GetComponent<Panel> ().oldPositionZ = child.transform.position.z;
				child.GetComponent<Panel>().oldLocalScaleX=child.transform.localScale.x;
				child.GetComponent<Panel>().oldLocalScaleY=child.transform.localScale.y;
			}
		}
		if (GOPanel.tag == "HM") {
			float PanelOPHdo = GOPanel.transform.position.y + GOPanel.transform.localScale.y / 2;
			float PanelOPHthap = GOPanel.transform.position.y - GOPanel.transform.localScale.y / 2;
			float PanelOPWtrai = GOPanel.transform.position.x - GOPanel.transform.localScale.x / 2;
			float PanelOPWphai = GOPanel.transform.position.x + GOPanel.transform.localScale.x / 2;
			float ZoneOP=GOPanel.GetComponent<Panel>().ZoneParent.transform.position.y+GOPanel.GetComponent<Panel>().ZoneParent.transform.localScale.y/2;
			foreach (Transform child in children) {
				if (child.tag == "CamClone") {
					child.parent = child.GetComponent<Panel> ().GoParent.transform;
				}
			}
			foreach (Transform child in children) {
				if (child.tag == "Cam"&&child.GetComponent<Panel>().GoParent.transform==GOPanel.transform) {
					child.parent = child.GetComponent<Panel> ().GoParent.transform;
				}
			}
			foreach (Transform child in children) {
				if (child.tag == "Drawer" && child.name!="DR"&&child.name!="DRB") {
					child.parent = child.GetComponent<Panel> ().GoParent.transform;
				}
			}
			// Every part's saved scale is taken from panelW, panelH and panelD, which replaces the
			// zone scales recorded in the loop above.
			foreach (Transform child in children) {
				child.GetComponent<Panel>().oldLocalScaleX = child.GetComponent<Panel> ().panelW;
				child.GetComponent<Panel>().oldLocalScaleY = child.GetComponent<Panel> ().panelH;
				child.GetComponent<Panel>().oldLocalScaleZ = child.GetComponent<Panel> ().panelD;
				child.GetComponent<Panel>().oldPositionX = child.transform.position.x;
				child.GetComponent<Panel>().oldPositionY = child.transform.position.y;
				child.GetComponent<Panel>().oldPositionZ = child.transform.position.z;
			}
			foreach (Transform child in children) {
				float PanelHdo = child.transform.position.y - child.transform.localScale.y / 2;
				float PanelHstanho = child.transform.position.y + child.transform.localScale.y / 2;
				if (child.name == "DRB") {
					PanelHstanho = child.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldPositionY + child.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldLocalScaleY / 2;
					PanelHdo = child.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldPositionY - child.GetComponent<Panel> ().ZoneParent.GetComponent<Panel> ().oldLocalScaleY / 2;
				}
				float distPanelHdo = PanelHdo - PanelOPHdo;
				float distPanelHstanho = PanelHstanho - PanelOPHthap;
				float distPanelHdo1 = PanelHdo - PanelOPHgo;
				float distPanelHstanho1 = PanelHstanho - PanelOPHstanho;
				float distPanelHstanho2 = PanelHstanho - ZoneOP;
				if (child.transform.position.x < PanelOPWphai) {
					if (child.transform.position.x > PanelOPWtrai && child.name != "FT" && child.tag!="Door") {
						// A *B Cam part moves with the HM when its GoParent's saved bottom was on
						// the HM top.
						if (child.tag == "Cam") {
							GameObject goParent = child.GetComponent<Panel> ().GoParent;
							float PanelHdoGoparent = goParent.GetComponent<Panel>().oldPositionY - goParent.GetComponent<Panel>().oldLocalScaleY / 2;
							float PanelHstanhoGoparent = goParent.GetComponent<Panel>().oldPositionY + goParent.GetComponent<Panel>().oldLocalScaleY / 2;
							float distPanelHdoGoparent = PanelHdoGoparent - PanelOPHdo;
							float distPanelHstanhoGoparent = PanelHstanhoGoparent - PanelOPHthap;
							if (Mathf.Abs (distPanelHdoGoparent) <= 0.0002f) {
								if (child.name == "camD15FB" || child.name == "camD15BB" || child.name == "camD3TFB" || child.name == "camD3TBB" || child.name == "camChotFB" || child.name == "camChotBB") {
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
								}
							}
						}
						// A part sitting on the HM top and not above its zone top shrinks from
						// below with its top fixed; a DRB part rides up by moveDis plus its
						// proportional gap change.
						if (child.tag != "Cam"&&child.tag!="CamClone" && PanelHdo >= PanelOPHdo - 0.002f && PanelHstanho<ZoneOP+0.002f&&child.name!="DRVL"&&child.name!="DRVR"&&child.name!="DRFB"&&child.name!="DRFT"&&child.name!="BDR"&& Mathf.Abs (distPanelHdo) <= 0.0002f) {
							if (child.name != "DRB") {
								child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y - moveDis, child.transform.localScale.z);
								child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
								child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH - moveDis;
							}
							if(child.name=="DRB"){
								print ("chanDR moveY topHM");
								ChangeDrawerH (moveDis, child);
							}
						}
					}
				}
				if (child.transform.position.x < PanelOPWphai) {
					if (child.transform.position.x > PanelOPWtrai && child.name != "FB" && child.tag!="Door" && PanelHstanho <= PanelOPHdo + 0.002f) {
						// A *T Cam part moves when its GoParent's saved top touched the HM bottom.
						if (child.tag == "Cam") {
							GameObject goParent = child.GetComponent<Panel> ().GoParent;
							float PanelHdoGoparent = goParent.GetComponent<Panel>().oldPositionY - goParent.GetComponent<Panel>().oldLocalScaleY / 2;
							float PanelHstanhoGoparent = goParent.GetComponent<Panel>().oldPositionY + goParent.GetComponent<Panel>().oldLocalScaleY / 2;
							float distPanelHdoGoparent = PanelHdoGoparent - PanelOPHdo;
							float distPanelHstanhoGoparent = PanelHstanhoGoparent - PanelOPHthap;
							if (Mathf.Abs (distPanelHstanhoGoparent) <= 0.0002f) {
								if (child.name == "camD15FT" || child.name == "camD15BT" || child.name == "camD3TFT" || child.name == "camD3TBT" || child.name == "camChotFT" || child.name == "camChotBT") {
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
								}
							}
						}
						// A part whose top touches the HM bottom grows with its bottom fixed; a
						// DRB part only gets its proportional gap change.
						if (child.tag != "Cam"&&child.tag!="CamClone" && PanelHstanho <= PanelOPHthap + 0.002f&&child.name!="DRVL"&&child.name!="DRVR"&&child.name!="DRFB"&&child.name!="DRFT"&&child.name!="BDR"&& Mathf.Abs (distPanelHstanho) <= 0.0002) {
							if (child.name != "DRB") {
								child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y + moveDis, child.transform.localScale.z);
								child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
								child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH + moveDis;
							}
							if(child.name=="DRB"){
								print ("chanDR moveY bottomHM");
								ChangeDrawerH (0, child);
							}
						}
					}
				}
			}
			// Door-tagged parts are compared with the HM's old edges, as in HMmoveChangeModulH.
			foreach (Transform child in children) {
				float PanelHdo = child.transform.position.y - child.transform.localScale.y / 2;
				float PanelHstanho = child.transform.position.y + child.transform.localScale.y / 2;
				float distPanelHdo1 = PanelHdo - PanelOPHthap;
				float distPanelHstanho1 = PanelOPHdo - PanelHstanho;
				if (child.tag == "Door")
				{
					if (child.transform.position.x <= PanelOPWphai) {					
						if (child.transform.position.x >= PanelOPWtrai && child.name!="PG") {
							if(child.GetComponent<Panel>().doorMultiType=="D1H"
								||child.GetComponent<Panel>().doorMultiType=="D2H"
								||child.GetComponent<Panel>().doorMultiType=="D3H"
								||child.GetComponent<Panel>().doorMultiType=="D4H"){
								if (Mathf.Abs(distPanelHdo1) <= GOPanel.GetComponent<Panel> ().panelT+0.005f) {
									child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y - moveDis, child.transform.localScale.z);
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis/2, child.transform.position.z);
									child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH - moveDis;
								}
								if (Mathf.Abs(distPanelHstanho1) <= GOPanel.GetComponent<Panel> ().panelT+0.005f) {
									child.transform.localScale = new Vector3 (child.transform.localScale.x, child.transform.localScale.y + moveDis, child.transform.localScale.z);
									child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + moveDis/2, child.transform.position.z);
									child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH + moveDis;
								}
							}
						}
					}
				}
				if (child.tag == "Door") {
					if (child.transform.position.x <= PanelOPWphai) {					
						if (child.transform.position.x >= PanelOPWtrai && child.name!="PG") {
							if(child.GetComponent<Panel>().doorMultiType=="D2V"
								||child.GetComponent<Panel>().doorMultiType=="D3V"
								||child.GetComponent<Panel>().doorMultiType=="D4V"){
								ChangeDoorMultiH (moveDis, GOPanel, children, child);
							}
						}
					}
				}
			}
			GOPanel.transform.position = new Vector3 (GOPanel.transform.position.x, GOPanel.transform.position.y + moveDis, GOPanel.transform.position.z);
			// The gaps are kept in step with the move: top 0.5 and bottom 0.3 moved up by 0.1
			// become 0.4 and 0.4.
			GOPanel.GetComponent<Panel> ().distTopHM = GOPanel.GetComponent<Panel> ().distTopHM - moveDis;
			GOPanel.GetComponent<Panel> ().distBottomHM = GOPanel.GetComponent<Panel> ().distBottomHM + moveDis;
		}
		// Zone heights are recorded after the move so ChangeTemplateModulH can measure later
		// growth from them.
		foreach (Transform child in children) {
			if (child.name == "Zone" || child.name == "Zone1" || child.name == "Zone2") {
				child.GetComponent<Panel> ().oldZoneParentH = child.GetComponent<Renderer> ().bounds.size.y + GO.GetComponent<Panel>().panelT;
			}
		}
		foreach (Transform child in children) {
			child.transform.parent = child.GetComponent<Panel> ().GoParent.transform;
		}
		// Handles are redrawn after reattaching, as in ChangeTemplateModulH; Cam parts are not
		// rebuilt here.
		foreach(Transform child in children){
			if(child.name=="HandleCube"){
				Destroy (child.gameObject);
			}
		}
		foreach(Transform child in children){
			if (child.tag == "Door" && child.name != "ParentDoor" && child.name != "PG" && child.GetComponent<Panel>().handleType!="None") {
				this.gameObject.AddComponent<Handle> ().HandleRedraw (child.gameObject);

			}
		}
		// OP-DR, PFR and PFL parts are refitted to their zones in the same way as at the end of
		// ChangeTemplateModulH.
		foreach(Transform child in childrenModulDR){
			if (child.name == "OP-DR" ) {
				GameObject goZoneP0=child.GetComponent<Panel> ().ZoneParent.gameObject;
				float heightZone=goZoneP0.GetComponent<Renderer> ().bounds.size.y;
				Transform[] child1 =child. GetComponentsInChildren<Transform>(true);
				foreach (Transform chi1 in child1) {
					if (chi1.GetComponent<Panel> ().modulType == "DR-F") {
						MAIN._issellected = true;
						MAIN.GOsellected = chi1.gameObject;
						string txtDR_F = (heightZone * 1000).ToString ();
						print ("txtDR_F=" + txtDR_F);
						chi1.gameObject.AddComponent<ChangeModulH> ().ChangeTemplateModulH (txtDR_F);
						chi1.transform.position = new Vector3 (child.GetComponent<Panel> ().ZoneParent.transform.position.x, chi1.transform.position.y, chi1.transform.position.z);
						child.transform.parent = child.GetComponent<Panel> ().GoParent.transform;
						child.gameObject.GetComponent<Panel> ().panelH = chi1.GetComponent<Renderer> ().bounds.size.y;
						child.GetComponent<Panel>().H=child.GetComponent<Panel>().panelH;
					}
				}
			}
			if (child.name == "PFR") {
				child.parent = null;
				child.transform.localScale = new Vector3 (child.transform.localScale.x, child.GetComponent<Panel> ().ZoneParent.GetComponent<Renderer> ().bounds.size.y, child.transform.localScale.z);
				float positionYPFR = child.gameObject.GetComponent<Panel> ().ZoneParent.transform.position.y;
				child.transform.position = new Vector3 (child.transform.position.x, positionYPFR, child.transform.position.z);
				child.transform.parent = child.GetComponent<Panel> ().GoParent.transform;
				child.gameObject.GetComponent<Panel> ().panelH = child.GetComponent<Renderer> ().bounds.size.y;
				child.GetComponent<Panel>().H=child.GetComponent<Panel>().panelH;
			}
			if (child.name == "PFL") {
				child.parent = null;
				child.transform.localScale = new Vector3 (child.transform.localScale.x, child.GetComponent<Panel> ().ZoneParent.GetComponent<Renderer> ().bounds.size.y, child.transform.localScale.z);
				float positionYPFR = child.gameObject.GetComponent<Panel> ().ZoneParent.transform.position.y;
				child.transform.position = new Vector3 (child.transform.position.x, positionYPFR, child.transform.position.z);
				child.transform.parent = child.GetComponent<Panel> ().GoParent.transform;
				child.gameObject.GetComponent<Panel> ().panelH = child.GetComponent<Renderer> ().bounds.size.y;
				child.GetComponent<Panel>().H=child.GetComponent<Panel>().panelH;
			}
		}
	}
	/// <summary>
	/// Sets the selected Door-tagged part's height to txt thousandths, taking the change from the
	/// part next to it so the stack keeps its total height. Needs a selection, a non-zero value, a
	/// selected door and no selected zone.
	/// </summary>
	public void ChangeDoorHdirect(string txt){
		if (MAIN._issellected && float.Parse (txt) != 0&&!MAIN._issellectedZone&MAIN._issellectedDoor) {
			GO = MAIN.GOsellected;
			// The module's thickness is read from GO, which is taken from MAIN.GOsellected just
			// above.
			float dist = GO.GetComponent<Panel> ().panelT;
			float distance = float.Parse (txt) / 1000;
			float heightZone1 = MAIN.GOsellected.transform.position.y + MAIN.GOsellected.GetComponent<Panel> ().H / 2;
			float holdHeightZone2 = MAIN.DOORsellected.GetComponent<Panel>().H;
			float holdDoorH = MAIN.DOORsellected.transform.position.y;
			float ZoneH = holdDoorH+holdHeightZone2/2;
			float heightZone2 = holdDoorH+holdHeightZone2/2-dist;
			// Change in height: target 800 against an H of 0.7 gives +0.1.
			float distPosition = distance - holdHeightZone2;
			// Gap between the door's top and GO's centre plus half of GO's H; above 0.03 the door
			// grows upward, otherwise it grows downward.
			float distance1 = Mathf.Abs (heightZone1 - ZoneH);
			Transform[] children = GO.GetComponentsInChildren<Transform>(true);
			if (MAIN._issellectedDoor) {
				float wDoor = MAIN.DOORsellected.GetComponent<Renderer> ().bounds.size.x;
				float hDoor = MAIN.DOORsellected.GetComponent<Renderer> ().bounds.size.y;
				Vector3 posiitonDoor=MAIN.DOORsellected.transform.position;
				// Old edges of the door, kept so neighbours can be matched to them after the door
				// changes.
				float PanelDoorOPHdo = posiitonDoor.y + hDoor / 2;
				float PanelDoorOPHstanho = posiitonDoor.y- hDoor / 2;
				float PanelDoorOPWtrai = posiitonDoor.x - wDoor / 2;
				float PanelDoorOPWphai = posiitonDoor.x + wDoor / 2;
				Transform[] DOORsellectedChild1 =MAIN.DOORsellected. GetComponentsInChildren<Transform>(true);
				// The door's children and parent are cut so its scale and position can be set in
				// world terms.
				MAIN.DOORsellected.transform.DetachChildren ();
				MAIN.DOORsellected.transform.parent=null;
				float holdHDoor=MAIN.DOORsellected.GetComponent<Renderer> ().bounds.size.y;
				MAIN.DOORsellected.transform.localScale = new Vector3 (wDoor, hDoor + distPosition, MAIN.DOORsellected.transform.localScale.z);
				// Raising the centre by half the change keeps the bottom fixed: 0.7 to 0.8 lifts
				// the centre 0.05.
				if (distance1 > 0.03f) {
					MAIN.DOORsellected.transform.position = new Vector3 (MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y + distPosition / 2, MAIN.DOORsellected.transform.position.z);
				} else {
					print ("topGO");
					// At the top the centre drops by half the change, so the top stays fixed and
					// the bottom moves down.
					MAIN.DOORsellected.transform.position = new Vector3 (MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y - distPosition / 2, MAIN.DOORsellected.transform.position.z);

				}

				MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel> ().GoParent.transform;
				MAIN.DOORsellected.GetComponent<Panel> ().panelH = MAIN.DOORsellected.GetComponent<Panel> ().panelH + distPosition;
				MAIN.DOORsellected.GetComponent<Panel> ().H = MAIN.DOORsellected.GetComponent<Panel> ().panelH;
				foreach (Transform child in children) {
					if (child.tag == "Door" && child != MAIN.DOORsellected.transform) {
						child.parent = null;
						float wDoorTjp = child.GetComponent<Renderer> ().bounds.size.x;
						float hDoorTjp = child.GetComponent<Renderer> ().bounds.size.y;
						float PanelHdoTjp = child.transform.position.y - hDoorTjp / 2;
						float PanelHstanhoTjp = child.transform.position.y + hDoorTjp / 2;
						float distPanelHdo1Tjp = Mathf.Abs (PanelHdoTjp - PanelDoorOPHdo);
						float distPanelHstanho1Tjp = Mathf.Abs (PanelHstanhoTjp - PanelDoorOPHstanho);
						// When the door grew upward, a neighbour whose bottom touched its old top
						// within 5 mm loses the same height from below, keeping its top fixed.
						if (distance1 > 0.03f && distPanelHdo1Tjp <= 0.005f) {
							Transform[] DoorTjpChild = child.GetComponentsInChildren<Transform> (true);
							child.DetachChildren ();
							child.localScale = new Vector3 (wDoorTjp, child.localScale.y - distPosition, child.localScale.z);
							child.position = new Vector3 (child.position.x, child.position.y + distPosition / 2, child.position.z);
							child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH - distPosition;
							child.GetComponent<Panel> ().H = child.GetComponent<Panel> ().panelH;
						}
						// When the door grew downward, a neighbour whose top touched its old
						// bottom loses the height from above, keeping its bottom fixed.
						if (distance1 <= 0.03f && distPanelHstanho1Tjp <= 0.005f) {
							Transform[] DoorTjpChild = child.GetComponentsInChildren<Transform> (true);
							child.DetachChildren ();
							child.localScale = new Vector3 (wDoorTjp, child.localScale.y - distPosition, child.localScale.z);
							child.position = new Vector3 (child.position.x, child.position.y - distPosition / 2, child.position.z);
							child.GetComponent<Panel> ().panelH = child.GetComponent<Panel> ().panelH - distPosition;
							child.GetComponent<Panel> ().H = child.GetComponent<Panel> ().panelH;
						}
						child.parent = child.GetComponent<Panel> ().GoParent.transform;
					}
				}
			}
			// Handles are rebuilt for every Door-tagged part except ParentDoor and PG that keeps a
			// handle.
			foreach (Transform child in children) {
				if (child.name == "HandleCube") {
					print ("deletHandle");
					Destroy (child.gameObject);
				}
			}
			foreach(Transform child in children){			
				if (child.tag == "Door" && child.name != "ParentDoor" && child.name != "PG") {
					print ("redraw");
					if (child.GetComponent<Panel> ().handleType != "None") {
						this.gameObject.AddComponent<Handle> ().HandleRedraw (child.gameObject);
					}
				}
			}
		}
		// Runs even when the guard above fails, so MAIN.DOORsellected must be set whenever this
		// method is called.
		MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel> ().GoParent.transform;
	}
	/// <summary>
	/// After a module grows by k, finds the first module on top of it and shrinks that one by k,
	/// lifting it by k so its bottom meets the new top and its own top stays where it was.
	/// </summary>
	public void ChangeModulNextTopH(float k,GameObject rootModul){
		List<GameObject> renderNGO=new List<GameObject> ();
		// Candidates are the first children of ParentModul-tagged objects that share the GoParent
		// of rootModul's root.
		GameObject[] goOP=GameObject.FindGameObjectsWithTag ("ParentModul");
		foreach (GameObject go in goOP) {
			if (go.GetComponent<Panel> ().GoParent == rootModul.transform.root.GetComponent<Panel> ().GoParent) {
				renderNGO.Add (go.transform.GetChild (0).gameObject);
			}
		}
		// Here Wphai is rootModul's left edge and Wtrai its right edge.
		float rootHomePanelWphai = rootModul.transform.position.x - (rootModul.GetComponent<Renderer> ().bounds.size.x / 2);
		float rootHomePanelWtrai = rootModul.transform.position.x + (rootModul.GetComponent<Renderer> ().bounds.size.x / 2);
		float rootHomePanelHdo = rootModul.transform.position.y + (rootModul.GetComponent<Renderer> ().bounds.size.y / 2);
		float rootHomePanelHstanho = rootModul.transform.position.y - (rootModul.GetComponent<Renderer> ().bounds.size.y / 2);
		foreach (GameObject child in renderNGO) {
			// Only layer 9 objects not tagged Osnap are considered.
			if (child.gameObject.layer == 9&&child.tag!="Osnap") {
				print ("name="+child.name);
				float wRenderN = child.transform.position.x - (child.GetComponent<Renderer> ().bounds.size.x / 2);
				float wRenderP = child.transform.position.x + (child.GetComponent<Renderer> ().bounds.size.x / 2);
				float hRenderH = child.transform.position.y + (child.GetComponent<Renderer> ().bounds.size.y / 2);
				float hRenderT = child.transform.position.y - (child.GetComponent<Renderer> ().bounds.size.y / 2);
				// A candidate qualifies when its bottom lies k below rootModul's top, where that
				// top was before growing: top 1.0, k 0.1 and a bottom at 0.9 give 0.
				float ff = rootHomePanelHdo - k - hRenderT;
				if (Mathf.Abs (ff) <= 0.002f) {
					
					// The four tests together accept any horizontal overlap: the candidate's left
					// or right edge inside rootModul, or rootModul's right or left edge inside the
					// candidate.
					if (wRenderN < rootHomePanelWtrai && wRenderN >= rootHomePanelWphai) {					
						MAIN.GOsellected = child.gameObject;
						// The new height goes out as thousandths and ChangeTemplateModulH divides
						// it back; both ToString and float.Parse use the current culture, so the
						// decimal separator matches. Height 0.6 with k 0.1 sends "500".
						string txtHM2H = ((MAIN.GOsellected.GetComponent<Panel> ().panelH - k) * 1000).ToString ();
						ChangeTemplateModulH (txtHM2H);
						// ChangeTemplateModulH keeps the bottom fixed, so lifting by k moves the
						// bottom onto rootModul's top and leaves the candidate's top unchanged.
						child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + k, child.transform.position.z);
						// Only the first overlapping candidate is adjusted; the method returns
						// after it.
						return;
					}
					if (wRenderP <= rootHomePanelWtrai && wRenderP > rootHomePanelWphai) {					
						MAIN.GOsellected = child.gameObject;
						string txtHM2H = ((MAIN.GOsellected.GetComponent<Panel> ().panelH - k) * 1000).ToString ();
						ChangeTemplateModulH (txtHM2H);
						child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + k, child.transform.position.z);
						return;
					}
					if (rootHomePanelWtrai <= wRenderP && rootHomePanelWtrai > wRenderN) {					
						MAIN.GOsellected = child.gameObject;
						string txtHM2H = ((MAIN.GOsellected.GetComponent<Panel> ().panelH - k) * 1000).ToString ();
						ChangeTemplateModulH (txtHM2H);
						child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + k, child.transform.position.z);
						return;
					} 
					if (rootHomePanelWphai < wRenderP && rootHomePanelWphai >= wRenderN) {					
						MAIN.GOsellected = child.gameObject;
						string txtHM2H = ((MAIN.GOsellected.GetComponent<Panel> ().panelH - k) * 1000).ToString ();
						ChangeTemplateModulH (txtHM2H);
						child.transform.position = new Vector3 (child.transform.position.x, child.transform.position.y + k, child.transform.position.z);
						return;
					}
				}
			}
		}
	}

}

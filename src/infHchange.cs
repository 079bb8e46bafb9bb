/*
 * Changes the height of a selected object from the text typed into an InputField, where the typed
 * number is divided by 1000 to get scene units, and then stretches, moves and re-attaches that
 * object's child parts so they fit the new size. Start wires the field's end-edit event to
 * changeH1. changeH1 saves an undo step and hands the edit to helper components chosen by the
 * static selection flags on MAIN. SubmitName does the geometry in place for a selected panel,
 * module, zone, door or section, and StretchH, StretchDoorH, StretchVM and MoveDoorH do the same
 * for Stretch.GoStartStr. Most paths share one pattern: collect every descendant, detach them,
 * resize so the bottom edge stays put, shift parts by the static height change k, then re-parent
 * to GoParent or ZoneParent and refresh them with Panel.addPanelData. DoorTag and MoveHandleY
 * share k out over single and split door parts and their handle cubes.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// The static fields GO, infH and k are shared by every instance, so the last call on any instance
/// decides their values. The other fields are per instance and are overwritten at the start of each
/// resize.
/// </summary>
public class infHchange : MonoBehaviour {
	/// <summary>
	/// Board thickness used for offsets from the top and sides. The 0.018 default only lasts until
	/// a resize copies in the module's panelT or createCube.t.
	/// </summary>
	float t=0.018f;
	/// <summary>
	/// The object being resized. Each entry method reassigns it before use, so its value between
	/// calls is whatever the last resize left there.
	/// </summary>
	static GameObject GO;
	/// <summary>
	/// Set by Start to this object's InputField. Because it is static, it ends up holding the field
	/// of the last instance whose Start ran with an InputField present.
	/// </summary>
	public static InputField infH;
	/// <summary>
	/// Height (localScale.y, or bounds height in the stretch methods) before the resize, paired
	/// with oldPosY so the new centre can keep the bottom edge fixed.
	/// </summary>
	public float oldTranY;
	public float oldPosY;
	/// <summary>
	/// World y of the underside of the top board, found as top edge minus t. Inner parts whose top
	/// lies within a small tolerance of it are treated as reaching the top and are stretched by k.
	/// </summary>
	public float modulTopY;
	/// <summary>
	/// Top of the Zone2 part above an HM, measured as the HM's y + t/2 + zoneH. It is compared
	/// against modulTopY.
	/// </summary>
	public float zoneTopY;
	public float zoneH;
	/// <summary>
	/// Height change, new height minus old, in scene units. Parts above the resized region move by
	/// k, and parts spanning it grow by k while their centre rises by k/2.
	/// </summary>
	public static  float k;
	/// <summary>
	/// Top face of the current HM part, found as its centre y plus half a board. A stretched Zone2
	/// is rebuilt upward from this height.
	/// </summary>
	public float a;

	// Use this for initialization
	void  Start () {
		if (gameObject.GetComponent<InputField>() == null) return; // added as a helper elsewhere: keep the field
		// Caches this object's field in the static infH before the listener is attached.
		infH =gameObject.GetComponent<InputField>();
		InputField field = gameObject.GetComponent<InputField>();
		// Assigning a new SubmitEvent to onEndEdit replaces the whole event, so listeners
		// registered on the field earlier no longer fire; only changeH1 receives the finished
		// text.
		InputField.SubmitEvent e = new InputField.SubmitEvent();
		e.AddListener(changeH1);
		field.onEndEdit = e;
		
	}

	/// <summary>
	/// Runs when editing ends. It records an undo state first, then for each selection flag on MAIN
	/// that is set, it delegates to a helper component or moves HM parts next to the selected zone.
	/// The checks are separate ifs, so if several flags are set, several branches run on the same
	/// text.
	/// </summary>
	public void changeH1(string  txt){
		// The undo snapshot is taken before any height change below. Each call adds another
		// UndoRedo component to this object rather than reusing one.
		gameObject.AddComponent<UndoRedo>().SaveStackUndo();
		
		GO = MAIN.GOsellected;
		float GOt = GO.GetComponent<Panel> ().panelT;
		
		// Change between the typed height and the module's stored panelH. For example, "800" with
		// panelH 0.72 gives 0.8 - 0.72 = 0.08. It is only passed on in the block-edit branch at
		// the end.
		float moveY =float.Parse(txt)/1000f-GO.GetComponent<Panel> ().panelH;
		// The true argument includes inactive objects, and the result includes GO itself. The zone
		// heights stored next (panelH plus the module's board thickness) are written before any
		// branch below changes sizes.
		Transform[] childs = GO.GetComponentsInChildren<Transform>(true);
		foreach (Transform child in childs) {
			if (child.name == "Zone" || child.name == "Zone1" || child.name == "Zone2") {
				child.GetComponent<Panel> ().oldZoneParentH = child.GetComponent<Panel> ().panelH + GOt;
			}
		}
		
		if (MAIN._issellectedBLOCK) {
			gameObject.AddComponent<BlockHchange>().ChangeBlockInsertH(txt);
			
		}
		
		if (MAIN._issellectedDoor) {
			gameObject.AddComponent<ChangeModulH>().ChangeDoorHdirect(txt);
			
		}
		
		if (MAIN._issellectedZone) {
			// Height change for the selected zone. For example, a zone with panelH 0.3 and typed
			// "350" gives doorD = 0.05.
			float doorD=float.Parse(txt)/1000f-MAIN.ZONEsellected.GetComponent<Panel>().panelH;
			// Inner top of the module: centre plus half panelH, minus one board thickness.
			float ZoneTopY=MAIN.GOsellected.transform.position.y+MAIN.GOsellected.GetComponent<Panel>().panelH/2-GOt;
			float ZoneR=MAIN.ZONEsellected.transform.position.x+MAIN.ZONEsellected.GetComponent<Panel>().panelW/2;
			float ZoneL=MAIN.ZONEsellected.transform.position.x-MAIN.ZONEsellected.GetComponent<Panel>().panelW/2;
			// ZoneBut holds the zone's top edge and ZoneLeft its bottom edge, both taken as centre
			// y ± half panelH. ZoneR and ZoneL are its right and left edges.
			float ZoneBut=MAIN.ZONEsellected.transform.position.y+MAIN.ZONEsellected.GetComponent<Panel>().panelH/2;
			float ZoneLeft=MAIN.ZONEsellected.transform.position.y-MAIN.ZONEsellected.GetComponent<Panel>().panelH/2;
			foreach (Transform child in childs) {
				if (child.name == "HM") {
					// Same edges for the HM part: HMbut is its top and HMleft1 its bottom, with
					// HMleft and HMright as its horizontal extent.
					float HMleft=child.transform.position.x-child.GetComponent<Panel>().panelW/2;
					float HMright=child.transform.position.x+child.GetComponent<Panel>().panelW/2;
					float HMbut=child.transform.position.y+child.GetComponent<Panel>().panelH/2;
					float HMleft1=child.transform.position.y-child.GetComponent<Panel>().panelH/2;
					float zDisToLeft =HMbut-ZoneLeft;
					float disBut=HMleft1-ZoneBut;
					float ZoneOldTop=ZoneTopY-ZoneBut;
					
					// Matches an HM whose bottom rests on the zone's top within 0.002 and whose
					// width covers the zone. That HM becomes the selected panel and is moved by
					// +doorD, so the shelf above follows the zone's new top.
					if(Mathf.Abs(disBut)<=0.002f && ZoneR<=HMright+0.002f&&ZoneL>=HMleft-0.002f){
						MAIN.PANELsellected = child.gameObject;
						gameObject.AddComponent<ChangeModulH>().HMmoveY(doorD);
					}
					
					// Matches an HM directly under a zone whose top is flush with the module's
					// inner top. It is moved by -doorD, so the zone grows downward instead. Both
					// tests can pick different HM parts in one pass.
					if(Mathf.Abs(ZoneOldTop)<=0.002f && Mathf.Abs(zDisToLeft)<=0.002f && ZoneR<=HMright+0.002f && ZoneL>=HMleft-0.002f){
						print ("-k");
						MAIN.PANELsellected = child.gameObject;
						gameObject.AddComponent<ChangeModulH>().HMmoveY(-doorD);
					}
				}
			}
		}
		
		// A plain module selection outside block-edit mode only resizes the template module.
		if (MAIN._issellected && !MAIN._issellectedPanel && !MAIN._issellectedZone && !MAIN._issellectedDoor && !MAIN._issellectedBLOCK && !Block.editBlockMode ) {
			
			gameObject.AddComponent<ChangeModulH>().ChangeTemplateModulH(txt);
			
		}
		// In block-edit mode the module is resized and the parts stacked above it are shifted by
		// moveY. This test does not check the block flag.
		if (MAIN._issellected && !MAIN._issellectedPanel && !MAIN._issellectedZone && !MAIN._issellectedDoor && Block.editBlockMode ) {
			print ("changeW modul inBlock");
			gameObject.AddComponent<ChangeModulH>().ChangeTemplateModulH(txt);
			gameObject.AddComponent<ChangeModulH>().ChangeModulNextTopH(moveY,MAIN.GOsellected);
		}

			
	}
	/// <summary>
	/// The module is turned back to zero rotation about the vertical axis so that SubmitName's
	/// world-x arithmetic (side boards, HM and zone x comparisons) lines up with the module's
	/// width. It is turned again afterwards, and this second turn must stay after the call.
	/// </summary>
	public void changeH(string  txt){
		MAIN.GOsellected.transform.Rotate(Vector3.down,-MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
		SubmitName(txt);
		MAIN.GOsellected.transform.Rotate(Vector3.down,MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
	}
	/// <summary>
	/// Applies a typed height directly to the current selection. Each branch below re-parses txt,
	/// so text that is not a number makes float.Parse throw, and a value of 0 skips every branch.
	/// Separate ifs mean a section resize can run in the same call as another branch.
	/// </summary>
	public void SubmitName (string  txt){
		
		if (MAIN._issellected && float.Parse (txt) != 0   && MAIN._issellectedPanel  ) {
			// Only parts named DR or DRB are resized here. Any other selected panel is left
			// unchanged.
			if(MAIN.PANELsellected.name=="DR" || MAIN.PANELsellected.name=="DRB"){
				float thicK =float.Parse (txt)/1000f;
				// tranY is the old world height from the renderer bounds, not panelH.
				float tranY =MAIN.PANELsellected.GetComponent<Renderer>().bounds.size.y;
				MAIN.PANELsellected.transform.parent=null;
				
				// Descendants are gathered before DetachChildren so the loop can still reach them
				// once they are unparented. The array includes the selected panel itself.
				Transform[] childs = MAIN.PANELsellected.GetComponentsInChildren<Transform>(true);
				MAIN.PANELsellected.transform.DetachChildren();
				foreach(Transform child in childs){
					if(child.name=="DR" ||child.name=="DRB"||child.name=="DRVL" ||child.name=="DRVR" ||child.name=="DRFB"||child.name=="DRFT"){
						// Each matching part gets the new height outright and is raised by (thicK
						// - tranY)/2, so its bottom stays fixed. For example, going from 0.5 to
						// "600" raises it by 0.05.
						child.transform.localScale=new Vector3(child.transform.localScale.x,thicK,child.transform.localScale.z);
						child.transform.position=new Vector3(child.transform.position.x,child.transform.position.y+(thicK-tranY)/2,child.transform.position.z);
						
					}
					child.transform.parent=MAIN.PANELsellected.transform;
					
					
					Panel.addPanelData(child.gameObject,MAIN.GOsellected);
					
				}
				MAIN.PANELsellected.transform.parent = MAIN.PANELsellected.GetComponent<Panel>().ZoneParent.transform;
				// The displayed height is read back from the bounds after re-parenting and rounded
				// to two decimals in thousandths. panelH is then set to the typed value.
				MAIN.txtH= Math.Round((MAIN.PANELsellected.transform.GetComponent<Renderer>().bounds.size.y*1000f),2).ToString();
				MAIN.PANELsellected.GetComponent<Panel>().panelH=thicK;
				
			}
		}
		
		
		// Module branch. It runs when a module is selected and no panel, door or zone flag is set.
		if (MAIN._issellected && float.Parse (txt) != 0  && !MAIN._issellectedPanel  && !MAIN._issellectedDoor && !MAIN._issellectedZone) {
			print ("Submit1name="+MAIN.GOsellected.name);
			GO = MAIN.GOsellected;
			t = GO.GetComponent<Panel>().panelT;
			
			oldTranY = GO.transform.localScale.y;
			oldPosY = GO.transform.position.y;
			// topHight is the module's outer top, and modulTopY the underside of its top board.
			// Both are taken before scaling, so parts can be matched against the old geometry.
			float topHight = GO.transform.position.y + GO.transform.localScale.y / 2;
			modulTopY = GO.transform.position.y + GO.transform.localScale.y / 2 - t;
			
			Transform[] childs = GO.GetComponentsInChildren<Transform>(true);
			
			// DetachChildren only frees direct children. Cam parts and FT1/FT2 deeper in the
			// hierarchy are unparented next, so the module's rescale does not drag them and they
			// can be placed separately.
			GO.transform.DetachChildren();
			
			
			foreach (Transform child1 in childs) {
				if (child1.tag == "Cam" || child1.name == "FT1" || child1.name == "FT2") {
					child1.transform.parent=null;
				}
			}
			// The module takes the typed height and is raised by half the difference, keeping its
			// bottom fixed. For example, 0.72 to "800" gives moveY 0.04 and k 0.08, so the top
			// rises by 0.08.
			GO.transform.localScale=new Vector3(GO.transform.localScale.x,float.Parse (txt)/1000f,GO.transform.localScale.z);
			float moveY =GO.transform.localScale.y/2-oldTranY/2;
			GO.transform.position=new Vector3(GO.transform.position.x,oldPosY+moveY,GO.transform.position.z);
			k = GO.transform.localScale.y-oldTranY ;
				// panelH always takes the new height; Wall modules also copy it into H.
				GO.GetComponent<Panel>().panelH = float.Parse (txt)/1000f;
			if(GO.GetComponent<Panel>().modulType=="Wall"){
				GO.GetComponent<Panel>().panelH =float.Parse (txt)/1000f;
				GO.GetComponent<Panel>().H=GO.GetComponent<Panel>().panelH;
			}
			foreach (Transform child in childs) {
				//####-P
				if(child.name =="P" && child.GetComponent<Panel>().panelType != "Wall"){
					child.transform.localScale=new Vector3(GO.transform.localScale.x,float.Parse (txt)/1000f,GO.transform.localScale.z);
				child.transform.position=new Vector3(GO.transform.position.x,GO.transform.position.y,GO.transform.position.z);
				child.transform.parent =GO.transform;
				
				Panel.addPanelData(child.gameObject,GO);
					if(child.GetComponent<Panel>().panelDirection=="V" ){
					child.GetComponent<Panel>().panelW =child.GetComponent<Panel>().H;
					}
					if(child.GetComponent<Panel>().panelDirection=="F" ){
						child.GetComponent<Panel>().panelW =child.GetComponent<Panel>().H;
					}
				}
				// Wall-type panels get the same box, but their panelH and H are set directly and
				// addPanelData is not called.
				if(child.name =="P" && child.GetComponent<Panel>().panelType == "Wall"){
					child.transform.localScale=new Vector3(GO.transform.localScale.x,float.Parse (txt)/1000f,GO.transform.localScale.z);
					child.transform.position=new Vector3(GO.transform.position.x,GO.transform.position.y,GO.transform.position.z);
					child.transform.parent =GO.transform;
					child.GetComponent<Panel>().panelH=float.Parse (txt)/1000f;
					child.GetComponent<Panel>().H=child.GetComponent<Panel>().panelH;
					
				}
				//####-PG
				if(child.name =="PG"){
					// PG parts ride up with the top by k and go back to their own GoParent.
					child.transform.position=new Vector3(child.transform.position.x,child.transform.position.y+k,child.transform.position.z);
					child.transform.parent=child.GetComponent<Panel>().GoParent.transform;
				}
				//####-VL
				if(child.name =="VL"){
					
					print ("child.transform.localScale.z="+child.transform.localScale.z);
					// The left side is rebuilt one board thick, its height grows by k, and it is
					// raised by k/2 so its bottom stays put. Its x is snapped to the inner left
					// edge. For example, width 0.6 and t 0.018 give x = centre - 0.291.
					child.transform.localScale=new Vector3(t,child.GetComponent<Renderer>().bounds.size.y+k,child.transform.localScale.z);
					float Xtran=GO.transform.position.x-(GO.transform.localScale.x/2-t/2);
					child.transform.position=new Vector3(Xtran,child.transform.position.y+k/2,child.transform.position.z);
					child.transform.parent =GO.transform;
					
					Panel.addPanelData(child.gameObject,GO);
					print("OK");
					
				}
				//####-VR
				if(child.name =="VR"){
					// Mirror of the left side: snapped to the inner right edge with the same
					// height change.
					child.transform.localScale=new Vector3(t,child.GetComponent<Renderer>().bounds.size.y+k,child.transform.localScale.z);
					float Xtran=GO.transform.position.x+(GO.transform.localScale.x/2-t/2);
					child.transform.position=new Vector3(Xtran,child.transform.position.y+k/2,child.transform.position.z);
					child.transform.parent =GO.transform;
					
					Panel.addPanelData(child.gameObject,GO);
				}
				//####-FB
				if(child.name =="FB" || child.name =="FB1" || child.name =="FB2"){
					// Bottom boards are reset to one board thickness and re-centred in x. Their y
					// is not changed, because the module grows upward from its base.
					child.transform.localScale=new Vector3(child.transform.localScale.x,t,child.transform.localScale.z);
					child.transform.position=new Vector3(GO.transform.position.x,child.transform.position.y,child.transform.position.z);
					child.transform.parent =GO.transform;
					Panel.addPanelData(child.gameObject,GO);
				}
				//####-FT
				if(child.name =="FT" ){
					// The top board keeps one board thickness and rises by the full k.
					child.transform.localScale=new Vector3(child.transform.localScale.x,t,child.transform.localScale.z);
					float Ytran=child.transform.position.y+k;
					child.transform.position=new Vector3(GO.transform.position.x,Ytran,child.transform.position.z);
					child.transform.parent =GO.transform;
					Panel.addPanelData(child.gameObject,GO);
				}
				if(child.name =="FT1" || child.name =="FT2"){
					// FT1 and FT2 rise by k and are re-centred in x. They stay unparented until
					// the final loop.
					float Ytran=child.transform.position.y+k;
					child.transform.position=new Vector3(GO.transform.position.x,Ytran,child.transform.position.z);
					
				}
				//####-ZoneTop
				if(child.name =="ZoneTop" ){
					// ZoneTop rises with the top and returns to its GoParent.
					float Ytran=child.transform.position.y+k;
					child.transform.position=new Vector3(GO.transform.position.x,Ytran,child.transform.position.z);
					child.transform.parent=child.GetComponent<Panel>().GoParent.transform;
				}
				////####-BA
				if(child.name =="BA" ){
					// childBA includes BA itself. camRanhTop and camRanhBottom are unparented
					// first so that scaling BA does not stretch them.
					Transform[] childBA = child.GetComponentsInChildren<Transform>(true);
					foreach(Transform child1 in childBA){
						if(child1.name =="camRanhTop" ||child1.name =="camRanhBottom"){
							child1.parent=null;
						}
					}
					// BA grows by k from its bottom.
					child.transform.localScale=new Vector3(child.transform.localScale.x,child.GetComponent<Renderer>().bounds.size.y+k,child.transform.localScale.z);
					child.transform.position=new Vector3(GO.transform.position.x,child.transform.position.y+k/2,child.transform.position.z);
					child.transform.parent =GO.transform;
					
					Panel.addPanelData(child.gameObject,GO);
					// camRanhTop moves up by k, and camRanhLeft and camRanhRight gain k in panelW
					// and H. Every entry, BA included, is then set under its own GoParent.
					foreach(Transform child1 in childBA){
						if(child1.name =="camRanhTop" ){
							child1.position=new Vector3(child1.position.x,child1.position.y+k,child1.position.z);
							
						}
						if(child1.name =="camRanhLeft" || child1.name =="camRanhRight" ){
							child1.GetComponent<Panel>().panelW =child1.GetComponent<Panel>().panelW+k;
							child1.GetComponent<Panel>().H=child1.GetComponent<Panel>().panelW;
						}
						child1.transform.parent=child1.GetComponent<Panel>().GoParent.transform;
					}
					
				}
				// Foot parts are not moved; they are only re-attached and refreshed.
				if(child.tag =="Foot"){
					
					child.transform.parent=child.GetComponent<Panel>().GoParent.transform;
					Panel.addPanelData(child.gameObject,GO);
				}
				if(child.name =="ZoneFoot"){
					child.transform.parent=child.GetComponent<Panel>().GoParent.transform;
				}	
				if(child.tag =="Cam" || child.tag=="CamClone"){
					
					// The three tests that follow are separate ifs, so a Cam part that meets more
					// than one of them is moved by k once per match.
					float disIn=topHight-t -0.034f-child.transform.position.y;
					if(disIn>-0.002f && disIn<0.002f && child.GetComponent<Panel>().GoParent.name!="FT1" &&child.GetComponent<Panel>().GoParent.name!="FT2" ){
						
						
						// Only camD15FT and camD15BT move here, when their y lies within 0.002 of
						// that fixed distance below the top board, and only if they do not hang
						// under FT1 or FT2.
						if (child.name == "camD15FT" || child.name == "camD15BT") {
							child.transform.position=new Vector3(child.transform.position.x,child.transform.position.y + k,child.transform.position.z);
							
						}
					}
					
					// Cam parts (not CamClone) belonging to FT1 or FT2 rise by k, matching those
					// boards.
					if(child.GetComponent<Panel>().GoParent.name=="FT2" || child.GetComponent<Panel>().GoParent.name=="FT1" ){
						if(child.tag =="Cam"){
							child.transform.position=new Vector3(child.transform.position.x,child.transform.position.y + k,child.transform.position.z);
							print( "FT2");
							print( "k="+k);
						}
					}
					// Cam parts whose y lies inside a one-board band under the top (offset by
					// modulTopHight) rise by k, except in KitchenBase frames.
					float disToTop=topHight-t-GO.GetComponent<Panel>().modulTopHight;
					if(child.transform.position.y > disToTop){
						if(child.transform.position.y < disToTop+t && GO.GetComponent<Panel>().frameType!="KitchenBase"){
							child.transform.position=new Vector3(child.transform.position.x,child.transform.position.y + k,child.transform.position.z);
							
						}
						
					}
					child.transform.parent=child.GetComponent<Panel>().GoParent.transform;
				
				}
				//####-HM
				if (child.name == "HM") {
					// The HM part itself is not moved. Only a Zone2 above it may change.
					a = child.transform.position.y+t/2;
					Transform[] childHM = child.GetComponentsInChildren<Transform>(true);
					child.transform.position=new Vector3(child.position.x,child.position.y,child.position.z);
					child.DetachChildren();
					Panel.addPanelData(child.gameObject,GO);
					foreach(Transform child1 in childHM){
						if(child1.name =="Zone2"){
							zoneH = child1.gameObject.GetComponent<Renderer> ().bounds.size.y;
							zoneTopY = child.transform.position.y+t/2+zoneH;
							float disToTop =modulTopY-zoneTopY;
							// Zone2 is stretched only if its top lies within 0.0002 of the
							// underside of the top board. For example, with HM y 0.4, t 0.018 and
							// zoneH 0.3, zoneTopY is 0.709. With k 0.08 the zone becomes 0.38
							// high, centred at 0.409 + 0.19 = 0.599.
							if (disToTop >= -0.0002 && disToTop <= 0.0002) {
								Transform[] childZone2 = child1.GetComponentsInChildren<Transform>(true);
								child1.DetachChildren ();
								float oldZoneYtran = child1.GetComponent<Renderer>().bounds.size.y;
								child1.transform.localScale=new Vector3(child1.transform.localScale.x,zoneH+k,child1.transform.localScale.z);
								child1.transform.position=new Vector3(child1.transform.position.x,a+(zoneH+k)/2,child1.transform.position.z);
								child1.GetComponent<Panel>().panelH = child1.GetComponent<Panel>().panelH+k;
								child1.GetComponent<Panel>().H = child1.GetComponent<Panel>().panelH;
								float ZoneYtran = child1.GetComponent<Renderer>().bounds.size.y;
								// The bounds difference, rather than k, is passed to DoorTag, so
								// doors inside grow by the zone's measured change.
								float ZoneYdis = ZoneYtran-oldZoneYtran;
								foreach (Transform child2 in childZone2) {
									DoorTag(child2,ZoneYdis,GO);
								}
							}
							else{
								child1.transform.localScale=new Vector3(child1.transform.localScale.x,child1.transform.localScale.y,child1.transform.localScale.z);
								child1.transform.position=new Vector3(child1.transform.position.x,child1.transform.position.y,child1.transform.position.z);
							}
							child1.transform.parent=child.transform;
						}
						if(child1.name =="Zone1"){
							child1.transform.parent=child.transform;
						}
						
						
					}
					child.transform.parent=GO.transform;
				}
				
				//####-VM
				if(child.name =="VM"){
					// modulTopHight is read from MAIN.GOsellected, which GO was set to at the
					// start of this branch.
					float modulTop =MAIN.GOsellected.GetComponent<Panel>().modulTopHight;
					float Xtran=child.transform.position.y;

					float VMh=child.transform.localScale.y;
					float VMtop=Xtran+VMh/2;
					// A VM part is stretched only if its top, plus modulTopHight, is within 0.0002
					// of the underside of the top board. Otherwise it is just re-parented to the
					// module.
					float disVM=modulTopY-VMtop-modulTop;
					if(disVM >=-0.0002 && disVM <=0.0002){
						// Door-tagged parts are lifted out of the VM before it is scaled so they
						// are not distorted by it. They are sized by DoorTag and put back under
						// their GoParent in the last loop.
						Transform[] VMchilds = child.GetComponentsInChildren<Transform>(true);
						foreach(Transform child1 in VMchilds){
							if(child1.tag=="Door"){
								child1.transform.parent=null;
							}
						}
						child.DetachChildren();
						float oldYtran= child.GetComponent<Renderer>().bounds.size.y;
						child.transform.localScale=new Vector3(child.transform.localScale.x,VMh+k,child.transform.localScale.z);
						child.transform.position=new Vector3(child.transform.position.x,Xtran+k/2,child.transform.position.z);
						Panel.addPanelData(child.gameObject,GO);
						float Ytran= child.GetComponent<Renderer>().bounds.size.y;
						float ZDLHtran=Ytran-oldYtran;
						foreach(Transform child1 in VMchilds){
	
							// Zone and Hide parts inside the VM take the VM's new height and
							// centre, and have k added to panelH and H.
							if(child1.tag=="Zone" || child1.tag=="Hide"){
								child1.DetachChildren();
								child1.transform.localScale=new Vector3(child1.transform.localScale.x,VMh+k,child1.transform.localScale.z);
								child1.transform.position=new Vector3(child1.transform.position.x,Xtran+k/2,child1.transform.position.z);
								child1.transform.parent=child.transform;
								child1.GetComponent<Panel>().panelH =child1.GetComponent<Panel>().panelH+k;
								child1.GetComponent<Panel>().H=child1.GetComponent<Panel>().panelH;

							}
							// DoorTag runs on every collected descendant, including the VM. It
							// only resizes Door or Invisible tagged parts, using the VM's measured
							// height change.
							DoorTag(child1,ZDLHtran,GO);
						}
						
						foreach(Transform child1 in VMchilds){
							if(child1.tag=="Door"){
								child1.transform.parent=child1.GetComponent<Panel>().GoParent.transform;
							}
						}
					}
					else{
						child.transform.parent=GO.transform ;
					}
					child.transform.parent =GO.transform;
					
				}
				//####-Zone
				if (child.name == "Zone") {
					// Every part named Zone grows by k from its bottom, whatever its position. Its
					// contents are detached first and passed to DoorTag with the measured change.
					Transform[] childZoneChilds = child.GetComponentsInChildren<Transform>(true);
					child.DetachChildren();
					float  oldYzoneTran = child.GetComponent<Renderer>().bounds.size.y;  
					child.transform.localScale=new Vector3(child.transform.localScale.x,child.GetComponent<Renderer>().bounds.size.y+k,child.transform.localScale.z);
					child.transform.position=new Vector3(child.transform.position.x,child.transform.position.y+k/2,child.transform.position.z);
					child.GetComponent<Panel>().panelH = child.GetComponent<Panel>().panelH+k;
					child.GetComponent<Panel>().H = child.GetComponent<Panel>().panelH;
					
					float childYzone = child.GetComponent<Renderer>().bounds.size.y;
					float ZDLHtran = childYzone-oldYzoneTran;
					foreach (Transform child1 in childZoneChilds) {
						DoorTag(child1,ZDLHtran,GO);
					}
					child.transform.parent = GO.transform ;
				}
				//--D
				if(child.name =="DR" || child.name =="DRB"){
					// DR and DRB return to their ZoneParent without being resized.
					child.transform.parent=child.GetComponent<Panel>().ZoneParent.transform;
					
				}
			}
			// FT1 and FT2 are refreshed and re-attached only after the main loop has finished
			// moving every part, including Cam parts that may hang under them.
			foreach (Transform child in childs) {
				
				if (child.name == "FT1" || child.name == "FT2") {
					Panel.addPanelData(child.gameObject,GO);
					child.transform.parent=child.GetComponent<Panel>().GoParent.transform;
				}
				
			}
		}
		
		
		
		// Resizing a selected zone is done by finding the HM part directly above it and moving
		// that part through infYchange.
		if (MAIN._issellected && float.Parse (txt) != 0   && MAIN._issellectedZone ) {
			Transform[] childs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
			float ZoneTopY = MAIN.ZONEsellected.transform.position.y+MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y/2;
			foreach (Transform child in childs) {
				if (child.name == "HM") {
					// The HM's x must equal the zone's x exactly, and its bottom must lie within
					// 0.002 of the zone's top.
					if(child.transform.position.x ==MAIN.ZONEsellected.transform.position.x){
						float HMbot = child.transform.position.y-child.GetComponent<Renderer>().bounds.size.y/2;
						float Xhight= ZoneTopY -HMbot;
						if(Xhight>=-0.002f && Xhight <=0.002f){
							Debug.Log("OK");
							MAIN.PANELsellected =child.gameObject;
							// The HM becomes the selected panel, and the panel flag is set before
							// the move and left set afterwards.
							MAIN._issellectedPanel=true;
							// The change is passed in thousandths. For example, a zone 0.3 high
							// and typed "350" send "50" (up to float rounding) to
							// infYchange.SubmitName.
							float moveY = float.Parse (txt)/1000f-MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
							MAIN.PANELsellected.AddComponent<infYchange>().SubmitName((moveY*1000f).ToString());
						}
						
					}
				}
				
			}
		}
		
		
		
		// Door branch. It resizes the selected door by k and takes the same amount from a door
		// touching it.
		if (MAIN._issellected && float.Parse (txt) != 0   && !MAIN._issellectedZone && MAIN._issellectedDoor ) {
			
			GO = MAIN.GOsellected;
			t = GO.GetComponent<Panel>().panelT;
			
			float doorH = float.Parse (txt)/1000f;
			// BodyY is the module's top, taken as its centre plus H/2. toleran is the gap between
			// it and the door's old top (centre plus H/2).
			float BodyY = (MAIN.GOsellected.transform.position.y + MAIN.GOsellected.GetComponent<Panel>().H/2);
			oldTranY = MAIN.DOORsellected.GetComponent<Panel>().H;
			oldPosY = MAIN.DOORsellected.transform.position.y;
			float topHight = oldPosY + oldTranY/2;
			modulTopY =  oldPosY + oldTranY/2 - t;
			k = doorH-oldTranY;
			float toleran = Mathf.Abs(BodyY-topHight);
			
			Transform[] childs = GO.GetComponentsInChildren<Transform>(true);
			if (MAIN._issellectedDoor) {
				// The old size and edges are read from the renderer bounds before the door is
				// detached and scaled.
				float oldDoorW = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
				float oldDoorH = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
				Vector3 childPos =  MAIN.DOORsellected.transform.position;

				float oldDoorBottom =childPos.y-oldDoorH/2;
				float oldDoorTop =childPos.y+oldDoorH/2;
				Transform[] childDoors = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
				MAIN.DOORsellected.transform.DetachChildren();
				MAIN.DOORsellected.transform.parent=null;
				
				MAIN.DOORsellected.transform.localScale=new Vector3(oldDoorW,oldDoorH+k,MAIN.DOORsellected.transform.localScale.z);
				// If the door's top is more than 0.03 below the module top, it grows upward with
				// its bottom fixed. Otherwise it grows downward with its top fixed. For example, H
				// 0.7 and typed "800" give k 0.1, so the centre moves by +0.05 or -0.05.
				if(toleran >0.03f  ){
					MAIN.DOORsellected.transform.position=new Vector3(MAIN.DOORsellected.transform.position.x,MAIN.DOORsellected.transform.position.y+k/2,MAIN.DOORsellected.transform.position.z);
				}
				else{
					MAIN.DOORsellected.transform.position=new Vector3(MAIN.DOORsellected.transform.position.x,MAIN.DOORsellected.transform.position.y-k/2,MAIN.DOORsellected.transform.position.z);
				}
				MAIN.DOORsellected.transform.parent=MAIN.DOORsellected.GetComponent<Panel>().ZoneParent.transform;
				// For doors, panelW gains k and H is copied from panelW.
				MAIN.DOORsellected.GetComponent<Panel>().panelW=MAIN.DOORsellected.GetComponent<Panel>().panelW+k;
				MAIN.DOORsellected.GetComponent<Panel>().H=MAIN.DOORsellected.GetComponent<Panel>().panelW;
				
				foreach(Transform childDoor in childDoors){
					// When the door grows upward, top handles move by k and centre handles by k/2.
					// When it grows downward, bottom handles move by -k and centre handles by -k/2.
					if (childDoor.name == "HandleCube" && toleran > 0.03f  ) {
						if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "Top" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterTop" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "UpRight" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "UpLeft") {
							
							childDoor.transform.position=new Vector3(childDoor.transform.position.x,childDoor.transform.position.y+k,childDoor.transform.position.z);
						} 
						if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "Center" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterRight" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterLeft") {
							childDoor.transform.position=new Vector3(childDoor.transform.position.x,childDoor.transform.position.y+k/2,childDoor.transform.position.z);
						}
						childDoor.transform.parent=childDoor.GetComponent<Panel>().GoParent.transform;
					}
					if (childDoor.name == "HandleCube" && toleran <= 0.03f ) {
						print ("tolDoorRight="+toleran);
						if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "Bottom" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterBottom" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "DownRight" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "DownLeft") {
							
							childDoor.transform.position=new Vector3(childDoor.transform.position.x,childDoor.transform.position.y-k,childDoor.transform.position.z);
						} 
						if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "Center" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterRight" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterLeft") {
							childDoor.transform.position=new Vector3(childDoor.transform.position.x,childDoor.transform.position.y-k/2,childDoor.transform.position.z);
						}
						childDoor.transform.parent=childDoor.GetComponent<Panel>().GoParent.transform;
					}
				}
				// Every other door is unparented and checked against the selected door's old
				// edges.
				foreach (Transform child in childs) {
					if (child.tag == "Door") {
						if(child !=  MAIN.DOORsellected.transform){
						child.transform.parent=null;
						float childDoorW = child.GetComponent<Renderer>().bounds.size.x;
						float childDoorH = child.GetComponent<Renderer>().bounds.size.y;
						float DoorBottom = child.transform.position.y - childDoorH/2;
						float DoorTop = child.transform.position.y + childDoorH/2;
						// tolBottom compares this door's bottom with the old top of the selected
						// door, and tolTop compares its top with the old bottom.
						float tolBottom = Mathf.Abs(DoorBottom -oldDoorTop);
						float tolTop = Mathf.Abs(DoorTop-oldDoorBottom);
						
						print ("IN1");
						print ("tolDoorRight="+toleran);
						print ("tolBottom="+tolBottom);
						
						
						// Door above an upward-growing door: it loses k, and its centre rises by
						// k/2 so its top stays fixed. Bottom handles rise by k and centre handles
						// by k/2.
						if (toleran > 0.03f && tolBottom <= 0.005f) {
							print ("IN2");
							Transform[] doorChilds = child.GetComponentsInChildren<Transform>(true);
							child.transform.DetachChildren();
							child.transform.localScale=new Vector3(childDoorW,childDoorH-k,child.transform.localScale.z);
							child.transform.position=new Vector3(child.transform.position.x,child.transform.position.y+k/2,child.transform.position.z);
							child.GetComponent<Panel>().panelW=child.GetComponent<Panel>().panelW-k;
							child.GetComponent<Panel>().H=child.GetComponent<Panel>().panelW;
						
							foreach(Transform childDoor in doorChilds){
								if(childDoor.name == "HandleCube"){
									childDoor.transform.parent=null;
									// The single | evaluates both sides of that one comparison,
									// but gives the same truth value as ||.
									if (child.GetComponent<Panel>().handleLocation == "Bottom"|child.GetComponent<Panel>().handleLocation == "CenterBottom" || child.GetComponent<Panel>().handleLocation == "DownRight" || child.GetComponent<Panel>().handleLocation =="DownLeft") {
										
										print ("kk="+k);
										childDoor.transform.position=new Vector3(childDoor.transform.position.x,childDoor.transform.position.y+k,childDoor.transform.position.z);
									}
									if (child.GetComponent<Panel>().handleLocation == "Center" || child.GetComponent<Panel>().handleLocation == "CenterRight" || child.GetComponent<Panel>().handleLocation == "CenterLeft") {
										childDoor.transform.position=new Vector3(childDoor.transform.position.x,childDoor.transform.position.y+k/2,childDoor.transform.position.z);
									}
									childDoor.transform.parent=childDoor.GetComponent<Panel>().GoParent.transform;
								}
							}
						}
						// Door below a downward-growing door: it loses k, and its centre drops by
						// k/2 so its bottom stays fixed. Top handles drop by k and centre handles
						// by k/2.
						if(toleran <= 0.03f  && tolTop <= 0.005f ){
							print ("IN3");
							Transform[] doorChilds = child.GetComponentsInChildren<Transform>(true);
							child.transform.DetachChildren();
							child.transform.localScale=new Vector3(childDoorW,childDoorH-k,child.transform.localScale.z);
							child.transform.position=new Vector3(child.transform.position.x,child.transform.position.y-k/2,child.transform.position.z);
							child.GetComponent<Panel>().panelW=child.GetComponent<Panel>().panelW-k;
							child.GetComponent<Panel>().H=child.GetComponent<Panel>().panelW;
							foreach(Transform childDoor in doorChilds){
								if(childDoor.name == "HandleCube"){
									childDoor.transform.parent=null;
									if (child.GetComponent<Panel>().handleLocation == "Top"|child.GetComponent<Panel>().handleLocation == "CenterTop" || child.GetComponent<Panel>().handleLocation == "UpRight" || child.GetComponent<Panel>().handleLocation =="UpLeft") {
										
										print ("kk3="+k);
										childDoor.transform.position=new Vector3(childDoor.transform.position.x,childDoor.transform.position.y-k,childDoor.transform.position.z);
									}
									if (child.GetComponent<Panel>().handleLocation == "Center" || child.GetComponent<Panel>().handleLocation == "CenterRight" || child.GetComponent<Panel>().handleLocation == "CenterLeft") {
										childDoor.transform.position=new Vector3(childDoor.transform.position.x,childDoor.transform.position.y-k/2,childDoor.transform.position.z);
									}
									childDoor.transform.parent=childDoor.GetComponent<Panel>().GoParent.transform;
								}
							}
							
						}
						child.transform.parent=child.GetComponent<Panel>().GoParent.transform;
						}
					}
				}
				
			}
		}
		
		// Section branch. It is not gated by MAIN._issellected.
		if (MAIN._issellectedSection && float.Parse (txt) != 0 ) {
			GO = MAIN.SECTIONsellected;
			float secH= float.Parse (txt)/1000f;
			float mesD=MAIN.SECTIONsellected.GetComponent<Panel>().H;
			// k is the typed height minus the stored H. The section grows by k in localScale.y and
			// is raised by k/2. Its x scale is reset to its bounds width.
			k=secH-mesD;
			GO.transform.localScale=new Vector3(GO.GetComponent<Renderer>().bounds.size.x,GO.transform.localScale.y+k,GO.transform.localScale.z);
			GO.transform.position=new Vector3(GO.transform.position.x,GO.transform.position.y+k/2,GO.transform.position.z);
			Panel.addPanelData(GO.gameObject,GO);
		}
	}
	
	/// <summary>
	/// Height stretch for the module held in Stretch.GoStartStr while Stretch is active. It follows
	/// the module branch of SubmitName, with differences in which parts are handled and how.
	/// </summary>
	public void StretchH (string txt){
		if (Stretch._isStretch == true && Stretch.start==true) {
			GO =Stretch.GoStartStr;
			// Thickness comes from createCube.t, not from the module's panelT.
			t = createCube.t;
			oldTranY = GO.transform.localScale.y;
			oldPosY = GO.transform.position.y;
			float topHight = oldPosY + oldTranY/2;
			modulTopY =  oldPosY + oldTranY/2 - t;
			
			Transform[] childs = GO.GetComponentsInChildren<Transform>(true);
			
			GO.transform.DetachChildren();
			
			
			// Only Cam-tagged parts are pulled out here. FT1 and FT2 are handled with FT.
			foreach (Transform child1 in childs) {
				if (child1.tag == "Cam") {
					child1.transform.parent=null;
				}
			}
			GO.transform.localScale=new Vector3(GO.transform.localScale.x,float.Parse (txt)/1000f,GO.transform.localScale.z);
			float moveY =GO.transform.localScale.y/2-oldTranY/2;
			GO.transform.position=new Vector3(GO.transform.position.x,oldPosY+moveY,GO.transform.position.z);
			k = GO.transform.localScale.y-oldTranY ;
			
			foreach (Transform child in childs) {
				//####-P
				if(child.name =="P"){
					child.transform.localScale=new Vector3(GO.transform.localScale.x,float.Parse (txt)/1000f,GO.transform.localScale.z);
					child.transform.position=new Vector3(GO.transform.position.x,GO.transform.position.y,GO.transform.position.z);
					child.transform.parent =GO.transform;
					
					Panel.addPanelData(child.gameObject,GO);
				}
				//####-VL
				if(child.name =="VL"){
					// Unlike SubmitName, the sides also take the module's z scale and z position.
					child.transform.localScale=new Vector3(t,child.GetComponent<Renderer>().bounds.size.y+k,GO.transform.localScale.z);
					float Xtran=GO.transform.position.x-(GO.transform.localScale.x/2-t/2);
					child.transform.position=new Vector3(Xtran,child.transform.position.y+k/2,GO.transform.position.z);
					child.transform.parent =GO.transform;
					
					Panel.addPanelData(child.gameObject,GO);
					
				}
				//####-VR
				if(child.name =="VR"){
					child.transform.localScale=new Vector3(t,child.GetComponent<Renderer>().bounds.size.y+k,GO.transform.localScale.z);
					float Xtran=GO.transform.position.x+(GO.transform.localScale.x/2-t/2);
					child.transform.position=new Vector3(Xtran,child.transform.position.y+k/2,GO.transform.position.z);
					child.transform.parent =GO.transform;
					
					Panel.addPanelData(child.gameObject,GO);
				}
				//####-FB
				if(child.name =="FB" || child.name =="FB1" || child.name =="FB2"){
					child.transform.localScale=new Vector3(child.transform.localScale.x,t,child.transform.localScale.z);
					child.transform.position=new Vector3(GO.transform.position.x,child.transform.position.y,child.transform.position.z);
					child.transform.parent =GO.transform;
					Panel.addPanelData(child.gameObject,GO);
				}
				//####-FT
				if(child.name =="FT" || child.name =="FT1" || child.name =="FT2"){
					// FT, FT1 and FT2 are all raised by k and attached straight to the module.
					child.transform.localScale=new Vector3(child.transform.localScale.x,t,child.transform.localScale.z);
					float Ytran=child.transform.position.y+k;
					child.transform.position=new Vector3(GO.transform.position.x,Ytran,child.transform.position.z);
					child.transform.parent =GO.transform;
					Panel.addPanelData(child.gameObject,GO);
				}
				////####-BA
				if(child.name =="BA" ){
					Transform[] childBA = child.GetComponentsInChildren<Transform>(true);
					foreach(Transform child1 in childBA){
						if(child1.name =="camRanhTop" ||child1.name =="camRanhBottom"){
							child1.parent=null;
						}
					}
					child.transform.localScale=new Vector3(child.transform.localScale.x,child.GetComponent<Renderer>().bounds.size.y+k,child.transform.localScale.z);
					child.transform.position=new Vector3(GO.transform.position.x,child.transform.position.y+k/2,child.transform.position.z);
					child.transform.parent =GO.transform;
					
					Panel.addPanelData(child.gameObject,GO);
					foreach(Transform child1 in childBA){
						if(child1.name =="camRanhTop" ){
							child1.position=new Vector3(child1.position.x,child1.position.y+k,child1.position.z);
							
						}
						if(child1.name =="camRanhLeft" || child1.name =="camRanhRight" ){
							child1.GetComponent<Panel>().panelW =child1.GetComponent<Panel>().panelW+k;
							child1.GetComponent<Panel>().H=child1.GetComponent<Panel>().panelW;
						}
						child1.transform.parent=child1.GetComponent<Panel>().GoParent.transform;
					}
					
				}
				if(child.tag =="Foot"){
					
					child.transform.parent=child.GetComponent<Panel>().GoParent.transform;
					Panel.addPanelData(child.gameObject,GO);
				}
				if(child.tag =="Cam"){
					float disIn=topHight-t -0.034f-child.transform.position.y;
					if(disIn>-0.002f && disIn<0.002f ){
						
						
						if (child.name == "camD15FT" || child.name == "camD15BT") {
							child.transform.position=new Vector3(child.transform.position.x,child.transform.position.y + k,child.transform.position.z);
							
						}
					}
					// The top band here has no modulTopHight offset and no KitchenBase exception.
					float disToTop=topHight-t;
					if(child.transform.position.y > disToTop){
						if(child.transform.position.y < disToTop+t ){
							child.transform.position=new Vector3(child.transform.position.x,child.transform.position.y + k,child.transform.position.z);
							
						}
						
					}
					child.transform.parent=child.GetComponent<Panel>().GoParent.transform;
				}
				//####-HM
				if (child.name == "HM") {
					a = child.transform.position.y+t/2;
					Transform[] childHM = child.GetComponentsInChildren<Transform>(true);
					child.transform.position=new Vector3(child.position.x,child.position.y,child.position.z);
					child.DetachChildren();
					Panel.addPanelData(child.gameObject,GO);
					foreach(Transform child1 in childHM){
						if(child1.name =="Zone2"){
							zoneH = child1.gameObject.GetComponent<Renderer> ().bounds.size.y;
							zoneTopY = child.transform.position.y+t/2+zoneH;
							float disToTop =modulTopY-zoneTopY;
							if (disToTop >= -0.0002 && disToTop <= 0.0002) {
								Transform[] childZone2 = child1.GetComponentsInChildren<Transform>(true);
								child1.DetachChildren ();
								child1.transform.localScale=new Vector3(child1.transform.localScale.x,zoneH+k,child1.transform.localScale.z);
								child1.transform.position=new Vector3(child1.transform.position.x,a+(zoneH+k)/2,child1.transform.position.z);
								// DoorTag receives k itself, not a measured bounds difference.
								foreach (Transform child2 in childZone2) {
									DoorTag(child2,k,GO);
									// Each handle cube is replaced: a new handle is built from the
									// old cube's handleLocation on its GoParent, then the old cube
									// is destroyed.
									if (child2.name == "HandleCube"){
										GameObject GOHandle = child2.GetComponent<Panel>().GoParent;
										print(GOHandle.name);
										child2.transform.parent=null;
										gameObject.AddComponent<Handle> ().HandleBase ("H1", child2.GetComponent<Panel> ().handleLocation, 0.02f, 0.02f, 0.02f, 0, GOHandle);
										Destroy(child2.gameObject);
									}
								}
							}
							else{
								child1.transform.localScale=new Vector3(child1.transform.localScale.x,child1.transform.localScale.y,child1.transform.localScale.z);
								child1.transform.position=new Vector3(child1.transform.position.x,child1.transform.position.y,child1.transform.position.z);
							}
							child1.transform.parent=child.transform;
						}
						if(child1.name =="Zone1"){
							child1.transform.parent=child.transform;
						}
						
						
					}
					child.transform.parent=GO.transform;
				}
				
				//####-VM
				if(child.name =="VM"){
					float Xtran=child.transform.position.y;
					
					float VMh=child.transform.localScale.y;
					float VMtop=Xtran+VMh/2;
					// The VM match has no modulTopHight term, unlike SubmitName.
					float disVM=modulTopY-VMtop;
					if(disVM >=-0.0002 && disVM <=0.0002){
						Transform[] VMchilds = child.GetComponentsInChildren<Transform>(true);
						foreach(Transform child1 in VMchilds){
							if(child1.tag=="Door"){
								child1.transform.parent=null;
							}
						}
						child.DetachChildren();
						child.transform.localScale=new Vector3(child.transform.localScale.x,VMh+k,child.transform.localScale.z);
						child.transform.position=new Vector3(child.transform.position.x,Xtran+k/2,child.transform.position.z);
						Panel.addPanelData(child.gameObject,GO);
						foreach(Transform child1 in VMchilds){
							
							if(child1.tag=="Zone" || child1.tag=="Hide"){
								child1.DetachChildren();
								child1.transform.localScale=new Vector3(child1.transform.localScale.x,VMh+k,child1.transform.localScale.z);
								child1.transform.position=new Vector3(child1.transform.position.x,Xtran+k/2,child1.transform.position.z);
								child1.transform.parent=child.transform;
								
							}
							
							// Door parts from the listed names whose top is within 0.03 of
							// modulTopY grow by k from their bottom. Each listed part is then
							// returned to its ZoneParent. DoorTag is not called in this branch.
							if (child1.name == "D1L" || child1.name == "D1R" || child1.name == "D2L" || child1.name == "D2R" || child1.name == "D1M" || child1.name == "D1F" || child1.name == "D2B" || child1.name == "D2T" || child1.name == "D3L" || child1.name == "D3M" || child1.name == "D3R" || child1.name == "D3B" || child1.name == "D3MV" || child1.name == "D3T" || child1.name == "D4L" || child1.name == "D4M1" || child1.name == "D4M2" || child1.name == "D4R" || child1.name == "D4B" || child1.name == "D4M1V" || child1.name == "D4M2V" || child1.name == "D4T") {
								
								float childTop = child1.transform.position.y+child1.GetComponent<Renderer> ().bounds.size.y/2;
								float disToTop =modulTopY -childTop;
								// For example, a door top 0.02 below modulTopY still counts as
								// reaching the top and grows by k, while one 0.05 below keeps its
								// height.
								if (disToTop >= -0.03f && disToTop <= 0.03f) {
									child1.transform.localScale=new Vector3(child1.transform.localScale.x,child1.GetComponent<Renderer> ().bounds.size.y+k,child1.transform.localScale.z);
									child1.transform.position=new Vector3(child1.position.x,child1.transform.position.y+k/2,child1.transform.position.z);
									
								}
								child1.transform.parent=child1.GetComponent<Panel>().ZoneParent.transform;
								Panel.addPanelData(child1.gameObject,GO);
								
							}
							if(child1.name =="HandleCube"){
								GameObject GOHandle =child1.GetComponent<Panel>().GoParent;
								print(GOHandle.name);
								child1.transform.parent=null;
								gameObject.AddComponent<Handle> ().HandleBase ("H1", child1.GetComponent<Panel> ().handleLocation, 0.02f, 0.02f, 0.02f, 0, GOHandle);
								Destroy(child1.gameObject);
							}
						}
						
						foreach(Transform child1 in VMchilds){
							if(child1.tag=="Door"){
								child1.transform.parent=child1.GetComponent<Panel>().GoParent.transform;
							}
						}
					}
					else{
						child.transform.parent=GO.transform ;
					}
					child.transform.parent =GO.transform;
					
				}
				//####-Zone
				if (child.name == "Zone") {
					Transform[] childZoneChilds = child.GetComponentsInChildren<Transform>(true);
					child.DetachChildren();
					// Zone grows by k, and its listed door parts are matched against the top in
					// the same way. Its panelH and H are not updated here.
					child.transform.localScale=new Vector3(child.transform.localScale.x,child.GetComponent<Renderer>().bounds.size.y+k,child.transform.localScale.z);
					child.transform.position=new Vector3(child.transform.position.x,child.transform.position.y+k/2,child.transform.position.z);
					foreach (Transform child1 in childZoneChilds) {
						if (child1.name == "D1L" || child1.name == "D1R" || child1.name == "D2L" || child1.name == "D2R" || child1.name == "D1M" || child1.name == "D1F" || child1.name == "D2B" || child1.name == "D2T" || child1.name == "D3L" || child1.name == "D3M" || child1.name == "D3R" || child1.name == "D3B" || child1.name == "D3MV" || child1.name == "D3T" || child1.name == "D4L" || child1.name == "D4M1" || child1.name == "D4M2" || child1.name == "D4R" || child1.name == "D4B" || child1.name == "D4M1V" || child1.name == "D4M2V" || child1.name == "D4T") {
							
							float childTop = child1.transform.position.y+child1.GetComponent<Renderer> ().bounds.size.y/2;
							float disToTop =modulTopY -childTop;
							if (disToTop >= -0.03f && disToTop <= 0.03f) {
								child1.transform.localScale=new Vector3(child1.transform.localScale.x,child1.GetComponent<Renderer> ().bounds.size.y+k,child1.transform.localScale.z);
								child1.transform.position=new Vector3(child1.position.x,child1.transform.position.y+k/2,child1.transform.position.z);
								
							}
							child1.transform.parent=child1.GetComponent<Panel>().ZoneParent.transform;
							Panel.addPanelData(child1.gameObject,GO);
							
						}
					}
					// Handle cubes inside the zone are rebuilt in a separate pass, after the door
					// parts have been resized.
					foreach (Transform child1 in childZoneChilds) {
										if(child1.name =="HandleCube"){
											GameObject GOHandle = child1.GetComponent<Panel>().GoParent;
											child1.transform.parent=null;
											gameObject.AddComponent<Handle> ().HandleBase ("H1", child1.GetComponent<Panel> ().handleLocation, 0.02f, 0.02f, 0.02f, 0, GOHandle);
											Destroy(child1.gameObject);
										}
					}
					child.transform.parent = GO.transform ;
				}
				//--D
				if(child.name =="DR" || child.name =="DRB"){
					child.transform.parent=child.GetComponent<Panel>().ZoneParent.transform;
					
				}
			}
		}
	}
	
	/// <summary>
	/// Sets a stretched part's height to the typed value, keeping its bottom edge at the same y.
	/// </summary>
	public void StretchDoorH (string txt){
		if (Stretch._isStretch == true && Stretch.start==true) {
			GO =Stretch.GoStartStr;
			t = createCube.t;
			oldTranY = GO.GetComponent<Renderer>().bounds.size.y;
			oldPosY = GO.transform.position.y;
			// The part is unparented while it is scaled and moved, then returned to its GoParent.
			GO.transform.parent=null;
			Debug.Log("GO.GetComponent<Renderer>().bounds.size.y="+GO.GetComponent<Renderer>().bounds.size.y);
			
			Debug.Log("float.Parse (txt)="+ float.Parse (txt)/1000f);
			GO.transform.localScale=new Vector3(GO.transform.localScale.x,float.Parse (txt)/1000f,GO.transform.localScale.z);
			// moveY is half the change in bounds height. For example, a height going from 0.4 to
			// 0.5 raises the centre by 0.05.
			float moveY =GO.GetComponent<Renderer>().bounds.size.y/2-oldTranY/2;
			GO.transform.position=new Vector3(GO.transform.position.x,oldPosY+moveY, GO.transform.position.z);
			GO.transform.parent=GO.GetComponent<Panel>().GoParent.transform;
			Panel.addPanelData(GO,MAIN.GOsellected);
			print ("IN stretdoorH");
		}
		
	}
	/// <summary>
	/// Same bottom-fixed height change as StretchDoorH, but only for a VM-tagged stretch target. It
	/// uses that part's panelT and returns it to its ZoneParent.
	/// </summary>
	public void StretchVM (string txt){
		if (Stretch._isStretch == true && Stretch.start==true && Stretch.GoStartStr.tag=="VM") {
			GO =Stretch.GoStartStr;
			t =GO.GetComponent<Panel>().panelT;
			oldTranY = GO.GetComponent<Renderer>().bounds.size.y;
			oldPosY = GO.transform.position.y;
			
			GO.transform.parent=null;
			
			GO.transform.localScale=new Vector3(GO.transform.localScale.x,float.Parse (txt)/1000f,GO.transform.localScale.z);
			float moveY =GO.GetComponent<Renderer>().bounds.size.y/2-oldTranY/2;
			print("moveY="+moveY);
			print("oldTranY="+oldTranY);
			GO.transform.position=new Vector3(GO.transform.position.x,oldPosY+moveY, GO.transform.position.z);
			GO.transform.parent=GO.GetComponent<Panel>().ZoneParent.transform;
			Panel.addPanelData(GO,MAIN.GOsellected);
			print ("IN stretdoorH");
		}
		
	}
	/// <summary>
	/// Moves the stretch target vertically by the typed offset rather than setting a height. For
	/// example, "50" raises it by 0.05 and "-50" lowers it by the same amount.
	/// </summary>
	public void MoveDoorH(string txt){
		Debug.Log ("ount");
		if ( Stretch._isStretch == true && Stretch.start==true ) {
			
			Debug.Log ("in");
			
			GO =Stretch.GoStartStr;
			t = createCube.t;
			oldTranY = GO.GetComponent<Renderer>().bounds.size.y;
			oldPosY = GO.transform.position.y;
			Debug.Log ("oldPosY="+ oldPosY);
			Debug.Log ("oldPosY NAme="+ GO.name);
			
			GO.transform.parent=null;

			float moveY =float.Parse (txt)/1000f;
			Debug.Log ("moveY="+ moveY);
			GO.transform.position=new Vector3(GO.transform.position.x,oldPosY+moveY,GO.transform.position.z);
			GO.transform.parent=GO.GetComponent<Panel>().GoParent.transform;
			Panel.addPanelData(GO,MAIN.GOsellected);
		}
	}

	
	
	/// <summary>
	/// Resizes one door part by k and moves its handle to match. The k and GO parameters hide the
	/// static fields of the same names. Every handle cube below the part is unparented first, and
	/// the last one found is passed to MoveHandleY.
	/// </summary>
	public void DoorTag(Transform childIn,float k,GameObject GO){
		Transform childHandleCube =null;
		Transform[] childs1 = childIn.GetComponentsInChildren<Transform>(true);
		foreach (Transform child2 in childs1) {
			if (child2.name == "HandleCube"){
				child2.transform.parent=null;
				childHandleCube=child2;
			}
			
		}
		// Only Door or Invisible tagged parts are resized or re-parented. MoveHandleY and the
		// final handle loop still run for any other part.
		if(childIn.tag =="Door"|| childIn.tag =="Invisible" ){
			if(childIn.name =="D1L" || childIn.name =="D1R" || childIn.name =="D1V" ||  childIn.name =="D1F" || childIn.name =="D2L" || childIn.name =="D2R"||childIn.name =="D2FR" || childIn.name =="D2FL" ||childIn.name =="D2HL"||childIn.name =="D2HR" || childIn.name =="D3L" || childIn.name =="D3ML" || childIn.name =="D3MR"||childIn.name =="D3R" ||childIn.name =="D3HL" ||childIn.name =="D3HM" ||childIn.name =="D3HR" ||childIn.name =="D3FL" ||childIn.name =="D3FM" ||childIn.name =="D3FR"||childIn.name =="D4L" || childIn.name =="D4M1" ||childIn.name == "D4M2" ||childIn.name =="D4R" || childIn.name =="D4HL"||childIn.name =="D4HM1" ||childIn.name =="D4HM2" ||childIn.name =="D4HR" ||childIn.name =="D4FL" ||childIn.name =="D4FM1" ||childIn.name =="D4FM2" ||childIn.name =="D4FR" ){
				// Full-height door parts grow by k from their bottom.
				childIn.transform.localScale=new Vector3(childIn.transform.localScale.x,childIn.GetComponent<Renderer>().bounds.size.y+k,childIn.transform.localScale.z);
				childIn.transform.position=new Vector3(childIn.transform.position.x,childIn.position.y+k/2,childIn.transform.position.z);
				foreach (Transform child2 in childs1) {
					if (child2.name == "HandleCube"){
						
						// HandleU and HandleV handles on these parts rise by the full k and are
						// re-attached at once. Other handle types are left to MoveHandleY.
						if (childIn.GetComponent<Panel>().handleType == "HandleU" || childIn.GetComponent<Panel>().handleType == "HandleV") {
							
							child2.transform.position=new Vector3(child2.transform.position.x,child2.position.y+k,child2.transform.position.z);
						}
						child2.transform.parent=child2.GetComponent<Panel>().GoParent.transform;}
				}
				
			}
			// Two-part doors share k in halves. D2VB grows by k/2 with its centre up by k/4. D2VT
			// grows by k/2 and rises k/4 + k/2 = 3k/4, because it sits on the lower part.
			if(childIn.name =="D2VB" ){
				childIn.transform.localScale=new Vector3(childIn.transform.localScale.x,childIn.GetComponent<Renderer>().bounds.size.y+k/2,childIn.transform.localScale.z);
				childIn.transform.position=new Vector3(childIn.transform.position.x,childIn.position.y+k/2/2,childIn.transform.position.z);
			}
			if(childIn.name =="D2VT"){
				childIn.transform.localScale=new Vector3(childIn.transform.localScale.x,childIn.GetComponent<Renderer>().bounds.size.y+k/2,childIn.transform.localScale.z);
				childIn.transform.position=new Vector3(childIn.transform.position.x,childIn.position.y+k/2/2+k/2,childIn.transform.position.z);
			}
			// Three-part doors grow by k/3 each. Centres move by k/6 for VB, k/2 for VM and 5k/6
			// for VT.
			if(childIn.name =="D3VB" ){
				childIn.transform.localScale=new Vector3(childIn.transform.localScale.x,childIn.GetComponent<Renderer>().bounds.size.y+k/3,childIn.transform.localScale.z);
				childIn.transform.position=new Vector3(childIn.transform.position.x,childIn.position.y+k/6,childIn.transform.position.z);
			}
			if(childIn.name =="D3VM" ){
				childIn.transform.localScale=new Vector3(childIn.transform.localScale.x,childIn.GetComponent<Renderer>().bounds.size.y+k/3,childIn.transform.localScale.z);
				childIn.transform.position=new Vector3(childIn.transform.position.x,childIn.position.y+k/3+k/6,childIn.transform.position.z);
			}
			if(childIn.name =="D3VT" ){
				childIn.transform.localScale=new Vector3(childIn.transform.localScale.x,childIn.GetComponent<Renderer>().bounds.size.y+k/3,childIn.transform.localScale.z);
				childIn.transform.position=new Vector3(childIn.transform.position.x,childIn.position.y+k/6+k/3+k/3,childIn.transform.position.z);
			}
			// Four-part doors grow by k/4 each. With k 0.24, the centres rise by 0.03 for D4VB,
			// 0.09 for D4VM2, 0.15 for D4VM1 and 0.21 for D4VT, so D4VM2 is second from the bottom
			// and D4VM1 third.
			if(childIn.name =="D4VB"){
				childIn.transform.localScale=new Vector3(childIn.transform.localScale.x,childIn.GetComponent<Renderer>().bounds.size.y+k/4,childIn.transform.localScale.z);
				childIn.transform.position=new Vector3(childIn.transform.position.x,childIn.position.y+k/4/2,childIn.transform.position.z);
			}
			if(childIn.name =="D4VM1"){
				childIn.transform.localScale=new Vector3(childIn.transform.localScale.x,childIn.GetComponent<Renderer>().bounds.size.y+k/4,childIn.transform.localScale.z);
				childIn.transform.position=new Vector3(childIn.transform.position.x,childIn.position.y+k/24+k/12+k/3+k/6,childIn.transform.position.z);
			}
			if(childIn.name =="D4VM2"){
				childIn.transform.localScale=new Vector3(childIn.transform.localScale.x,childIn.GetComponent<Renderer>().bounds.size.y+k/4,childIn.transform.localScale.z);
				childIn.transform.position=new Vector3(childIn.transform.position.x,childIn.position.y+k/24+k/12+k/12+k/6,childIn.transform.position.z);
			}
			if(childIn.name =="D4VT"){
				childIn.transform.localScale=new Vector3(childIn.transform.localScale.x,childIn.GetComponent<Renderer>().bounds.size.y+k/4,childIn.transform.localScale.z);
				childIn.transform.position=new Vector3(childIn.transform.position.x,childIn.position.y+k/8+k/4+k/4+k/4,childIn.transform.position.z);
			}
			
			childIn.transform.parent=childIn.GetComponent<Panel>().ZoneParent.transform;
			Panel.addPanelData(childIn.gameObject,GO);
		}
		// MoveHandleY uses the handle cube that is still detached. It dereferences the cube only
		// when the part's name and handle location match one of its branches.
		MoveHandleY (childIn,k,childHandleCube);
		foreach (Transform child2 in childs1) {
			// Handles that are not U or V types, and any handle still detached, are reparented
			// here, after MoveHandleY has placed them.
			if ( (childIn.GetComponent<Panel>().handleType != "HandleU" && childIn.GetComponent<Panel>().handleType != "HandleV" || child2.parent == null) && child2.name == "HandleCube"){
				child2.parent=child2.GetComponent<Panel>().GoParent.transform;
			}
		}
	}
	/// <summary>
	/// Moves a door part's handle so it keeps its place (top, centre or bottom) on that part after
	/// DoorTag's resize. For full-height parts it acts only on HandleFloat handles, while split
	/// parts move their handle whatever its type.
	/// </summary>
	public void MoveHandleY(Transform childIn,float k,Transform HandleCube){
		
		if(childIn.name =="D1L" || childIn.name =="D1R" || childIn.name =="D1V" || childIn.name =="D1F" || childIn.name =="D2L" || childIn.name =="D2R"||childIn.name =="D2FR" || childIn.name =="D2FL" ||childIn.name =="D2HL"||childIn.name =="D2HR" || childIn.name =="D3L" || childIn.name =="D3ML" || childIn.name =="D3MR"||childIn.name =="D3R" ||childIn.name =="D3HL" ||childIn.name =="D3HM" ||childIn.name =="D3HR" ||childIn.name =="D3FL" ||childIn.name =="D3FM" ||childIn.name =="D3FR"||childIn.name =="D4L" || childIn.name =="D4M1" ||childIn.name == "D4M2" ||childIn.name =="D4R" || childIn.name =="D4HL"||childIn.name =="D4HM1" ||childIn.name =="D4HM2" ||childIn.name =="D4HR" ||childIn.name =="D4FL" ||childIn.name =="D4FM1" ||childIn.name =="D4FM2" ||childIn.name =="D4FR" ){
			if(childIn.GetComponent<Panel>().handleType == "HandleFloat"){
				if (childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "CenterTop") {
					// Top handles follow the top up by k, and centre handles move by k/2.
					HandleCube.transform.position=new Vector3(HandleCube.transform.position.x,HandleCube.position.y+k,HandleCube.transform.position.z);
				}
				if(childIn.GetComponent<Panel>().handleLocation == "CenterLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterRight" || childIn.GetComponent<Panel>().handleLocation == "Center"){
					HandleCube.transform.position=new Vector3(HandleCube.transform.position.x,HandleCube.position.y+k/2,HandleCube.transform.position.z);
				}
			}
		}
		
		// D2VT handles: top +k, centre +3k/4, bottom +k/2 (the height the lower half has grown).
		if (childIn.name == "D2VT") {
			if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterTop") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k,HandleCube.transform.position.z);
			}
			if(childIn.GetComponent<Panel>().handleLocation == "CenterLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterRight" || childIn.GetComponent<Panel>().handleLocation == "Center"){
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/2/2+k/2,HandleCube.transform.position.z);
				
			}
			if (childIn.GetComponent<Panel>().handleLocation == "DownRight" || childIn.GetComponent<Panel>().handleLocation == "DownLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/2,HandleCube.transform.position.z);
			}
			
			
		}
		// D2VB handles: top +k/2, centre +k/4, bottom unchanged.
		if (childIn.name == "D2VB") {
			if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterTop") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/2,HandleCube.transform.position.z);
			}
			if(childIn.GetComponent<Panel>().handleLocation == "CenterLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterRight" || childIn.GetComponent<Panel>().handleLocation == "Center"){
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/2/2,HandleCube.transform.position.z);
				
			}
			if (childIn.GetComponent<Panel>().handleLocation == "DownRight" || childIn.GetComponent<Panel>().handleLocation == "DownLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y,HandleCube.transform.position.z);
			}
			
			
		}
		// D3VT handles: top +k, centre +5k/6 (k/12 + k/2 + k/4), bottom +2k/3.
		if (childIn.name == "D3VT") {
			if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterTop") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k,HandleCube.transform.position.z);
			}
			if(childIn.GetComponent<Panel>().handleLocation == "CenterLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterRight" || childIn.GetComponent<Panel>().handleLocation == "Center"){
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/12+k/2+k/4,HandleCube.transform.position.z);
				
			}
			if (childIn.GetComponent<Panel>().handleLocation == "DownRight" || childIn.GetComponent<Panel>().handleLocation == "DownLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/6+k/2,HandleCube.transform.position.z);
			}
			
			
		}
		// D3VM handles: top +2k/3, centre +k/2, bottom +k/3.
		if (childIn.name == "D3VM") {
			if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterTop") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/6+k/2,HandleCube.transform.position.z);
			}
			if(childIn.GetComponent<Panel>().handleLocation == "CenterLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterRight" || childIn.GetComponent<Panel>().handleLocation == "Center"){
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/12+k/6+k/4,HandleCube.transform.position.z);
				
			}
			if (childIn.GetComponent<Panel>().handleLocation == "DownRight" || childIn.GetComponent<Panel>().handleLocation == "DownLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/6+k/6,HandleCube.transform.position.z);
			}
			
			
		}
		// D3VB handles: top +k/3, centre +k/6, bottom unchanged.
		if (childIn.name == "D3VB") {
			if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterTop") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/6+k/6,HandleCube.transform.position.z);
			}
			if(childIn.GetComponent<Panel>().handleLocation == "CenterLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterRight" || childIn.GetComponent<Panel>().handleLocation == "Center"){
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/6,HandleCube.transform.position.z);
				
			}
			if (childIn.GetComponent<Panel>().handleLocation == "DownRight" || childIn.GetComponent<Panel>().handleLocation == "DownLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y,HandleCube.transform.position.z);
			}
			
			
		}
		// D4VT handles: top +k, centre +7k/8, bottom +3k/4.
		if (childIn.name == "D4VT") {
			if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterTop") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k,HandleCube.transform.position.z);
			}
			if(childIn.GetComponent<Panel>().handleLocation == "CenterLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterRight" || childIn.GetComponent<Panel>().handleLocation == "Center"){
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/24+k/3+k/3+k/6,HandleCube.transform.position.z);
				
			}
			if (childIn.GetComponent<Panel>().handleLocation == "DownRight" || childIn.GetComponent<Panel>().handleLocation == "DownLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/12+k/3+k/3,HandleCube.transform.position.z);
			}
		}
		// D4VM1 handles: top +3k/4, centre +5k/8, bottom +k/2.
		if (childIn.name == "D4VM1") {
			if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterTop") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/12+k/3+k/3,HandleCube.transform.position.z);
			}
			if(childIn.GetComponent<Panel>().handleLocation == "CenterLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterRight" || childIn.GetComponent<Panel>().handleLocation == "Center"){
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/24+k/12+k/3+k/6,HandleCube.transform.position.z);
			}
			if (childIn.GetComponent<Panel>().handleLocation == "DownRight" || childIn.GetComponent<Panel>().handleLocation == "DownLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/12+k/12+k/3,HandleCube.transform.position.z);
			}
			
			
		}
		// D4VM2 handles: top +k/2, centre +3k/8, bottom +k/4.
		if (childIn.name == "D4VM2") {
			if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterTop") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/12+k/12+k/3,HandleCube.transform.position.z);
			}
			if(childIn.GetComponent<Panel>().handleLocation == "CenterLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterRight" || childIn.GetComponent<Panel>().handleLocation == "Center"){
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/24+k/12+k/12+k/6,HandleCube.transform.position.z);
				
			}
			if (childIn.GetComponent<Panel>().handleLocation == "DownRight" || childIn.GetComponent<Panel>().handleLocation == "DownLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/12+k/12+k/12,HandleCube.transform.position.z);
			}
			
			
		}
		// D4VB handles: top +k/4, centre +k/8, bottom unchanged.
		if (childIn.name == "D4VB") {
			if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterTop") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/12+k/12+k/12,HandleCube.transform.position.z);
			}
			if(childIn.GetComponent<Panel>().handleLocation == "CenterLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterRight" || childIn.GetComponent<Panel>().handleLocation == "Center"){
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y+k/24+k/12,HandleCube.transform.position.z);
				
			}
			if (childIn.GetComponent<Panel>().handleLocation == "DownRight" || childIn.GetComponent<Panel>().handleLocation == "DownLeft" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom") {
				HandleCube.transform.position=new Vector3(HandleCube.position.x,HandleCube.transform.position.y,HandleCube.transform.position.z);
			}
			
			
		}
	}
}

/*
 * Drives the editor's UI panels. Each public method is a button handler that activates one MAIN
 * panel GameObject, hides the panels it competes with, and records the open or closed state in a
 * static bool, so the next call on the same handler closes the panel again. Edit() reads the
 * current selection from MAIN's frame, door, panel and zone flags. It shows the matching property
 * panel at pnlPropertiesBase's position and fills that panel's named InputField, Toggle and
 * Dropdown widgets from the selected object's Panel, Cam and Renderer components. New() clears
 * MAIN's file and selection state and empties the scene, and the save, open and insert handlers
 * set SaveLoad mode flags before showing pnlOpen.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;

/// <summary>
/// Must sit on a GameObject in the scene: New calls Destroy, and ShowPnlPHPV and ShowPnlPrice add
/// components to this component's own gameObject.
/// </summary>
public class ShowPanel : MonoBehaviour {

	/// <summary>
	/// Open or closed state for each toggleable panel or mode. The fields are static, so every
	/// ShowPanel instance and any other class read one shared value. A toggle tests only its flag,
	/// never the panel's real active state. If a flag is left true while its panel is hidden, the
	/// next press only hides the panel again, and a second press is needed to show it.
	/// </summary>
	public static bool menuPnlOn=false;
	public static bool savePnlOn=false;
	public static bool openPnlOn=false;
	public static bool emailPnlOn=false;
	public static bool emailAddPnlOn=false;
	public static bool emailAddFilePnlOn=false;
	public static bool emailAddressPnlOn=false;
	/// <summary>
	/// Set true by EmailPanelPicture and EmailPanelFile when their panel opens and false when it
	/// closes; MenuPanel clears both.
	/// </summary>
	public static bool sendPicture=false;
	public static bool sendFile=false;
	/// <summary>
	/// Add and Draw clear addOn, editOn and drawOn against one another, so opening one of these
	/// tools resets the other tools' flags. selectFrame and selectLibrary also clear addOn when
	/// they replace pnlSelect, so the next Add shows pnlSelect again instead of closing it.
	/// </summary>
	public static bool selectOn=false;
	public static bool addOn=false;
	public static bool editOn=false;
	public static bool drawOn=false;
	/// <summary>
	/// FramePanel sets and clears this together with framePnlOn. The TiviPanel handlers read it to
	/// decide whether a frame choice returns to pnlFrameType (true) or to pnlTivi (false).
	/// </summary>
	public static bool frameTypeOn=false;
	/// <summary>
	/// frameEditOn backs FrameEditPanel's pnlFrame toggle. pnlEditFrameON is only set and cleared
	/// inside Edit's frame branch.
	/// </summary>
	public static bool frameEditOn=false;
	public static bool frameEditPnlOn=false;
	public static bool pnlEditFrameON=false;
	/// <summary>
	/// These back the sibling toggles FramePanel, DoorPanel, DrawerPanel and MaterialPanel. Each of
	/// those handlers hides the other panels but clears only some of the other flags, as listed in
	/// its own body.
	/// </summary>
	public static bool framePnlOn=false;
	public static bool doorPnlOn=false;
	public static bool drawerPnlOn=false;
	public static bool materialPnlOn=false;
	/// <summary>
	/// Per-instance, unlike the static flags above: each ShowPanel component tracks its own pnlView
	/// and pnlBlock toggles through btnShowPnlView and btnShowPnlBlock.
	/// </summary>
	bool isPnlView = false;
	bool isPnlBlock = false;
	public static GameObject[] ZoneList = null;
	/// <summary>
	/// Toggled only by ShowPnlOption.
	/// </summary>
	public static bool pnlOptionOn = false;
	public static bool pnlPriceOn = false;

	/// <summary>
	/// Starts an empty document. It clears undo history, file identity and every selection
	/// reference held in MAIN. It then destroys every active scene object except the camera, light,
	/// ground, event system, UI and a few named helpers.
	/// </summary>
	public void New(){
		// Undo history is cleared first so undo cannot step back into objects from the document
		// being discarded.
		MAIN.stackUndo.Clear ();
		// With fileIsActive false, a later OpenPanelSave goes through pnlOpen to choose a name
		// instead of silently overwriting the previous file.
		MAIN.filePathPC = null;
		MAIN.fileName = null;
		MAIN.fileIsActive = false;
		MAIN.fileActiveName = null;
		MAIN.txtStatus1.GetComponent<Text>().text = "File name";
		// Every selection flag and reference is reset before the scene is cleared. Otherwise Edit,
		// EditCam* or ShowPnlPHPV could still reach objects that are about to be destroyed.
		MAIN._issellected= false;
		MAIN.GOsellected=null;
		MAIN._issellectedBLOCK = false; MAIN._issellectedZone = false; MAIN._issellectedPanel = false; MAIN._issellectedDoor = false; MAIN._issellectedFrame = false;
		MAIN._issellectedOption = false; MAIN._issellectedOsnap = false; MAIN._issellectedCamT = false; MAIN._issellectedSection = false;
		MAIN.GOsellectedBlock = null; MAIN.ZONEsellected = null; MAIN.PANELsellected = null; MAIN.DOORsellected = null;
		SaveLoad.FindSaveFile();
		// Closes the menu that issued the command and keeps menuPnlOn in step, so the next
		// MenuPanel press opens it again.
		MAIN.pnlMenu.SetActive (false);
		menuPnlOn = false;
		// FindObjectsOfType returns only active objects, so inactive ones are neither tested nor
		// destroyed by this pass.
		GameObject[] objectsInScene = GameObject.FindObjectsOfType<GameObject> ();
		for (int i=0;i <objectsInScene.Length;i++)
		{
			// Kept: objects tagged Plane or MainCamera, objects named Light, EventSystem,
			// GameObject or NativeBridge, and anything on layer 5, Unity's built-in UI layer,
			// which preserves the canvas and its panels. Everything else found is destroyed.
			if ((objectsInScene [i].tag!="Plane")
				&&(objectsInScene [i].tag!="MainCamera")
				&&(objectsInScene [i].name != "Light")
				&&(objectsInScene [i].name != "EventSystem")
				&&(objectsInScene [i].name != "GameObject")
				&& (objectsInScene [i].name != "NativeBridge")
				&& (objectsInScene [i].layer != 5))
			{
				// Destroy takes effect only after the current frame's update, so later iterations
				// still see every object. Destroying a parent removes its children. A kept object
				// therefore survives only if none of its ancestors is destroyed, while children of
				// kept objects are tested on their own tag, name and layer.
				Destroy (objectsInScene [i]);
			}
		}
	}
	/// <summary>
	/// Closes the file, email and price panels, clears their flags and both send modes, then
	/// toggles the main menu. Opening the menu therefore always leaves it as the only one of these
	/// panels showing.
	/// </summary>
	public void MenuPanel(){
		MAIN.pnlOpen.SetActive (false);
		MAIN.pnlSave.SetActive (false);
		MAIN.pnlEmail.SetActive (false);
		MAIN.pnlEmailAdd.SetActive (false);
		MAIN.pnlEmailAddFile.SetActive (false);
		MAIN.pnlPrice.SetActive (false);
		
		// Flags are reset together with the SetActive calls above so that the next press of each
		// panel's handler opens it rather than closing an already hidden panel.
		openPnlOn = false;
		savePnlOn = false;
		emailPnlOn = false;
		emailAddPnlOn = false;
		emailAddFilePnlOn = false;
		sendFile = false;
		sendPicture = false;
		// The else-if tests the same flag again, so exactly one branch runs: false shows pnlMenu
		// and sets the flag, true hides it and clears the flag.
		if (!menuPnlOn){
			MAIN.pnlMenu.SetActive (true);
			menuPnlOn = true;
		}
		else
		if (menuPnlOn){
			MAIN.pnlMenu.SetActive (false);
			menuPnlOn = false;
		}
	}
	/// <summary>
	/// Static, so other classes can open the save panel without a ShowPanel instance. Closes the
	/// menu and open panels, then toggles pnlSave.
	/// </summary>
	public static void SavePanel(){
		MAIN.pnlMenu.SetActive (false);
		MAIN.pnlOpen.SetActive (false);	
		menuPnlOn = false;
		openPnlOn = false;
		// SaveLoad.isSave is set on every call, including when the press closes the panel; no code
		// in this class sets it back to false.
		SaveLoad.isSave=true;
		if (!savePnlOn){
			MAIN.pnlSave.SetActive (true);
			savePnlOn = true;
		}
		else
		if (savePnlOn){
			MAIN.pnlSave.SetActive (false);
			savePnlOn = false;
		}
	}
	/// <summary>
	/// Toggles pnlOpen after closing the menu and save panels. SaveLoad.isOpen is set first so that
	/// whatever reads it sees open mode while pnlOpen is showing.
	/// </summary>
	public void OpenPanel(){
		MAIN.pnlMenu.SetActive (false);
		MAIN.pnlSave.SetActive (false);	
		menuPnlOn = false;
		savePnlOn = false;
		// Like the other SaveLoad mode flags set by this class (isSave, isSaveAs, isInsert), it is
		// only ever set to true here, never cleared.
		SaveLoad.isOpen = true;
		if (!openPnlOn){
			MAIN.pnlOpen.SetActive (true);
			openPnlOn = true;
		}
		else
		if (openPnlOn){
			MAIN.pnlOpen.SetActive (false);
			openPnlOn = false;
		}
	}
	/// <summary>
	/// On Android this performs the same pnlOpen toggle as OpenPanel but does not set
	/// SaveLoad.isOpen.
	/// </summary>
	public void OpenPanelPC(){	
		if (Application.platform == RuntimePlatform.Android){
			MAIN.pnlMenu.SetActive (false);
			MAIN.pnlSave.SetActive (false);	
			menuPnlOn = false;
			savePnlOn = false;

			if (!openPnlOn){
				MAIN.pnlOpen.SetActive (true);
				openPnlOn = true;
			}
			else
			if (openPnlOn){
				MAIN.pnlOpen.SetActive (false);
				openPnlOn = false;
			}
		}
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
		{
			GameObject go = new GameObject();
			Destroy(go);
		}
	}
	/// <summary>
	/// Save command. If a file is active it saves straight to MAIN.fileActiveName without showing
	/// any panel. Otherwise it toggles pnlOpen with SaveLoad.isSave set, so a name can be chosen.
	/// For example, right after New, fileIsActive is false and the panel path runs.
	/// </summary>
	public void OpenPanelSave(){
		MAIN.pnlMenu.SetActive (false);
		MAIN.pnlSave.SetActive (false);	
		menuPnlOn = false;
		savePnlOn = false;
		SaveLoad.isSave=true;
		// The two ifs test the same flag and neither branch changes fileIsActive, so exactly one
		// of them runs on each call.
		if (!MAIN.fileIsActive){
			if (!openPnlOn){
				MAIN.pnlOpen.SetActive (true);
				openPnlOn = true;
			}
			else
			if (openPnlOn){
				MAIN.pnlOpen.SetActive (false);
				openPnlOn = false;
			}
		}
		// The save name comes from MAIN.fileActiveName, which New sets to null along with
		// fileIsActive, so this branch is never reached with a cleared name via New.
		if (MAIN.fileIsActive){
			SaveLoad.SaveLoadInstance.Save (MAIN.fileActiveName);
		}
	}
	/// <summary>
	/// Save As always goes through pnlOpen, whether or not a file is active, so the user can pick a
	/// new name.
	/// </summary>
	public void OpenPanelSaveAs(){
		MAIN.pnlMenu.SetActive (false);
		MAIN.pnlSave.SetActive (false);	
		menuPnlOn = false;
		savePnlOn = false;
		// Sets the SaveAs mode flag for SaveLoad before pnlOpen appears; the panel toggle itself
		// is identical to OpenPanel's.
		SaveLoad.isSaveAs=true;
		if (!openPnlOn){
			MAIN.pnlOpen.SetActive (true);
			openPnlOn = true;
		}
		else
		if (openPnlOn){
			MAIN.pnlOpen.SetActive (false);
			openPnlOn = false;
		}
	}
	/// <summary>
	/// Insert uses the same pnlOpen toggle as OpenPanel, distinguished only by SaveLoad.isInsert
	/// being set.
	/// </summary>
	public void OpenPanelInsert(){
		MAIN.pnlMenu.SetActive (false);
		MAIN.pnlSave.SetActive (false);	
		menuPnlOn = false;
		savePnlOn = false;
		// isInsert is set even when this press closes pnlOpen.
		SaveLoad.isInsert=true;
		if (!openPnlOn){
			MAIN.pnlOpen.SetActive (true);
			openPnlOn = true;
		}
		else
		if (openPnlOn){
			MAIN.pnlOpen.SetActive (false);
			openPnlOn = false;
		}
	}
	/// <summary>
	/// Toggles pnlEmail after closing the menu and open panels.
	/// </summary>
	public void EmailPanel(){
		MAIN.pnlMenu.SetActive (false);
		MAIN.pnlOpen.SetActive (false);	
		menuPnlOn = false;
		openPnlOn = false;
		if (!emailPnlOn){
			MAIN.pnlEmail.SetActive (true);
			emailPnlOn = true;
		}
		else
		if (emailPnlOn){
			MAIN.pnlEmail.SetActive (false);
			emailPnlOn = false;
		}	
	}
	/// <summary>
	/// Replaces pnlEmail with pnlEmailAdd. emailAddressPnlOn is set false before it is tested, so
	/// every call ends with pnlEmailAdd shown and the flag true.
	/// </summary>
	public void ShowPnlEmailAddress(){
		MAIN.pnlEmail.SetActive (false);
		emailPnlOn = false;	
		emailAddressPnlOn = false;	
		if (!emailAddressPnlOn){
			MAIN.pnlEmailAdd.SetActive (true);
			emailAddressPnlOn = true;
		}
		else
		if (emailAddressPnlOn){
			MAIN.pnlEmailAdd.SetActive (false);
			emailAddressPnlOn = false;
		}	
	}
	/// <summary>
	/// Opens or closes pnlEmailAddFile for sending the saved file. It hides pnlEmail and
	/// pnlEmailAdd and clears their flags, but leaves sendPicture unchanged.
	/// </summary>
	public void EmailPanelFile(){
		MAIN.pnlEmailAdd.SetActive (false);		
		MAIN.pnlEmail.SetActive (false);		
		emailPnlOn = false;
		emailAddPnlOn = false;
		// sendFile follows this panel's state: true while pnlEmailAddFile is open, false once it
		// is closed.
		if (!emailAddFilePnlOn){
			sendFile = true;
			MAIN.pnlEmailAddFile.SetActive (true);
			emailAddFilePnlOn = true;
		}
		else
		if (emailAddFilePnlOn){
			MAIN.pnlEmailAddFile.SetActive (false);
			emailAddFilePnlOn = false;
			sendFile = false;
		}	
	}
	/// <summary>
	/// Picture counterpart of EmailPanelFile: toggles pnlEmailAdd with sendPicture, after hiding
	/// pnlEmailAddFile and pnlEmail. It does not clear sendFile.
	/// </summary>
	public void EmailPanelPicture(){
		MAIN.pnlEmailAddFile.SetActive (false);		
		MAIN.pnlEmail.SetActive (false);		
		emailPnlOn = false;
		emailAddFilePnlOn = false;
		// Opening sets sendPicture together with emailAddPnlOn; closing clears both, so
		// sendPicture is true exactly while this handler has the panel open.
		if (!emailAddPnlOn){
			sendPicture = true;
			MAIN.pnlEmailAdd.SetActive (true);
			emailAddPnlOn = true;
		}
		else
		if (emailAddPnlOn){
			MAIN.pnlEmailAdd.SetActive (false);
			emailAddPnlOn = false;
			sendPicture = false;
		}	
	}
	/// <summary>
	/// Toggles pnlSelect, the add-object chooser, at the properties anchor. It hides pnlEdit and
	/// clears the edit and draw flags first. pnlCube is hidden whenever the chooser opens.
	/// </summary>
	public void Add(){
		MAIN.pnlEdit.SetActive (false);
		editOn = false;
		drawOn = false;
		if (!addOn){
			MAIN.pnlSelect.SetActive (true);
			// Copies pnlPropertiesBase's world position component by component. Every property
			// panel in this class is placed on this same anchor, so they appear in one shared
			// slot.
			MAIN.pnlSelect.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
			MAIN.pnlCube.SetActive (false);
			addOn = true;
		}
		else
		if (addOn){
			MAIN.pnlSelect.SetActive (false);
			addOn = false;
		}
	}
	/// <summary>
	/// Replaces the chooser with pnlSelectFrame at the same anchor.
	/// </summary>
	public void selectFrame(){
		MAIN.pnlSelect.SetActive (false);
		MAIN.pnlSelectFrame.SetActive (true);
		MAIN.pnlSelectFrame.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
		MAIN.pnlCube.SetActive (false);
		// Clearing addOn here means the next Add press reopens pnlSelect instead of trying to
		// close the chooser that was just hidden.
		addOn = false;
	}
	/// <summary>
	/// Replaces the chooser with pnlSelectLibrary at the same anchor. addOn is cleared for the same
	/// reason as in selectFrame.
	/// </summary>
	public void selectLibrary(){
		MAIN.pnlSelect.SetActive (false);
		MAIN.pnlSelectLibrary.SetActive (true);
		MAIN.pnlSelectLibrary.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
		MAIN.pnlCube.SetActive (false);
		addOn = false;
	}

	/// <summary>
	/// Hides the nine frame and panel edit panels and shows one cam editor centred on screen. The
	/// editor is chosen from FRAMEsellected's Panel.panelDirection and Cam.connectNameLeft. CamD5
	/// shows pnlEditCamD5 for any direction. Otherwise "H" shows pnlEditCamH and "F" shows
	/// pnlEditCamF, and any other direction shows nothing. FRAMEsellected must be set and carry
	/// both components, or GetComponent yields null and the access throws.
	/// </summary>
	public void EditCamLeft(){
		if ((MAIN.FRAMEsellected.GetComponent<Panel>().panelDirection=="H") && (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft!="CamD5")){//left cam H
			MAIN.pnlEditFT.SetActive (false);
			MAIN.pnlEditFB.SetActive (false);
			MAIN.pnlEditVL.SetActive (false);
			MAIN.pnlEditVR.SetActive (false);
			MAIN.pnlEditHM.SetActive (false);
			MAIN.pnlEditVM.SetActive (false);
			MAIN.pnlEditFG.SetActive (false);
			MAIN.pnlEditPG.SetActive (false);
			MAIN.pnlEditFoot.SetActive (false);
			MAIN.pnlEditCamH.SetActive (true);
			// Screen-centre in pixels: on a 1920 x 1080 screen the position becomes (960, 540, 0).
			MAIN.pnlEditCamH.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		}
		if ((MAIN.FRAMEsellected.GetComponent<Panel>().panelDirection=="F") && (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft!="CamD5")){//left cam F
			MAIN.pnlEditFT.SetActive (false);
			MAIN.pnlEditFB.SetActive (false);
			MAIN.pnlEditVL.SetActive (false);
			MAIN.pnlEditVR.SetActive (false);
			MAIN.pnlEditHM.SetActive (false);
			MAIN.pnlEditVM.SetActive (false);
			MAIN.pnlEditFG.SetActive (false);
			MAIN.pnlEditPG.SetActive (false);
			MAIN.pnlEditFoot.SetActive (false);
			MAIN.pnlEditCamF.SetActive (true);
			MAIN.pnlEditCamF.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		}
		// Tested after the two direction checks. Those checks already exclude CamD5, so at most
		// one of the three cam editors is shown per call.
		if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="CamD5"){
			MAIN.pnlEditFT.SetActive (false);
			MAIN.pnlEditFB.SetActive (false);
			MAIN.pnlEditVL.SetActive (false);
			MAIN.pnlEditVR.SetActive (false);
			MAIN.pnlEditHM.SetActive (false);
			MAIN.pnlEditVM.SetActive (false);
			MAIN.pnlEditFG.SetActive (false);
			MAIN.pnlEditPG.SetActive (false);
			MAIN.pnlEditFoot.SetActive (false);
			MAIN.pnlEditCamD5.SetActive (true);
			MAIN.pnlEditCamD5.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		}
	}
	/// <summary>
	/// Selects and shows the cam editors by exactly the same tests as EditCamLeft.
	/// </summary>
	public void EditCamRight(){
		if ((MAIN.FRAMEsellected.GetComponent<Panel>().panelDirection=="H") && (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft!="CamD5")){
			MAIN.pnlEditFT.SetActive (false);
			MAIN.pnlEditFB.SetActive (false);
			MAIN.pnlEditVL.SetActive (false);
			MAIN.pnlEditVR.SetActive (false);
			MAIN.pnlEditHM.SetActive (false);
			MAIN.pnlEditVM.SetActive (false);
			MAIN.pnlEditFG.SetActive (false);
			MAIN.pnlEditPG.SetActive (false);
			MAIN.pnlEditFoot.SetActive (false);
			MAIN.pnlEditCamH.SetActive (true);
			MAIN.pnlEditCamH.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		}
		if ((MAIN.FRAMEsellected.GetComponent<Panel>().panelDirection=="F") && (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft!="CamD5")){
			MAIN.pnlEditFT.SetActive (false);
			MAIN.pnlEditFB.SetActive (false);
			MAIN.pnlEditVL.SetActive (false);
			MAIN.pnlEditVR.SetActive (false);
			MAIN.pnlEditHM.SetActive (false);
			MAIN.pnlEditVM.SetActive (false);
			MAIN.pnlEditFG.SetActive (false);
			MAIN.pnlEditPG.SetActive (false);
			MAIN.pnlEditFoot.SetActive (false);
			MAIN.pnlEditCamF.SetActive (true);
			MAIN.pnlEditCamF.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		}
		if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="CamD5"){
			MAIN.pnlEditFT.SetActive (false);
			MAIN.pnlEditFB.SetActive (false);
			MAIN.pnlEditVL.SetActive (false);
			MAIN.pnlEditVR.SetActive (false);
			MAIN.pnlEditHM.SetActive (false);
			MAIN.pnlEditVM.SetActive (false);
			MAIN.pnlEditFG.SetActive (false);
			MAIN.pnlEditPG.SetActive (false);
			MAIN.pnlEditFoot.SetActive (false);
			MAIN.pnlEditCamD5.SetActive (true);
			MAIN.pnlEditCamD5.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		}
	}
	/// <summary>
	/// Only frames whose panelDirection is "V" get a cam editor here, and it is always pnlEditCamH.
	/// Any other direction leaves every panel unchanged.
	/// </summary>
	public void EditCamTop(){
		if (MAIN.FRAMEsellected.GetComponent<Panel>().panelDirection=="V"){
			MAIN.pnlEditFT.SetActive (false);
			MAIN.pnlEditFB.SetActive (false);
			MAIN.pnlEditVL.SetActive (false);
			MAIN.pnlEditVR.SetActive (false);
			MAIN.pnlEditHM.SetActive (false);
			MAIN.pnlEditVM.SetActive (false);
			MAIN.pnlEditFG.SetActive (false);
			MAIN.pnlEditPG.SetActive (false);
			MAIN.pnlEditFoot.SetActive (false);
			MAIN.pnlEditCamH.SetActive (true);
			MAIN.pnlEditCamH.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		}
	}
	/// <summary>
	/// Same rule as EditCamTop: only a "V" frame shows pnlEditCamH, hiding the nine edit panels
	/// first.
	/// </summary>
	public void EditCamBottom(){
		if (MAIN.FRAMEsellected.GetComponent<Panel>().panelDirection=="V"){
			MAIN.pnlEditFT.SetActive (false);
			MAIN.pnlEditFB.SetActive (false);
			MAIN.pnlEditVL.SetActive (false);
			MAIN.pnlEditVR.SetActive (false);
			MAIN.pnlEditHM.SetActive (false);
			MAIN.pnlEditVM.SetActive (false);
			MAIN.pnlEditFG.SetActive (false);
			MAIN.pnlEditPG.SetActive (false);
			MAIN.pnlEditFoot.SetActive (false);
			MAIN.pnlEditCamH.SetActive (true);
			MAIN.pnlEditCamH.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		}
	}
	/// <summary>
	/// Opens the property editor for the current selection and loads its values. The branches are
	/// separate ifs taken in order: zone, frame (which returns early), door, HM and VM panels, then
	/// drawer. GameObject.Find returns only active objects, so each branch activates its panel
	/// before looking up and writing that panel's widgets.
	/// </summary>
	public void Edit(){
		// A zone tagged "Zone" only opens pnlEditBA at the anchor; no values are loaded by this
		// branch.
		if (MAIN._issellectedZone && (MAIN.ZONEsellected.tag=="Zone")){
			MAIN.pnlEditBA.SetActive (true);
			MAIN.pnlEditBA.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
			MAIN.pnlCube.SetActive (false);
		}
		// Can run after the branch above for the same zone. It reloads the back distance and back
		// overhang from the module in GOsellected, whose Panel must have modulDeleteBack set.
		if (MAIN._issellectedZone && (MAIN.ZONEsellected.name=="Zone") && MAIN.GOsellected.GetComponent<Panel>().modulDeleteBack){
			MAIN.pnlEditBA.SetActive (true);
			MAIN.pnlEditBA.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
			MAIN.pnlCube.SetActive (false);
			// Clearing the field first means the next assignment always differs from the current
			// text. InputField ignores assigning the text it already holds, so this forces the
			// field to refresh and its change listeners to fire even when the value is unchanged.
			GameObject.Find ("infFrameBack").GetComponentInChildren<InputField>().text=string.Empty;
			GameObject.Find ("infFrameBack").GetComponentInChildren<InputField>().text=(MAIN.GOsellected.GetComponent<Panel>().modulBack*1000f).ToString();				
			GameObject.Find ("infBackOver").GetComponentInChildren<InputField>().text=string.Empty;
			GameObject.Find ("infBackOver").GetComponentInChildren<InputField>().text=(MAIN.GOsellected.GetComponent<Panel>().panelBackOverFloat*1000f).ToString();				
		}
		// The frame branch applies only to a selection that is not a door, panel or zone. It ends
		// with a return, so the door and panel branches below never run for a frame.
		if (MAIN._issellected && !MAIN._issellectedDoor && !MAIN._issellectedPanel && !MAIN._issellectedZone){
			pnlEditFrameON = true;
			if (pnlEditFrameON){
				// Each frame part is recognised by its GameObject name. FT, FB, VL and VR each
				// have their own edit panel, which replaces pnlEditFrame at the anchor.
				if (MAIN._issellectedFrame && (MAIN.FRAMEsellected.name=="FT")){
					MAIN.pnlEditFrame.SetActive (false);
					MAIN.pnlEditFT.SetActive (true);
					MAIN.pnlEditFT.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
					MAIN.pnlCube.SetActive (false);
					// infName, infW, infH and infD are common fields. Every frame, door and panel
					// branch writes them after activating its own panel.
					GameObject.Find ("infName").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelAssembleStt);
					// Sizes come from the Renderer's world-space bounds, scaled by 1000 and
					// rounded to two decimals. A bounds x of 0.5985 shows as 598.5. A rotated part
					// reports its axis-aligned extent, not its own length.
					GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
					GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
					GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();	
					GameObject.Find ("infTopFront").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infTopFront").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelFront*1000f).ToString();				
					// The two opposite ifs together copy panelBackOver into the toggle, so exactly
					// one of them runs.
					if (MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver){
						GameObject.Find ("TogTopBack").GetComponent<Toggle> ().isOn=true;
					}
					if (!MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver){
						GameObject.Find ("TogTopBack").GetComponent<Toggle> ().isOn=false;
					}
					GameObject.Find ("infFrameTop").GetComponentInChildren<InputField>().text=string.Empty;
					// The top height is read from the module in GOsellected, not from the frame
					// part, so GOsellected must also carry a Panel component.
					GameObject.Find ("infFrameTop").GetComponentInChildren<InputField>().text=(MAIN.GOsellected.GetComponent<Panel>().modulTopHight*1000f).ToString();
					// Connector names map to dropdown indices: None 0, Cam3 1, Screw 2, Dowel 3.
					// Left and right are set independently. Any other name, such as CamD5, leaves
					// that dropdown at whatever index it showed before.
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="None"){
						GameObject.Find ("DropCamRightFT").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="None"){
						GameObject.Find ("DropCamLeftFT").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Cam3"){
						GameObject.Find ("DropCamRightFT").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Cam3"){
						GameObject.Find ("DropCamLeftFT").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Screw"){
						GameObject.Find ("DropCamRightFT").GetComponentInChildren<Dropdown>().value=2;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Screw"){
						GameObject.Find ("DropCamLeftFT").GetComponentInChildren<Dropdown>().value=2;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Dowel"){
						GameObject.Find ("DropCamRightFT").GetComponentInChildren<Dropdown>().value=3;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Dowel"){
						GameObject.Find ("DropCamLeftFT").GetComponentInChildren<Dropdown>().value=3;
					}
				}

				// Same loading as FT, but into pnlEditFB's bottom-front field and toggle, with the
				// foot height read from the module.
				if (MAIN._issellectedFrame && (MAIN.FRAMEsellected.name=="FB")){
					MAIN.pnlEditFrame.SetActive (false);
					MAIN.pnlEditFB.SetActive (true);
					MAIN.pnlEditFB.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
					MAIN.pnlCube.SetActive (false);
					GameObject.Find ("infName").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelAssembleStt);
					GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
					GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
					GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();	
					GameObject.Find ("infBottomFront").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infBottomFront").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelFront*1000f).ToString();
					if (MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver){
						GameObject.Find ("TogBottomBack").GetComponent<Toggle> ().isOn=true;
					}
					if (!MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver){
						GameObject.Find ("TogBottomBack").GetComponent<Toggle> ().isOn=false;
					}
					GameObject.Find ("infFrameFoot").GetComponentInChildren<InputField>().text=string.Empty;
					// The foot height, like the top height for FT, comes from GOsellected's Panel.
					GameObject.Find ("infFrameFoot").GetComponentInChildren<InputField>().text=(MAIN.GOsellected.GetComponent<Panel>().modulFootHight*1000f).ToString();
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="None"){
						GameObject.Find ("DropCamRightFB").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="None"){
						GameObject.Find ("DropCamLeftFB").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Cam3"){
						GameObject.Find ("DropCamRightFB").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Cam3"){
						GameObject.Find ("DropCamLeftFB").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Screw"){
						GameObject.Find ("DropCamRightFB").GetComponentInChildren<Dropdown>().value=2;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Screw"){
						GameObject.Find ("DropCamLeftFB").GetComponentInChildren<Dropdown>().value=2;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Dowel"){
						GameObject.Find ("DropCamRightFB").GetComponentInChildren<Dropdown>().value=3;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Dowel"){
						GameObject.Find ("DropCamLeftFB").GetComponentInChildren<Dropdown>().value=3;
					}
				}

				// The four parts named FT1, FT2, FB1 and FB2 share pnlEditFG. It shows their own
				// height (panelH) and direction as well as the front offset and connectors.
				if ((MAIN.FRAMEsellected.name=="FT1") || (MAIN.FRAMEsellected.name=="FT2") || (MAIN.FRAMEsellected.name=="FB1") || (MAIN.FRAMEsellected.name=="FB2")){
					MAIN.pnlEditFrame.SetActive (false);
					MAIN.pnlEditFG.SetActive (true);
					MAIN.pnlEditFG.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
					MAIN.pnlCube.SetActive (false);
					GameObject.Find ("infName").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelAssembleStt);
					GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
					GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
					GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();	
					GameObject.Find ("infFrontFG").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infFrontFG").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelFront*1000f).ToString();
					if (MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver){
						GameObject.Find ("TogFGBack").GetComponent<Toggle> ().isOn=true;
					}
					if (!MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver){
						GameObject.Find ("TogFGBack").GetComponent<Toggle> ().isOn=false;
					}
					GameObject.Find ("infHeightFG").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infHeightFG").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelH*1000f).ToString();
					// Direction "H" selects index 0 and "F" selects index 1. Other values leave
					// DropDirectionFG unchanged.
					if (MAIN.FRAMEsellected.GetComponent<Panel>().panelDirection=="H"){
						GameObject.Find ("DropDirectionFG").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Panel>().panelDirection=="F"){
						GameObject.Find ("DropDirectionFG").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="None"){
						GameObject.Find ("DropCamRightFG").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="None"){
						GameObject.Find ("DropCamLeftFG").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Cam3"){
						GameObject.Find ("DropCamRightFG").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Cam3"){
						GameObject.Find ("DropCamLeftFG").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Screw"){
						GameObject.Find ("DropCamRightFG").GetComponentInChildren<Dropdown>().value=2;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Screw"){
						GameObject.Find ("DropCamLeftFG").GetComponentInChildren<Dropdown>().value=2;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Dowel"){
						GameObject.Find ("DropCamRightFG").GetComponentInChildren<Dropdown>().value=3;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Dowel"){
						GameObject.Find ("DropCamLeftFG").GetComponentInChildren<Dropdown>().value=3;
					}
				}

				// Vertical parts use top and bottom connectors instead of left and right, with the
				// same None, Cam3, Screw, Dowel index order.
				if (MAIN._issellectedFrame && (MAIN.FRAMEsellected.name=="VL")){
					MAIN.pnlEditFrame.SetActive (false);
					MAIN.pnlEditVL.SetActive (true);
					MAIN.pnlEditVL.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
					MAIN.pnlCube.SetActive (false);
					GameObject.Find ("infName").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelAssembleStt);
					GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
					GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
					GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();	
					GameObject.Find ("infLeftFront").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infLeftFront").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelFront*1000f).ToString();
					if (MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver){
						GameObject.Find ("TogLeftBack").GetComponent<Toggle> ().isOn=true;
					}
					if (!MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver){
						GameObject.Find ("TogLeftBack").GetComponent<Toggle> ().isOn=false;
					}
					// Top and bottom are independent: for example, Top "Screw" with Bottom "None"
					// sets DropCamTopVL to 2 and DropCamBottomVL to 0.
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameTop=="None"){
						GameObject.Find ("DropCamTopVL").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameBottom=="None"){
						GameObject.Find ("DropCamBottomVL").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameTop=="Cam3"){
						GameObject.Find ("DropCamTopVL").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameBottom=="Cam3"){
						GameObject.Find ("DropCamBottomVL").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameTop=="Screw"){
						GameObject.Find ("DropCamTopVL").GetComponentInChildren<Dropdown>().value=2;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameBottom=="Screw"){
						GameObject.Find ("DropCamBottomVL").GetComponentInChildren<Dropdown>().value=2;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameTop=="Dowel"){
						GameObject.Find ("DropCamTopVL").GetComponentInChildren<Dropdown>().value=3;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameBottom=="Dowel"){
						GameObject.Find ("DropCamBottomVL").GetComponentInChildren<Dropdown>().value=3;
					}
				}

				// Mirrors the VL branch for the part named VR, using the right-side widgets of
				// pnlEditVR.
				if (MAIN._issellectedFrame && (MAIN.FRAMEsellected.name=="VR")){
					MAIN.pnlEditFrame.SetActive (false);
					MAIN.pnlEditVR.SetActive (true);
					MAIN.pnlEditVR.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
					MAIN.pnlCube.SetActive (false);
					GameObject.Find ("infName").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelAssembleStt);
					GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
					GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
					GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();	
					GameObject.Find ("infRightFront").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infRightFront").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelFront*1000f).ToString();
					if (MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver){
						GameObject.Find ("TogRightBack").GetComponent<Toggle> ().isOn=true;
					}
					if (!MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver){
						GameObject.Find ("TogRightBack").GetComponent<Toggle> ().isOn=false;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameTop=="None"){
						GameObject.Find ("DropCamTopVR").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameBottom=="None"){
						GameObject.Find ("DropCamBottomVR").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameTop=="Cam3"){
						GameObject.Find ("DropCamTopVR").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameBottom=="Cam3"){
						GameObject.Find ("DropCamBottomVR").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameTop=="Screw"){
						GameObject.Find ("DropCamTopVR").GetComponentInChildren<Dropdown>().value=2;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameBottom=="Screw"){
						GameObject.Find ("DropCamBottomVR").GetComponentInChildren<Dropdown>().value=2;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameTop=="Dowel"){
						GameObject.Find ("DropCamTopVR").GetComponentInChildren<Dropdown>().value=3;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameBottom=="Dowel"){
						GameObject.Find ("DropCamBottomVR").GetComponentInChildren<Dropdown>().value=3;
					}
				}

				// A frame part named BA is edited with the zone panel pnlEditBA. Its back values
				// come from the part itself rather than from GOsellected.
				if (MAIN._issellectedFrame && (MAIN.FRAMEsellected.name=="BA")){ //zone edit
					MAIN.pnlEditFrame.SetActive (false);
					MAIN.pnlEditBA.SetActive (true);
					MAIN.pnlEditBA.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
					MAIN.pnlCube.SetActive (false);
					// The displayed name is prefixed with "BA-". For example, a panelAssembleStt
					// of "12" shows as "BA-12".
					GameObject.Find ("infName").GetComponentInChildren<InputField>().text=("BA"+ "-" + MAIN.FRAMEsellected.GetComponent<Panel>().panelAssembleStt);
					GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
					GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
					GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();
					GameObject.Find ("infFrameBack").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infFrameBack").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().modulBack*1000f).ToString();				
					GameObject.Find ("infBackOver").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infBackOver").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOverFloat*1000f).ToString();				

				}
				// Foot parts share pnlEditFoot. Their height field shows the module's
				// modulFootHight, and connectors map only None to 0 and Cam3 to 1.
				if (MAIN._issellectedFrame && (MAIN.FRAMEsellected.name=="FootFront") || (MAIN.FRAMEsellected.name=="FootBack")){ //foot edit
					MAIN.pnlEditFrame.SetActive (false);
					MAIN.pnlEditFoot.SetActive (true);
					MAIN.pnlEditFoot.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
					MAIN.pnlCube.SetActive (false);
					GameObject.Find ("infName").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelAssembleStt);
					GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
					GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
					GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();
					GameObject.Find ("infFrontFoot").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infFrontFoot").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelFront*1000f).ToString();				
					GameObject.Find ("infHeightFoot").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infHeightFoot").GetComponentInChildren<InputField>().text=(MAIN.GOsellected.GetComponent<Panel>().modulFootHight*1000f).ToString();
					// PG1 selects position 0 and PG2 position 1. If both are set, PG2 wins because
					// it is written last; if neither is set, the dropdown keeps its previous
					// value.
					if (MAIN.FRAMEsellected.GetComponent<Panel>().PG1){
						GameObject.Find ("DropPositionFoot").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Panel>().PG2){
						GameObject.Find ("DropPositionFoot").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="None"){
						GameObject.Find ("DropCamRightFoot").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="None"){
						GameObject.Find ("DropCamLeftFoot").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Cam3"){
						GameObject.Find ("DropCamRightFoot").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Cam3"){
						GameObject.Find ("DropCamLeftFoot").GetComponentInChildren<Dropdown>().value=1;
					}
				}
					
				// Top boards reuse pnlEditFoot and its widget names. The only difference from the
				// foot branch is that the height field shows the module's modulTopHight.
				if (MAIN._issellectedFrame && (MAIN.FRAMEsellected.name=="TopFront") || (MAIN.FRAMEsellected.name=="TopBack")){ //topboard edit
					MAIN.pnlEditFrame.SetActive (false);
					MAIN.pnlEditFoot.SetActive (true);
					MAIN.pnlEditFoot.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
					MAIN.pnlCube.SetActive (false);
					GameObject.Find ("infName").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelAssembleStt);
					GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
					GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
					GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();
					GameObject.Find ("infFrontFoot").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infFrontFoot").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelFront*1000f).ToString();				
					GameObject.Find ("infHeightFoot").GetComponentInChildren<InputField>().text=string.Empty;
					// The same infHeightFoot field shows the top height here, so whatever reads it
					// back must know which part type is selected.
					GameObject.Find ("infHeightFoot").GetComponentInChildren<InputField>().text=(MAIN.GOsellected.GetComponent<Panel>().modulTopHight*1000f).ToString();
					if (MAIN.FRAMEsellected.GetComponent<Panel>().PG1){
						GameObject.Find ("DropPositionFoot").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Panel>().PG2){
						GameObject.Find ("DropPositionFoot").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="None"){
						GameObject.Find ("DropCamRightFoot").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="None"){
						GameObject.Find ("DropCamLeftFoot").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Cam3"){
						GameObject.Find ("DropCamRightFoot").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Cam3"){
						GameObject.Find ("DropCamLeftFoot").GetComponentInChildren<Dropdown>().value=1;
					}
				}

				// The PG editor shows both the position flags and the direction. Unlike the other
				// frame branches, it does not hide pnlEditFrame before showing pnlEditPG.
				if (MAIN._issellectedFrame && MAIN.FRAMEsellected.name=="PG"){
					print ("IN PG edit");
					MAIN.pnlEditPG.SetActive (true);
					MAIN.pnlEditPG.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
					MAIN.pnlCube.SetActive (false);
					GameObject.Find ("infName").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelAssembleStt);
					GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
					GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
					GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();	
					GameObject.Find ("infFrontPG").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infFrontPG").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelFront*1000f).ToString();
					GameObject.Find ("infHeightPG").GetComponentInChildren<InputField>().text=string.Empty;
					GameObject.Find ("infHeightPG").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelH*1000f).ToString();
					// Position and direction follow the same rules as the foot and FG branches:
					// PG2 overrides PG1, and only "H" or "F" move the direction dropdown.
					if (MAIN.FRAMEsellected.GetComponent<Panel>().PG1){
						GameObject.Find ("DropPositionPG").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Panel>().PG2){
						GameObject.Find ("DropPositionPG").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Panel>().panelDirection=="H"){
						GameObject.Find ("DropDirectionPG").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Panel>().panelDirection=="F"){
						GameObject.Find ("DropDirectionPG").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="None"){
						GameObject.Find ("DropCamRightPG").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="None"){
						GameObject.Find ("DropCamLeftPG").GetComponentInChildren<Dropdown>().value=0;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Cam3"){
						GameObject.Find ("DropCamRightPG").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Cam3"){
						GameObject.Find ("DropCamLeftPG").GetComponentInChildren<Dropdown>().value=1;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Screw"){
						GameObject.Find ("DropCamRightPG").GetComponentInChildren<Dropdown>().value=2;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Screw"){
						GameObject.Find ("DropCamLeftPG").GetComponentInChildren<Dropdown>().value=2;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight=="Dowel"){
						GameObject.Find ("DropCamRightPG").GetComponentInChildren<Dropdown>().value=3;
					}
					if (MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft=="Dowel"){
						GameObject.Find ("DropCamLeftPG").GetComponentInChildren<Dropdown>().value=3;
					}
				}

				// A part named P activates no panel here. Its common fields are written only if
				// the widgets carrying those names are already active, since Find skips inactive
				// ones.
				if (MAIN._issellectedFrame && (MAIN.FRAMEsellected.name=="P")){
					print ("IN P edit");
					GameObject.Find ("infName").GetComponentInChildren<InputField>().text=(MAIN.FRAMEsellected.GetComponent<Panel>().panelAssembleStt);
					GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
					GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
					GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.FRAMEsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();	

				}
				// The flag is cleared and the method returns, so a frame selection never falls
				// through into the door, panel or drawer branches.
				pnlEditFrameON = false;
				return;
			}
		}
		// Doors named PG, FootFront or FootBack are excluded from the door editor. Those names are
		// handled as frame parts above.
		if (MAIN._issellectedDoor && (MAIN.DOORsellected.name!="PG") && (MAIN.DOORsellected.name!="FootFront") && (MAIN.DOORsellected.name!="FootBack")){
			MAIN.pnlDoorEdit.SetActive (true);
			MAIN.pnlDoorEdit.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
			MAIN.pnlCube.SetActive (false);

			GameObject.Find ("infName").GetComponentInChildren<InputField>().text=(MAIN.DOORsellected.GetComponent<Panel>().panelAssembleStt);
			GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
			GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
			GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();	
			// Copies doorIn into TogDoorIn; the two opposite tests mean exactly one runs.
			if (MAIN.DOORsellected.GetComponent<Panel>().doorIn){
				GameObject.Find ("TogDoorIn").GetComponent<Toggle> ().isOn=true;
			}
			if (!MAIN.DOORsellected.GetComponent<Panel>().doorIn){
				GameObject.Find ("TogDoorIn").GetComponent<Toggle> ().isOn=false;
			}
			// Handle types map to DropHandType indices: None 0, HandleFloat 1, HandleU 2, HandleV
			// 3. pnlDoorEditHand later reads this dropdown to pick which handle editor to open.
			if (MAIN.DOORsellected.GetComponent<Panel>().handleType=="None"){
				GameObject.Find ("DropHandType").GetComponentInChildren<Dropdown>().value=0;
			}
			if (MAIN.DOORsellected.GetComponent<Panel>().handleType=="HandleFloat"){
				GameObject.Find ("DropHandType").GetComponentInChildren<Dropdown>().value=1;
			}
			if (MAIN.DOORsellected.GetComponent<Panel>().handleType=="HandleU"){
				GameObject.Find ("DropHandType").GetComponentInChildren<Dropdown>().value=2;
			}
			if (MAIN.DOORsellected.GetComponent<Panel>().handleType=="HandleV"){
				GameObject.Find ("DropHandType").GetComponentInChildren<Dropdown>().value=3;
			}
			// The door type is derived from the door's name. The names listed here select 0, then
			// three further name groups select 1, 2 and 3. A name in none of the lists leaves
			// DropDoorType unchanged.
			if ((MAIN.DOORsellected.name=="D1V") || (MAIN.DOORsellected.name=="D2VT") || (MAIN.DOORsellected.name=="D2VB") || (MAIN.DOORsellected.name=="D2HL") || (MAIN.DOORsellected.name=="D2HR") ||
				(MAIN.DOORsellected.name=="D3VT") || (MAIN.DOORsellected.name=="D3VM") || (MAIN.DOORsellected.name=="D3VB") || (MAIN.DOORsellected.name=="D3HL") ||
				(MAIN.DOORsellected.name=="D3HM") || (MAIN.DOORsellected.name=="D3HR") || (MAIN.DOORsellected.name=="D4VT") || (MAIN.DOORsellected.name=="D4VM1") || 
				(MAIN.DOORsellected.name=="D4VM2") || (MAIN.DOORsellected.name=="D4VB") || (MAIN.DOORsellected.name=="D4HL") || (MAIN.DOORsellected.name=="D4HM1") || 
				(MAIN.DOORsellected.name=="D4HM2") || (MAIN.DOORsellected.name=="D4HR")){
				GameObject.Find ("DropDoorType").GetComponentInChildren<Dropdown>().value=0;
			}
			if ((MAIN.DOORsellected.name=="D1L") || (MAIN.DOORsellected.name=="D2L") || (MAIN.DOORsellected.name=="D3L") || (MAIN.DOORsellected.name=="D4L") |
				(MAIN.DOORsellected.name=="D3ML") || (MAIN.DOORsellected.name=="D4M2")){
				GameObject.Find ("DropDoorType").GetComponentInChildren<Dropdown>().value=1;
			}
			if ((MAIN.DOORsellected.name=="D1R") || (MAIN.DOORsellected.name=="D2R") || (MAIN.DOORsellected.name=="D3R") || (MAIN.DOORsellected.name=="D4R") |
				(MAIN.DOORsellected.name=="D3MR") || (MAIN.DOORsellected.name=="D4M1")){
				GameObject.Find ("DropDoorType").GetComponentInChildren<Dropdown>().value=2;
			}
			if ((MAIN.DOORsellected.name=="D1F") || (MAIN.DOORsellected.name=="D2FL") || (MAIN.DOORsellected.name=="D2FR") || (MAIN.DOORsellected.name=="D3FL") ||
				(MAIN.DOORsellected.name=="D3FM") || (MAIN.DOORsellected.name=="D3FR") || (MAIN.DOORsellected.name=="D4FL") || (MAIN.DOORsellected.name=="D4FM1") ||
				(MAIN.DOORsellected.name=="D4FM2") || (MAIN.DOORsellected.name=="D4FR")){
				GameObject.Find ("DropDoorType").GetComponentInChildren<Dropdown>().value=3;
			}
		}
		// Horizontal middle panels are recognised by tag rather than by name. Their connector
		// dropdowns accept one more value than the frame editors.
		if (MAIN._issellectedPanel && (MAIN.PANELsellected.tag=="HM")){
			MAIN.pnlEditHM.SetActive (true);
			MAIN.pnlEditHM.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
			MAIN.pnlCube.SetActive (false);
			GameObject.Find ("infName").GetComponentInChildren<InputField>().text=(MAIN.PANELsellected.GetComponent<Panel>().panelAssembleStt);
			GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.PANELsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
			GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.PANELsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
			GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.PANELsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();	
			GameObject.Find ("infFrontHM").GetComponentInChildren<InputField>().text=(string.Empty);
			GameObject.Find ("infFrontHM").GetComponentInChildren<InputField>().text=(MAIN.PANELsellected.GetComponent<Panel>().panelFront*1000f).ToString();
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameRight=="None"){
				GameObject.Find ("DropCamRightHM").GetComponentInChildren<Dropdown>().value=0;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameLeft=="None"){
				GameObject.Find ("DropCamLeftHM").GetComponentInChildren<Dropdown>().value=0;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameRight=="Cam3"){
				GameObject.Find ("DropCamRightHM").GetComponentInChildren<Dropdown>().value=1;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameLeft=="Cam3"){
				GameObject.Find ("DropCamLeftHM").GetComponentInChildren<Dropdown>().value=1;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameRight=="Screw"){
				GameObject.Find ("DropCamRightHM").GetComponentInChildren<Dropdown>().value=2;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameLeft=="Screw"){
				GameObject.Find ("DropCamLeftHM").GetComponentInChildren<Dropdown>().value=2;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameRight=="Dowel"){
				GameObject.Find ("DropCamRightHM").GetComponentInChildren<Dropdown>().value=3;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameLeft=="Dowel"){
				GameObject.Find ("DropCamLeftHM").GetComponentInChildren<Dropdown>().value=3;
			}
			// CamD5 maps to index 4. Only the HM editor has this mapping; the frame editors leave
			// their dropdowns unchanged for CamD5.
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameRight=="CamD5"){
				GameObject.Find ("DropCamRightHM").GetComponentInChildren<Dropdown>().value=4;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameLeft=="CamD5"){
				GameObject.Find ("DropCamLeftHM").GetComponentInChildren<Dropdown>().value=4;
			}
		}
		// Vertical middle panels use top and bottom connectors, mapped as in the VL and VR
		// branches. Their front field is written without being cleared first.
		if (MAIN._issellectedPanel && (MAIN.PANELsellected.tag=="VM")){
			MAIN.pnlEditVM.SetActive (true);
			MAIN.pnlEditVM.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
			MAIN.pnlCube.SetActive (false);
			GameObject.Find ("infName").GetComponentInChildren<InputField>().text=(MAIN.PANELsellected.GetComponent<Panel>().panelAssembleStt);
			GameObject.Find ("infW").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.PANELsellected.GetComponent<Renderer>().bounds.size.x*1000,2)).ToString();	
			GameObject.Find ("infH").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.PANELsellected.GetComponent<Renderer>().bounds.size.y*1000,2)).ToString();	
			GameObject.Find ("infD").GetComponentInChildren<InputField>().text=(Math.Round (MAIN.PANELsellected.GetComponent<Renderer>().bounds.size.z*1000,2)).ToString();	
			GameObject.Find ("infFrontVM").GetComponentInChildren<InputField>().text=(MAIN.PANELsellected.GetComponent<Panel>().panelFront*1000f).ToString();
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameTop=="None"){
				GameObject.Find ("DropCamTopVM").GetComponentInChildren<Dropdown>().value=0;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameBottom=="None"){
				GameObject.Find ("DropCamBottomVM").GetComponentInChildren<Dropdown>().value=0;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameTop=="Cam3"){
				GameObject.Find ("DropCamTopVM").GetComponentInChildren<Dropdown>().value=1;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameBottom=="Cam3"){
				GameObject.Find ("DropCamBottomVM").GetComponentInChildren<Dropdown>().value=1;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameTop=="Screw"){
				GameObject.Find ("DropCamTopVM").GetComponentInChildren<Dropdown>().value=2;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameBottom=="Screw"){
				GameObject.Find ("DropCamBottomVM").GetComponentInChildren<Dropdown>().value=2;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameTop=="Dowel"){
				GameObject.Find ("DropCamTopVM").GetComponentInChildren<Dropdown>().value=3;
			}
			if (MAIN.PANELsellected.GetComponent<Cam>().connectNameBottom=="Dowel"){
				GameObject.Find ("DropCamBottomVM").GetComponentInChildren<Dropdown>().value=3;
			}
		}
		
		// Drawer edit loads distance, back and height, each scaled by 1000. For example, a dis of
		// 0.02 shows as 20.
		if (MAIN._issellectedPanel && (MAIN.PANELsellected.tag=="Drawer")){ //drawer edit
			MAIN.pnlEditDrawer.SetActive (true);
			MAIN.pnlEditDrawer.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
			MAIN.pnlCube.SetActive (false);
			GameObject.Find ("infDrDist").GetComponentInChildren<InputField>().text=string.Empty;
			GameObject.Find ("infDrDist").GetComponentInChildren<InputField>().text=(MAIN.PANELsellected.GetComponent<Panel>().dis*1000f).ToString();				
			GameObject.Find ("infDrBack").GetComponentInChildren<InputField>().text=string.Empty;
			GameObject.Find ("infDrBack").GetComponentInChildren<InputField>().text=(MAIN.PANELsellected.GetComponent<Panel>().panelBack*1000f).ToString();				
			GameObject.Find ("infDrHeight").GetComponentInChildren<InputField>().text=string.Empty;
			GameObject.Find ("infDrHeight").GetComponentInChildren<InputField>().text=(MAIN.PANELsellected.GetComponent<Panel>().panelH*1000f).ToString();
			// The depth dropdown index is stored directly on the Panel as panelDrIndex, so no
			// name-to-index mapping is needed.
			GameObject.Find ("dropDrDepth").GetComponentInChildren<Dropdown>().value=MAIN.PANELsellected.GetComponent<Panel>().panelDrIndex;
		}
	}
	/// <summary>
	/// Toggles pnlDraw after hiding pnlEdit and clearing the add and edit flags.
	/// </summary>
	public void Draw(){
		MAIN.pnlEdit.SetActive (false);
		addOn = false;
		editOn = false;
		if (!drawOn){
			MAIN.pnlDraw.SetActive (true);
			drawOn = true;
		}
		else
		if (drawOn){
			MAIN.pnlDraw.SetActive (false);
			drawOn = false;
		}
	}
	/// <summary>
	/// Shows the kitchen library and sets MAIN.panelShowing. It hides the other libraries and the
	/// library chooser, so exactly one library stays visible.
	/// </summary>
	public void KitchenPanel(){
		MAIN.pnlKitchen.SetActive (true);
		MAIN.panelShowing =  true;
		MAIN.pnlWardrobe.SetActive (false);
		MAIN.pnlTiviFrame.SetActive (false);
		MAIN.pnlTivi.SetActive (false);
		MAIN.pnlSelectLibrary.SetActive (false);
	}
	/// <summary>
	/// Same as KitchenPanel, with pnlWardrobe as the visible library.
	/// </summary>
	public void WardrobePanel(){
		MAIN.pnlWardrobe.SetActive (true);
		MAIN.panelShowing =  true;
		MAIN.pnlKitchen.SetActive (false);
		MAIN.pnlTiviFrame.SetActive (false);
		MAIN.pnlTivi.SetActive (false);
		MAIN.pnlSelectLibrary.SetActive (false);
	}
	/// <summary>
	/// Resets every Tivi frame flag before showing pnlTivi. The TiviPanel handlers only ever set
	/// flags, so this is where earlier choices are cleared.
	/// </summary>
	public void TiviFramePanel(){
		Tivi.F1 = false;
		Tivi.F2 = false;	
		Tivi.F3 = false;	
		Tivi.F4 = false;	
		Tivi.F5 = false;
		Tivi.FG1 = false;
		Tivi.FG2 = false;
		MAIN.pnlTivi.SetActive (true);
		MAIN.panelShowing =  true;
		MAIN.pnlKitchen.SetActive (false);
		MAIN.pnlWardrobe.SetActive (false);
		MAIN.pnlSelectLibrary.SetActive (false);
	}
	/// <summary>
	/// Marks F1 as chosen and closes the frame picker. Choices add up: choosing F1 then F2 leaves
	/// both flags true until TiviFramePanel resets them.
	/// </summary>
	public void TiviPanelF1(){
		Tivi.F1 = true;
		MAIN.pnlTiviFrame.SetActive (false);
		// When the picker was opened through FramePanel (frameTypeOn), control returns to
		// pnlFrameType. framePnlOn is cleared so the next FramePanel press opens pnlTiviFrame
		// again. Otherwise pnlTivi is shown.
		if (frameTypeOn){
			MAIN.pnlFrameType.SetActive (true);
			framePnlOn = false;
		}
		else{
		MAIN.pnlTivi.SetActive (true);
		}
	}
	/// <summary>
	/// Same flow as TiviPanelF1 for F2. It also sets MAIN.panelShowing and hides the picker after
	/// choosing the return panel; TiviPanelF3 to TiviPanelFG2 follow this same shape for their own
	/// flags.
	/// </summary>
	public void TiviPanelF2(){
		Tivi.F2 = true;
		if (frameTypeOn){
			MAIN.pnlFrameType.SetActive (true);
			framePnlOn = false;
		}
		else{
		MAIN.pnlTivi.SetActive (true);
		}
		MAIN.panelShowing =  true;
		MAIN.pnlTiviFrame.SetActive (false);
	}
	public void TiviPanelF3(){
		Tivi.F3 = true;
		if (frameTypeOn){
			MAIN.pnlFrameType.SetActive (true);
			framePnlOn = false;
		}
		else{
		MAIN.pnlTivi.SetActive (true);
		}
		MAIN.panelShowing =  true;
		MAIN.pnlTiviFrame.SetActive (false);
	}
	public void TiviPanelF4(){
		Tivi.F4 = true;
		if (frameTypeOn){
			MAIN.pnlFrameType.SetActive (true);
			framePnlOn = false;
		}
		else{
		MAIN.pnlTivi.SetActive (true);
		}
		MAIN.panelShowing =  true;
		MAIN.pnlTiviFrame.SetActive (false);
	}
	public void TiviPanelF5(){
		Tivi.F5 = true;
		if (frameTypeOn){
			MAIN.pnlFrameType.SetActive (true);
			framePnlOn = false;
		}
		else{
		MAIN.pnlTivi.SetActive (true);
		}
		MAIN.panelShowing =  true;
		MAIN.pnlTiviFrame.SetActive (false);
	}
	public void TiviPanelFG1(){
		Tivi.FG1 = true;
		if (frameTypeOn){
			MAIN.pnlFrameType.SetActive (true);
			framePnlOn = false;
		}
		else{
		MAIN.pnlTivi.SetActive (true);
		}
		MAIN.panelShowing =  true;
		MAIN.pnlTiviFrame.SetActive (false);
	}
	public void TiviPanelFG2(){
		Tivi.FG2 = true;
		if (frameTypeOn){
			MAIN.pnlFrameType.SetActive (true);
			framePnlOn = false;
		}
		else{
		MAIN.pnlTivi.SetActive (true);
		}
		MAIN.panelShowing =  true;
		MAIN.pnlTiviFrame.SetActive (false);
	}
	/// <summary>
	/// Toggles the frame picker pnlTiviFrame after hiding the door, drawer, material and frame-type
	/// panels. It clears doorPnlOn and drawerPnlOn.
	/// </summary>
	public void FramePanel(){
		MAIN.pnlDoor.SetActive (false);
		MAIN.pnlDrawer.SetActive (false);
		MAIN.pnlMaterial.SetActive (false);
		MAIN.pnlFrameType.SetActive (false);
		doorPnlOn = false;
		drawerPnlOn = false;
		// frameTypeOn follows framePnlOn here, which tells the TiviPanel handlers to return to
		// pnlFrameType after a choice.
		if (!framePnlOn){
			MAIN.pnlTiviFrame.SetActive (true);
			framePnlOn = true;
			frameTypeOn = true;
		}
		else
		if (framePnlOn){
			MAIN.pnlTiviFrame.SetActive (false);
			framePnlOn = false;
			frameTypeOn = false;
		}
	}
	/// <summary>
	/// Toggles pnlFrame via frameEditOn after hiding the door, drawer and material panels and
	/// clearing doorPnlOn and drawerPnlOn.
	/// </summary>
	public void FrameEditPanel(){
		MAIN.pnlDoor.SetActive (false);
		MAIN.pnlDrawer.SetActive (false);
		MAIN.pnlMaterial.SetActive (false);
		doorPnlOn = false;
		drawerPnlOn = false;
		if (!frameEditOn){
			MAIN.pnlFrame.SetActive (true);
			frameEditOn = true;
		}
		else
		if (frameEditOn){
			MAIN.pnlFrame.SetActive (false);
			frameEditOn = false;
		}
	}
	/// <summary>
	/// Toggles pnlDoor after hiding pnlFrame, pnlDrawer and pnlMaterial. It clears frameEditOn and
	/// drawerPnlOn, leaving materialPnlOn as it was.
	/// </summary>
	public void DoorPanel(){
		MAIN.pnlFrame.SetActive (false);
		MAIN.pnlDrawer.SetActive (false);
		MAIN.pnlMaterial.SetActive (false);
		frameEditOn = false;
		drawerPnlOn = false;
		if (!doorPnlOn){
			MAIN.pnlDoor.SetActive (true);
			doorPnlOn = true;
		}
		else
		if (doorPnlOn){
			MAIN.pnlDoor.SetActive (false);
			doorPnlOn = false;
		}
	}
	/// <summary>
	/// Toggles pnlDrawer after hiding the frame, door and material panels. It clears frameEditOn
	/// and doorPnlOn.
	/// </summary>
	public void DrawerPanel(){
		MAIN.pnlFrame.SetActive (false);
		MAIN.pnlDoor.SetActive (false);
		MAIN.pnlMaterial.SetActive (false);
		frameEditOn = false;
		doorPnlOn = false;
		if (!drawerPnlOn){
			MAIN.pnlDrawer.SetActive (true);
			drawerPnlOn = true;
		}
		else
		if (drawerPnlOn){
			MAIN.pnlDrawer.SetActive (false);
			drawerPnlOn = false;
		}
	}
	/// <summary>
	/// Toggles pnlMaterial after hiding the frame, door and drawer panels. It clears frameEditOn
	/// and doorPnlOn.
	/// </summary>
	public void MaterialPanel(){
		MAIN.pnlFrame.SetActive (false);
		MAIN.pnlDoor.SetActive (false);
		MAIN.pnlDrawer.SetActive (false);
		frameEditOn = false;
		doorPnlOn = false;	
		if (!materialPnlOn){
			MAIN.pnlMaterial.SetActive (true);
			materialPnlOn = true;
		}
		else
		if (materialPnlOn){
			MAIN.pnlMaterial.SetActive (false);
			materialPnlOn = false;
		}
	}
	/// <summary>
	/// Only hides pnlDone; there is no flag for this panel.
	/// </summary>
	public void DonePanel(){
		MAIN.pnlDone.SetActive (false);
	}

	/// <summary>
	/// Replaces the door editor with the hinge editor at the same anchor.
	/// </summary>
	public void pnlDoorEditHingle(){
		MAIN.pnlDoorEditHingle.SetActive (true);
		MAIN.pnlDoorEditHingle.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
		MAIN.pnlCube.SetActive (false);
		MAIN.pnlDoorEdit.SetActive (false);
	}
	/// <summary>
	/// Opens a handle editor chosen by the handle type currently shown in DropHandType, whether set
	/// by Edit or by the user: index 2 or 3 opens pnlDoorEditHandU, index 1 opens pnlDoorEditHand,
	/// and index 0 does nothing.
	/// </summary>
	public void pnlDoorEditHand(){
		// The lookup runs while pnlDoorEdit is still active. Find cannot see DropHandType once
		// pnlDoorEdit is deactivated further down.
		GameObject objTemp = GameObject.Find("DropHandType");
		// Both branches hide pnlDoorEdit. Only the index 1 branch loads values from the selected
		// door into its dropdowns.
		if ((objTemp.GetComponent<Dropdown>().value==2)||(objTemp.GetComponent<Dropdown>().value==3)){
			MAIN.pnlDoorEditHandU.SetActive (true);
			MAIN.pnlDoorEditHandU.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
			MAIN.pnlCube.SetActive (false);
			MAIN.pnlDoorEdit.SetActive (false);
		}
		// DOORsellected must be set with a Panel component here; its handle location, rotation and
		// length are copied into the newly shown panel's dropdowns.
		if (objTemp.GetComponent<Dropdown>().value==1){
			MAIN.pnlDoorEditHand.SetActive (true);
			MAIN.pnlDoorEditHand.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x,MAIN.pnlPropertiesBase.transform.position.y,MAIN.pnlPropertiesBase.transform.position.z);
			MAIN.pnlCube.SetActive (false);
			MAIN.pnlDoorEdit.SetActive (false);
			// Handle locations map to DropHandPos indices 0 to 8 in this order: UpLeft, UpRight,
			// DownLeft, DownRight, Center, CenterLeft, CenterRight, CenterTop, CenterBottom. Any
			// other value leaves the dropdown unchanged.
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation=="UpLeft"){
				GameObject.Find ("DropHandPos").GetComponentInChildren<Dropdown>().value=0;
			}
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation=="UpRight"){
				GameObject.Find ("DropHandPos").GetComponentInChildren<Dropdown>().value=1;
			}
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation=="DownLeft"){
				GameObject.Find ("DropHandPos").GetComponentInChildren<Dropdown>().value=2;
			}
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation=="DownRight"){
				GameObject.Find ("DropHandPos").GetComponentInChildren<Dropdown>().value=3;
			}
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation=="Center"){
				GameObject.Find ("DropHandPos").GetComponentInChildren<Dropdown>().value=4;
			}
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation=="CenterLeft"){
				GameObject.Find ("DropHandPos").GetComponentInChildren<Dropdown>().value=5;
			}
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation=="CenterRight"){
				GameObject.Find ("DropHandPos").GetComponentInChildren<Dropdown>().value=6;
			}
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation=="CenterTop"){
				GameObject.Find ("DropHandPos").GetComponentInChildren<Dropdown>().value=7;
			}
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation=="CenterBottom"){
				GameObject.Find ("DropHandPos").GetComponentInChildren<Dropdown>().value=8;
			}



			// "Horizon" selects 0 and "Vertical" selects 1.
			if (MAIN.DOORsellected.GetComponent<Panel>().handleRotation=="Horizon"){
				GameObject.Find ("DropHandRot").GetComponentInChildren<Dropdown>().value=0;
			}
			if (MAIN.DOORsellected.GetComponent<Panel>().handleRotation=="Vertical"){
				GameObject.Find ("DropHandRot").GetComponentInChildren<Dropdown>().value=1;
			}


			// Lengths map to indices by exact float equality, in steps of 0.032: 0 is index 0,
			// 0.096 is 1, 0.128 is 2, and so on up to 0.288 at index 7. A value that is not
			// bit-identical to one of these literals leaves DropHandLen unchanged.
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLenght==0f){
				GameObject.Find ("DropHandLen").GetComponentInChildren<Dropdown>().value=0;
			}			
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLenght==0.096f){
				GameObject.Find ("DropHandLen").GetComponentInChildren<Dropdown>().value=1;
			}			
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLenght==0.128f){
				GameObject.Find ("DropHandLen").GetComponentInChildren<Dropdown>().value=2;
			}			
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLenght==0.16f){
				GameObject.Find ("DropHandLen").GetComponentInChildren<Dropdown>().value=3;
			}			
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLenght==0.192f){
				GameObject.Find ("DropHandLen").GetComponentInChildren<Dropdown>().value=4;
			}			
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLenght==0.224f){
				GameObject.Find ("DropHandLen").GetComponentInChildren<Dropdown>().value=5;
			}			
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLenght==0.256f){
				GameObject.Find ("DropHandLen").GetComponentInChildren<Dropdown>().value=6;
			}			
			if (MAIN.DOORsellected.GetComponent<Panel>().handleLenght==0.288f){
				GameObject.Find ("DropHandLen").GetComponentInChildren<Dropdown>().value=7;
			}

		}
	}
	/// <summary>
	/// Shows the FT, FB, VL or VR editor for the selected frame part, centred on screen instead of
	/// at the properties anchor, without loading any field values.
	/// </summary>
	public void btnAddCam(){
		if (MAIN._issellectedFrame && (MAIN.FRAMEsellected.name=="FT")){
			MAIN.pnlEditFrame.SetActive (false);
			MAIN.pnlEditFT.SetActive (true);
			MAIN.pnlEditFT.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		}

		if (MAIN._issellectedFrame && (MAIN.FRAMEsellected.name=="FB")){
			MAIN.pnlEditFrame.SetActive (false);
			MAIN.pnlEditFB.SetActive (true);
			MAIN.pnlEditFB.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		}

		if (MAIN._issellectedFrame && (MAIN.FRAMEsellected.name=="VL")){
			MAIN.pnlEditFrame.SetActive (false);
			MAIN.pnlEditVL.SetActive (true);
			MAIN.pnlEditVL.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		}

		if (MAIN._issellectedFrame && (MAIN.FRAMEsellected.name=="VR")){
			MAIN.pnlEditFrame.SetActive (false);
			MAIN.pnlEditVR.SetActive (true);
			MAIN.pnlEditVR.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		}
	}
	/// <summary>
	/// Shows pnlSection at screen centre. There is no flag, so repeated presses just keep it shown.
	/// </summary>
	public void SectionPanel(){
		MAIN.pnlSection.SetActive (true);
		MAIN.pnlSection.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);	      
	}
	/// <summary>
	/// Show-only, with no toggle or flag.
	/// </summary>
	public void ShowPnlWall(){
		MAIN.pnlWall.SetActive (true);
	}
	/// <summary>
	/// Toggles pnlOption through pnlOptionOn, using the same flag-test pattern as the other
	/// toggles.
	/// </summary>
	public void ShowPnlOption(){
		if (!pnlOptionOn){
			MAIN.pnlOption.SetActive (true);
			pnlOptionOn = true;
		}
		else if (pnlOptionOn){
			MAIN.pnlOption.SetActive (false);
			pnlOptionOn = false;
		}
	}
	/// <summary>
	/// For a selected frame part outside a zone: FB or FT opens pnlPH and VL or VR opens pnlPV,
	/// both at the anchor. For a selected zone it builds a PG part instead.
	/// </summary>
	public void ShowPnlPHPV(){
		if((MAIN._issellected) && !MAIN._issellectedZone && MAIN._issellectedFrame){
			// Other frame part names open neither panel.
			if (MAIN.FRAMEsellected.name == "FB" || MAIN.FRAMEsellected.name == "FT"){
				MAIN.pnlPH.SetActive (true);
				MAIN.pnlPH.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x, MAIN.pnlPropertiesBase.transform.position.y, MAIN.pnlPropertiesBase.transform.position.z);
				MAIN.pnlCube.SetActive (false);
			}
			if (MAIN.FRAMEsellected.name == "VL" || MAIN.FRAMEsellected.name == "VR"){
				MAIN.pnlPV.SetActive (true);
				MAIN.pnlPV.transform.position = new Vector3 (MAIN.pnlPropertiesBase.transform.position.x, MAIN.pnlPropertiesBase.transform.position.y, MAIN.pnlPropertiesBase.transform.position.z);
				MAIN.pnlCube.SetActive (false);
			}
		}
		// Cannot run together with the branch above, which requires that no zone is selected.
		if ((MAIN._issellected) && MAIN._issellectedZone)  {
			print ("PG creat");
			// Each press adds a new createCube component to this object before calling Create_PG
			// on it.
			gameObject.AddComponent<createCube>().Create_PG();
		}
	}
	/// <summary>
	/// Toggles pnlBlock at pnlToolView's position. Opening it hides pnlView, but isPnlView keeps
	/// its value.
	/// </summary>
	public void btnShowPnlBlock(){
		if(isPnlBlock == false){
			MAIN.pnlBlock.SetActive (true);
			MAIN.pnlBlock.transform.position = new Vector3 (MAIN.pnlToolView.transform.position.x, MAIN.pnlToolView.transform.position.y, MAIN.pnlToolView.transform.position.z);
			// Because the other flag is not touched, pressing Block, then View, then Block again
			// only clears isPnlBlock on the third press and leaves both panels hidden.
			MAIN.pnlView.SetActive (false);
			isPnlBlock = true;
		}
		else if (isPnlBlock) {
			MAIN.pnlBlock.SetActive (false);
			isPnlBlock = false;
		}
	}
	/// <summary>
	/// Mirror of btnShowPnlBlock: toggles pnlView at the tool-view position and hides pnlBlock when
	/// opening.
	/// </summary>
	public void btnShowPnlView(){
		if(isPnlView == false){
			MAIN.pnlView.SetActive (true);
			MAIN.pnlView.transform.position = new Vector3 (MAIN.pnlToolView.transform.position.x, MAIN.pnlToolView.transform.position.y, MAIN.pnlToolView.transform.position.z);
			MAIN.pnlBlock.SetActive (false);
			isPnlView = true;
		}
		else if (isPnlView) {
			MAIN.pnlView.SetActive (false);
			isPnlView = false;
		}
	}
	/// <summary>
	/// Shows the price panel at screen centre. For each of the four material dropdowns, its index 0
	/// to 3 picks a price category. A price component is added for the material code and one for
	/// its B-prefixed code, each with the matching category. The total text is then emptied.
	/// </summary>
	public void ShowPnlPrice(){
		MAIN.pnlMenu.SetActive (false);
		MAIN.pnlPrice.SetActive (true);
		MAIN.pnlPrice.transform.position = new Vector3 (Screen.width*0.5f,Screen.height*0.5f,0);
		// Each dropdown matches at most one of the four index tests. A dropdown index outside 0 to
		// 3 adds nothing for that material, so a call adds up to eight price components.
		if (MAIN.DropMat1.GetComponent<Dropdown>().value == 0){
			// The plain code is paired with the plain category name, and the B-prefixed code with
			// the B-prefixed category name. All four dropdowns use this same pairing.
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("MS101G", "Standard");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BMS101G", "BStandard");
		}
		if (MAIN.DropMat2.GetComponent<Dropdown>().value == 0){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("MS24006", "Standard");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BMS24006", "BStandard");
		}
		if (MAIN.DropMat3.GetComponent<Dropdown>().value == 0){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("ST6161", "Standard");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BST6161", "BStandard");
		}
		if (MAIN.DropMat4.GetComponent<Dropdown>().value == 0){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("Gray", "Standard");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BGray", "BStandard");
		}
		if (MAIN.DropMat1.GetComponent<Dropdown>().value == 1){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("MS101G", "AnCuong");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BMS101G", "BAnCuong");
		}
		if (MAIN.DropMat2.GetComponent<Dropdown>().value == 1){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("MS24006", "AnCuong");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BMS24006", "BAnCuong");
		}
		if (MAIN.DropMat3.GetComponent<Dropdown>().value == 1){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("ST6161", "AnCuong");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BST6161", "BAnCuong");
		}
		if (MAIN.DropMat4.GetComponent<Dropdown>().value == 1){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("Gray", "AnCuong");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BGray", "BAnCuong");
		}
		if (MAIN.DropMat1.GetComponent<Dropdown>().value == 2){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("MS101G", "GoNhua");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BMS101G", "BGoNhua");
		}
		if (MAIN.DropMat2.GetComponent<Dropdown>().value == 2){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("MS24006", "GoNhua");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BMS24006", "BGoNhua");
		}
		if (MAIN.DropMat3.GetComponent<Dropdown>().value == 2){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("ST6161", "GoNhua");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BST6161", "BGoNhua");
		}
		if (MAIN.DropMat4.GetComponent<Dropdown>().value == 2){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("Gray", "GoNhua");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BGray", "BGoNhua");
		}
		if (MAIN.DropMat1.GetComponent<Dropdown>().value == 3){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("MS101G", "Acrylic");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BMS101G", "BAcrylic");
		}
		if (MAIN.DropMat2.GetComponent<Dropdown>().value == 3){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("MS24006", "Acrylic");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BMS24006", "BAcrylic");
		}
		if (MAIN.DropMat3.GetComponent<Dropdown>().value == 3){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("ST6161", "Acrylic");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BST6161", "BAcrylic");
		}
		if (MAIN.DropMat4.GetComponent<Dropdown>().value == 3){
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("Gray", "Acrylic");
			gameObject.AddComponent<price> ().addPanelMatPriceToStandard ("BGray", "BAcrylic");
		}
		// The total is emptied after the price calls. Whatever writes the final total must run
		// after this method.
		MAIN.txtTotalPrice.GetComponent <Text> ().text = 	string.Empty;
	}
}

/*
 * Holds the scene-wide state of a 3D modul editor in static fields: UI panel references, selection
 * flags with the selected objects, and mode flags that classes such as Stretch, Osnap, DimClass,
 * Block and Cam also read and write. Start loads materials, finds and hides most panels, and loads
 * a file when PlayerPrefs marks one as open. Update then calls Select every frame. Select raycasts
 * the mouse on layers 9 and 8 to pick moduls, blocks, zones, panels, doors, drawers, options,
 * sections and dimensions, recolours them, and writes their sizes in millimetres into the infW,
 * infH and infD fields. A click on any other layer-9 object clears every selection and restores
 * materials. Copy and Delete act on whatever the flags mark as selected, and each first calls
 * SaveStackUndo on a newly added UndoRedo component.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Net.Mail;
using System;
using UnityEngine.EventSystems;
/// <summary>
/// Every field that other code relies on is static, so all MAIN instances share one selection, and
/// each run of Start overwrites the panel references and materials.
/// </summary>
public class MAIN : MonoBehaviour {
	/// <summary>
	/// Set true each time the deselect click runs; nothing in this class sets it back to false.
	/// </summary>
	public static bool unSelect;
	public static List<GameObject> ListSttModul = new List<GameObject>();
	/// <summary>
	/// Camera interaction flags. Select skips module picking while any pan, zoom or rotate flag is
	/// set, and clears _isPanning, _isRotCam and _isZoom after each layer-9 hit in the first two
	/// raycasts.
	/// </summary>
	public static bool _isRotateCam = false;
	public static bool _isRotCam = false;
	public static bool _isRotatingCam = false;
	public static bool _isPan = false;
	public static bool _isPanning = false;
	public static bool _isZoom = false;
	/// <summary>
	/// Each _issellected flag tells which of the matching ...sellected fields currently holds a
	/// live pick. Select sets them, the deselect click clears most of them, and Copy and Delete
	/// branch on them.
	/// </summary>
	public static bool _issellectedBLOCK = false;
	public static bool _issellected = false;
	public static bool _issellectedZone = false;
	public static bool _issellectedPanel = false;
	public static bool _issellectedCamT = false;
	public static bool _issellectedDoor = false;
	public static bool _issellectedFrame = false;
	public static bool _issellectedSection = false;
	public static bool _issellectedOption = false;
	public static bool _issellectedOsnap = false;
	public static bool stretchOn = false;
	/// <summary>
	/// While true, further Dim hits are ignored. The deselect click leaves it set and keeps the
	/// copy/delete panel visible; only Delete and DrawDimON clear it.
	/// </summary>
	public static bool _issellectedDim = false;
	public string testEditor;
	/// <summary>
	/// Start enables the main camera and disables the walk camera and its parent. Select always
	/// casts its rays from Camera.main, not from these fields.
	/// </summary>
	public static Camera cameraMain;
	public static Camera cameraWalk;
	public static string filePathPC = null;
	public static string fileName = null;
	public static string fileActiveName = null;
	public static bool panelShowing = false;
	public static bool _isCamWalk = false;

	// Detect picking
	public static bool doorHide = false;
	/// <summary>
	/// Root of a picked block. Zone and Door picks are skipped while GOsellected's root is this
	/// object, and Copy and Delete use it instead of GOsellected when _issellectedBLOCK is set.
	/// </summary>
	public static GameObject GOsellectedBlock;
	/// <summary>
	/// The picked Modul. Most branches of Select, Copy and Delete dereference it without a null
	/// check. Delete sets it to null after a non-block delete.
	/// </summary>
	public static GameObject GOsellected;
	public Transform[] children;
	/// <summary>
	/// World point of the most recent layer-9 hit in the first three raycasts of Select.
	/// </summary>
	public static Vector3 hitPoint;
	/// <summary>
	/// While _issellectedZone is true, the fix toggles follow this zone's zoneFixW and zoneFixH
	/// every frame, even when the pointer is over UI.
	/// </summary>
	public static GameObject ZONEsellected;
	public static GameObject PANELsellected;
	public static GameObject CAMsellected;
	public static GameObject DOORsellected;
	public static GameObject FRAMEsellected;
	public static GameObject SECTIONsellected;
	public static GameObject OPTIONsellected;

	/// <summary>
	/// Guards the Osnap move and stretch so the transform change is applied only once. It is
	/// cleared when a start point is picked and on deselect, and set true right after the change.
	/// </summary>
	public static bool UnUpdate;
	/// <summary>
	/// When false, an Osnap hit in the instance branch records pointStart and GoStart. When true,
	/// it records the destination and shifts GoStart by the start-minus-destination difference.
	/// </summary>
	public bool _isMoveOsnap = false;
	public static GameObject OsnapSELECTION;
	public GameObject GoSelectedOsnap;
	public Vector3 pointStart;
	public Vector3 pointDestination;
	public GameObject GoStart;
	public GameObject GoDestination;

	/// <summary>
	/// Found and hidden in Start like the other panels.
	/// </summary>
	public static GameObject pnlStretch;
	public static GameObject GoPreStretch;

	/// <summary>
	/// Cached text of the size, name and position fields. The deselect click resets them to
	/// placeholder words such as Width and X.
	/// </summary>
	public static string txtW;
	public static string txtH;
	public static string txtD;
	public static string txtName;
	public static string txtX;
	public static string txtY;
	public static string txtZ;

	public static GameObject DIMsellected;

	public static string txtDis;
	public static string txtPanelW;
	public static string txtPanelH;
	public static string txtPanelD;

    public static string fileNameMail;
	public static bool fileIsActive;
	// Create Panel
	public bool _ismove;
	
	/// <summary>
	/// Reloaded from the Resources asset named trans at the start of every Select call. It is used
	/// for shown zones, picked Osnap points and section side parts.
	/// </summary>
	public static Material mat;
	public static Material matMS24006H;
	public static Material matMS24006V;
	public static Material matST6161H;
	public static Material matST6161V;
	public static Material matMS101G;
	public static Material matFootKitchen;
	public static Material matHandle;
	/// <summary>
	/// Set to 0.018 in Start. Sizes are shown multiplied by 1000, so this appears as 18.
	/// </summary>
	public static float thickness;
	// Panel control
	public static GameObject pnlPropertiesBase;
	public static GameObject pnlToolView;
	public static GameObject pnlCube;
	public static GameObject pnlMenu;
	public static GameObject pnlSave;
	public static GameObject pnlOpen;
	public static GameObject pnlEmail;
	public static GameObject pnlEmailAdd;
	public static GameObject pnlEmailAddFile;
	
	public static GameObject pnlSelect;
	public static GameObject pnlSelectFrame;
	public static GameObject pnlSelectLibrary;
	
	public static GameObject pnlEditFrame;
	public static GameObject pnlEditFT;
	public static GameObject pnlEditFB;
	public static GameObject pnlEditVR;
	public static GameObject pnlEditVL;
	public static GameObject pnlEditBA;
	
	public static GameObject pnlEditHM;
	public static GameObject pnlEditVM;
	public static GameObject pnlEditPG;
	public static GameObject pnlEditFG;
	public static GameObject pnlEditFoot;
	public static GameObject pnlEditCamH;
	public static GameObject pnlEditCamF;
	public static GameObject pnlEditCamD5;
	public static GameObject pnlEditDrawer;
	public static GameObject pnlDoorEdit;
	public static GameObject pnlDoorEditHingle;
	public static GameObject pnlDoorEditHand;
	public static GameObject pnlDoorEditHandU;
	
	public static GameObject pnlAdd;
	public static GameObject pnlEdit;
	public static GameObject pnlDraw;
	public static GameObject pnlKitchen;
	public static GameObject pnlWardrobe;
	public static GameObject pnlTivi;
	public static GameObject pnlTiviFrame;
	public static GameObject pnlFrame;
	public static GameObject pnlFrameType;
	public static GameObject pnlDoor;
	public static GameObject pnlDrawer;
	public static GameObject pnlMaterial;
	public static GameObject pnlSelectThickness;
	public static GameObject pnlSection;
	public static GameObject pnlBlock;
	public static GameObject pnlView;
	public static GameObject pnlEditZone;
	/// <summary>
	/// The width and height toggles become visible when a modul is picked and mirror its FixW and
	/// FixH. All three are hidden on deselect.
	/// </summary>
	public static GameObject togFixModulW;
	public static GameObject togFixModulH;
	public static GameObject togFixModulD;
	public static GameObject pnlWall;
	public static GameObject pnlOption;
	public static GameObject pnlPV;
	public static GameObject pnlPH;
	public static GameObject pnlDone;

	/// <summary>
	/// Status line for short messages such as Dim ON. The deselect click clears it.
	/// </summary>
	public static GameObject txtStatus;
	public static GameObject txtStatus1;
	public static GameObject txtStatus2;
	public static GameObject txtTotalPrice;
	/// <summary>
	/// Shown on any Modul, Dim or section pick. Hidden on deselect unless a Dim is still selected.
	/// </summary>
	public static GameObject pnlCopyDelete;
	public static bool click1;
	public static GameObject pnlPrice;
	public static GameObject DropMat1;
	public static GameObject DropMat2;
	public static GameObject DropMat3;
	public static GameObject DropMat4;
	// Undo Redo
	public static Stack<List<Modul>> stackUndo;

	// Use this for initialization
	void Start () {
		// Undo Redo
		stackUndo = new Stack<List<Modul>> ();
		SaveLoad.FindSaveFile ();
		// Resources.Load returns null when no asset of that name exists, and the as cast keeps it
		// null, so a missing material only shows up where it is later used.
		matMS24006H = Resources.Load("MS24006H", typeof(Material)) as Material;
		matMS24006V = Resources.Load("MS24006V", typeof(Material)) as Material;
		matST6161H = Resources.Load("ST6161H", typeof(Material)) as Material;
		matST6161V = Resources.Load("ST6161V", typeof(Material)) as Material;
		matMS101G = Resources.Load("MS101G", typeof(Material)) as Material;
		matFootKitchen = Resources.Load("FootKitchen", typeof(Material)) as Material;
		matHandle = Resources.Load("Handle", typeof(Material)) as Material;

		// GameObject.Find returns only active objects, so each panel must be looked up while still
		// active, before it is hidden. A name missing from the scene makes .gameObject throw a
		// NullReferenceException and stops the rest of Start.
		pnlDone = GameObject.Find ("pnlDone").gameObject;
		pnlDone.SetActive(false);
		
		// Camera.main is the first enabled camera tagged MainCamera. The result is activated and
		// enabled explicitly.
		cameraMain = Camera.main;
		cameraMain.gameObject.SetActive(true);
		cameraMain.enabled = true;

        // Camera Walk
        cameraWalk = GameObject.Find("CameraWalk").GetComponent<Camera>();
		// The walk camera and its parent are switched off after lookup. From then on only the
		// stored cameraWalk reference can reach them.
		cameraWalk.gameObject.SetActive(false);
        cameraWalk.gameObject.transform.parent.gameObject.SetActive(false);
        cameraWalk.enabled = false;
		_isCamWalk = false;

		thickness = 0.018f;

		// The same find-then-hide pattern repeats for each panel below. The static reference is
		// the only handle left to each one once it is inactive.
		pnlDoorEdit = GameObject.Find ("pnlDoorEdit").gameObject;
		pnlDoorEdit.SetActive(false);

		pnlEditDrawer = GameObject.Find ("pnlEditDrawer").gameObject;
		pnlEditDrawer.SetActive(false);

		pnlFrame = GameObject.Find ("pnlFrame").gameObject;
		pnlFrame.SetActive(false);
		
		pnlOpen = GameObject.Find ("pnlOpen").gameObject;
		pnlOpen.SetActive(false);

		pnlSave = GameObject.Find ("pnlSave").gameObject;
		pnlSave.SetActive(false);

		pnlEmail = GameObject.Find ("pnlEmail").gameObject;
		pnlEmail.SetActive(false);

		pnlEmailAdd = GameObject.Find ("pnlEmailAddress").gameObject;
		pnlEmailAdd.SetActive(false);

		pnlEmailAddFile = GameObject.Find ("pnlEmailAddressFile").gameObject;
		pnlEmailAddFile.SetActive(false);
		
		pnlSelect = GameObject.Find ("pnlSelect").gameObject;
		pnlSelect.SetActive(false);
		
		pnlSelectFrame = GameObject.Find ("pnlSelectFrame").gameObject;
		pnlSelectFrame.SetActive(false);
		
		pnlSelectLibrary = GameObject.Find ("pnlSelectLibrary").gameObject;
		pnlSelectLibrary.SetActive(false);
		
		pnlEditFrame = GameObject.Find ("pnlEditFrame").gameObject;
		pnlEditFrame.SetActive(false);
		
		pnlEditFT = GameObject.Find ("pnlEditFT").gameObject;
		pnlEditFT.SetActive(false);
		
		pnlEditFB = GameObject.Find ("pnlEditFB").gameObject;
		pnlEditFB.SetActive(false);
		
		pnlEditVR = GameObject.Find ("pnlEditVR").gameObject;
		pnlEditVR.SetActive(false);
		
		pnlEditVL = GameObject.Find ("pnlEditVL").gameObject;
		pnlEditVL.SetActive(false);
		
		pnlEditBA = GameObject.Find ("pnlEditBA").gameObject;
		pnlEditBA.SetActive(false);
		
		pnlEditHM = GameObject.Find ("pnlEditHM").gameObject;
		pnlEditHM.SetActive(false);
		
		pnlEditVM = GameObject.Find ("pnlEditVM").gameObject;
		pnlEditVM.SetActive(false);
		
		pnlEditFG = GameObject.Find ("pnlEditFG").gameObject;
		pnlEditFG.SetActive(false);
		
		pnlEditPG = GameObject.Find ("pnlEditPG").gameObject;
		pnlEditPG.SetActive(false);
		
		pnlEditFoot = GameObject.Find ("pnlEditFoot").gameObject;
		pnlEditFoot.SetActive(false);

		pnlEditCamH = GameObject.Find ("pnlEditCamH").gameObject;
		pnlEditCamH.SetActive(false);
		
		// The scene object is looked up by the name pnlEditCamV but stored in pnlEditCamF.
		pnlEditCamF = GameObject.Find ("pnlEditCamV").gameObject;
		pnlEditCamF.SetActive(false);
		
		pnlEditCamD5 = GameObject.Find ("pnlEditCamD5").gameObject;
		pnlEditCamD5.SetActive(false);
		
		pnlDoorEditHingle = GameObject.Find ("pnlDoorEditHingle").gameObject;
		pnlDoorEditHingle.SetActive(false);
		
		pnlDoorEditHand = GameObject.Find ("pnlDoorEditHand").gameObject;
		pnlDoorEditHand.SetActive(false);
		
		pnlDoorEditHandU = GameObject.Find ("pnlDoorEditHandU").gameObject;
		pnlDoorEditHandU.SetActive(false);
		
		pnlAdd = GameObject.Find ("pnlAdd").gameObject;
		pnlAdd.SetActive(false);
		
		pnlEdit = GameObject.Find ("pnlEdit").gameObject;
		pnlEdit.SetActive(false);
		
		pnlKitchen = GameObject.Find ("pnlKitchen").gameObject;
		pnlKitchen.SetActive(false);
		
		pnlWardrobe = GameObject.Find ("pnlWardrobe").gameObject;
		pnlWardrobe.SetActive(false);
		
		pnlTivi = GameObject.Find ("pnlTivi").gameObject;
		pnlTivi.SetActive(false);
		
		pnlTiviFrame = GameObject.Find ("pnlTiviFrame").gameObject;
		pnlTiviFrame.SetActive(false);
		
		pnlFrameType = GameObject.Find ("pnlFrameType").gameObject;
		pnlFrameType.SetActive(false);
		
		pnlDoor = GameObject.Find ("pnlDoor").gameObject;
		pnlDoor.SetActive(false);
		
		pnlDrawer = GameObject.Find ("pnlDrawer").gameObject;
		// Both drawer panels are looked up before either is hidden, so neither Find can fail
		// because the other was deactivated first.
		pnlDraw = GameObject.Find ("pnlDraw");
		pnlDraw.SetActive(false);
		pnlDrawer.SetActive(false);
		
		pnlMaterial = GameObject.Find ("pnlMaterial").gameObject;
		pnlMaterial.SetActive(false);
		
		pnlSelectThickness = GameObject.Find ("pnlSelectThickness").gameObject;
		pnlSelectThickness.SetActive(false);
		
		pnlStretch = GameObject.Find ("pnlStretch").gameObject;
		pnlStretch.SetActive(false);
		
		pnlCopyDelete = GameObject.Find ("pnlCopyDelete").gameObject;
		pnlCopyDelete.SetActive(false);

		pnlMenu = GameObject.Find ("pnlMenu").gameObject;
		pnlMenu.SetActive(false);
		
		pnlPropertiesBase = GameObject.Find ("pnlPropertiesBase").gameObject;
		pnlPropertiesBase.SetActive(false);
		
		// pnlCube is looked up but left active. The deselect click sets it active again.
		pnlCube = GameObject.Find ("pnlCube").gameObject;
		
		pnlToolView = GameObject.Find ("pnlToolView").gameObject;
		pnlToolView.SetActive(false);
		
		pnlSection = GameObject.Find ("pnlSection").gameObject;
		pnlSection.SetActive(false);
		
		pnlWall = GameObject.Find ("pnlWall").gameObject;
		pnlWall.SetActive(false);
		
		pnlOption = GameObject.Find ("pnlOption").gameObject;
		pnlOption.SetActive(false);
		
		pnlPH = GameObject.Find ("pnlPH").gameObject;
		pnlPH.SetActive(false);
		
		pnlPV = GameObject.Find ("pnlPV").gameObject;
		pnlPV.SetActive(false);
		
		// The toggles start hidden. Picking a modul shows the W and H toggles only; D stays hidden
		// until something else enables it.
		togFixModulW = GameObject.Find ("TogFixModulW").gameObject;
		togFixModulW.SetActive(false);
		
		togFixModulH = GameObject.Find ("TogFixModulH").gameObject;
		togFixModulH.SetActive(false);
		
		togFixModulD = GameObject.Find ("TogFixModulD").gameObject;
		togFixModulD.SetActive(false);
		
		pnlBlock = GameObject.Find ("pnlBlock").gameObject;
		pnlBlock.SetActive(false);
		
		pnlView = GameObject.Find ("pnlView").gameObject;
		pnlView.SetActive(false);
		
		pnlEditZone = GameObject.Find ("pnlEditZone").gameObject;
		pnlEditZone.SetActive(false);
		
		// The price panel is the one panel kept visible from the start.
		pnlPrice = GameObject.Find ("pnlPrice").gameObject;
		pnlPrice.SetActive(true);
		
		// Each material dropdown is reset to its first entry. This requires a Dropdown component
		// on each object.
		DropMat1 = GameObject.Find ("DropMat1").gameObject;
		DropMat1.GetComponent<Dropdown>().value = 0;
		DropMat2 = GameObject.Find ("DropMat2").gameObject;
		DropMat2.GetComponent<Dropdown>().value = 0;
		DropMat3 = GameObject.Find ("DropMat3").gameObject;
		DropMat3.GetComponent<Dropdown>().value = 0;
		DropMat4 = GameObject.Find ("DropMat4").gameObject;
		DropMat4.GetComponent<Dropdown>().value = 0;

		// Looked up here as well as further down because the open-file block below writes the path
		// into txtStatus before the later lookup runs.
		txtStatus = GameObject.Find ("txtStatus").gameObject;
		txtStatus1 = GameObject.Find ("txtStatus1").gameObject;
		// Check file mail open or not and show text -----
		string checkOpen = PlayerPrefs.GetString ("open");
		// Only when the stored open value equals open exactly is the stored filePath shown and
		// handed to SaveLoad.LoadIos. Any other value, including a key never written, skips
		// loading.
		if (checkOpen == "open") {
			string pathDWO = PlayerPrefs.GetString ("filePath");
			txtStatus.GetComponent<Text> ().text = pathDWO;
			SaveLoad.LoadIos(pathDWO);
		}
		// ---------------------------------------------------
		txtStatus = GameObject.Find ("txtStatus").gameObject;
		// Clearing the status right after the load replaces the path written above within the same
		// frame.
		txtStatus.GetComponent<Text>().text = string.Empty;

		txtStatus1 = GameObject.Find ("txtStatus1").gameObject;
		// FileName is a placeholder label until a file name is written elsewhere.
		txtStatus1.GetComponent<Text>().text = "FileName";

		txtStatus2 = GameObject.Find ("txtStatus2").gameObject;
		txtStatus2.GetComponent<Text>().text = string.Empty;

		// The total price text starts empty.
		txtTotalPrice = GameObject.Find ("txtTotalPrice").gameObject;
		txtTotalPrice.GetComponent<Text>().text = string.Empty;
	
		// Creates a Java object from the native plugin class named in the string. Through the
		// object's runOnUiThread method, it passes an AndroidJavaRunnable that calls the plugin's
		// dialog method with a fixed string.
		AndroidJavaObject jo = new AndroidJavaObject ("com.addcomponent.unitynativeplugin.OpenMailFile");
		
		// These two status texts are set one after the other in the same frame, so only the second
		// is visible when the frame is drawn.
		txtStatus.GetComponent<Text>().text = "MAIN1";
		jo.Call ("runOnUiThread" ,new AndroidJavaRunnable (() => 
		                                                   {
			jo.Call ("dialog", "Lorletor");
		}));
		txtStatus.GetComponent<Text>().text = "MAIN12";
	}
	
	// Update is called once per frame
	void Update () {
		// All picking is polled here, once per frame, by reading mouse button up and down events.
		Select ();
	}
	
	/// <summary>
	/// Builds a PointerEventData at the current mouse position and raycasts it through every UI
	/// raycaster of the current EventSystem. Any hit means the pointer is over UI, and Select then
	/// ignores the click for scene picking.
	/// </summary>
	public static bool IsPointerOverUIObject() {
		var eventDataCurrentPosition = new PointerEventData(EventSystem.current);
		eventDataCurrentPosition.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		
		List<RaycastResult> results = new List<RaycastResult>();
		EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
		
		return results.Count > 0;
	}
	
	/// <summary>
	/// On mouse-up while a modul is selected, casts a ray on layer 8 only and picks either a zone
	/// or a single horizontal panel of the selected modul. It stores the picked object's size in
	/// txtW, txtH and txtD instead of writing to the input fields.
	/// </summary>
	public void Select2() {
		if(_issellected && Input.GetMouseButtonUp(0)){//Get Up mouse to select when zone OR panel selected and show properties

			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			// A bit shift gives a mask with only layer 8 set, so objects left on other layers,
			// such as zones moved to layer 11, cannot be hit.
			LayerMask layerMask = (1 << 8); 
			if (Physics.Raycast(ray, out hitInfo, 100, layerMask)) {	
				// Moves every Zone and HM child of the selected modul to layer 8 after a hit, so
				// they can be hit on later clicks.
				Transform[] children = GOsellected.GetComponentsInChildren<Transform>(true);
				foreach( Transform child in children){//change backlayer to F
					if( child.tag == "Zone"){
						child.gameObject.layer = 8;
					}
					if( child.tag == "HM"){
						child.gameObject.layer = 8;
					}
				}
				// Stores the zone's own instance ID in its Panel's zoneParentID, then shows it
				// with the transparent mat material.
				if(hitInfo.collider.gameObject.tag == "Zone"){//Select Zone
					_issellectedZone = true;
					ZONEsellected = hitInfo.collider.gameObject;
					ZONEsellected.GetComponent<Panel>().zoneParentID = hitInfo.collider.gameObject.GetInstanceID();
					hitInfo.collider.GetComponent<Renderer>().enabled = true;
					hitInfo.collider.GetComponent<Renderer>().material = mat;
					string abc = (hitInfo.collider.GetComponent<Renderer>().bounds.size.x * 1000).ToString();
					// Sizes come from world bounds in scene units, multiplied by 1000 and rounded
					// to two decimals. For example, a bounds width of 0.6 gives 600.
					txtW = (System.Math.Round(ZONEsellected.transform.GetComponent<Renderer>().bounds.size.x * 1000, 2)).ToString();
					txtH = (System.Math.Round(ZONEsellected.transform.GetComponent<Renderer>().bounds.size.y * 1000, 2)).ToString();
					txtD = (System.Math.Round(ZONEsellected.transform.GetComponent<Renderer>().bounds.size.z * 1000, 2)).ToString();
					// Moving the picked zone to layer 11 takes it out of the layer-8 mask, so the
					// next click passes through it to whatever lies behind.
					hitInfo.collider.gameObject.layer = 11;	// Back layer when zone selected
				}
				
				// Multi panels named HMmul are excluded here. Others turn green and report their
				// bounds size.
				if(hitInfo.collider.gameObject.tag == "HM" && hitInfo.collider.gameObject.name != "HMmul"){//Select horizontal panel
					_issellectedPanel = true;
					hitInfo.collider.GetComponent<Renderer>().enabled = true;
					hitInfo.collider.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
					PANELsellected = hitInfo.collider.gameObject;
					float a = PANELsellected.GetComponent<Panel>().dis;
					txtW = (System.Math.Round(PANELsellected.transform.GetComponent<Renderer>().bounds.size.x * 1000, 2)).ToString();
					txtH = (System.Math.Round(PANELsellected.transform.GetComponent<Renderer>().bounds.size.y * 1000, 2)).ToString();
					txtD = (System.Math.Round(PANELsellected.transform.GetComponent<Renderer>().bounds.size.z * 1000, 2)).ToString();
					// A pending stretch starts as soon as a panel is picked.
					if(Stretch._isStretch){
						Stretch.start = true;
					}
				}
			}
		}
		
		
	}
	
	/// <summary>
	/// Runs several independent passes in order while the pointer is not over UI. These are: module
	/// and block picking on mouse-up (layer 9); reselect and deselect on mouse-down (layer 9);
	/// Osnap move and stretch on mouse-up (layer 9); part picking inside the selected modul on
	/// mouse-up (layer 8); and section picking on mouse-up (layer 8). Later passes in the same
	/// frame see the flags set by earlier ones.
	/// </summary>
	public void Select(){
		// Loaded on every call, so mat always refers to the Resources asset named trans before any
		// branch uses it.
		mat = Resources.Load("trans", typeof(Material)) as Material;
		// Everything up to the zone toggle update is skipped when the pointer is over UI, so
		// clicks on buttons never select or deselect scene objects.
		if (!IsPointerOverUIObject ()) {
			if (Input.GetMouseButtonUp (0)) {
				// A mouse-up that ends a camera rotation does not count as a pick.
				if (!_isRotCam) {
					Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
					RaycastHit hitInfo;
					// Layer 9 holds moduls, Osnap points, Dim objects and the other top-level
					// pickable items. Inner parts sit on layer 8.
					LayerMask layerMask = (1 << 9);
					if (Physics.Raycast (ray, out hitInfo, 100, layerMask)) {	
						hitPoint = hitInfo.point;


						// A block is picked only when the hit Modul's Panel is marked isBlock and
						// its GoParent itself has a parent, meaning the modul sits inside a larger
						// hierarchy.
						if (hitInfo.collider.gameObject.tag == "Modul" && hitInfo.collider.gameObject.GetComponent<Panel> ().isBlock && hitInfo.collider.gameObject.GetComponent<Panel> ().GoParent.transform.parent != null) {
							// Pick a block
							GameObject goFindRootBlock = hitInfo.collider.gameObject.transform.root.gameObject;
							// The transform root of the hit, not the hit itself, becomes the
							// selected block.
							GOsellectedBlock = goFindRootBlock;
							_issellectedBLOCK = true;
							children = GOsellectedBlock.GetComponentsInChildren<Transform> (true);
							// Hides the block's zones and tints every other renderer red, except
							// Osnap markers, the root and ParentModul or ParentDoor holders. Those
							// excluded objects may have no Renderer.
							foreach (Transform child in children) {//change material
								if (child.tag == "Zone") {
									child.GetComponent<Renderer> ().enabled = false;
								}
								if ((child.tag != "Zone") && (child.tag != "Osnap") && child.name != goFindRootBlock.name && (child.tag != "ParentModul") && (child.tag != "ParentDoor")) {
									child.GetComponent<Renderer> ().material.SetColor ("_Color", Color.red);
								}
							}
							// A new Block component is added on each block pick, and it measures
							// the block through FindBlockDimension.
							this.gameObject.AddComponent<Block> ().FindBlockDimension (GOsellectedBlock);
						}
					
						//Pick a module and set it's material to red, the others is normal----------
						if (hitInfo.collider.gameObject.tag == "Modul" && !_isPan && !_isZoom && !_isRotCam && !_isRotatingCam && !_isPanning) {
							_issellected = true;
							_issellectedZone = false;
							_issellectedPanel = false;
							// With stretch active, the door flag is kept so a door picked earlier
							// stays selected for the stretch.
							if (Stretch._isStretch) {
							} else {
								_issellectedDoor = false;
							}
							// The copy/delete panel appears for any picked modul.
							pnlCopyDelete.SetActive (true);
							if (hitInfo.collider.gameObject.tag == "Modul") {
								GOsellected = hitInfo.collider.gameObject;
								// Adds an isSellected marker component on each pick. The
								// mouse-down reselect and deselect loops remove every such
								// component from all Moduls.
								hitInfo.collider.gameObject.AddComponent<isSellected> ();//isSellected=true;
								children = hitInfo.collider.gameObject.GetComponentsInChildren<Transform> (true);
							}
							// The zoom and pan controller now targets the picked modul's position.
							ZoomPanPC.TARGET =GOsellected.transform.position;

							// Osnap points are created only once per selection and never for
							// option parts. Osnap._isOsnapCreate is cleared when another modul is
							// clicked or on deselect, so the next pick creates fresh points.
							if(!Osnap._isOsnapCreate && !hitInfo.collider.gameObject.GetComponent<Panel>().isOption){
								this.gameObject.AddComponent<Osnap>().CreateOsnapPoint();
							}
	
							// A mode that is already on (stretch, osnap move, osnap stretch,
							// dimension) is told to start now that a modul is picked.
							if(Stretch._isStretch){
								Stretch.start = true;
							}
							if(Osnap._isOsnap){
								Osnap.startOsnap = true;
							}
							if(Osnap._isOsnapStretch){
								
								Osnap.startOsnapStretch = true;
							}
							if(DimClass.isDim){
								DimClass.startDim = true;
							}

							if (hitInfo.collider.gameObject.tag == "Osnap") {
								_issellectedOsnap = true;
								GOsellected = hitInfo.collider.transform.parent.gameObject;
								hitInfo.collider.transform.parent.gameObject.AddComponent<isSellected> ();
								children = hitInfo.collider.transform.parent.gameObject.GetComponentsInChildren<Transform> (true);
								GoSelectedOsnap = hitInfo.collider.gameObject;
								GoSelectedOsnap.GetComponent<Renderer> ().enabled = true;
								GoSelectedOsnap.GetComponent<Renderer> ().material = mat;
								if (!_isMoveOsnap) {
									pointStart = new Vector3(GoSelectedOsnap.transform.position.x, GoSelectedOsnap.transform.position.y, GoSelectedOsnap.transform.position.z);
									GoStart = GOsellected;
								}
								
								if (_isMoveOsnap) {
									pointDestination = new Vector3(GoSelectedOsnap.transform.position.x, GoSelectedOsnap.transform.position.y, GoSelectedOsnap.transform.position.z);
									GoDestination = GOsellected;
									
									float subX = pointStart.x - pointDestination.x;
									float subY = pointStart.y - pointDestination.y;
									float subZ = pointStart.z - pointDestination.z;
									
									GoStart.transform.position = new Vector3 (GoStart.transform.position.x - subX, GoStart.transform.position.y - subY, GoStart.transform.position.z - subZ);
								}
							}
							
							// Fills the size and name fields in millimetres. A modul shows one
							// decimal; for example, a panelW of 0.6 shows as 600. A block shows
							// whole numbers from the block root's Panel.
							if (!_issellectedBLOCK) {
								
								//picking and show object properties
								string txtW1 = (System.Math.Round (GOsellected.GetComponent<Panel> ().panelW * 1000, 1)).ToString ();
								string txtH1 = (System.Math.Round (GOsellected.GetComponent<Panel> ().panelH * 1000, 1)).ToString ();
								string txtD1 = (System.Math.Round (GOsellected.GetComponent<Panel> ().panelD * 1000, 1)).ToString ();
								string txtName1 = hitInfo.collider.name;
								GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = txtH1;
								GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = txtW1;
								GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = txtD1;
								GameObject.Find("infName").GetComponentInChildren<InputField>().text = txtName1;
							} else {
								// The block root needs its own Panel component because its panelW,
								// panelH and panelD are read here.
								string txtW1 = (System.Math.Round (GOsellectedBlock.GetComponent<Panel> ().panelW * 1000, 0)).ToString ();
								string txtH1 = (System.Math.Round (GOsellectedBlock.GetComponent<Panel> ().panelH * 1000, 0)).ToString ();
								string txtD1 = (System.Math.Round (GOsellectedBlock.GetComponent<Panel> ().panelD * 1000, 0)).ToString ();
								string txtName1 = GOsellectedBlock.name;
								GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = txtH1;
								GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = txtW1;
								GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = txtD1;
								GameObject.Find("infName").GetComponentInChildren<InputField>().text = txtName1;
							}
							
							// The W and H toggles are shown and set to match the modul's FixW and
							// FixH flags.
							togFixModulW.SetActive (true);
							togFixModulH.SetActive (true);
							
							if (GOsellected.GetComponent<Panel> ().FixW) {
								togFixModulW.GetComponent<Toggle> ().isOn = true;
							} else {
								togFixModulW.GetComponent<Toggle> ().isOn = false;
							}
							
							if (GOsellected.GetComponent<Panel> ().FixH) {
								togFixModulH.GetComponent<Toggle> ().isOn = true;
							} else {
								togFixModulH.GetComponent<Toggle> ().isOn = false;
							}
							
							// txtName takes the modul's object name, while the name field above
							// shows the collider's name. For a Modul hit these are the same
							// object.
							txtName = GOsellected.name;
							
							// Walls overwrite the fields with two-decimal sizes and also cache
							// them in txtW, txtH and txtD.
							if (GOsellected.GetComponent<Panel> ().modulType == "Wall") {
								txtW = (System.Math.Round (GOsellected.GetComponent<Panel> ().panelW * 1000, 2)).ToString ();
								txtH = (System.Math.Round (GOsellected.GetComponent<Panel> ().panelH * 1000, 2)).ToString ();
								txtD = (System.Math.Round (GOsellected.GetComponent<Panel> ().panelD * 1000, 2)).ToString ();
								GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = txtH;
								GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = txtW;
								GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = txtD;
							}
							
							
							
							if (GameObject.FindWithTag ("Modul").AddComponent<isSellected> ().ised) {
								// Hides zones and drawer boxes (DR, DRB). Every other child is
								// tinted red, except Osnap markers, section sides, door-group
								// holders (D1H to D4V) and ParentModul holders; nothing is tinted
								// while an option is selected.
								foreach (Transform child in children) {//change material
									if (child.tag == "Zone" || child.name == "DR" || child.name == "DRB") {
										child.GetComponent<Renderer> ().enabled = false;
									}

									if ((child.tag != "Zone") && (child.tag != "Osnap") && child.name != "DR" && child.name != "DRB" && child.name != "SecL" &&
									    child.name != "SecR" && child.name != "SecB" && child.name != "D1H" && child.name != "D2H" && child.name != "D2V" && child.name != "D3H" && child.name != "D3V" && child.name != "D4H" && child.name != "D4V" && (child.tag != "ParentModul") && !_issellectedOption) {
										child.GetComponent<Renderer> ().material.SetColor ("_Color", Color.red);
									}
									
								}
							}
							
							
							
						}


						// After any layer-9 hit on mouse-up, leftover camera drag flags are
						// cleared so the next click can pick again.
						_isPanning = false;
						_isRotCam = false;
						_isZoom = false;


						// A dimension is picked only when none is selected yet. The collider's
						// parent is taken as the dimension when it has one, and its dimtext1 label
						// turns red.
						if(hitInfo.collider.gameObject.tag == "Dim" && !_issellectedDim){
							_issellectedDim = true;
							if(hitInfo.collider.transform.parent == null){
								DIMsellected = hitInfo.collider.gameObject;
								pnlCopyDelete.SetActive(true);
							}else{
								DIMsellected = hitInfo.collider.transform.parent.gameObject;
								pnlCopyDelete.SetActive(true);
							}
							Transform[] child1 = DIMsellected.GetComponentsInChildren<Transform> (true);
							foreach (Transform child in child1) {//change material
								if(child.name == "dimtext1"){
									child.GetComponent<TextMesh>().color = Color.red;
								}
							}
						}
					}
				}
			}
			// The mouse-down pass. If a modul is selected, it either switches to a different modul
			// (clearing old highlights) or re-selects the same one. It then checks for a click
			// that should clear everything.
			if (Input.GetMouseButtonDown (0)) {
				if(_issellected){
					Ray ray1 = Camera.main.ScreenPointToRay (Input.mousePosition);
					RaycastHit hitInfo1;
					LayerMask layerMask1 = (1 << 9);
					if (Physics.Raycast (ray1, out hitInfo1, 100, layerMask1)) {
						hitPoint = hitInfo1.point;
						
						// A Modul counts as different only if its position differs from
						// GOsellected's in at least one axis. A second modul at exactly the same
						// position is treated as a re-pick of the current one.
						if(hitInfo1.collider.gameObject.tag == "Modul" && !hitInfo1.collider.gameObject.GetComponent<Panel>().isOption &&
						   (hitInfo1.collider.gameObject.transform.position.x != GOsellected.transform.position.x ||
						   hitInfo1.collider.gameObject.transform.position.y != GOsellected.transform.position.y ||
						   hitInfo1.collider.gameObject.transform.position.z != GOsellected.transform.position.z)){
							// Restores every Modul in the scene, not only the previously selected
							// one. Each loses its isSellected markers and gets its stored
							// panelMaterial back.
							GameObject[] gos = GameObject.FindGameObjectsWithTag ("Modul");
							foreach (GameObject go in gos) {
								Component[] components = go.GetComponents (typeof( isSellected ));
								foreach (Component component in components) {
									Destroy (component);
								}
								Transform[] children = children 
								= go.GetComponentsInChildren<Transform> (true);
								
								foreach (Transform child in children) {//change material
									// Zones and Hide parts are hidden and moved to layer 11, so
									// layer-8 raycasts skip them until a new pick moves them back.
									if (child.tag == "Zone") {
										child.GetComponent<Renderer> ().enabled = false;
										child.gameObject.layer = 11;
									}
									if (child.tag == "Hide") {
										child.GetComponent<Renderer> ().enabled = false;
										child.gameObject.layer = 11;
									}
									// Parts named P get their stored panelMaterial unless they are
									// options, which keep their current material.
									if (child.name == "P" && child.tag != "ParentModul"  && !child.GetComponent<Panel>().isOption) {
										child.GetComponent<Renderer> ().material = child.GetComponent<Panel> ().panelMaterial;
									}

									// Doors get their panelMaterial back, and their handle parts
									// are reset to gray.
									if (child.tag == "Door") {
										child.GetComponent<Renderer> ().material = child.GetComponent<Panel> ().panelMaterial;
										Transform[] child1 = child.GetComponentsInChildren<Transform> (true);
										foreach (Transform child2 in child1) {//change material
											if (child2.name == "Handle" || child2.name == "HandleCube") {
												child2.GetComponent<Renderer> ().material.SetColor ("_Color", Color.gray);
											}
										}
									}
									// Every remaining part not on layer 9 and not in this
									// exclusion list gets its panelMaterial back. Excluded parts
									// keep whatever colour they have.
									if ((child.tag != "ParentModul") &&
									    (child.gameObject.layer != 9) &&
									    (child.tag != "Zone") &&
									    (child.tag != "Hide") &&
									    (child.name != "P") &&
									    (child.tag != "Door") &&
									    (child.tag != "Handle") &&
									    (child.tag != "Cam") &&
									    (child.tag != "Option") &&	// Not for option
									    (child.name != "SecL") &&
									    (child.name != "SecR") &&
									    (child.name != "SecB") &&
									    (child.tag != "Osnap") &&
									    (child.name != "D1H") &&
									    (child.name != "D2H") &&
									    (child.name != "D2V") &&
									    (child.name != "D3H") &&
									    (child.name != "D3V") &&
									    (child.name != "D4H") &&
									    (child.name != "D4V")) {
										child.GetComponent<Renderer> ().material = child.GetComponent<Panel> ().panelMaterial;
									}
								}
								
							}
							
							// Clearing this lets the mouse-up pass create Osnap points for the
							// newly picked modul.
							if (Osnap._isOsnapCreate) {	//clear to not display ist position old osnap
								Osnap._isOsnapCreate = false;
							}
							// While adding moduls to a block, the GoParent of GOsellected is
							// queued. GOsellected still refers to the modul selected before this
							// click, because this branch does not reassign it.
							if (Block.selectModulAddBlock) {
								Block.listModulAddBlock.Add (GOsellected.GetComponent<Panel> ().GoParent);
								Block.startAddBlock = true;
							}
						}else if(hitInfo1.collider.gameObject.tag == "Modul" && !_isPan && !_isZoom && !_isRotCam && !_isRotatingCam && !_isPanning){
							_issellected = true;
							_issellectedZone = false;
							_issellectedPanel = false;
							pnlCopyDelete.SetActive (true);
							if (hitInfo1.collider.gameObject.tag == "Modul") {
								GOsellected = hitInfo1.collider.gameObject;
								hitInfo1.collider.gameObject.AddComponent<isSellected> ();//isSellected=true;
								children = hitInfo1.collider.gameObject.GetComponentsInChildren<Transform> (true);
							}
							
							// As on mouse-up, any active stretch, osnap or dimension mode is told
							// to start.
							if(Stretch._isStretch){
								Stretch.start = true;
							}
							
							if(Osnap._isOsnap){
								Osnap.startOsnap = true;
							}
							if(DimClass.isDim){
								DimClass.startDim = true;
							}
							//clear to not display ist position old osnap
							if (Osnap._isOsnapCreate) {
								Osnap._isOsnapCreate = false;
							}
							
							if (hitInfo1.collider.gameObject.tag == "Osnap") {
								_issellectedOsnap = true;
								GOsellected = hitInfo1.collider.transform.parent.gameObject;
								hitInfo1.collider.transform.parent.gameObject.AddComponent<isSellected> ();
								children = hitInfo1.collider.transform.parent.gameObject.GetComponentsInChildren<Transform> (true);
								GoSelectedOsnap = hitInfo1.collider.gameObject;
								GoSelectedOsnap.GetComponent<Renderer> ().enabled = true;
								GoSelectedOsnap.GetComponent<Renderer> ().material = mat;
								if (!_isMoveOsnap) {
									pointStart = new Vector3(GoSelectedOsnap.transform.position.x, GoSelectedOsnap.transform.position.y, GoSelectedOsnap.transform.position.z);
									GoStart = GOsellected;
								}
								
								if (_isMoveOsnap) {
									pointDestination = new Vector3(GoSelectedOsnap.transform.position.x, GoSelectedOsnap.transform.position.y, GoSelectedOsnap.transform.position.z);
									GoDestination = GOsellected;
									
									float subX = pointStart.x - pointDestination.x;
									float subY = pointStart.y - pointDestination.y;
									float subZ = pointStart.z - pointDestination.z;
									
									GoStart.transform.position = new Vector3 (GoStart.transform.position.x - subX, GoStart.transform.position.y - subY, GoStart.transform.position.z - subZ);
									
								}
							}
							// The fields are read into the cache first. For non-wall moduls the
							// cache is then replaced with two-decimal sizes from the Panel.
							string txtW1 = (System.Math.Round (GOsellected.GetComponent<Panel> ().panelW * 1000, 2)).ToString ();
							string txtH1 = (System.Math.Round (GOsellected.GetComponent<Panel> ().panelH * 1000, 2)).ToString ();
							string txtD1 = (System.Math.Round (GOsellected.GetComponent<Panel> ().panelD * 1000, 2)).ToString ();
							string txtName1 = hitInfo1.collider.name;
							txtH = GameObject.Find ("infH").GetComponentInChildren<InputField> ().text;
							txtW = GameObject.Find ("infW").GetComponentInChildren<InputField> ().text;
							txtD = GameObject.Find ("infD").GetComponentInChildren<InputField> ().text;
							txtName = GameObject.Find ("infName").GetComponentInChildren<InputField>().text;
							if (GOsellected.GetComponent<Panel> ().modulType != "Wall") {
								txtW = txtW1;
								txtH = txtH1;
								txtD = txtD1;
							}
							txtName = GOsellected.name;
							// Walls write their sizes back into the input fields as well as the
							// cache.
							if (GOsellected.GetComponent<Panel> ().modulType == "Wall") {
								txtW = (System.Math.Round (GOsellected.GetComponent<Panel> ().panelW * 1000, 2)).ToString ();
								txtH = (System.Math.Round (GOsellected.GetComponent<Panel> ().panelH * 1000, 2)).ToString ();
								txtD = (System.Math.Round (GOsellected.GetComponent<Panel> ().panelD * 1000, 2)).ToString ();
								GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = txtH;
								GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = txtW;
								GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = txtD;
							} 
							
							// Tints the re-picked modul's parts red, except zones, Osnap markers,
							// parent holders, door-group holders, and everything while an option
							// is selected.
							if (GameObject.FindWithTag ("Modul").AddComponent<isSellected> ().ised) {
								foreach (Transform child in children) {//change material
									if (child.tag == "Zone") {
										child.GetComponent<Renderer> ().enabled = false;
									}
									
									if ((child.tag != "Zone") && (child.tag != "Osnap") && (child.tag != "ParentModul") && (child.tag != "ParentDoor") && 
									    child.name != "D1H" && child.name != "D2H" && child.name != "D2V" && child.name != "D3H" && child.name != "D3V" && child.name != "D4H" && child.name != "D4V" && !_issellectedOption) {
										child.GetComponent<Renderer> ().material.SetColor ("_Color", Color.red);
									}
								}
							} 
						}
						
						_isPanning = false;
						_isRotCam = false;
						_isZoom = false;
						
						
						//Dimension
						if(hitInfo1.collider.gameObject.tag == "Dim" && !_issellectedDim){
							_issellectedDim = true;
							if(hitInfo1.collider.transform.parent == null){
								DIMsellected = hitInfo1.collider.gameObject;
								pnlCopyDelete.SetActive(true);
							}else{
								DIMsellected = hitInfo1.collider.transform.parent.gameObject;
								pnlCopyDelete.SetActive(true);
							}
							Transform[] child1 = DIMsellected.GetComponentsInChildren<Transform> (true);
							foreach (Transform child in child1) {//change material
								if(child.name == "dimtext1"){
									child.GetComponent<TextMesh>().color = Color.red;
								}
							}
						}
					}
				}
				// The deselect check runs on every mouse-down while the pointer is off UI, after
				// the reselect logic above.
				if(Input.GetMouseButtonDown(0)){
					Ray ray2 = Camera.main.ScreenPointToRay (Input.mousePosition);
					RaycastHit hitInfo2;
					LayerMask layerMask2 = (1 << 9);
					// This ray reaches 1000 units instead of 100, so distant layer-9 objects can
					// still clear the selection. A click that hits nothing on layer 9 clears
					// nothing.
					if (Physics.Raycast (ray2, out hitInfo2, 1000, layerMask2)) {
						hitPoint = hitInfo2.point;
						
						// Only a layer-9 hit that is not a Modul, Zone or Osnap clears everything.
						if(hitInfo2.collider.gameObject.tag != "Modul" &&
						   hitInfo2.collider.gameObject.tag != "Zone" &&
						   hitInfo2.collider.gameObject.tag != "Osnap") {
							unSelect = true;
							txtH = GameObject.Find ("infH").GetComponentInChildren<InputField> ().text;
							txtW = GameObject.Find ("infW").GetComponentInChildren<InputField> ().text;
							txtD = GameObject.Find ("infD").GetComponentInChildren<InputField> ().text;
							txtName = GameObject.Find ("infName").GetComponentInChildren<InputField>().text;
							txtX = GameObject.Find ("infX").GetComponentInChildren<InputField>().text;
							txtY = GameObject.Find ("infY").GetComponentInChildren<InputField>().text;
							txtZ = GameObject.Find ("infZ").GetComponentInChildren<InputField>().text;


							// Every selection and tool flag goes back to false, so no tool keeps
							// acting on a stale pick. Dim selection is the exception.
							_issellectedBLOCK = false;
							_issellectedOption = false;
							
							_issellected = false;	//unpick to off all tool
							_issellectedZone = false;
							_issellectedPanel = false;
							_issellectedDoor = false;
							_issellectedOsnap = false;
							// Clearing this lets the next modul pick create fresh Osnap points.
							Osnap._isOsnapCreate = false;
							
							UnUpdate = false;
							
							_issellectedFrame = false;
							_issellectedCamT = false;
							_issellectedSection = false;
							
							_isMoveOsnap = false;
							//Camera
							_isPan = false;
							_isPanning = false;
							_isRotCam = false;
							_isRotatingCam = false;
							_isZoom = false;
							
							// The camera-adding tools (CreateCamT, CamX and Cam) are switched off
							// as well.
							CreateCamT.addCamT = false;
							CamX.addCamX = false;
							//Disable Stretch
							Stretch._isStretch = false;
							Stretch.start = false;
							//Disable Osnap
							Osnap._isOsnap = false;
							Osnap.startOsnap = false;
							Osnap._isOsnapStretch = false;
							Osnap.startOsnapStretch = false;
							//Add Block
							Block.startAddBlock = false;
							Block.selectModulAddBlock = false;
							Block.createNewBlock = false;
							//camdoor
							Cam.addCamOn = false;
							
							// The cube panel is shown and all selection, library and edit panels
							// are hidden.
							pnlCube.SetActive (true);
							pnlSelect.SetActive (false);
							pnlSelectFrame.SetActive (false);
							pnlSelectLibrary.SetActive (false);
							pnlKitchen.SetActive (false);
							pnlWardrobe.SetActive (false);
							pnlTivi.SetActive (false);
							pnlTiviFrame.SetActive (false);
							pnlFrameType.SetActive (false);
							// The Tivi frame choice flags are reset together with their panels.
							Tivi.F1 = false;
							Tivi.F2 = false;
							Tivi.F3 = false;
							Tivi.F4 = false;
							Tivi.F5 = false;
							Tivi.FG1 = false;
							Tivi.FG2 = false;
							pnlFrame.SetActive (false);
							pnlDoor.SetActive (false);
							pnlDrawer.SetActive (false);
							pnlMaterial.SetActive (false);
							pnlSelectThickness.SetActive (false);
							pnlEditZone.SetActive (false);
							pnlEditFrame.SetActive (false);
							pnlEditFT.SetActive (false);
							pnlEditFB.SetActive (false);
							pnlEditVR.SetActive (false);
							pnlEditVL.SetActive (false);
							pnlEditBA.SetActive (false);
							pnlEditHM.SetActive (false);
							pnlEditVM.SetActive (false);
							pnlEditFG.SetActive (false);
							pnlEditPG.SetActive (false);
							pnlEditFoot.SetActive (false);
							pnlEditCamH.SetActive (false);
							pnlEditCamF.SetActive (false);
							pnlEditCamD5.SetActive (false);
							pnlDoorEdit.SetActive (false);
							pnlDoorEditHingle.SetActive (false);
							pnlDoorEditHand.SetActive (false);
							pnlDoorEditHandU.SetActive (false);
							pnlEditDrawer.SetActive (false);
							
							togFixModulW.SetActive (false);
							togFixModulH.SetActive (false);
							togFixModulD.SetActive (false);
							
							pnlPV.SetActive (false);
							pnlPH.SetActive (false);
							pnlSection.SetActive (false);
							pnlWall.SetActive (false);
							// Deactive All
							ShowPanel.frameEditOn = false;

							// A selected dimension survives the deselect click, so the copy/delete
							// panel stays visible for it.
							if(_issellectedDim){
								pnlCopyDelete.SetActive (true);
							}else{
								pnlCopyDelete.SetActive (false);
							}
							ShowPanel.framePnlOn = false;
							ShowPanel.doorPnlOn = false;
							ShowPanel.drawerPnlOn = false;
							ShowPanel.materialPnlOn = false;
							ShowPanel.addOn = false;
							txtStatus.GetComponent<Text>().text = string.Empty;
							
							// All Osnap markers in the scene are destroyed; they are recreated on
							// the next modul pick.
							GameObject[] gosOsnap = GameObject.FindGameObjectsWithTag ("Osnap");
							foreach (GameObject go in gosOsnap) {
								Destroy (go);
							}
							
							
							// The scene's zone list in createCube is refreshed, and every zone is
							// moved to layer 11.
							createCube.ZoneList = GameObject.FindGameObjectsWithTag ("Zone");
							foreach (GameObject go in createCube.ZoneList) {
								go.gameObject.layer = 11;
							}
							
							// Restores every Modul as in the reselect branch, but options are
							// hidden and P parts get panelMaterial even when they are options.
							GameObject[] gos = GameObject.FindGameObjectsWithTag ("Modul");
							foreach (GameObject go in gos) {
								Component[] components = go.GetComponents (typeof( isSellected ));
								foreach (Component component in components) {
									Destroy (component);
								}
								Transform[] children = children 
								= go.GetComponentsInChildren<Transform> (true);
								
								foreach (Transform child in children) {//change material
									if (child.tag == "Zone") {
										child.GetComponent<Renderer> ().enabled = false;
										child.gameObject.layer = 11;
									}
									if (child.tag == "Hide") {
										child.GetComponent<Renderer> ().enabled = false;
										child.gameObject.layer = 11;
									}
									if (child.name == "P" && child.tag != "ParentModul") {
										child.GetComponent<Renderer> ().material = child.GetComponent<Panel> ().panelMaterial;
									}
									
									if (child.tag == "Door") {
										child.GetComponent<Renderer> ().material = child.GetComponent<Panel> ().panelMaterial;
										Transform[] child1 = child.GetComponentsInChildren<Transform> (true);
										foreach (Transform child2 in child1) {//change material
											if (child2.name == "Handle" || child2.name == "HandleCube") {
												child2.GetComponent<Renderer> ().material.SetColor ("_Color", Color.gray);
											}
										}
									}
									if ((child.tag != "ParentModul") &&
									    (child.gameObject.layer != 9) &&
									    (child.tag != "Zone") &&
									    (child.tag != "Hide") &&
									    (child.name != "P") &&
									    (child.tag != "Door") &&
									    (child.tag != "Handle") &&
									    (child.tag != "Cam") &&
									    (child.tag != "Osnap") &&
									    (child.name != "D1H") &&
									    (child.name != "D2H") &&
									    (child.name != "D2V") &&
									    (child.name != "D3H") &&
									    (child.name != "D3V") &&
									    (child.name != "D4H") &&
									    (child.name != "D4V")) {
										child.GetComponent<Renderer> ().material = child.GetComponent<Panel> ().panelMaterial;
									}

									//Option
									if(child.tag == "Option"){
										// Option parts stay invisible until they are picked again.
										child.GetComponent<Renderer>().enabled = false;
									}

									//for Drawwer
									if(child.name == "DR" || child.name == "DRB"){
										// Drawer boxes DR and DRB are hidden as well.
										child.GetComponent<Renderer>().enabled = false;
									}
									
									// Camera markers and section elements go back to yellow, and
									// section side parts get the transparent mat.
									if (child.name == "camT" || child.name == "camD15FT") {
										child.GetComponent<Renderer> ().material.SetColor ("_Color", Color.yellow);
									}
									if (child.name == "SecL" || child.name == "SecR" || child.name == "SecB") {
										child.GetComponent<Renderer> ().material = mat;
									}
									if (child.name == "SecElement") {
										child.GetComponent<Renderer> ().material.SetColor ("_Color", Color.yellow);
									}
									
								}
								
							}

							// Placeholder words replace the cached values, and the input fields
							// are emptied below.
							txtW = "Width";
							txtH = "Height";
							txtD = "Depth";
							txtX = "X";
							txtY = "Y";
							txtZ = "Z";
							txtName = "Name";
							
							GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = string.Empty;
							GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = string.Empty;
							GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = string.Empty;
							GameObject.Find ("infName").GetComponentInChildren<InputField>().text = string.Empty;
							
							GameObject.Find ("infX").GetComponentInChildren<InputField> ().text = string.Empty;
							GameObject.Find ("infY").GetComponentInChildren<InputField> ().text = string.Empty;
							GameObject.Find ("infZ").GetComponentInChildren<InputField> ().text = string.Empty;
						}
					}
				}
			}
			// The Osnap pass on mouse-up. Clicking an Osnap point starts a move or a face stretch.
			// After another modul is picked, clicking one of its Osnap points completes the move
			// or stretch.
			if (Input.GetMouseButtonUp (0)) {
				if (!_isRotCam) {
					// Set on every mouse-up that is not a camera rotation. The part-picking pass
					// below depends on it.
					Cam.addCamOn = true;
					Ray ray3 = Camera.main.ScreenPointToRay (Input.mousePosition);
					RaycastHit hitInfo3;
					LayerMask layerMask3 = (1 << 9);
					if (Physics.Raycast (ray3, out hitInfo3, 100, layerMask3)) {	//pick Old Osnap point
						// The picked Osnap marker turns green.
						if (hitInfo3.collider.gameObject.tag == "Osnap") {
							_issellectedOsnap = true;
							OsnapSELECTION = hitInfo3.collider.gameObject;
							OsnapSELECTION.GetComponent<Renderer> ().material.SetColor ("_Color", Color.green);
							// Only a marker named OsnapPoint starts a move, and only when no move
							// or face stretch is already pending.
							if (!Osnap._isOsnap &&  hitInfo3.collider.gameObject.name == "OsnapPoint" && !Osnap._isOsnapStretch) {
								Osnap._isOsnap = true;
								// For a block member, the whole block root moves instead of the
								// single modul.
								if (GOsellected.GetComponent<Panel> ().isBlock) {
									Osnap.GoStartOsn = GOsellected.transform.root.gameObject;
									print ("name=" + Osnap.GoStartOsn.name);
								} else {
									Osnap.GoStartOsn = GOsellected;
								}
								Osnap.pointStartOsn = OsnapSELECTION.transform.position;
								UnUpdate = false;
							}
						
							
							
							// Osnap.startOsnap is set by the modul-pick branch while _isOsnap is
							// on. The move therefore completes on the Osnap click that follows
							// picking the target modul.
							if (Osnap.startOsnap) {
								Osnap.GoDestinationOsn = GOsellected;
								Osnap.pointDestinationOsn = OsnapSELECTION.transform.position;
								
								// The start object moves by start minus destination, so its start
								// point lands on the destination point. For example, a start at x
								// 1.0 and a destination at x 1.5 give −0.5, and subtracting that
								// moves the object +0.5 in x.
								float subXOsn = Osnap.pointStartOsn.x - Osnap.pointDestinationOsn.x;
								float subYOsn = Osnap.pointStartOsn.y - Osnap.pointDestinationOsn.y;
								float subZOsn = Osnap.pointStartOsn.z - Osnap.pointDestinationOsn.z;
								
								if (!UnUpdate) {
									Osnap.GoStartOsn.transform.position = new Vector3 (Osnap.GoStartOsn.transform.position.x - subXOsn, Osnap.GoStartOsn.transform.position.y - subYOsn, Osnap.GoStartOsn.transform.position.z - subZOsn);
									UnUpdate = true;
								}
								// After one move, the move mode is switched off and the Osnap
								// selection is cleared.
								Osnap.startOsnap = false;
								Osnap._isOsnap = false;
								_issellectedOsnap = false;
							}
						}
						// Face stretching is ignored while the separate Stretch tool is on.
						if (hitInfo3.collider.gameObject.tag == "Osnap" && !Stretch._isStretch) {
							
							_issellectedOsnap = true;
							OsnapSELECTION = hitInfo3.collider.gameObject;
							OsnapSELECTION.GetComponent<Renderer> ().material.SetColor ("_Color", Color.green);
							// Only a marker named OsnapPointFace starts a stretch, and only when
							// none is pending.
							if (!Osnap._isOsnapStretch && hitInfo3.collider.gameObject.name == "OsnapPointFace") {
								Osnap._isOsnapStretch = true;
								Osnap.GoStartOsn = GOsellected;
								Osnap.pointStartOsn = OsnapSELECTION.transform.position;
								UnUpdate = false;
							}

							
							
							// The stretch completes on the Osnap click that follows picking a
							// modul while the osnap stretch is pending. Each axis is tested
							// independently, so a face point equal to the centre on an axis leaves
							// that axis unchanged.
							if (Osnap.startOsnapStretch) {
								Osnap.GoDestinationOsn = GOsellected;
								Osnap.pointDestinationOsn = OsnapSELECTION.transform.position;
								
								float subXOsn = Osnap.pointStartOsn.x - Osnap.pointDestinationOsn.x;
								float subYOsn = Osnap.pointStartOsn.y - Osnap.pointDestinationOsn.y;
								float subZOsn = Osnap.pointStartOsn.z - Osnap.pointDestinationOsn.z;
								
								if (!UnUpdate) {
									// Start point right of centre means the +x face moves. For
									// example, width 0.6 centred at 0 with a face at 0.3 and a
									// destination at 0.5 gives −0.2; the new width is 0.8 and the
									// centre 0.1, so the object spans −0.3 to 0.5 with its left
									// side fixed.
									if (Osnap.pointStartOsn.x > Osnap.GoStartOsn.transform.position.x) {
										
										// Adjut w - Horizontal
										Osnap.GoStartOsn.transform.localScale = new Vector3 (Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x - subXOsn, Osnap.GoStartOsn.transform.localScale.y, Osnap.GoStartOsn.transform.localScale.z);
										
										//Adjust position
										Osnap.GoStartOsn.transform.position = new Vector3 (Osnap.GoStartOsn.transform.position.x - subXOsn / 2, Osnap.GoStartOsn.transform.position.y, Osnap.GoStartOsn.transform.position.z);
										
										//Adjust Modul's connection
										Osnap.GoStartOsn.GetComponent<Panel> ().panelW = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x;
									}
									// Start point left of centre means the −x face moves. For
									// example, width 0.6 centred at 0 with a face at −0.3 and a
									// destination at −0.5 gives 0.2; the new width is 0.8 and the
									// centre −0.1, so the object spans −0.5 to 0.3.
									if (Osnap.pointStartOsn.x < Osnap.GoStartOsn.transform.position.x) {
										
										// Adjut w - Horizontal
										Osnap.GoStartOsn.transform.localScale = new Vector3 (Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x + subXOsn, Osnap.GoStartOsn.transform.localScale.y, Osnap.GoStartOsn.transform.localScale.z);
										
										//Adjust position
										Osnap.GoStartOsn.transform.position = new Vector3 (Osnap.GoStartOsn.transform.position.x - subXOsn / 2, Osnap.GoStartOsn.transform.position.y, Osnap.GoStartOsn.transform.position.z);
										
										//Adjust Modul's connection
										Osnap.GoStartOsn.GetComponent<Panel> ().panelW = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x;
									}
									// The y faces work like x. These steps write world bounds
									// sizes into localScale, so the new size matches only when the
									// mesh is one unit across and no parent adds scale.
									if (Osnap.pointStartOsn.y > Osnap.GoStartOsn.transform.position.y) {
										//Adjut h - Horizontal
										Osnap.GoStartOsn.transform.localScale = new Vector3 (Osnap.GoStartOsn.transform.localScale.x, Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y - subYOsn, Osnap.GoStartOsn.transform.localScale.z);
										
										//Adjust position
										Osnap.GoStartOsn.transform.position = new Vector3 (Osnap.GoStartOsn.transform.position.x, Osnap.GoStartOsn.transform.position.y - subYOsn / 2, Osnap.GoStartOsn.transform.position.z);
										
										Osnap.GoStartOsn.GetComponent<Panel> ().panelH = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y;
									}
									if (Osnap.pointStartOsn.y < Osnap.GoStartOsn.transform.position.y) {
										//Adjut h - Horizontal
										Osnap.GoStartOsn.transform.localScale = new Vector3 (Osnap.GoStartOsn.transform.localScale.x, Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y + subYOsn, Osnap.GoStartOsn.transform.localScale.z);
										
										//Adjust position
										Osnap.GoStartOsn.transform.position = new Vector3 (Osnap.GoStartOsn.transform.position.x, Osnap.GoStartOsn.transform.position.y - subYOsn / 2, Osnap.GoStartOsn.transform.position.z);
										
										Osnap.GoStartOsn.GetComponent<Panel> ().panelH = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y;
									}
									
									//rotate 45' and Stretch z
									if (Osnap.pointStartOsn.z > Osnap.GoStartOsn.transform.position.z && Osnap.GoStartOsn.GetComponent<Panel> ().modulRotateAngle != 0) {
										Osnap.GoStartOsn.transform.Rotate (Vector3.down, -(Osnap.GoStartOsn.GetComponent<Panel> ().modulRotateAngle));
										Osnap.GoStartOsn.transform.localScale = new Vector3 (Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x - subZOsn, Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y, Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.z);
										Osnap.GoStartOsn.transform.Rotate (Vector3.down, Osnap.GoStartOsn.GetComponent<Panel> ().modulRotateAngle);
										Osnap.GoStartOsn.transform.position = new Vector3 (Osnap.GoStartOsn.transform.position.x, Osnap.GoStartOsn.transform.position.y, Osnap.GoStartOsn.transform.position.z - subZOsn / 2);
										// After reapplying the rotation, width is read from the
										// world z extent and depth from the world x extent.
										Osnap.GoStartOsn.GetComponent<Panel> ().panelW = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.z;
										Osnap.GoStartOsn.GetComponent<Panel> ().panelH = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y;
										Osnap.GoStartOsn.GetComponent<Panel> ().panelD = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x;
									}
									//rotate 45' and Stretch z
									if (Osnap.pointStartOsn.z < Osnap.GoStartOsn.transform.position.z && Osnap.GoStartOsn.GetComponent<Panel> ().modulRotateAngle != 0) {
										Osnap.GoStartOsn.transform.Rotate (Vector3.down, -(Osnap.GoStartOsn.GetComponent<Panel> ().modulRotateAngle));
										Osnap.GoStartOsn.transform.localScale = new Vector3 (Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x + subZOsn, Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y, Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.z);
										Osnap.GoStartOsn.transform.Rotate (Vector3.down, Osnap.GoStartOsn.GetComponent<Panel> ().modulRotateAngle);
										Osnap.GoStartOsn.transform.position = new Vector3 (Osnap.GoStartOsn.transform.position.x, Osnap.GoStartOsn.transform.position.y, Osnap.GoStartOsn.transform.position.z - subZOsn / 2);
										Osnap.GoStartOsn.GetComponent<Panel> ().panelW = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.z;
										Osnap.GoStartOsn.GetComponent<Panel> ().panelH = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y;
										Osnap.GoStartOsn.GetComponent<Panel> ().panelD = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x;
									}
									//Stretch z
									if (Osnap.pointStartOsn.z > Osnap.GoStartOsn.transform.position.z && Osnap.GoStartOsn.GetComponent<Panel> ().modulRotateAngle == 0) {
										Osnap.GoStartOsn.transform.localScale = new Vector3 (Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x, Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y, Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.z - subZOsn);
										Osnap.GoStartOsn.transform.position = new Vector3 (Osnap.GoStartOsn.transform.position.x, Osnap.GoStartOsn.transform.position.y, Osnap.GoStartOsn.transform.position.z - subZOsn / 2);
										Osnap.GoStartOsn.GetComponent<Panel> ().panelW = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x;
										Osnap.GoStartOsn.GetComponent<Panel> ().panelH = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y;
										Osnap.GoStartOsn.GetComponent<Panel> ().panelD = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.z;
									}
									//Stretch z
									if (Osnap.pointStartOsn.z < Osnap.GoStartOsn.transform.position.z && Osnap.GoStartOsn.GetComponent<Panel> ().modulRotateAngle == 0) {
										Osnap.GoStartOsn.transform.localScale = new Vector3 (Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x, Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y, Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.z + subZOsn);
										Osnap.GoStartOsn.transform.position = new Vector3 (Osnap.GoStartOsn.transform.position.x, Osnap.GoStartOsn.transform.position.y, Osnap.GoStartOsn.transform.position.z - subZOsn / 2);
										Osnap.GoStartOsn.GetComponent<Panel> ().panelW = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x;
										Osnap.GoStartOsn.GetComponent<Panel> ().panelH = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y;
										Osnap.GoStartOsn.GetComponent<Panel> ().panelD = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.z;
									}
									// UnUpdate is set, so a repeated trigger cannot apply the same
									// stretch twice. W, H and D also take the final world size.
									UnUpdate = true;
									Osnap.GoStartOsn.GetComponent<Panel> ().W = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.x;
									Osnap.GoStartOsn.GetComponent<Panel> ().H = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.y;
									Osnap.GoStartOsn.GetComponent<Panel> ().D = Osnap.GoStartOsn.GetComponent<Renderer> ().bounds.size.z;
								}
								
								
								
								// After one stretch, the face-stretch mode is switched off.
								Osnap.startOsnapStretch = false;
								Osnap._isOsnapStretch = false;
								_issellectedOsnap = false;
							}
						}

					}
				}
			}		
			//pick and show properties of modul, object---------------------
			if (Input.GetMouseButtonUp (0) && _issellected && !_isRotCam && !_issellectedOsnap) {
				// Setting this true here makes the frame test below pass for every hit in this
				// pass.
				Cam.addCamOn = true;
				Ray ray4 = Camera.main.ScreenPointToRay (Input.mousePosition);
				RaycastHit hitInfo4;
				LayerMask layerMask4 = (1 << 8);
				if (Physics.Raycast (ray4, out hitInfo4, 100, layerMask4)) {
					// Only after a layer-8 hit are the selected modul's Zone, Door, HM and camT
					// children moved onto layer 8. The current hit was found before this change,
					// so it affects later clicks.
					Transform[] children = GOsellected.GetComponentsInChildren<Transform> (true);
					foreach (Transform child in children) {//change backlayer to False
						if (child.tag == "Zone") {
							child.gameObject.layer = 8;
						}
						if (child.tag == "Door") {
							child.gameObject.layer = 8;
						}
						if (child.tag == "HM") {
							child.gameObject.layer = 8;
						}
						if (child.name == "camT") {
							child.gameObject.layer = 8;
						}
					}
					
					// Zones are not pickable while the selected modul belongs to the selected
					// block.
					if(hitInfo4.collider.gameObject.tag == "Zone" && GOsellected.transform.root.gameObject != GOsellectedBlock){//Select Zone
						_issellectedZone = true;
						ZONEsellected = hitInfo4.collider.gameObject;
						// The zone stores its own instance ID as zoneParentID.
						ZONEsellected.GetComponent<Panel>().zoneParentID = hitInfo4.collider.gameObject.GetInstanceID();
						hitInfo4.collider.GetComponent<Renderer>().enabled = true;
						hitInfo4.collider.GetComponent<Renderer>().material = mat;
						string abc = (hitInfo4.collider.GetComponent<Renderer>().bounds.size.x * 1000).ToString();
						// Zone sizes come from the Panel's stored values rather than renderer
						// bounds, shown in millimetres with two decimals.
						string str1 = (System.Math.Round(ZONEsellected.GetComponent<Panel>().panelW * 1000, 2)).ToString();
						string str2 = (System.Math.Round(ZONEsellected.GetComponent<Panel>().panelH * 1000, 2)).ToString();
						string str3 = (System.Math.Round(ZONEsellected.GetComponent<Panel>().panelD * 1000, 2)).ToString();
						GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = str2;
						GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = str1;
						GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = str3;
						// Moving the zone to layer 11 lets the next layer-8 click reach the parts
						// behind it.
						hitInfo4.collider.gameObject.layer = 11;
					}
					
					// A multi shelf named HMmul reports its own size but highlights every HM part
					// of the selected modul, except HM_Multi, in green.
					if(hitInfo4.collider.gameObject.tag == "HM" && hitInfo4.collider.gameObject.name == "HMmul"){//select horizontal panel MULTI
						_issellectedPanel = true;
						hitInfo4.collider.GetComponent<Renderer>().enabled = true;
						PANELsellected = hitInfo4.collider.gameObject;
						string str1 = (System.Math.Round(PANELsellected.GetComponent<Panel>().panelW * 1000, 2)).ToString();
						string str2 = (System.Math.Round(PANELsellected.GetComponent<Panel>().panelH * 1000, 2)).ToString();
						string str3 = (System.Math.Round(PANELsellected.GetComponent<Panel>().panelD * 1000, 2)).ToString();
						GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = str2;
						GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = str1;
						GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = str3;
						GameObject GoConstHMmul = PANELsellected.GetComponent<Panel>().GoParent;
						Transform[] child1 = GOsellected.GetComponentsInChildren<Transform> (true);
						foreach (Transform child in child1) {//change material
							// This if guards only the SetColor line below it.
							if(child.name != "HM_Multi" && child.gameObject.tag == "HM")
							child.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						}
						
						if(Stretch._isStretch){
							Stretch.start = true;
						}
					}
					
					// A single horizontal panel turns green and reports its Panel size. A pending
					// stretch then starts.
					if(hitInfo4.collider.gameObject.tag == "HM" && hitInfo4.collider.gameObject.name != "HMmul"){//select horizontal panel OTHER
						_issellectedPanel = true;
						hitInfo4.collider.GetComponent<Renderer>().enabled = true;
						hitInfo4.collider.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						PANELsellected = hitInfo4.collider.gameObject;
						float a1 = PANELsellected.GetComponent<Panel>().dis;
						string str1 = (System.Math.Round(PANELsellected.GetComponent<Panel>().panelW * 1000, 2)).ToString();
						string str2 = (System.Math.Round(PANELsellected.GetComponent<Panel>().panelH * 1000, 2)).ToString();
						string str3 = (System.Math.Round(PANELsellected.GetComponent<Panel>().panelD * 1000, 2)).ToString();
						GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = str2;
						GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = str1;
						GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = str3;
						
						if(Stretch._isStretch){
							Stretch.start = true;
						}
					}
					
					// Vertical panels are handled the same way as single horizontal ones.
					if(hitInfo4.collider.gameObject.tag == "VM"){//select vertical panel
						_issellectedPanel = true;
						hitInfo4.collider.GetComponent<Renderer>().enabled = true;
						hitInfo4.collider.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						PANELsellected = hitInfo4.collider.gameObject;
						string str1 = (System.Math.Round(PANELsellected.GetComponent<Panel>().panelW * 1000, 2)).ToString();
						string str2 = (System.Math.Round(PANELsellected.GetComponent<Panel>().panelH * 1000, 2)).ToString();
						string str3 = (System.Math.Round(PANELsellected.GetComponent<Panel>().panelD * 1000, 2)).ToString();
						GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = str2;
						GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = str1;
						GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = str3;
						if(Stretch._isStretch){
							Stretch.start = true;
						}
					}
					// A camT marker is shown and stored as the selected camera part; Delete
					// removes it.
					if(hitInfo4.collider.gameObject.name == "camT"){
						_issellectedCamT = true;
						hitInfo4.collider.GetComponent<Renderer>().enabled = true;
						CAMsellected = hitInfo4.collider.gameObject;
					}
					// Because && binds tighter than ||, this reads as all the tag and stretch
					// tests, or Cam.addCamOn. Cam.addCamOn was set true on entering this pass, so
					// every layer-8 hit here also becomes FRAMEsellected with _issellectedFrame
					// set.
					if(hitInfo4.collider.gameObject.tag == "Modul" && hitInfo4.collider.gameObject.tag != "Drawer" && Stretch._isStretch &&
					   hitInfo4.collider.gameObject.tag != "Zone" && !_issellectedOsnap &&
					   hitInfo4.collider.gameObject.tag != "ParentDoor" &&
					   hitInfo4.collider.gameObject.tag != "Door"
					   || Cam.addCamOn){ // Pick frame
						hitInfo4.collider.GetComponent<Renderer>().enabled = true;
						// The hit turns green unless it is a zone, drawer or section part, or an
						// Osnap point is selected.
						if (hitInfo4.collider.gameObject.tag != "Zone" && 
						    hitInfo4.collider.gameObject.tag != "Drawer" && 
						    hitInfo4.collider.gameObject.name != "SecElement" &&
						    hitInfo4.collider.gameObject.name != "SecL" &&
						    hitInfo4.collider.gameObject.name != "SecR" &&
						    hitInfo4.collider.gameObject.name != "SecB" &&
						    !_issellectedOsnap) {	
							hitInfo4.collider.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						}
						_issellectedFrame = true;
						FRAMEsellected = hitInfo4.collider.gameObject;
						// The four frame edit panels are closed whenever a new frame part is
						// picked.
						pnlEditFT.SetActive(false);
						pnlEditFB.SetActive(false);
						pnlEditVR.SetActive(false);
						pnlEditVL.SetActive(false);
						if(Stretch._isStretch){
							Stretch.start = true;
						}
					}
					
					// For DR and DRB, the hit itself becomes the selected panel and is hidden. For
					// a drawer side, front, top or bottom, its GoParent becomes the selected panel
					// and is hidden.
					if(hitInfo4.collider.gameObject.tag == "Drawer"){	// Pick drawer
						if(hitInfo4.collider.name == "DR" || hitInfo4.collider.name == "DRB"){
							hitInfo4.collider.GetComponent<Renderer>().enabled = false;
							_issellectedPanel = true;
							PANELsellected = hitInfo4.collider.gameObject;
						}
						if(hitInfo4.collider.name == "DRVL" || hitInfo4.collider.name == "DRVR" ||
						   hitInfo4.collider.name == "DRFB" || hitInfo4.collider.name == "DRFT" ||
						   hitInfo4.collider.name == "BDR"){
							PANELsellected = hitInfo4.collider.GetComponent<Panel>().GoParent.gameObject;
							PANELsellected.GetComponent<Renderer>().enabled = false;
							_issellectedPanel = true;
						}

						// The drawer's side, front and bottom parts are tinted yellow when they
						// are options and green otherwise.
						Transform[] child1 = PANELsellected.GetComponentsInChildren<Transform> (true);
						foreach (Transform child in child1) {
							if(child.name == "DRVL" || child.name == "DRVR" ||
							   child.name == "DRFB" || child.name == "DRFT" ||
							   child.name == "BDR"){
								if(child.GetComponent<Panel>().isOption){
									child.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
								}else{
									child.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
								}
							}
						}
						print ("select Drawer");
						float a = PANELsellected.GetComponent<Panel>().dis;
						// Option drawers do not update the size fields.
						if(!PANELsellected.GetComponent<Panel>().isOption){
							string str1 = (System.Math.Round(PANELsellected.GetComponent<Panel>().panelW * 1000, 2)).ToString();
							string str2 = (System.Math.Round(PANELsellected.GetComponent<Panel>().panelH * 1000, 2)).ToString();
							string str3 = (System.Math.Round(PANELsellected.GetComponent<Panel>().panelD * 1000, 2)).ToString();
							GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = str2;
							GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = str1;
							GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = str3;
						}
					}

					// Doors are not pickable while the selected modul belongs to the selected
					// block. A picked door turns green, its option parts yellow and its handles
					// red.
					if(hitInfo4.collider.gameObject.tag == "Door" && GOsellected.transform.root.gameObject != GOsellectedBlock){	// Pick Door
						_issellectedDoor = true;
						hitInfo4.collider.GetComponent<Renderer>().enabled = true;
						hitInfo4.collider.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
						Transform[] child1 = hitInfo4.collider.GetComponentsInChildren<Transform> (true);
						foreach (Transform child in child1) {
							// Every non-handle child of the door needs a Panel component, because
							// isOption is read from it.
							if(child.tag != "Handle" && child.GetComponent<Panel>().isOption){
								child.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
							}
							if(child.tag == "Handle"){
								child.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
							}
						}

						// Option doors do not update the size fields.
						DOORsellected = hitInfo4.collider.gameObject;
						if(!DOORsellected.GetComponent<Panel>().isOption){
							string str1 = (System.Math.Round(DOORsellected.GetComponent<Panel>().panelW * 1000, 2)).ToString();
							string str2 = (System.Math.Round(DOORsellected.GetComponent<Panel>().panelH * 1000, 2)).ToString();
							string str3 = (System.Math.Round(DOORsellected.GetComponent<Panel>().panelD * 1000, 2)).ToString();
							GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = str2;
							GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = str1;
							GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = str3;
						}

						if(Stretch._isStretch){
							Stretch.start = true;
						}

					}

					// An option is picked by its Option tag or its Panel's isOption flag. The hit
					// needs a Panel component for this test.
					if(hitInfo4.collider.gameObject.tag == "Option" || hitInfo4.collider.GetComponent<Panel>().isOption){	// Pick option
						// OP-DR is hidden and selected itself. Other option parts select their
						// Panel's OptionRoot, so the whole option is the selection.
						if(hitInfo4.collider.gameObject.name == "OP-DR"){
							hitInfo4.collider.GetComponent<Renderer>().enabled = false;
							_issellectedOption = true;
							OPTIONsellected = hitInfo4.collider.gameObject;
						}

						if(hitInfo4.collider.gameObject.name != "OP-DR" && hitInfo4.collider.gameObject.GetComponent<Panel>().isOption){
							_issellectedOption = true;
							OPTIONsellected = hitInfo4.collider.gameObject.GetComponent<Panel>().OptionRoot;
						}

						// Highlights the option green. If a panel or door is also selected, the
						// drawer or door parts inside the option tint that selected object yellow
						// instead of themselves.
						Transform[] child1 = OPTIONsellected.GetComponentsInChildren<Transform> (true);
						foreach (Transform child in child1) {
							if(child.name != "Zone" && 
							   child.name != "OP-DR" &&
							   child.name != "Osnap" &&
							   child.tag != "ParentModul" &&
							   child.tag != "ParentDoor"){
								if(_issellectedPanel || _issellectedDoor){
									if(child.tag == "Drawer" || child.tag == "Door"){
										if(_issellectedPanel){
											PANELsellected.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
										}
										if(_issellectedDoor){
											DOORsellected.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
										}
									}
									if(child.tag != "Drawer" && child.tag != "Door"){
										child.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
									}
								}else{
									child.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
								}
							}
						}
						// Options report W, H and D rather than panelW, panelH and panelD. The
						// Osnap stretch keeps W, H and D in sync with bounds.
						string str1 = (System.Math.Round(OPTIONsellected.GetComponent<Panel>().W * 1000, 2)).ToString();
						string str2 = (System.Math.Round(OPTIONsellected.GetComponent<Panel>().H * 1000, 2)).ToString();
						string str3 = (System.Math.Round(OPTIONsellected.GetComponent<Panel>().D * 1000, 2)).ToString();
						GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = str2;
						GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = str1;
						GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = str3;
					}

				}
			}
			
			
			// The section pass runs on every mouse-up that is not a camera rotation, even when no
			// modul is selected.
			if (Input.GetMouseButtonUp (0) && !_isRotCam) {
				Cam.addCamOn = true;
				Ray ray5 = Camera.main.ScreenPointToRay (Input.mousePosition);
				RaycastHit hitInfo5;
				LayerMask layerMask5 = (1 << 8);
				if (Physics.Raycast (ray5, out hitInfo5, 100, layerMask5)) {
					//pick Section
					if(hitInfo5.collider.gameObject.name == "SecElement" || hitInfo5.collider.gameObject.name == "SecL" ||
					   hitInfo5.collider.gameObject.name == "SecR" || hitInfo5.collider.gameObject.name == "SecB"){
						// Clicking a side part (SecL, SecR, SecB) selects that part and reddens
						// its SecElement children. Clicking a SecElement selects its GoParent and
						// reddens the element itself.
						_issellectedSection = true;
						if(hitInfo5.collider.gameObject.name == "SecL" || hitInfo5.collider.gameObject.name == "SecR" || hitInfo5.collider.gameObject.name == "SecB"){
							SECTIONsellected = hitInfo5.collider.gameObject;
							Transform[] child1 = SECTIONsellected.GetComponentsInChildren<Transform> (true);
							foreach (Transform child in child1) {
								if(child.name == "SecElement"){
									child.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
								}
							}
						}
						if(hitInfo5.collider.gameObject.name == "SecElement"){
							SECTIONsellected = hitInfo5.collider.GetComponent<Panel>().GoParent;
							hitInfo5.collider.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
						}
						
						// Section sizes come from the selected object's renderer bounds, so the
						// selection needs a Renderer.
						string str1 = (System.Math.Round(SECTIONsellected.GetComponent<Renderer>().bounds.size.x * 1000, 2)).ToString();
						string str2 = (System.Math.Round(SECTIONsellected.GetComponent<Renderer>().bounds.size.y * 1000, 2)).ToString();
						string str3 = (System.Math.Round(SECTIONsellected.GetComponent<Renderer>().bounds.size.z * 1000, 2)).ToString();
						GameObject.Find ("infH").GetComponentInChildren<InputField> ().text = str2;
						GameObject.Find ("infW").GetComponentInChildren<InputField> ().text = str1;
						GameObject.Find ("infD").GetComponentInChildren<InputField> ().text = str3;
						pnlCopyDelete.SetActive(true);
					}
				}
			}	
		}
			
		// Show the fix toggles of the selected zone
		if (_issellectedZone && ZONEsellected.GetComponent<Panel> ().enabled) {
			if (ZONEsellected.GetComponent<Panel> ().zoneFixW) {
				togFixModulW.GetComponent<Toggle> ().isOn = true;
			}
			if (!ZONEsellected.GetComponent<Panel> ().zoneFixW) {
				togFixModulW.GetComponent<Toggle> ().isOn = false;
			}
			if (ZONEsellected.GetComponent<Panel> ().zoneFixH) {
				togFixModulH.GetComponent<Toggle> ().isOn = true;
			} else {
				togFixModulH.GetComponent<Toggle> ().isOn = false;
			}
		}
	}
	
	/// <summary>
	/// Duplicates the selected modul or block, places the copy beside it, and rewires the copy's
	/// ParentChild and Panel IDs so its links point within the copy.
	/// </summary>
	public void Copy(){//Save

		// A new UndoRedo component is added and asked to save state before anything changes.
		gameObject.AddComponent<UndoRedo> ().SaveStackUndo ();
		// For a modul, the clone is of GOsellected's parent holder. The original holder's name is
		// kept instead of the (Clone) suffix Instantiate adds.
		if (_issellected && !_issellectedBLOCK) {
			GameObject Go = GOsellected.transform.parent.gameObject;
			GameObject GoClone = Instantiate(Go);
			GoClone.name = Go.name;
			// Instantiate copies serialized field values, so the clone would carry the source's
			// IDs; each ID is reset to the clone's own instance ID.
			GoClone.GetComponent<ParentChild>().parentID = GoClone.GetInstanceID ();
			Transform[] children = GoClone.GetComponentsInChildren<Transform> (true);
			
			GameObject GoF=null;
			foreach (Transform child in children) {
				// The layer-9 body of the clone, other than Osnap markers and option parts, gets a
				// ParentChild linking it to the clone holder. It becomes the new GOsellected.
				if (child.gameObject.layer == 9 && child.gameObject.tag != "Osnap" && !child.GetComponent<Panel>().isOption) {
					GoF = child.gameObject;
					GoF.AddComponent<ParentChild>();
					GoF.GetComponent<ParentChild>().parentID = GoF.GetInstanceID();
					GoF.GetComponent<ParentChild>().childID = GoClone.GetInstanceID();
					// The copy is placed one width to the right of the original. For example, a
					// modul at x 1.0 with bounds width 0.6 puts the copy's body at x 1.6.
					GoF.transform.position = new Vector3 (GOsellected.transform.position.x + GOsellected.GetComponent<Renderer> ().bounds.size.x, GOsellected.transform.position.y, GOsellected.transform.position.z);
					GoF.name = GOsellected.name;
					GoF.tag = "Modul";
					GOsellected = GoF;
				} 
			}

			// Instantiate remaps references to objects inside the cloned hierarchy. GoParent,
			// ZoneParent and OptionRoot therefore point at cloned parts, and copying their new
			// parentID gives links that stay within the copy.
			foreach (Transform child in children) {
				if(child.gameObject.layer == 8 || child.gameObject.layer == 11 || child.gameObject.layer == 14 ||
				   child.gameObject.layer == 15 || child.gameObject.layer == 16 || child.tag == "ParentDoor"){
					child.gameObject.GetComponent<ParentChild>().parentID = child.GetInstanceID ();
					child.GetComponent<ParentChild>().childID = child.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().parentID;
				}
				// Doors and the door- or drawer-front parts store their zone's new ID on
				// themselves and on the zone.
				if(child.tag == "Door"){
					child.GetComponent<Panel>().zoneParentID = child.GetComponent<Panel>().ZoneParent.GetComponent<ParentChild>().parentID;
					child.GetComponent<Panel>().ZoneParent.GetComponent<Panel>().zoneParentID = child.GetComponent<Panel>().ZoneParent.GetComponent<ParentChild>().parentID;
				}
				if(child.name == "OP-DR" || child.name == "DR-F" || child.name == "PFL" || child.name == "PFR"){
					child.GetComponent<Panel>().zoneParentID = child.GetComponent<Panel>().ZoneParent.GetComponent<ParentChild>().parentID;
					child.GetComponent<Panel>().ZoneParent.GetComponent<Panel>().zoneParentID = child.GetComponent<Panel>().ZoneParent.GetComponent<ParentChild>().parentID;
				}
				// Option parts also refresh OptionRootID from their cloned OptionRoot.
				if(child.GetComponent<Panel>() != null && child.GetComponent<Panel>().isOption){
					child.gameObject.GetComponent<ParentChild>().parentID = child.GetInstanceID ();
					child.GetComponent<ParentChild>().childID = child.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().parentID;
					child.GetComponent<Panel>().OptionRootID = child.GetComponent<Panel>().OptionRoot.GetComponent<ParentChild>().parentID;
				}
				// Every part ends up with a Panel component holding its current world position in
				// X, Y and Z.
				if (child.GetComponent<Panel> () == null) {
					child.gameObject.AddComponent<Panel> ();
					child.GetComponent<Panel>().X = child.transform.position.x;
					child.GetComponent<Panel>().Y = child.transform.position.y;
					child.GetComponent<Panel>().Z = child.transform.position.z;
				} else {
					child.GetComponent<Panel>().X = child.transform.position.x;
					child.GetComponent<Panel>().Y = child.transform.position.y;
					child.GetComponent<Panel>().Z = child.transform.position.z;
				}
			}
		}
		// For a block, the whole root hierarchy is cloned and given the name Block followed by its
		// instance ID.
		if (_issellectedBLOCK) {
			GameObject GoBlock = GOsellectedBlock;
			GameObject GoBlockClone = Instantiate(GoBlock);
			GoBlockClone.name = "Block" + GoBlockClone.GetInstanceID();
			GoBlockClone.GetComponent<ParentChild>().parentID = GoBlockClone.GetInstanceID ();
			// The block copy is offset by the root's stored width. For example, a block at x 0
			// with panelW 1.2 lands at x 1.2.
			GoBlockClone.transform.position = new Vector3 (GoBlock.transform.position.x + GoBlock.GetComponent<Panel>().panelW , GoBlock.transform.position.y, GoBlock.transform.position.z);
			Transform[] children = GoBlockClone.GetComponentsInChildren<Transform> (true);
			// Only parts that have a Panel with a GoParent and a ParentChild get new links in this
			// first pass; a part without a Panel gets one at the end of the next pass.
			foreach (Transform child in children) {
				if(child.GetComponent<Panel>() != null && child.GetComponent<Panel>().GoParent != null &&
				   child.GetComponent<ParentChild>() != null){
					child.GetComponent<ParentChild> ().parentID = child.GetInstanceID ();
					child.GetComponent<ParentChild> ().childID = child.GetComponent<Panel> ().GoParent.GetComponent<ParentChild> ().parentID;
				}
			}
			// The layer-based, zone and option relinking repeats as for a single modul, and
			// missing Panel components are added.
			foreach (Transform child in children) {
				if(child.gameObject.layer == 8 || child.gameObject.layer == 11 || child.gameObject.layer == 14 ||
				   child.gameObject.layer == 15 || child.gameObject.layer == 16){
					child.gameObject.GetComponent<ParentChild>().parentID = child.GetInstanceID ();
					child.GetComponent<ParentChild>().childID = child.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().parentID;
				}
				if(child.name == "OP-DR" || child.name == "DR-F" || child.name == "PFL" || child.name == "PFR"){
					child.GetComponent<Panel>().zoneParentID = child.GetComponent<Panel>().ZoneParent.GetComponent<ParentChild>().parentID;
					child.GetComponent<Panel>().ZoneParent.GetComponent<Panel>().zoneParentID = child.GetComponent<Panel>().ZoneParent.GetComponent<ParentChild>().parentID;
				}
				if(child.GetComponent<Panel>() != null && child.GetComponent<Panel>().isOption){
					child.gameObject.GetComponent<ParentChild>().parentID = child.GetInstanceID ();
					child.GetComponent<ParentChild>().childID = child.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().parentID;
					child.GetComponent<Panel>().OptionRootID = child.GetComponent<Panel>().OptionRoot.GetComponent<ParentChild>().parentID;
				}
				if (child.GetComponent<Panel> () == null) {
					child.gameObject.AddComponent<Panel> ();
					child.GetComponent<Panel>().X = child.transform.position.x;
					child.GetComponent<Panel>().Y = child.transform.position.y;
					child.GetComponent<Panel>().Z = child.transform.position.z;
				} else {
					child.GetComponent<Panel>().X = child.transform.position.x;
					child.GetComponent<Panel>().Y = child.transform.position.y;
					child.GetComponent<Panel>().Z = child.transform.position.z;
				}
			}
		}
	}
	
	/// <summary>
	/// Deletes whatever the flags say is selected, after saving an undo state. It then clears the
	/// matching flags and references.
	/// </summary>
	public void Delete(){//Delete modul
		
		gameObject.AddComponent<UndoRedo> ().SaveStackUndo ();
		// Blocks and options are handled in the else branch. Everything else is handled here: a
		// dimension, a modul or its frame part, a panel, a camera marker, a door or a section.
		if (!_issellectedBLOCK && !_issellectedOption) {
			// A selected dimension is destroyed alongside any other selection.
			if(_issellectedDim){
				Destroy(DIMsellected);
				_issellectedDim = false;
			}
			// A modul delete needs no panel, door or camera pick. If a frame part named FootFront,
			// FootBack, TopFront, TopBack, PG or BA is selected, only that part is removed;
			// otherwise the modul's whole parent holder is removed.
			if (_issellected && !_issellectedPanel && !_issellectedDoor && !_issellectedCamT) {
				GameObject Go = GOsellected.transform.parent.gameObject;
				if (_issellectedFrame && (FRAMEsellected.name == "FootFront" || FRAMEsellected.name == "FootBack" || FRAMEsellected.name == "TopBack" ||
				    FRAMEsellected.name == "TopFront"  || FRAMEsellected.name == "PG" || FRAMEsellected.name == "BA")) {
					// Removing the back panel also sets the modul's modulDeleteBack flag.
					if(FRAMEsellected.name == "BA"){
						GOsellected.GetComponent<Panel>().modulDeleteBack = true;
					}
					Destroy (FRAMEsellected);
				} else {
					Destroy (Go);
				}
			}
			// A panel delete is blocked when any part under the panel is tagged Hide.
			if (_issellected && _issellectedPanel && !_issellectedCamT) {	// Delete Panel
				bool t = true;
				Transform[] children = children 
					= PANELsellected.GetComponentsInChildren<Transform> (true);
				
				foreach (Transform child in children) {
					if(child.tag == "Hide"){
						t = false;
					}
				}

				if(t){
					// The panel's zone gets the Zone tag back, so Select treats it as a pickable
					// zone again.
					PANELsellected.GetComponent<Panel>().ZoneParent.tag = "Zone";
					Destroy (PANELsellected);
					// Destroy takes effect at the end of the frame, so the panel's name and
					// GoParent are still readable here. An HMmul shelf also removes its parent
					// holder.
					if(PANELsellected.name == "HMmul"){
						
						Destroy(PANELsellected.GetComponent<Panel>().GoParent);
					}
				}

			}
			// Only the camera marker is removed.
			if (_issellected && _issellectedCamT) {	// Delete camera
				Destroy(CAMsellected);
				_issellectedCamT = false;
			}
			if (_issellected && _issellectedDoor) {	// Delete door
				// for dur1H
				if(DOORsellected.GetComponent<Panel>().GoParent.name == "D1H"){
					// A single door in a D1H group takes its group holder with it.
					Destroy(DOORsellected.GetComponent<Panel>().GoParent);
				}
				//for dur2H and dur3H
				if(DOORsellected.GetComponent<Panel>().GoParent.name == "D2H" ||
				   DOORsellected.GetComponent<Panel>().GoParent.name == "D3H" ||
				   DOORsellected.GetComponent<Panel>().GoParent.name == "D4H" ||
				   DOORsellected.GetComponent<Panel>().GoParent.name == "D2V" ||
				   DOORsellected.GetComponent<Panel>().GoParent.name == "D3V" ||
				   DOORsellected.GetComponent<Panel>().GoParent.name == "D4V"){
					// Destroy is deferred, so childCount still counts this door. With more than
					// one door, only this one goes. With exactly one, the whole group holder goes.
					if(DOORsellected.GetComponent<Panel>().GoParent.transform.childCount > 1){
						Destroy(DOORsellected);
					}
					if(DOORsellected.GetComponent<Panel>().GoParent.transform.childCount == 1){
						Destroy(DOORsellected.GetComponent<Panel>().GoParent);
					}
				}
				_issellectedDoor = false;
			}
			// A section is deleted whenever a section is selected, regardless of the modul flags.
			if (_issellectedSection) {	// Delete Section
				Destroy (SECTIONsellected);
				_issellectedSection = false;
			}

			
			// The modul, panel, frame, door and zone flags and references are always cleared here.
			// The camera, dimension and section flags are cleared only by their own branches.
			_issellected = false;
			_issellectedPanel = false;
			_issellectedFrame = false;
			_issellectedDoor = false;
			_issellectedZone = false;
			GOsellected = null;
			ZONEsellected = null;
			FRAMEsellected = null;
			PANELsellected = null;
			DOORsellected = null;
			SECTIONsellected = null;
		} else {
			// A block delete removes the whole root hierarchy.
			if (_issellectedBLOCK) {
				Destroy (GOsellectedBlock);
				_issellectedBLOCK = false;
				GOsellectedBlock = null;
			}
			// An option delete removes the option root stored at pick time.
			if(_issellectedOption){
				Destroy(OPTIONsellected);
				_issellectedOption = false;
			}
		}
	}
	
	/// <summary>
	/// Application.Quit has no effect in the Editor.
	/// </summary>
	public void Exit(){
		Application.Quit ();
	}
	
	/// <summary>
	/// Arms the dimension tool and shows Dim ON in the status line.
	/// </summary>
	public void DrawDimON () {
		DimClass.readyDim = true;
		txtStatus.GetComponent<Text>().text = "Dim ON";
		
		// Any selected dimension is released and its label goes back to black, so the new drawing
		// starts without a selection.
		if(_issellectedDim){
			Transform[] child1 = DIMsellected.GetComponentsInChildren<Transform> (true);
			foreach (Transform child in child1) {//change material
				if(child.name == "dimtext1"){
					child.GetComponent<TextMesh>().color = Color.black;
				}
			}
			_issellectedDim = false;
		}
		
	}
	
	public void Editor(){
	}
	
	/// <summary>
	/// Stores the object's current world bounds size in the Panel's oldLocalScale fields, for a
	/// later ReScale.
	/// </summary>
	public static void UnParent(GameObject GoSelect) {
		GoSelect.GetComponent<Panel> ().oldLocalScaleX = GoSelect.GetComponent<Renderer>().bounds.size.x;
		GoSelect.GetComponent<Panel> ().oldLocalScaleY = GoSelect.GetComponent<Renderer>().bounds.size.y;
		GoSelect.GetComponent<Panel> ().oldLocalScaleZ = GoSelect.GetComponent<Renderer>().bounds.size.z;
	}
	
	/// <summary>
	/// Writes the stored sizes back as localScale. The original size returns only when the mesh is
	/// one unit across and no parent adds scale.
	/// </summary>
	public static void ReScale(GameObject GoSelect) {
		GoSelect.transform.localScale = new Vector3 (GoSelect.GetComponent<Panel> ().oldLocalScaleX, GoSelect.GetComponent<Panel> ().oldLocalScaleY, GoSelect.GetComponent<Panel> ().oldLocalScaleZ);
	}
}

/*
 * Resizes and subdivides the panel selected inside a module, reading each value from a named
 * InputField in the scene. The two front methods change a panel's front depth. Each one turns the
 * module back by its modulRotateAngle so the edit runs along world z, then unparents the panel,
 * its zones and its cameras. It rescales and moves the panel, adjusts its Panel depth fields by
 * the change, re-attaches everything and turns the module again. NumberHM instead replaces the
 * selected panel with evenly spaced horizontal shelves and the gaps between them, all grouped
 * under one hidden container.
 */
using UnityEngine;
using UnityEngine.UI;

public class EditHMVM : MonoBehaviour
{
	void Start()
	{
		
	}
	
	/// <summary>
	/// Works on the horizontal panel. FrontVM repeats the same steps, reading infFrontVM and moving
	/// a different set of four cameras. Parsing comes before any rotation, so bad input returns
	/// with the scene unchanged.
	/// </summary>
	public void FrontHM(string f)
	{

		GameObject infFrontHM = GameObject.Find("infFrontHM");
        // The field holds millimetres; empty or non-numeric text changes nothing, and the module
        // is not turned.
        float newFrontHM;
        if (!float.TryParse(infFrontHM.GetComponent<InputField>().text, out newFrontHM)) return;

		// The module's rotation is undone first so the panel's depth lies along world z. It is
		// reapplied at the end, so any path past the parse must reach the final Rotate.
		MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

		Transform oldHM = MAIN.PANELsellected.transform;
		oldHM.parent = null;

		// The array is taken while the hierarchy is intact and includes the panel itself. It is
		// reused after the edit to put every object back.
		Transform[] childsHM = oldHM.GetComponentsInChildren<Transform>(true);  // all childs HM
        foreach (Transform child in childsHM)
		{
			// Zones and cameras are pulled out so that rescaling the panel does not stretch or
			// move them along with it.
			if (child.name == "Zone1" || child.name == "Zone2")
			{
				child.parent = null;
			}
			if (child.tag == "Cam")
			{
				child.parent = null;
				if (child.name == "camD15FL" || child.name == "camD15FR" || child.name == "camD3TFL" || child.name == "camD3TFR")
				{
					// Only these cameras follow the moving face. With panelFront 0.018 and an
					// input of 20, z changes by 0.018 - 0.020 = -0.002.
					child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + oldHM.GetComponent<Panel>().panelFront - newFrontHM * 0.001f);
				}
			}
		}
		// panelFront is kept in metres, so the millimetre input is scaled by 0.001 before the two
		// are combined.
		oldHM.transform.localScale = new Vector3(oldHM.transform.localScale.x, oldHM.transform.localScale.y, oldHM.transform.localScale.z - oldHM.GetComponent<Panel>().panelFront + newFrontHM * 0.001f);
		// Moving the centre by half the depth change keeps the +z face fixed. Example: old 0.018,
		// new 0.020: the scale grows by 0.002 and the centre moves by -0.001, so centre plus half
		// depth stays the same.
		oldHM.transform.position = new Vector3(oldHM.transform.position.x, oldHM.transform.position.y, oldHM.transform.position.z + oldHM.GetComponent<Panel>().panelFront * 0.5f -  newFrontHM * 0.001f * 0.5f);

		// The old depth must be read before panelFront is overwritten, because D and panelD are
		// shifted by the difference rather than recomputed.
		float FRONTALL = oldHM.GetComponent<Panel>().panelFront;
		oldHM.GetComponent<Panel>().panelFront = newFrontHM / 1000.0f;
		oldHM.GetComponent<Panel>().D = oldHM.GetComponent<Panel>().D - FRONTALL + newFrontHM / 1000.0f;
		oldHM.GetComponent<Panel>().panelD = oldHM.GetComponent<Panel>().panelD - FRONTALL + newFrontHM / 1000.0f;

		// The panel is re-attached first, then every captured object goes back to the parent its
		// Panel records, restoring the hierarchy broken above.
		oldHM.parent = oldHM.GetComponent<Panel>().GoParent.transform ;
		foreach (Transform child in childsHM)
		{
			if (child.tag == "Cam")
			{
				child.parent = child.GetComponent<Panel>().GoParent.transform;
			}
			child.parent = child.GetComponent<Panel>().GoParent.transform;
		}
		
		MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
	}
	
	public void FrontVM(string f)
	{

		GameObject infFrontVM = GameObject.Find("infFrontVM");
        float newFrontVM;
        if (!float.TryParse(infFrontVM.GetComponent<InputField>().text, out newFrontVM)) return;
		MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

		Transform oldVM = MAIN.PANELsellected.transform;
		oldVM.parent = null;
		Transform[] childsVM = oldVM.GetComponentsInChildren<Transform>(true);
        foreach (Transform child in childsVM)
		{
			if (child.name == "Zone1" || child.name == "Zone2")  
			{
				child.parent = null;
			}

			if (child.tag == "Cam")
			{
				child.parent = null;
				if (child.name == "camD15FT" || child.name == "camD15FB" || child.name == "camD3TFT" || child.name == "camD3TFB")
				{
					child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + oldVM.GetComponent<Panel>().panelFront - newFrontVM * 0.001f);
				}
			}
		}
		oldVM.transform.localScale = new Vector3(oldVM.transform.localScale.x, oldVM.transform.localScale.y, oldVM.transform.localScale.z - oldVM.GetComponent<Panel>().panelFront + newFrontVM * 0.001f);
		oldVM.transform.position = new Vector3(oldVM.transform.position.x, oldVM.transform.position.y, oldVM.transform.position.z + oldVM.GetComponent<Panel>().panelFront / 2.0f - newFrontVM * 0.001f /2.0f);

		float FRONTALL = oldVM.GetComponent<Panel>().panelFront;
		oldVM.GetComponent<Panel>().panelFront = newFrontVM / 1000.0f;
		oldVM.GetComponent<Panel>().D = oldVM.GetComponent<Panel>().D - FRONTALL + newFrontVM / 1000.0f;
		oldVM.GetComponent<Panel>().panelD = oldVM.GetComponent<Panel>().panelD - FRONTALL + newFrontVM / 1000.0f;

		oldVM.parent = oldVM.GetComponent<Panel>().GoParent.transform ;
		foreach (Transform child in childsVM)
		{
			if (child.tag == "Cam")
			{
				child.parent = child.GetComponent<Panel>().GoParent.transform;
			}
			child.parent = child.GetComponent<Panel>().GoParent.transform;
		}
		
		MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
	}
	
	/// <summary>
	/// Replaces the selected panel with newNumberHM shelves, each as thick as the module's panelT,
	/// spaced evenly through the height of the panel's zone. newNumberHM + 1 invisible zones fill
	/// the gaps between them.
	/// </summary>
	public void NumberHM(string f)
	{
		GameObject infNumberHM = GameObject.Find("infNumberHM");
        // Non-integer text changes nothing. Zero gives subH equal to the whole zone height, and the
        // first shelf is still made, at the zone top.
        int newNumberHM;
        if (!int.TryParse(infNumberHM.GetComponent<InputField>().text, out newNumberHM)) return;
		MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
		
		float panelX = MAIN.PANELsellected.GetComponent<Panel>().panelFront;
		GameObject oldZone = MAIN.PANELsellected.GetComponent<Panel>().ZoneParent;
		
		float h = MAIN.GOsellected.GetComponent<Panel>().panelT; 						//  chieu day cua 1 modul  FRAME
		// Sizes come from the zone's world-space renderer bounds, read after the module has been
		// un-rotated.
		float w = oldZone.GetComponent<Renderer>().bounds.size.x; 						// chieu rong zone
		float h1 = oldZone.GetComponent<Renderer>().bounds.size.y; 						// chieu cao zone
		float d = oldZone.GetComponent<Renderer>().bounds.size.z; 						// chieu sau zone
		
		MAIN._issellected = true;
		
		GameObject eFRAME = MAIN.GOsellected;  // selectedFRAME   ( goc )
		
		//----------------- Parent of panel and zone-------------------

		GameObject HMmulPanel = GameObject.CreatePrimitive(PrimitiveType.Cube);
		// An invisible cube with the zone's position and size acts as the container. The shelves
		// and gap zones become its children, and it is later placed under the module.
		HMmulPanel.transform.localPosition = new Vector3(oldZone.transform.position.x, oldZone.transform.position.y, oldZone.transform.position.z);
		HMmulPanel.transform.localScale = new Vector3(w, h1, d);
		
		HMmulPanel.GetComponent<Renderer>().enabled = false;
		HMmulPanel.name = "HM_Multi";
		HMmulPanel.tag = "Zone";
		HMmulPanel.layer= 8;
		
		// Each new object's ParentChild stores its own instance ID as parentID and the ID of the
		// object above it as childID. The container's childID points at the old zone.
		HMmulPanel.AddComponent<ParentChild>().isParent = true;
		HMmulPanel.GetComponent<ParentChild>().isChild = true;
		HMmulPanel.GetComponent<ParentChild>().parentID = HMmulPanel.GetInstanceID();
		HMmulPanel.GetComponent<ParentChild>().childID = oldZone.GetInstanceID();

		{
			//--------------------------First Panel-----------------------------

			GameObject HMmul = GameObject.CreatePrimitive(PrimitiveType.Cube);

			HMmul.AddComponent<ParentChild>().isParent = true;
			HMmul.GetComponent<ParentChild>().isChild = true;
			HMmul.GetComponent<ParentChild>().parentID = HMmul.GetInstanceID();
			HMmul.GetComponent<ParentChild>().childID = HMmulPanel.GetComponent<ParentChild>().parentID;

			// Cutting the depth by 0.018 and moving the centre by -0.009 keeps the -z face flush
			// with the zone and leaves 18 mm free on the +z side.
			HMmul.transform.localScale = new Vector3(w, h, d - 0.018f);
			// The height the shelves leave is shared among n + 1 gaps. Example: zone 0.8,
			// thickness 0.018, n = 3 gives (0.8 - 0.054) / 4 = 0.1865.
			float subH = (h1 - h * newNumberHM) / (newNumberHM + 1);
			//----------------------Y 1 panel----------------------------
			float posY1panel = oldZone.transform.position.y - h1/2 + subH + h / 2 ;
			print("ZoneH="+h1);
			print("a="+subH);
			HMmul.transform.position = new Vector3(oldZone.transform.position.x, posY1panel,  oldZone.transform.position.z-0.009f );
			HMmul.GetComponent<Renderer>().material = MAIN.matMS24006H;
			HMmul.name = "HMmul";
			HMmul.tag = "HM";
			HMmul.layer = 8;
			HMmul.transform.parent = HMmulPanel.transform;
			HMmul.AddComponent<Panel>();
			HMmul.GetComponent<Panel>().GoParent = HMmulPanel;
			HMmul.GetComponent<Panel>().ZoneParent = oldZone;
			HMmul.GetComponent<Panel>().zoneParentID = oldZone.GetInstanceID();

			oldZone.GetComponent<Panel>().zoneParentID = oldZone.GetComponent<ParentChild>().parentID;
			Panel.addPanelData(HMmul, HMmulPanel);   //--------------phải add lại vì mới tách 1 tấm HM ra từ 1 tấm
			
			HMmul.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;   // them vao de HM tinh du toan
			HMmul.GetComponent<Panel>().panelMat = "MS24006";   // them vao de HM tinh du toan

			GameObject Zone1 = GameObject.CreatePrimitive(PrimitiveType.Cube);

			Zone1.AddComponent<ParentChild>().isParent = false;
			Zone1.GetComponent<ParentChild>().isChild = true;
			Zone1.GetComponent<ParentChild>().parentID = Zone1.GetInstanceID();
			Zone1.GetComponent<ParentChild>().childID = HMmulPanel.GetInstanceID();

			Zone1.AddComponent<Panel>().zoneParentID = Zone1.GetInstanceID();
			
			Zone1.transform.localScale = new Vector3(w, subH, d);
			// The lowest gap fills the space from the zone bottom up to the first shelf, so its
			// centre sits half a gap above the bottom.
			float y3panel = oldZone.transform.position.y - h1/2 + subH/2;
			Zone1.transform.position = new Vector3 (oldZone.transform.position.x, y3panel,oldZone.transform.position.z);
			Zone1.GetComponent<Renderer>().enabled = false;
			Zone1.transform.parent = HMmulPanel.transform;
			Zone1.name = "Zone1";
			Zone1.tag = "Zone";
			Zone1.layer = 11;
			Zone1.GetComponent<Panel>().GoParent = HMmulPanel;

			//-----------------------------New panel--------------------------------------
			float new_posY_HM1 = HMmul.transform.position.y;
			float new_posY_SUB2 = Zone1.transform.position.y;
			print("new_posY_HM1="+new_posY_HM1);
			// Starts at 2 because the first shelf and gap are made above. Each later pair is
			// offset from them by (h + subH) * (i - 1), so when n is 1 the body never runs.
			for (int i = 2; i <= newNumberHM; i++) 
			{
				GameObject HMmulNew = GameObject.CreatePrimitive(PrimitiveType.Cube);
				HMmulNew.AddComponent<ParentChild>().isParent = true;
				HMmulNew.GetComponent<ParentChild>().isChild = true;
				HMmulNew.GetComponent<ParentChild>().parentID = HMmulNew.GetInstanceID();
				HMmulNew.GetComponent<ParentChild>().childID = HMmulPanel.GetComponent<ParentChild>().parentID;

				h = MAIN.GOsellected.GetComponent<Panel>().panelT; 						//  chieu day cua 1 modul  FRAME
				HMmulNew.transform.localScale = new Vector3(w, h, d - 0.018f);
				float new_posY_HMnew = new_posY_HM1 + (h + subH) * (i - 1);	
				HMmulNew.transform.position = new Vector3(oldZone.transform.position.x, new_posY_HMnew, oldZone.transform.position.z - 0.009f);
				HMmulNew.GetComponent<Renderer>().material = MAIN.matMS24006H;
				HMmulNew.name = "HMmul";
				HMmulNew.tag = "HM";
				HMmulNew.layer = 8;
				HMmulNew.transform.parent = HMmulPanel.transform;
				HMmulNew.AddComponent<Panel>();
				HMmulNew.GetComponent<Panel>().GoParent = HMmulPanel;
				HMmulNew.GetComponent<Panel>().ZoneParent = oldZone;
				HMmulNew.GetComponent<Panel>().zoneParentID = oldZone.GetInstanceID();
				oldZone.GetComponent<Panel>().zoneParentID = oldZone.GetComponent<ParentChild>().parentID;
				Panel.addPanelData(HMmulNew, HMmulPanel);

				HMmulNew.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;   // them vao de HM tinh du toan
				HMmulNew.GetComponent<Panel>().panelMat = "MS24006";   // them vao de HM tinh du toan

				//-----------------------------------------New space----------------------------
				GameObject Zone1New = GameObject.CreatePrimitive(PrimitiveType.Cube);
				Zone1New.AddComponent<ParentChild>().isParent = false;
				Zone1New.GetComponent<ParentChild>().isChild = true;
				Zone1New.GetComponent<ParentChild>().parentID = Zone1New.GetInstanceID();
				Zone1New.GetComponent<ParentChild>().childID = HMmulPanel.GetInstanceID();
				
				Zone1New.AddComponent<Panel>().zoneParentID = Zone1New.GetInstanceID();
				
				Zone1New.transform.localScale = new Vector3(w, subH, d);
				float new_posY_SUBnew = new_posY_SUB2 + (h + subH) * (i - 1);
				Zone1New.transform.position = new Vector3 (oldZone.transform.position.x, new_posY_SUBnew, oldZone.transform.position.z);
				Zone1New.GetComponent<Renderer>().enabled = false;
				Zone1New.transform.parent = HMmulPanel.transform;
				Zone1New.name = "Zone1";
				Zone1New.tag = "Zone";
				Zone1New.layer = 11;
				Zone1New.GetComponent<Panel>().GoParent = HMmulPanel;
			}
			// The top gap sits n steps above the lowest gap, between the last shelf and the zone
			// top. In the example above, its centre is 3 * 0.2045 = 0.6135 above the lowest gap's
			// centre, and it spans 0.6135 to 0.8.
			GameObject Zone2 = GameObject.CreatePrimitive(PrimitiveType.Cube);

			Zone2.AddComponent<ParentChild>().isParent = false;
			Zone2.GetComponent<ParentChild>().isChild = true;
			Zone2.GetComponent<ParentChild>().parentID = Zone2.GetInstanceID();
			Zone2.GetComponent<ParentChild>().childID = HMmulPanel.GetInstanceID();
			Zone2.AddComponent<Panel>().zoneParentID = Zone2.GetInstanceID();
			
			Zone2.transform.localScale = new Vector3(w, subH, d);
			float Y3 = new_posY_SUB2+(h+subH)*(newNumberHM);
			Zone2.transform.position = new Vector3(oldZone.transform.position.x, Y3,oldZone.transform.position.z);
			Zone2.GetComponent<Renderer>().enabled = false;
			Zone2.transform.parent = HMmulPanel.transform;
			Zone2.name = "Zone1";
			Zone2.tag = "Zone";
			Zone2.layer = 11;
			Zone2.GetComponent<Panel>().GoParent = HMmulPanel;
		}
		// The original panel is destroyed only after the replacement is built, because its zone
		// and values were read from it.
		Destroy(MAIN.PANELsellected);
		MAIN._issellected = false;
		MAIN._issellectedPanel = false;
		MAIN._issellectedZone = false;
		
		// The container joins the module captured as eFRAME and is retagged Hide, while its
		// children keep their HM and Zone tags.
		HMmulPanel.transform.parent= eFRAME.transform;
		HMmulPanel.tag = "Hide";
		
		MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
	}
}

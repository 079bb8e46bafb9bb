/*
 * Hides and restores the door, frame or panel selected in MAIN, and the section parts, by swapping
 * tag, layer and renderer state. HideModul gives hidden objects the Invisible tag and layer 12,
 * and sets MAIN.doorHide, hideFrame or hidePanel. UnHideModul later finds everything tagged
 * Invisible and uses those flags and object names to give back the right tag, layer 8 and
 * visibility. HideSection and UnHideSection do the same for parts named SecL, SecR, SecB and
 * SecElement, which UnHideModul skips.
 */
using UnityEngine;

public class Hide : MonoBehaviour {

	/// <summary>
	/// Static, so every Hide instance shares it, unlike hidePanel; UnHideModul clears both after
	/// restoring.
	/// </summary>
	public static bool hideFrame;
	public bool hidePanel;
	/// <summary>
	/// Reused by UnHideModul; each new search overwrites it.
	/// </summary>
	public GameObject[] AllHideModul; 


	// Use this for initialization
	void Start () {
		
	}
	
	public void HideModul(){

		//== Hide Selected Door ==

		if(MAIN._issellected && MAIN._issellectedDoor ){

			MAIN.doorHide = true;

			// Only the door root is retagged; its children just lose their renderers, and
			// UnHideModul finds the door again by this tag and its name.
			MAIN.DOORsellected.tag = "Invisible";
			MAIN.DOORsellected.layer = 12;

			// The array holds the door itself and its inactive children too, and each element
			// needs a Renderer for the loop to run.
			Transform[] children = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
			foreach (Transform child in children) {
				child.GetComponent<Renderer>().enabled = false;
			}
		}
		

		//== Hide Selected Frame ==

		if(MAIN._issellected && MAIN._issellectedFrame && !MAIN._issellectedZone ){

			hideFrame = true;

			MAIN.FRAMEsellected.tag = "Invisible";
			MAIN.FRAMEsellected.layer = 12;
			MAIN.FRAMEsellected.GetComponent<Renderer>().enabled = false;

			// The four camRanh children keep their renderers, so they stay visible while the rest
			// of the frame is hidden.
			Transform[] children = MAIN.FRAMEsellected.GetComponentsInChildren<Transform>(true);
			foreach (Transform child in children) {
				if(child.name != "camRanhLeft" && child.name != "camRanhRight" && child.name != "camRanhTop" && child.name != "camRanhBottom"){
					child.GetComponent<Renderer>().enabled = false;
				}
			
			}
		}

		//== Hide Selected Panel ==

		if(MAIN._issellected && MAIN._issellectedPanel ){

			hidePanel = true;

			MAIN.PANELsellected.tag = "Invisible";
			MAIN.PANELsellected.layer = 12;

			Transform[] children = MAIN.PANELsellected.GetComponentsInChildren<Transform>(true);
			foreach (Transform child in children) {
				child.GetComponent<Renderer>().enabled = false;

			    // Only these drawer parts get the Invisible tag, so UnHideModul can give them back
			    // their tag; the other children are shown again with the panel.
			    if(child.name == "DRVL" || child.name == "DRVR" || child.name == "DRFB" || child.name == "DRFT" || child.name == "BDR"){
					child.tag = "Invisible";
					child.gameObject.layer = 12;
				}

			}
		}
	}
	
	public void UnHideModul(){

		// Parts named P are restored as Modul on every call, whatever the flags are.
		AllHideModul = GameObject.FindGameObjectsWithTag("Invisible");
		
		foreach(GameObject obj in AllHideModul){

			if(obj.name == "P"){
				obj.tag = "Modul";
				obj.layer = 8;	
				obj.GetComponent<Renderer>().enabled = true;
			}

		}
		

		// Doors are restored only if one was hidden; each listed door name goes back to tag Door
		// and layer 8.
		if(MAIN.doorHide){

			AllHideModul = GameObject.FindGameObjectsWithTag("Invisible");

			foreach(GameObject obj in AllHideModul){

				if(obj.name == "D1L" || obj.name == "D1R" || obj.name == "D1V"|| obj.name == "D2L" || obj.name == "D2R" || obj.name == "D1F" || obj.name == "D2VB" || obj.name == "D2VT" || obj.name == "D3L" || obj.name == "D3R"  || obj.name == "D3ML" || obj.name == "D3MR" || obj.name == "D3VT" || obj.name == "D3VM" || obj.name == "D3VB" || obj.name == "D4L" || obj.name == "D4R" || obj.name == "D4M1" || obj.name == "D4M2" || obj.name == "D4VB" || obj.name == "D4VT" || obj.name == "D4VM1" || obj.name == "D4VM2" ){

					obj.tag = "Door";
					obj.layer = 8;
					obj.GetComponent<Renderer>().enabled = true;

					Transform[] children = obj.GetComponentsInChildren<Transform>(true);
					foreach (Transform child in children) {

						// HandleCube children stay hidden even though all other children are shown
						// again.
						if(child.name == "HandleCube"){
							child.GetComponent<Renderer>().enabled = false;
						}else{
							child.GetComponent<Renderer>().enabled = true;
						}

					}
				}
			}

		}
		
		MAIN.doorHide = false; 
		
		if(hideFrame || hidePanel){

			print("hideFrameIN");

		    // Searched again so doors restored above, no longer tagged Invisible, are left alone.
		    AllHideModul = GameObject.FindGameObjectsWithTag("Invisible");

		    foreach(GameObject obj in AllHideModul){

				// Section parts stay hidden here; only UnHideSection restores them.
				if(obj.name != "SecL" && obj.name != "SecR" && obj.name != "SecB" && obj.name != "SecElement" ){
					// Objects matching no name list keep the Invisible tag but still get layer 8
					// and their renderers back.
					if(obj.name == "HM" || obj.name == "HMmul"){obj.tag = "HM";}
					if(obj.name == "VM"){obj.tag = "VM";}

					if(obj.name == "DRB" || obj.name == "DR" || obj.name == "DRVL" || obj.name == "DRVR" || obj.name == "DRFB" || obj.name == "DRFT" || obj.name == "BDR"){obj.tag = "Drawer";}

					if(obj.name == "FT" || obj.name == "FB" || obj.name == "VL"|| obj.name == "VR" || obj.name == "PG" || obj.name == "FT1" || obj.name == "FT2" || obj.name == "FB1" || obj.name == "FB2" || obj.name == "BA" || obj.name == "FootFront" || obj.name == "FootBack" || obj.name == "TopFront" || obj.name == "TopBack"){obj.tag = "Modul";}
					
					obj.layer = 8;
					obj.GetComponent<Renderer>().enabled = true;

					Transform[] children = obj.GetComponentsInChildren<Transform>(true);
					foreach (Transform child in children) {
						child.GetComponent<Renderer>().enabled = true;

					}
				}
			}
			
			// Both flags are cleared together, so one call restores hidden frames and panels at
			// once.
			hideFrame = false; 
			hidePanel = false;
		}

	}

	public void HideSection(){
		
		// Only parts tagged Modul are found, so a section already hidden is not touched again.
		GameObject[] Modul = GameObject.FindGameObjectsWithTag("Modul");

		foreach(GameObject obj in Modul){
			
			if( obj.name == "SecL" || obj.name == "SecR" || obj.name == "SecB"|| obj.name == "SecElement" ){
				
				obj.GetComponent<Renderer>().enabled = false;
				obj.tag = "Invisible";
				obj.layer = 12;
			}
		}
		
	}

	public void UnHideSection(){
		
		GameObject[] invisible = GameObject.FindGameObjectsWithTag("Invisible");

		foreach(GameObject obj in invisible){

			if( obj.name == "SecL" || obj.name == "SecR" || obj.name == "SecB"|| obj.name == "SecElement" ){

				obj.GetComponent<Renderer>().enabled = true;
				obj.tag = "Modul";
				obj.layer = 8;

			}
		}
		
	}
	

}

/*
 * Builds a yellow cube between two picked parts in two steps. The first AddCamT call stores a
 * selected door, panel or frame as PanelA and sets the static addCamT flag. The next call takes a
 * selected panel or frame as PanelB and runs CalculateCamT. That method sizes the cube partly from
 * each part, trims it to PanelB's box, and parents it under PanelB with ParentChild, Panel and Cam
 * components. It then clears addCamT and the MAIN selection flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateCamT : MonoBehaviour {
	/// <summary>
	/// Static, so every CreateCamT instance shares the pending first pick; true means PanelA is
	/// held and the next AddCamT call is the second step.
	/// </summary>
	public static bool addCamT;
	GameObject PanelA;
	GameObject PanelB;
	public void AddCamT(){
		// An undo snapshot is pushed before any change on both steps, adding a new UndoRedo
		// component each time.
		gameObject.AddComponent<UndoRedo>().SaveStackUndo();
		if (!addCamT) {
			// The checks run door, panel, frame, so when several flags are set the last match
			// becomes PanelA; with none set, addCamT stays false.
			if (MAIN._issellectedDoor) {
				addCamT = true;
				PanelA = MAIN.DOORsellected;
			}
			if (MAIN._issellectedPanel) {
				addCamT = true;
				PanelA = MAIN.PANELsellected;
			}
			if(MAIN._issellectedFrame){
				addCamT = true;
				PanelA = MAIN.FRAMEsellected;
			}
		}else if(addCamT){
			// A door is not accepted as PanelB; with neither flag set, the first pick keeps
			// waiting. If both are set, only the panel is used, because CalculateCamT clears the
			// frame flag before the next check.
			if(MAIN._issellectedPanel){
				PanelB = MAIN.PANELsellected;
				CalculateCamT(PanelA,PanelB);
			}
			if(MAIN._issellectedFrame){
				PanelB = MAIN.FRAMEsellected;
				CalculateCamT(PanelA,PanelB);
			}
		}
	}
	/// <summary>
	/// Both parts need a Panel component and PanelB a ParentChild. If PanelB's panelDirection is
	/// neither "V" nor "H", no cube is made, but the pending pick and selections are still cleared.
	/// </summary>
	public void CalculateCamT(GameObject PanelA, GameObject PanelB){
		if (PanelB.GetComponent<Panel> ().panelDirection == "V") {
			// For a vertical PanelB, width and x come from PanelB and height, depth, y and z from
			// PanelA; the cube is made 0.002 wider and trimmed only in y and z.
			float widthA = PanelB.GetComponent<Panel>().W;
			float heightA = PanelA.GetComponent<Panel>().H;
			float depthA = PanelA.GetComponent<Panel> ().D;
			float posxA = PanelB.transform.position.x;
			float posyA = PanelA.transform.position.y;
			float poszA = PanelA.transform.position.z;
			GameObject camT = GameObject.CreatePrimitive(PrimitiveType.Cube);
			camT.tag = "Cam";
			camT.layer = 16;
			camT.name = "camT";
			camT.transform.localScale = new Vector3(widthA + 0.002f, heightA, depthA);
			camT.transform.position = new Vector3 (posxA, posyA , poszA);
			camT.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
			// Faces of PanelB (…A) and of the untrimmed cube (…B); each difference is how far the
			// cube sticks out past that face of PanelB, positive when outside.
			float topA = PanelB.transform.position.y + PanelB.GetComponent<Panel>().H/2;
			float bottomA = PanelB.transform.position.y - PanelB.GetComponent<Panel>().H/2;
			float frontA = PanelB.transform.position.z - PanelB.GetComponent<Panel>().D/2;
			float backA = PanelB.transform.position.z + PanelB.GetComponent<Panel>().D/2;
			float leftA = PanelB.transform.position.x - PanelB.GetComponent<Panel>().W/2;
			float rightA = PanelB.transform.position.x + PanelB.GetComponent<Panel>().W/2;
			float topB = camT.transform.position.y + heightA/2;
			float bottomB = camT.transform.position.y - heightA/2;
			float frontB = camT.transform.position.z - depthA/2;
			float backB = camT.transform.position.z + depthA/2;
			float leftB = camT.transform.position.x - widthA/2;
			float rightB = camT.transform.position.x + widthA/2;
			float toptop = topB - topA;
			float bottombottom = bottomA - bottomB;
			float frontfront = frontA - frontB;
			float backback = backB - backA;
			float leftleft = leftA - leftB;
			float rightright = rightB - rightA;
			// A face that sticks out, or lies within 0.0005 of flush, is pulled back to end 0.002
			// outside PanelB while the opposite face stays put. Example: PanelB top 1.0 and cube
			// top 1.1 give toptop 0.1; height shrinks by 0.098 and the centre drops 0.049, so the
			// top lands at 1.002. A face further inside than the tolerance is left alone.
			if ((topB >= topA) || (Mathf.Abs(topB-topA) <= 0.0005f)){
				camT.transform.localScale = new Vector3(camT.transform.localScale.x, camT.transform.localScale.y-toptop+0.002f, camT.transform.localScale.z);
				camT.transform.position = new Vector3(camT.transform.position.x, camT.transform.position.y-toptop/2+0.001f, camT.transform.position.z);
			}
			// The previous step kept this face fixed, so the bottomB computed before it is still
			// valid; the same holds for the front/back pair.
			if ((bottomB <= bottomA) || (Mathf.Abs(bottomB-bottomA) <= 0.0005f)){
				camT.transform.localScale = new Vector3 (camT.transform.localScale.x, camT.transform.localScale.y-bottombottom+0.002f, camT.transform.localScale.z);
				camT.transform.position = new Vector3 (camT.transform.position.x, camT.transform.position.y+bottombottom/2-0.001f, camT.transform.position.z);
			}
			if ((frontB <= frontA) || (Mathf.Abs(frontB-frontA) <= 0.0005f)){
				camT.transform.localScale = new Vector3 (camT.transform.localScale.x, camT.transform.localScale.y, camT.transform.localScale.z-frontfront+0.002f);
				camT.transform.position = new Vector3 (camT.transform.position.x, camT.transform.position.y, camT.transform.position.z+frontfront/2-0.001f);
			}
			if ((backB >= backA) || (Mathf.Abs(backB-backA) <= 0.0005f)){
				camT.transform.localScale = new Vector3 (camT.transform.localScale.x, camT.transform.localScale.y, camT.transform.localScale.z-backback+0.002f);
				camT.transform.position = new Vector3 (camT.transform.position.x, camT.transform.position.y, camT.transform.position.z-backback/2+0.001f);
			}
			// The cube stores its own instance ID as parentID and PanelB's parentID as childID.
			// Setting transform.parent afterwards keeps its world position.
			camT.AddComponent<ParentChild>().isParent = false;
			camT.GetComponent<ParentChild>().isChild = true;
			camT.GetComponent<ParentChild>().parentID = camT.GetInstanceID();
			camT.GetComponent<ParentChild>().childID = PanelB.GetComponent<ParentChild>().parentID;
			camT.transform.parent = PanelB.transform;
			camT.AddComponent<Panel>().GoParent = PanelB;
			// Sizes come from the world-space renderer bounds, so they hold the trimmed size; here
			// panelW takes the y extent, while the H branch uses x.
			camT.GetComponent<Panel>().panelH = camT.GetComponent<Renderer>().bounds.size.z;
			camT.GetComponent<Panel>().panelW = camT.GetComponent<Renderer>().bounds.size.y;
			camT.GetComponent<Panel>().W = camT.GetComponent<Renderer>().bounds.size.x;
			camT.GetComponent<Panel>().H = camT.GetComponent<Renderer>().bounds.size.y;
			camT.GetComponent<Panel>().D = camT.GetComponent<Renderer>().bounds.size.z;
			camT.AddComponent<Cam>().addCamInfo(camT, PanelB);		
		}
		if (PanelB.GetComponent<Panel> ().panelDirection == "H") {
			// For a horizontal PanelB the roles swap: PanelA gives width, depth, x and z, and
			// PanelB gives height and y. The cube is made 0.002 taller and trimmed in z and x
			// instead.
			float widthA = PanelA.GetComponent<Panel>().W;
			float heightA = PanelB.GetComponent<Panel>().H;
			float depthA = PanelA.GetComponent<Panel> ().D;
			float posxA = PanelA.transform.position.x;
			float posyA = PanelB.transform.position.y;
			float poszA = PanelA.transform.position.z;
			GameObject camT = GameObject.CreatePrimitive(PrimitiveType.Cube);
			camT.tag = "Cam";
			camT.layer = 16;
			camT.name = "camT";
			camT.transform.localScale = new Vector3(widthA, heightA + 0.002f, depthA);
			camT.transform.position = new Vector3 (posxA, posyA , poszA);
			camT.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
			float topA = PanelB.transform.position.y + PanelB.GetComponent<Panel>().H/2;
			float bottomA = PanelB.transform.position.y - PanelB.GetComponent<Panel>().H/2;
			float frontA = PanelB.transform.position.z - PanelB.GetComponent<Panel>().D/2;
			float backA = PanelB.transform.position.z + PanelB.GetComponent<Panel>().D/2;
			float leftA = PanelB.transform.position.x - PanelB.GetComponent<Panel>().W/2;
			float rightA = PanelB.transform.position.x + PanelB.GetComponent<Panel>().W/2;
			float topB = camT.transform.position.y + heightA/2;
			float bottomB = camT.transform.position.y - heightA/2;
			float frontB = camT.transform.position.z - depthA/2;
			float backB = camT.transform.position.z + depthA/2;
			float leftB = camT.transform.position.x - widthA/2;
			float rightB = camT.transform.position.x + widthA/2;
			float toptop = topB - topA;
			float bottombottom = bottomA - bottomB;
			float frontfront = frontA - frontB;
			float backback = backB - backA;
			float leftleft = leftA - leftB;
			float rightright = rightB - rightA;
			if ((frontB <= frontA) || (Mathf.Abs(frontB-frontA) <= 0.0005f)){
				camT.transform.localScale = new Vector3 (camT.transform.localScale.x, camT.transform.localScale.y, camT.transform.localScale.z-frontfront+0.002f);
				camT.transform.position = new Vector3 (camT.transform.position.x, camT.transform.position.y, camT.transform.position.z+frontfront/2-0.001f);
			}
			if ((backB >= backA) || (Mathf.Abs(backB-backA) <= 0.0005f)){
				camT.transform.localScale = new Vector3 (camT.transform.localScale.x, camT.transform.localScale.y, camT.transform.localScale.z-backback+0.002f);
				camT.transform.position = new Vector3 (camT.transform.position.x, camT.transform.position.y, camT.transform.position.z-backback/2+0.001f);
			}
			if ((leftB <= leftA) || (Mathf.Abs(leftB-leftA) <= 0.0005f)){
				camT.transform.localScale = new Vector3 (camT.transform.localScale.x-leftleft+0.002f, camT.transform.localScale.y, camT.transform.localScale.z);
				camT.transform.position = new Vector3 (camT.transform.position.x+leftleft/2-0.001f, camT.transform.position.y, camT.transform.position.z);
			}
			if ((rightB >= rightA) || (Mathf.Abs(rightB-rightA) <= 0.0005f)){
				camT.transform.localScale = new Vector3 (camT.transform.localScale.x-rightright+0.002f, camT.transform.localScale.y, camT.transform.localScale.z);
				camT.transform.position = new Vector3 (camT.transform.position.x-rightright/2+0.001f, camT.transform.position.y, camT.transform.position.z);
			}
			camT.AddComponent<ParentChild>().isParent = false;
			camT.GetComponent<ParentChild>().isChild = true;
			camT.GetComponent<ParentChild>().parentID = camT.GetInstanceID();
			camT.GetComponent<ParentChild>().childID = PanelB.GetComponent<ParentChild>().parentID;
			camT.transform.parent = PanelB.transform;
			camT.AddComponent<Panel>().GoParent = PanelB;
			camT.GetComponent<Panel>().panelH = camT.GetComponent<Renderer>().bounds.size.z;
			camT.GetComponent<Panel>().panelW = camT.GetComponent<Renderer>().bounds.size.x;
			camT.GetComponent<Panel>().W = camT.GetComponent<Renderer>().bounds.size.x;
			camT.GetComponent<Panel>().H = camT.GetComponent<Renderer>().bounds.size.y;
			camT.GetComponent<Panel>().D = camT.GetComponent<Renderer>().bounds.size.z;
			camT.AddComponent<Cam>().addCamInfo(camT, PanelB);		
		}
		// Reached for both directions and any other, so the next AddCamT call starts a new PanelA.
		addCamT = false;
		MAIN._issellectedFrame = false;
		MAIN._issellectedPanel = false;
		MAIN._issellectedDoor = false;
	}	
}

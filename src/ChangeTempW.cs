using UnityEngine;
using System.Collections.Generic;

public class ChangeTempW : MonoBehaviour {
	/// <summary>
	/// Sets the width of MAIN.GOsellected to txt millimetres, keeping its left edge. The module
	/// and what it holds (sides, tops, bottoms, back, rails, feet, zones, HM/VM dividers, doors,
	/// drawers, fittings, handles) are refitted by infWchange.changeW.
	/// </summary>
	public void ChangeTemplateModulW(string txt){
		gameObject.AddComponent<infWchange> ().changeW (txt);
	}

	/// <summary>
	/// Moves the selected VM divider (MAIN.PANELsellected) by txt metres along x inside
	/// MAIN.GOsellected. The panels, zones, doors, drawers, fittings and handles that meet it are
	/// refitted by infXchange.SubmitName, which takes millimetres.
	/// </summary>
	public void VMmoveX(float txt){
		// Without the panel flag infXchange.SubmitName would move the whole module instead, so
		// the flag is set for the call and then put back.
		bool issellectedPanel = MAIN._issellectedPanel;
		MAIN._issellectedPanel = true;
		// The helper goes on the divider, not on this object: infXchange.Start rewires the
		// InputField of the object it is added to.
		MAIN.PANELsellected.AddComponent<infXchange> ().SubmitName ((txt * 1000).ToString ());
		MAIN._issellectedPanel = issellectedPanel;
	}

	/// <summary>
	/// Sets the selected door's width to txt millimetres and changes the door next to it by the
	/// opposite amount, through infWchange.changeW. Zero is ignored.
	/// </summary>
	public void ChangeDoorWdirect(string txt){
		// The module keeps its width, so changeW must not shift a rotated module by the last
		// module width change still held in xMove.
		infWchange.xMove = 0;
		gameObject.AddComponent<infWchange> ().changeW (txt);
	}

	/// <summary>
	/// After a module's width changes by k, finds the first module standing against its right side
	/// and narrows that module by k, then moves it right by k so its right edge stays.
	/// </summary>
	public void ChangeModulNextRightW(float k,GameObject rootModul){
		List<GameObject> renderNGO=new List<GameObject> ();
		GameObject[] goOP=GameObject.FindGameObjectsWithTag ("ParentModul");
		foreach (GameObject go in goOP) {
			if (go.GetComponent<Panel> ().GoParent == rootModul.transform.root.GetComponent<Panel> ().GoParent) {
				renderNGO.Add (go.transform.GetChild (0).gameObject);
			}
		}
		float rootHomePanelWphai = rootModul.transform.position.x + (rootModul.GetComponent<Renderer> ().bounds.size.x / 2);
		float rootHomePanelHdo = rootModul.transform.position.y + (rootModul.GetComponent<Renderer> ().bounds.size.y / 2);
		float rootHomePanelHstanho = rootModul.transform.position.y - (rootModul.GetComponent<Renderer> ().bounds.size.y / 2);
		foreach (GameObject child in renderNGO) {
			if (child.gameObject.layer == 9&&child.tag!="Osnap") {
				float wRenderN = child.transform.position.x - (child.GetComponent<Renderer> ().bounds.size.x / 2);
				float hRenderH = child.transform.position.y + (child.GetComponent<Renderer> ().bounds.size.y / 2);
				float hRenderT = child.transform.position.y - (child.GetComponent<Renderer> ().bounds.size.y / 2);
				// The root's right side is taken before the change (right minus k); a module
				// starting there within 2 mm counts as standing against it.
				float ff = rootHomePanelWphai - k - wRenderN;
				// The four tests cover a bottom edge inside the root, a top edge inside it, and a
				// candidate spanning past either edge. Only the first match is resized.
				if (Mathf.Abs (ff) <= 0.002f
					&&((hRenderT < rootHomePanelHdo && hRenderT >= rootHomePanelHstanho)
					||(hRenderH <= rootHomePanelHdo && hRenderH > rootHomePanelHstanho)
					||(rootHomePanelHdo <= hRenderH && rootHomePanelHdo > hRenderT)
					||(rootHomePanelHstanho < hRenderH && rootHomePanelHstanho >= hRenderT))) {
					MAIN.GOsellected = child.gameObject;
					string txtVM2W = ((MAIN.GOsellected.GetComponent<Panel> ().panelW - k) * 1000).ToString ();
					ChangeTemplateModulW (txtVM2W);
					MAIN.GOsellected.transform.position = new Vector3 (MAIN.GOsellected.transform.position.x + k, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
					return;
				}
			}
		}
	}

}

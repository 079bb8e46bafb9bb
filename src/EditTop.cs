/*
 * Changes the top height of a module when the selected frame piece is named FT and the module's
 * frameType is F1. With the module un-rotated, every descendant is detached. BA, the VM panels and
 * zones that end at FRAMEsellected's underside, and the top pieces are resized by the difference
 * between the new and old top heights, and FRAMEsellected is moved down by that difference. Each
 * object is then re-attached to its recorded GoParent and passed to Panel.addPanelData, and the
 * module is rotated back.
 */
using UnityEngine;
using UnityEngine.UI;

public class EditTop : MonoBehaviour
{
	/// <summary>
	/// For any other selection, only the addPanelData pass runs, between the un-rotate and the
	/// re-rotate.
	/// </summary>
	public void ChangeTopHight(string txt)
	{

		MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
		
		// Captured once, before anything is detached. It includes the module itself, so the module
		// is also unparented and later re-attached.
		Transform[] allChilds = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);  // all childs dinh

		if (MAIN.FRAMEsellected.name == "FT" && MAIN.GOsellected.GetComponent<Panel>().frameType == "F1") // Truong hop F1 ( nap ngam )
		{
			GameObject eFRAME = MAIN.GOsellected;
			GameObject chotnap = MAIN.FRAMEsellected.gameObject;
			Transform chotnapParent = chotnap.transform.parent;
			chotnap.transform.parent = null;

			float h = MAIN.GOsellected.GetComponent<Panel>().panelT; 						//  chieu day cua 1 modul  FRAME
			// Input is millimetres converted to metres; text that does not parse leaves the
			// module as it was before any panel is changed.
			float H1;
			// A failed parse comes after the un-rotate and the detach, so both are undone before
			// returning.
			if (!float.TryParse(txt, out H1))
			{
				chotnap.transform.parent = chotnapParent;
				MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
				return;
			}
			float H = H1/1000; 						// chieu cao modul tinh theo mm

			// The delta H - oldTopHight drives every change below. Example: an old height of 0.1
			// and an input of 150 give H = 0.15 and a delta of 0.05.
			float oldTopHight = eFRAME.GetComponent<Panel>().modulTopHight;
			print("oldTopHight="+oldTopHight);

			foreach (Transform child in allChilds)
			{
				child.transform.parent = null;

				if (child.name == "BA")  
				{
					Transform[] childsBA = child.GetComponentsInChildren<Transform>(true);  // childs of BA
					foreach (Transform childBA in childsBA)
					{
						if (childBA.tag == "CamClone")
						{
							childBA.transform.parent = null;
						}
					}
					
					child.transform.parent = null;
					// BA loses the delta in height and its centre drops by half of it, which keeps
					// its bottom fixed. With a delta of 0.05, it becomes 0.05 shorter and its
					// centre moves 0.025 lower.
					child.transform.localScale = new Vector3(child.transform.localScale.x, child.GetComponent<Renderer>().bounds.size.y - (H - oldTopHight), child.transform.localScale.z);
					child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y - H/2 + oldTopHight  /2 , child.transform.position.z);
					child.GetComponent<Panel>().panelH = child.GetComponent<Panel>().panelH - (H - oldTopHight);
					
					foreach (Transform childBA in childsBA)
					{
						// camRanhLeft and camRanhRight shrink the same way. camRanhTop moves down
						// by the full delta, following BA's lowered top edge.
						if ( childBA.name == "camRanhLeft" || childBA.name == "camRanhRight")  
						{
							childBA.transform.localScale = new Vector3(childBA.transform.localScale.x, childBA.GetComponent<Panel>().panelH - (H - oldTopHight), childBA.transform.localScale.z);
							childBA.transform.position = new Vector3(childBA.transform.position.x, childBA.transform.position.y - H /2 + oldTopHight /2 , childBA.transform.position.z);
							childBA.GetComponent<Panel>().panelH = childBA.GetComponent<Panel>().panelH - (H - oldTopHight);
						}
						if ( childBA.name == "camRanhTop")  
						{
							childBA.transform.position = new Vector3(childBA.transform.position.x, childBA.transform.position.y - (H - oldTopHight), childBA.transform.position.z);
						}
						childBA.transform.parent = childBA.GetComponent<Panel>().GoParent.transform;
					}
				}
				
				if (child.tag == "VM")   
				{
					Transform[] childsVM = child.GetComponentsInChildren<Transform>(true);  // childs of VM
					foreach (Transform childVM in childsVM)
					{
						if (childVM.tag == "Cam")
						{
							childVM.transform.parent = null;
						}
					}
					child.parent = null;
					
					float bottomPanelTop = child.transform.position.y + child.transform.localScale.y / 2;
					float topFRAME = chotnap.transform.position.y - chotnap.GetComponent<Panel>().H / 2;
					float subTopPanel = bottomPanelTop - topFRAME;   // khoảng cách từ đáy topPanel đến đỉnh FRAME

					// Only a panel whose top meets FRAMEsellected's underside within 0.2 mm is
					// shortened. Other VM panels keep their height.
					if (subTopPanel >= -0.0002 && subTopPanel <= 0.0002)
					{
						child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y - (H - oldTopHight), child.transform.localScale.z);
						child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y - H / 2 + oldTopHight / 2, child.transform.position.z);
						child.GetComponent<Panel>().panelH = child.GetComponent<Panel>().panelH - (H - oldTopHight);
						foreach (Transform childVM in childsVM)   // sua lai camera 
						{
							if (childVM.tag == "Cam")  
							{
								if (childVM.name == "camD15FT" || childVM.name == "camD15BT" ||
								    childVM.name == "camD3TFT" || childVM.name == "camD3TBT" ||
								    childVM.name == "camChotFT" || childVM.name == "camChotBT")
								{
									// The listed cameras of such a panel move down by the full
									// delta, following its top edge.
									childVM.transform.position = new Vector3(childVM.transform.position.x,
										childVM.transform.position.y - (H - oldTopHight), childVM.transform.position.z);
								}
								childVM.transform.parent = childVM.GetComponent<Panel>().GoParent.transform;
							}

						}
					}
					child.transform.parent = eFRAME.transform;
				}

				if (child.tag == "Zone" || child.name == "Zone" ) // Sua Zone và sửa pos frame topPanel
				{
					print("ZONE");
					child.parent = null;
					float bottomPanelTop = child.transform.position.y + child.transform.localScale.y / 2;
					float topFRAME = chotnap.transform.position.y - chotnap.GetComponent<Panel>().H / 2;
					float subTopPanel = bottomPanelTop - topFRAME;   // khoảng cách từ đáy topPanel đến đỉnh FRAME
					print("bottom="+bottomPanelTop);
					print("topPanel="+topFRAME);
					print("tolTopPanel="+subTopPanel);
					
					if (subTopPanel >= -0.0002 && subTopPanel <= 0.0002)  // nếu zone là của topPanel
					{
						print("ZONE222");
						child.transform.localScale = new Vector3(child.transform.localScale.x, 
							child.transform.localScale.y - (H - oldTopHight), child.transform.localScale.z);
						
						child.transform.position = new Vector3(child.transform.position.x, 
							child.transform.position.y - H / 2 + oldTopHight / 2, child.transform.position.z);
						
						child.GetComponent<Panel>().panelH = child.GetComponent<Panel>().panelH - (H - oldTopHight);
					}
					
					child.transform.parent = eFRAME.transform;
				}

				if (child.name == "ZoneTop" || child.name == "TopFront" || child.name == "TopBack") // Sua Zone và sửa pos frame topPanel
				{
					child.transform.parent = null;
					// Children are released first so that resizing these pieces does not stretch
					// them.
					child.DetachChildren();
					// These pieces take the new height outright, and the centre shift keeps their
					// top face fixed: y - H/2 + old/2 + H/2 = y + old/2.
					child.transform.localScale = new Vector3(child.transform.localScale.x, H, child.transform.localScale.z);
					child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y - H / 2 + oldTopHight / 2, child.transform.position.z);
					if (H != 0)
					{
						child.GetComponent<Panel>().panelH = H;
					}
					else
					{
						// A zero height also zeroes panelW.
						child.GetComponent<Panel>().panelH = 0;
						child.GetComponent<Panel>().panelW = 0;
					}
				}
				child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
				MAIN.GOsellected.GetComponent<Panel>().modulTopHight = H;
			}
			// FRAMEsellected drops by the full delta and rests on the lowered tops of the
			// shortened panels.
			chotnap.transform.position = new Vector3(chotnap.transform.position.x, chotnap.transform.position.y - H + oldTopHight, chotnap.transform.position.z);
			chotnap.transform.parent = chotnap.GetComponent<Panel>().GoParent.transform;
		}
		
		foreach (Transform child in allChilds)
		{
			// Runs for every captured object, whether edited or not, with the parent its Panel
			// records.
			Panel.addPanelData(child.gameObject, child.GetComponent<Panel>().GoParent);
		}
		
		MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
	}
}

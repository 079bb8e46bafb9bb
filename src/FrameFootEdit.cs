/*
 * Reacts to the end of editing in this object's InputField by changing a panel's foot height, the
 * value being read as millimetres. It lifts the selected frame by the change and shrinks the parts
 * that rest on the frame, keeping their tops fixed. Every descendant of the selected panel is
 * detached, adjusted if it matches, then reparented to its Panel's GoParent. Afterwards an
 * invisible "ZoneFoot" cube is rebuilt to fill the new gap under the frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class FrameFootEdit : MonoBehaviour {

  /// <summary>
  /// Set in Start and static, so every instance shares the last assigned field.
  /// </summary>
  public static InputField infFrameFoot;

  private void Start(){
    infFrameFoot = gameObject.GetComponent<InputField>();

    InputField inptSCde = gameObject.GetComponent<InputField>();
    InputField.SubmitEvent entr = new InputField.SubmitEvent();

    entr.AddListener(FootEdit);

    // Assigning a new SubmitEvent drops any listeners already on onEndEdit.
    inptSCde.onEndEdit = entr;
  }

  public void FootEdit(string txt){
    // Runs for a frame named "FB" on an F1 panel, or for any frame on an F2 panel.
    if ((MAIN.FRAMEsellected.name == "FB" && MAIN.GOsellected.GetComponent<Panel>().frameType == "F1") || MAIN.GOsellected.GetComponent<Panel>().frameType == "F2"){

      GameObject panel = MAIN.GOsellected;

      GameObject frame = MAIN.FRAMEsellected.gameObject;

      float footCheck;
      // Non-numeric text returns here, before anything is detached.
      if (!float.TryParse(txt, out footCheck)) return;

      frame.transform.parent = null;
      float depthFrame = frame.GetComponent<Panel>().panelT;

      Transform[] objBlc = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);

      // Input is in millimetres and stored in metres, so typing 120 gives 0.12.
      float panelFootNew = float.Parse(txt) / 1000f;;

      float panelFootOld = MAIN.GOsellected.GetComponent<Panel>().panelFoot;

      print("oldFootHight=" + panelFootOld);
      foreach (Transform ob in objBlc){

        ob.transform.parent = null;

        if (ob.name == "BA"){

          ob.transform.parent = null;

          // With an old foot of 0.1 and a new one of 0.12, the height drops by 0.02 and the centre
          // rises by 0.01, so the top edge stays put.
          ob.transform.localScale = new Vector3(ob.transform.localScale.x, ob.GetComponent<Renderer>().bounds.size.y - (panelFootNew - panelFootOld), ob.transform.localScale.z);

          ob.transform.position = new Vector3(ob.transform.position.x, ob.transform.position.y + panelFootNew / 2 - panelFootOld / 2, ob.transform.position.z);
        }	

        if (ob.tag == "VM" || ob.tag == "Zone" || ob.name == "Zone"){

          ob.parent = null;	

          float posYbot = ob.transform.position.y - ob.transform.localScale.y / 2;

          float posYbotFrame = frame.transform.position.y + frame.transform.localScale.y /2;

          float dif = posYbot - posYbotFrame;

          // Only objects whose bottom lies within 0.0002 of the frame's top face get the same
          // shrink.
          if (dif >= -0.0002 && dif <= 0.0002){					

            ob.transform.localScale = new Vector3(ob.transform.localScale.x, ob.transform.localScale.y - (panelFootNew - panelFootOld), ob.transform.localScale.z);

            ob.transform.position = new Vector3(ob.transform.position.x, ob.transform.position.y + panelFootNew / 2 - panelFootOld / 2, ob.transform.position.z);
					}

          ob.transform.parent = panel.transform;
        }

        ob.transform.parent = ob.GetComponent<Panel>().GoParent.transform;

        MAIN.GOsellected.GetComponent<Panel>().panelFoot = panelFootNew;

        MAIN.FRAMEsellected.GetComponent<Panel>().panelFoot = panelFootNew;
      }

      // The frame rises by the full change, 0.02 in the example, meeting the raised bottoms.
      frame.transform.position = new Vector3(frame.transform.position.x, frame.transform.position.y + panelFootNew - panelFootOld, frame.transform.position.z);

      Transform oldZoneFoot = panel.transform.Find("ZoneFoot");
      // Removing the previous ZoneFoot keeps one per panel across repeated edits.
      if (oldZoneFoot != null) Destroy(oldZoneFoot.gameObject);

      GameObject zone = GameObject.CreatePrimitive(PrimitiveType.Cube);

      zone.AddComponent<ParentChild>().isParent = false;

      zone.GetComponent<ParentChild>().isChild = true;

      zone.GetComponent<ParentChild>().parentID = zone.GetInstanceID();

      zone.GetComponent<ParentChild>().childID = panel.GetInstanceID();

      // The zone is centred half the foot height below the frame's bottom, taken as its y minus
      // half its panelT.
      zone.transform.position = new Vector3(panel.transform.position.x, frame.transform.position.y - depthFrame / 2 - panelFootNew / 2, panel.transform.position.z);

      zone.transform.localScale = new Vector3(frame.transform.localScale.x, panelFootNew, panel.GetComponent<Renderer>().bounds.size.z);

      zone.GetComponent<Renderer>().enabled = false;

      zone.name = "ZoneFoot";

	    Panel.addPanelData(zone, MAIN.GOsellected);

      zone.GetComponent<Panel>().GoParent = panel;

      zone.tag = "Zone";

      zone.layer = 11;

      zone.transform.parent = panel.transform;

      frame.transform.parent = frame.GetComponent<Panel>().GoParent.transform;
    }
  }
}

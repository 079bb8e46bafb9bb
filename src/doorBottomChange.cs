/*
 * Lengthens the selected door downward from a number typed into an input field. When editing ends,
 * the number divided by 1000 is added to the door's height and the door is lowered by half of
 * that, so its top edge stays put. Panels whose top edge touches the door's old bottom edge lose
 * the same height, and their bottoms stay put. It reads the selection from MAIN's static fields
 * and reattaches moved objects to their Panel's GoParent.
 */
using UnityEngine;
using UnityEngine.UI;

public class doorBottomChange : MonoBehaviour
{

    /// <summary>
    /// Static so other code can reach the field; it is only set once Start has run.
    /// </summary>
    public static InputField infDoorBottom;

    // Use this for initialization
    void Start()
    {
        infDoorBottom = gameObject.GetComponent<InputField>();

        InputField enter = gameObject.GetComponent<InputField>();
        var se = new InputField.SubmitEvent();
        se.AddListener(Bottom);
        // Assigning a new SubmitEvent replaces any onEndEdit listeners set in the Inspector, so
        // Bottom is the only handler.
        enter.onEndEdit = se;

    }


    public void Bottom(string txt)
    {


        // float.Parse throws on text that isn't a number. A zero value, or no selected door,
        // leaves everything unchanged, including the field's text.
        if (MAIN._issellectedDoor && float.Parse(txt) != 0.0f)
        {

            // These edges come from the door's bounds before resizing; the neighbour test below
            // uses them.
            float dxx = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float dyy = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            Vector3 senn = MAIN.DOORsellected.transform.position;
            float lefty = senn.y - dyy / 2;
            float righty = senn.y + dyy / 2;
            float leftx = senn.x - dxx / 2;
            float rightx = senn.x + dxx / 2;



            // For example, typing 50 gives del = 0.05.
            float del =  float.Parse(txt)/1000; 


            // Children are collected first and detached so that rescaling the door does not
            // stretch them; the handles among them are moved and reattached afterwards.
            Transform[] childrenDoor = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
            MAIN.DOORsellected.transform.DetachChildren();
            MAIN.DOORsellected.transform.parent = null;
            float szz = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            MAIN.DOORsellected.transform.localScale = new Vector3(MAIN.DOORsellected.transform.localScale.x, szz + del, MAIN.DOORsellected.transform.localScale.z);
            MAIN.DOORsellected.GetComponent<Panel>().panelH = szz + del;
            MAIN.DOORsellected.GetComponent<Panel>().H = MAIN.DOORsellected.GetComponent<Panel>().panelH;
            // Moving the centre down by del/2 keeps the top edge fixed. A door 0.6 high centred at
            // 1.0 becomes 0.65 high centred at 0.975, so its top stays at 1.3.
            MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y - del / 2, MAIN.DOORsellected.transform.position.z);
            MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().GoParent.transform;
            foreach (Transform lr in childrenDoor)
            {
                if (lr.name == "HandleCube")
                {
                    lr.transform.position = new Vector3(lr.transform.position.x, lr.transform.position.y - del / 2, lr.transform.position.z);
                    lr.transform.parent = lr.GetComponent<Panel>().GoParent.transform;
                }
            }

            // The door's new centre lets the test below skip the door itself.
            senn = MAIN.DOORsellected.transform.position;


            // move all down
            Transform[] trans = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform ln in trans)
            {
                // Only children with these names count as panels that can be adjusted.
                if (ln.name == "D1L" || ln.name == "D1R" || ln.name == "D2L" || ln.name == "D2R"
                    || ln.name == "D3L" || ln.name == "D3R" || ln.name == "D3M" || ln.name == "D4L" || ln.name == "D4R"
                    || ln.name == "D4M1" || ln.name == "D4M2"
                    || ln.name == "D2B" || ln.name == "D2T" || ln.name == "D3B" || ln.name == "D3T"
                    || ln.name == "D3MV" || ln.name == "D4B" || ln.name == "D4T" || ln.name == "D4M1V" || ln.name == "D4M2V")
                {
                    float ddx = ln.GetComponent<Renderer>().bounds.size.x;
                    float ddy = ln.GetComponent<Renderer>().bounds.size.y;
                    Vector3 dsen = ln.transform.position;
                    float dlefty = dsen.y - ddy / 2;
                    float drighty = dsen.y + ddy / 2;
                    float dleftx = dsen.x - ddx / 2;
                    float drightx = dsen.x + ddx / 2;


                    // dcl is the door's old bottom minus the panel's top, so a value near zero
                    // means the panel sits directly beneath the door.
                    float dcl = lefty - drighty;
                    float dcr = dlefty - righty;
                    float dcx1 = leftx - drightx;
                    float dcx2 = dleftx - rightx;

                    // For example, an old door bottom of 0.7 and a panel top of 0.72 give dcl =
                    // -0.02, which is inside the 0.03 tolerance. The panel's centre x must also
                    // lie within the door's width.
                    if (dsen.y != senn.y && dsen.x >= leftx && dsen.x <= rightx && dcl <= 0.03f && dcl >= -0.03f)
                    {
                        ln.transform.parent = null;
                        Transform[] childrenPanel = ln.GetComponentsInChildren<Transform>(true);
                        ln.DetachChildren();
                        // Shrinking by del and lowering by del/2 drops the panel's top by del to
                        // meet the door's new bottom, while its bottom edge stays where it was.
                        ln.transform.localScale = new Vector3(ln.transform.localScale.x, ln.transform.localScale.y -  del, ln.transform.localScale.z);
                        ln.transform.position = new Vector3(ln.transform.position.x, ln.transform.position.y - del / 2, ln.transform.position.z);
                        foreach (Transform lnn in childrenPanel)
                        {
                            if (lnn.name == "HandleCube")
                            {
                                lnn.transform.position = new Vector3(lnn.transform.position.x, lnn.transform.position.y - del / 2, lnn.transform.position.z);
                                lnn.transform.parent = lnn.GetComponent<Panel>().GoParent.transform;
                            }
                        }
                        ln.transform.parent = ln.GetComponent<Panel>().GoParent.transform;
                    }

                }
            }
            // brisanje unosa na InputField
            infDoorBottom.text = string.Empty;
        }

    }




}

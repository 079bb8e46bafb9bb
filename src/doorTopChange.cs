/*
 * Grows the selected door panel upward by a typed amount and shrinks the panel sitting on its top
 * edge by the same amount. Start routes the field's end-of-edit event to Top, which follows the
 * same unparent, rescale, shift and re-parent sequence as the right-edge handler, but along y.
 * Panel.panelH and H record the new height.
 */
using UnityEngine;
using UnityEngine.UI;


public class doorTopChange : MonoBehaviour {


	//PUBLIC static
	public static InputField infDoorTop;

	// Use this for initialization
	void Start () {

        infDoorTop = gameObject.GetComponent<InputField>();

   
        InputField mainInputField = gameObject.GetComponent<InputField>();
        InputField.SubmitEvent se = new InputField.SubmitEvent();

        se.AddListener(Top);
        // Assigning a new SubmitEvent replaces any existing onEndEdit listeners.
        mainInputField.onEndEdit = se;
    }

    public void Top(string txt)
    {
        // With a door selected, empty or non-numeric text makes float.Parse throw. A zero value
        // changes nothing.
        if (MAIN._issellectedDoor && float.Parse(txt)!=0)
        {
            float length = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;  //DŁUGOŚĆ 
            float width = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;  //SZEROKOŚĆ

            Vector3 poz = MAIN.DOORsellected.transform.position;  // POZYCJA SRODKA DRZWI

            
           
            float _bot = poz.y - width / 2; // KRAWĘDZIE DRZWI
            float _top = poz.y + width / 2;
            float _left = poz.x - length / 2;
            float _right = poz.x + length / 2;

            //WYLICZENIE DŁUGOŚCI O JAKĄ DRZWI I GO ZOSTANĄ ZMIENIONE
            float decreaseLength = float.Parse(txt) / 1000;


            //USUNIĘCIE RODZICA I DZIECI
            Transform[] hand = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
            // Detaching first keeps the height change from stretching the handle. Every captured
            // child is re-parented below only if it is named HandleCube.
            MAIN.DOORsellected.transform.DetachChildren();
            MAIN.DOORsellected.transform.parent = null;

            //ZMIANA SKALI ORAZ POZYCJI
            float maxx = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            // For a height of 0.7 and an input of 100, the change is 0.1. The y scale becomes 0.8
            // and the centre rises 0.05, so the bottom edge stays when the bounds height equals
            // the scale.
            MAIN.DOORsellected.transform.localScale = new Vector3(MAIN.DOORsellected.transform.localScale.x , maxx + decreaseLength, MAIN.DOORsellected.transform.localScale.z);
            MAIN.DOORsellected.GetComponent<Panel>().panelH = maxx + decreaseLength;
            MAIN.DOORsellected.GetComponent<Panel>().H = MAIN.DOORsellected.GetComponent<Panel>().panelH;
            MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x , MAIN.DOORsellected.transform.position.y+decreaseLength/2, MAIN.DOORsellected.transform.position.z);


            //PRZYPISANIE RODZICA I DZIECI Z POWROTEM
            MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().GoParent.transform;

            foreach (var obj in hand)
            {
                if (obj.name == "HandleCube")
                {
                    // Every handle rises by half the change, the same distance as the door's
                    // centre.
                    obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y + decreaseLength/2, obj.transform.position.z);
                    obj.transform.parent = obj.GetComponent<Panel>().GoParent.transform;
                }

            }


             
            // USUNIECIE GORNEJ SCIANY
            poz = MAIN.DOORsellected.transform.position;  // POZYCJA SRODKA DRZWI

            // poz now holds the door's new centre. Each listed panel under GOsellected is tested
            // as the neighbour above.
            Transform[] hand2 = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (var obj in hand2)
            {
             

                if (obj.name == "D1L" || obj.name == "D1R" || obj.name == "D2L" || obj.name == "D2R" || obj.name == "D3L" || obj.name == "D3R" || obj.name == "D3M" || obj.name == "D4L" || obj.name == "D4R" || obj.name == "D4M1" || obj.name == "D4M2" || obj.name == "D2B" || obj.name == "D2T" || obj.name == "D3B" || obj.name == "D3T" || obj.name == "D3MV" || obj.name == "D4B" || obj.name == "D4T" || obj.name == "D4M1V" || obj.name == "D4M2V")
                {
               
                    float length2 = obj.GetComponent<Renderer>().bounds.size.x;  //DŁUGOŚĆ 
                    float width2 = obj.GetComponent<Renderer>().bounds.size.y;  //SZEROKOŚĆ

                    Vector3 poz2 = obj.transform.position;

                    float _bot2 = poz2.y - width2 / 2 ;
                    float _top2 = poz2.y + width2 / 2 ;
                    float _left2 = poz2.x - length2 / 2 ;
                    float _right2 = poz2.x + length2 / 2;


                    float dist1 = _bot - _top2;
                    float dist2 = _bot2 - _top;
                    float dist3 = _left - _right2;
                    float dist4 = _left2 - _right;

                    // A panel matches when its centre y differs from the door's new centre, its
                    // centre x lies within the door's original width, and its bottom edge is
                    // within 0.03 of the door's original top. A top of 1.50 and a bottom of 1.48
                    // give dist2 -0.02, a match.
                    if (poz2.y != poz.y && poz2.x >= _left && poz2.x <= _right && dist2 <= 0.03 && dist2 >= -0.03)
                    {
                        obj.transform.parent = null;
                        Transform[] handChild = obj.GetComponentsInChildren<Transform>(true);
                        obj.DetachChildren();

                        // With a change of 0.1, the neighbour's y scale drops by 0.1 and its
                        // centre rises 0.05. Its bottom edge then follows the door's new top.
                        obj.transform.localScale = new Vector3(obj.transform.localScale.x , obj.transform.localScale.y - decreaseLength, obj.transform.localScale.z);
                        obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y + decreaseLength/2, obj.transform.position.z);


                        foreach (var obj2 in handChild)
                        {
                            if (obj2.name == "HandleCube")
                            {
                                obj2.transform.position = new Vector3(obj2.transform.position.x, obj2.transform.position.y+ decreaseLength/2, obj2.transform.position.z);
                                obj2.transform.parent = obj2.GetComponent<Panel>().GoParent.transform;
                            }
                        }

                        obj.transform.parent = obj.GetComponent<Panel>().GoParent.transform;
                    }
                    
                }

            }

       
            // This runs only after a change, so text that parses to zero stays in the field.
            infDoorTop.text = string.Empty;
        }
    }

}

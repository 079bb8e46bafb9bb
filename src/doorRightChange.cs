/*
 * Grows the selected door panel to the right by a typed amount and shrinks the panel touching its
 * right edge by the same amount, so their shared edge moves. Start hooks the field's end-of-edit
 * event to Right. Right reads the selection from MAIN, unparents the door, rescales and shifts it,
 * moves its handle, then re-parents each object to its Panel.GoParent. The static infDoorRight
 * lets Right clear the field afterwards.
 */
using UnityEngine;
using UnityEngine.UI;


public class doorRightChange : MonoBehaviour {


	//PUBLIC static
	public static InputField infDoorRight;

	// Use this for initialization
	void Start () {

        infDoorRight = gameObject.GetComponent<InputField>();

   
        InputField mainInputField = gameObject.GetComponent<InputField>();
        InputField.SubmitEvent se = new InputField.SubmitEvent();

        se.AddListener(Right);
        // Assigning a new SubmitEvent replaces any listeners already on onEndEdit, so Right
        // becomes the only handler.
        mainInputField.onEndEdit = se;
    }

    public void Right(string txt)
    {
        // With a door selected, empty or non-numeric text makes float.Parse throw. A zero value
        // changes nothing.
        if (MAIN._issellectedDoor && float.Parse(txt)!=0)
        {
            float length = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;  //DŁUGOŚĆ 
            float width = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;  //SZEROKOŚĆ

            Vector3 poz = MAIN.DOORsellected.transform.position;  // POZYCJA SRODKA DRZWI

            
           
            // The edges come from world bounds taken before any change, so the neighbour test
            // below uses the door's original right edge and height.
            float _bot = poz.y - width / 2; // KRAWĘDZIE DRZWI
            float _top = poz.y + width / 2;
            float _left = poz.x - length / 2;
            float _right = poz.x + length / 2;

            //WYLICZENIE DŁUGOŚCI O JAKĄ DRZWI I GO ZOSTANĄ ZMIENIONE
            float decreaseLength = float.Parse(txt) / 1000;


            //USUNIĘCIE RODZICA I DZIECI
            Transform[] hand = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
            // The child list is captured first so the handles can be re-parented later.
            // Unparenting keeps the scale change from stretching them. An input of 50 gives a
            // change of 0.05.
            MAIN.DOORsellected.transform.DetachChildren();
            MAIN.DOORsellected.transform.parent = null;

            //ZMIANA SKALI ORAZ POZYCJI
            float maxx = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            // For a width of 0.6, the new x scale is 0.65 and the centre moves right by 0.025,
            // half the change. The left edge therefore stays put when the bounds width equals the
            // scale.
            MAIN.DOORsellected.transform.localScale = new Vector3(maxx + decreaseLength, MAIN.DOORsellected.transform.localScale.y, MAIN.DOORsellected.transform.localScale.z);
            MAIN.DOORsellected.GetComponent<Panel>().panelW = maxx + decreaseLength;
            MAIN.DOORsellected.GetComponent<Panel>().W = MAIN.DOORsellected.GetComponent<Panel>().panelW;
            MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x + decreaseLength/2, MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);


            //PRZYPISANIE RODZICA I DZIECI Z POWROTEM
            MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().GoParent.transform;

            // GetComponentsInChildren also returns the door's own Transform. Only entries named
            // HandleCube are moved and re-parented.
            foreach (var obj in hand)
            {
                if (obj.name == "HandleCube")
                {
                    print("RIGHT HAND");

                    // These names move the handle the full change, matching the right edge. The
                    // second list below moves it by half, matching the centre.
                    if (MAIN.DOORsellected.name == "D1L" || MAIN.DOORsellected.name == "D2L" || MAIN.DOORsellected.name == "D3L" || MAIN.DOORsellected.name == "D4L")
                    {

                        obj.transform.position = new Vector3(obj.transform.position.x + decreaseLength, obj.transform.position.y, obj.transform.position.z);
                    }

                    if (MAIN.DOORsellected.name == "D1V" || MAIN.DOORsellected.name == "DBR" || MAIN.DOORsellected.name == "D1F" || MAIN.DOORsellected.name == "D2F" || MAIN.DOORsellected.name == "D3F" || MAIN.DOORsellected.name == "D2HL" || MAIN.DOORsellected.name == "D2HR" || MAIN.DOORsellected.name == "D2B" || MAIN.DOORsellected.name == "D2T"|| MAIN.DOORsellected.name == "D3HL" || MAIN.DOORsellected.name == "D3HR" || MAIN.DOORsellected.name == "D3HM" || MAIN.DOORsellected.name == "D4HL" || MAIN.DOORsellected.name == "D4HR" || MAIN.DOORsellected.name == "D4HM1" || MAIN.DOORsellected.name == "D4HM2" || MAIN.DOORsellected.name == "D3B" || MAIN.DOORsellected.name == "D3T" || MAIN.DOORsellected.name == "D3MV" || MAIN.DOORsellected.name == "D4B" || MAIN.DOORsellected.name == "D4T" || MAIN.DOORsellected.name == "D4M1V" || MAIN.DOORsellected.name == "D4M2V")
                    {
                        obj.transform.position = new Vector3(obj.transform.position.x + decreaseLength/2, obj.transform.position.y, obj.transform.position.z);
                    }

                    obj.transform.parent = obj.GetComponent<Panel>().GoParent.transform;
                }

            }

            // USUNIECIE PRAWEJ SCIANY
            poz = MAIN.DOORsellected.transform.position;  // POZYCJA SRODKA DRZWI

            // poz now holds the door's new centre. Each listed panel under GOsellected is tested
            // as a right neighbour.
            Transform[] hand2 = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (var obj in hand2)
            {
              

                if (obj.name == "D1L" || obj.name == "D1R" || obj.name == "D2L" || obj.name == "D2R" || obj.name == "D3L" || obj.name == "D3R" || obj.name == "D3M" || obj.name == "D4L" || obj.name == "D4R" || obj.name == "D4M1" || obj.name == "D4M2" || obj.name == "D2B" || obj.name == "D2T" || obj.name == "D3B" || obj.name == "D3T" || obj.name == "D3MV" || obj.name == "D4B" || obj.name == "D4T" || obj.name == "D4M1V" || obj.name == "D4M2V")
                {
                    print("RIGHT");
                    float length2 = obj.GetComponent<Renderer>().bounds.size.x;  //DŁUGOŚĆ 
                    float width2 = obj.GetComponent<Renderer>().bounds.size.y;  //SZEROKOŚĆ

                    Vector3 poz2 = obj.transform.position; 

                    float _bot2 = poz2.y - width2 / 2;
                    float _top2 = poz2.y + width2 / 2;
                    float _left2 = poz2.x - length2 / 2;
                    float _right2 = poz2.x + length2 / 2;

                    float dist1 =  _bot - _top2;
                    float dist2 =  _bot2 - _top;
                    float dist3 = _left - _right2;
                    float dist4 = _left2 - _right;

                    // A panel matches when its centre x differs from the door's new centre, its
                    // centre y lies within the door's original height, and its left edge is within
                    // 0.03 of the door's original right edge. A right edge of 1.00 and a left edge
                    // of 1.02 give dist4 0.02, a match.
                    if (poz2.x != poz.x && poz2.y >= _bot && poz2.y <= _top && dist4 <= 0.03 && dist4 >= -0.03)
                    {
                        print("RIGHT222");
                        obj.transform.parent = null;
                        Transform[] handChild = obj.GetComponentsInChildren<Transform>(true);
                        obj.DetachChildren();


                        // With a change of 0.05, the neighbour's x scale drops by 0.05 and its
                        // centre moves right by 0.025. Its left edge then follows the door's new
                        // right edge.
                        obj.transform.localScale = new Vector3(obj.transform.localScale.x - decreaseLength, obj.transform.localScale.y, obj.transform.localScale.z);
                        obj.transform.position = new Vector3(obj.transform.position.x + decreaseLength/2, obj.transform.position.y, obj.transform.position.z);

                      
                        foreach (var obj2 in handChild)
                        {
                            print("RIGHT HAND");
                            if (obj2.name == "HandleCube")
                            {
                                // Neighbour handles move the full amount, except on panel types
                                // whose handle sits at the centre, where they move half.
                                bool centredHandle = obj.name == "D2B" || obj.name == "D2T" || obj.name == "D3B" || obj.name == "D3T" || obj.name == "D3MV" || obj.name == "D4B" || obj.name == "D4T" || obj.name == "D4M1V" || obj.name == "D4M2V";
                                obj2.transform.position = new Vector3(obj2.transform.position.x + (centredHandle ? decreaseLength / 2 : decreaseLength), obj2.transform.position.y, obj2.transform.position.z);
                                
                                obj2.transform.parent = obj2.GetComponent<Panel>().GoParent.transform;
                            }
                        }


                        obj.transform.parent = obj.GetComponent<Panel>().GoParent.transform;
                    }
                    
                }

            }

       
            // This runs only after a change, so text that parses to zero stays in the field.
            infDoorRight.text = string.Empty;
        }
    }

}

/*
 * Splits a selected front into three equal cube panels (left, right and middle), each with a
 * handle. The mode is picked from MAIN's selection flags: it replaces a selected door, fills a
 * selected zone, or covers the main zone of a whole selected block. The three flag tests exclude
 * each other, so at most one branch runs per call. Each branch reads the shared field t from a
 * Panel's panelT and sizes and places the cubes from world-space renderer bounds. It then parents
 * the cubes to a zone, links them through ParentChild IDs, registers them with Panel.addPanelData
 * and calls Handle.HandleCylinder on each. Only the door branch destroys the old object and moves
 * MAIN.DOORsellected to the new middle panel.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class DDDDD : MonoBehaviour
{
    /// <summary>
    /// doorType goes to every HandleCylinder call. In all three branches handleLocationRight goes
    /// to the left and middle panels and handleLocationLeft goes to the right panel.
    /// </summary>
    public void D3H(string doorType, string handleType, string handleLocationRight, string handleLocationLeft)
    {
//====================================================================D3H============================================================
        if (MAIN._issellected == true && MAIN._issellectedDoor == true)
        {
          // Door mode takes the thickness and the target zone from the door's own Panel, so the
          // three new panels go under the zone the door belonged to.
          t = MAIN.DOORsellected.GetComponent<Panel>().panelT;
          MAIN.ZONEsellected= MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;

            // Renderer.bounds is a world-space axis-aligned box, so x and y are the door's width
            // and height only while it is unrotated; every size below is in world units.
            float lenght = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float high = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            float wid = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject D3HL = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float door = MAIN.DOORsellected.transform.position.z;
            // Each panel is a third of the width less gap1 on both sides, and the full height less
            // gap1 top and bottom. Example with lenght 1.2 and gap1 0.002: width 0.4 - 0.004 =
            // 0.396.
            D3HL.transform.localScale = new Vector3(lenght/3 - 2 * gap1, high - 2 * gap1, t);
            // The left centre sits lenght/3 - gap1/2 left of the door centre at the door's own z,
            // so the set replaces the door in place. With 1.2 and 0.002 the offset is 0.399 and
            // the panel spans -0.597 to -0.201. The middle one spans -0.198 to 0.198, leaving
            // 0.003 between panels and 0.003 to the door's edge at 0.6.
            D3HL.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x - ((lenght/3) - gap1 / 2), MAIN.DOORsellected.transform.position.y, door);
            D3HL.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3HL.name = "D3HL";
            D3HL.tag = "Door";
            // Every panel this method creates gets tag "Door" and layer 8, so anything that finds
            // doors by tag or layer treats them alike.
            D3HL.layer = 8;
           // Scale and position are set before parenting; assigning transform.parent keeps the
           // world transform, so the zone's own scale does not multiply the sizes computed above.
           D3HL.transform.parent = MAIN.ZONEsellected.transform;

            //panel parent-child
            D3HL.AddComponent<ParentChild>();
            D3HL.GetComponent<ParentChild>().isParent = true;
            D3HL.GetComponent<ParentChild>().isChild = true;
            // parentID is the panel's own instance ID and childID copies the zone's parentID,
            // which ties the panel to its zone; the zone must already carry a ParentChild
            // component.
            D3HL.GetComponent<ParentChild>().parentID = D3HL.GetInstanceID();
            D3HL.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            // addPanelData is given the selected block and must leave a Panel on the cube, since
            // the following lines read it back with GetComponent<Panel>().
            Panel.addPanelData(D3HL, MAIN.GOsellected);
            // panelMaterial and panelMat are set as a pair; the string names the same material
            // applied to the renderer above.
            D3HL.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3HL.GetComponent<Panel>().panelMat = "MS101G";
           D3HL.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            D3HL.GetComponent<Panel>().doorIn = false;

            D3HL.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            // GoParent keeps this last value, the selected block, while ZoneParent holds the zone.
            D3HL.GetComponent<Panel>().GoParent = MAIN.GOsellected;
                     
            // Import handle cylinder
            D3HL.AddComponent<Handle>().HandleCylinder( doorType,  handleLocationRight,  0.02f,  0.03f,  0.02f,   0, D3HL);
            //----------------------------------------


            GameObject D3HR = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // All three panels read the same door z, so they share one plane.
            float rdoor = MAIN.DOORsellected.transform.position.z;
            D3HR.transform.localScale = new Vector3(lenght/3 - 2 * gap1, high - 2 * gap1, t);
            // Mirror of the left panel: the same offset is added instead of subtracted.
            D3HR.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x + ((lenght/3) - gap1 / 2), MAIN.DOORsellected.transform.position.y, rdoor);
            D3HR.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3HR.name = "D3HR";
            D3HR.tag = "Door";
            D3HR.layer = 8;

            D3HR.transform.parent = MAIN.ZONEsellected.transform;

            //panel parent-child
            D3HR.AddComponent<ParentChild>();
            D3HR.GetComponent<ParentChild>().isParent = true;
            D3HR.GetComponent<ParentChild>().isChild = true;
            D3HR.GetComponent<ParentChild>().parentID = D3HR.GetInstanceID();
            D3HR.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
           Panel.addPanelData(D3HR, MAIN.GOsellected);
            D3HR.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3HR.GetComponent<Panel>().panelMat = "MS101G";
            D3HR.GetComponent<Panel>().doorIn = false;

            D3HR.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            D3HR.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            D3HR.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // Import handle cylinder
            D3HR.AddComponent<Handle>().HandleCylinder( doorType,  handleLocationLeft,  0.02f,  0.03f,  0.02f,  0, D3HR);
            //----------------------------------------

            GameObject D3HM = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float mdoor = MAIN.DOORsellected.transform.position.z;
            D3HM.transform.localScale = new Vector3(lenght/3 - 2 * gap1, high - 2 * gap1, t);
            // The middle panel keeps the door's x and y exactly, so the three panels are symmetric
            // about the old door centre.
            D3HM.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y, mdoor);
            D3HM.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3HM.name = "D3HM";
            D3HM.tag = "Door";
            D3HM.layer = 8;

                D3HM.transform.parent = MAIN.ZONEsellected.transform;

            //panel parent-child
            D3HM.AddComponent<ParentChild>();
            D3HM.GetComponent<ParentChild>().isParent = true;
            D3HM.GetComponent<ParentChild>().isChild = true;
            D3HM.GetComponent<ParentChild>().parentID = D3HM.GetInstanceID();
            D3HM.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID; 
            Panel.addPanelData(D3HM, MAIN.GOsellected);
            D3HM.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3HM.GetComponent<Panel>().panelMat = "MS101G";
            D3HM.GetComponent<Panel>().doorIn = false;

            D3HM.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            D3HM.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            D3HM.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // Import handle cylinder
            D3HM.AddComponent<Handle>().HandleCylinder( doorType,  handleLocationRight,  0.02f,  0.03f,  0.02f,  0, D3HM);

            // The old door is removed only after every value was read from it; Unity's Destroy
            // takes effect at the end of the frame. DOORsellected is then pointed at the middle
            // panel so the selection stays on a live object.
            Destroy(MAIN.DOORsellected);
            MAIN.DOORsellected = D3HM;
        }

//==================================================================ZONE D3H===============================================
        if (MAIN._issellected == true && MAIN._issellectedZone == true && MAIN._issellectedDoor == false)
        {
            // Zone mode takes the thickness from the selected block's Panel and the sizes from the
            // zone already in MAIN.ZONEsellected, which this branch does not reassign.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
      
            float lenghtz = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x; 
            float highz = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y; 
            float widz = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;
            
            //Handle creation

            GameObject D3HL = GameObject.CreatePrimitive(PrimitiveType.Cube);     

            float zoneL;
            // For F2, F4 and F5 the panel centre is half a thickness in front of the zone's -z
            // face, so the panel lies wholly outside the zone. Otherwise it is half a thickness
            // behind that face, flush with it and inside the zone. Example widz 0.5, t 0.018: face
            // at z-0.25, centre at z-0.259 or z-0.241.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            { zoneL = MAIN.ZONEsellected.transform.position.z - ((widz / 2) + (t / 2)); }
            else { zoneL = MAIN.ZONEsellected.transform.position.z - ((widz / 2) - (t / 2)); };

            // The same thirds-minus-gap sizing as in door mode, taken from the zone's bounds.
            D3HL.transform.localScale = new Vector3(lenghtz/3 - 2 *  gap1, highz - 2 * gap1, t);
            D3HL.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x - ((lenghtz/3) - gap1 / 2), MAIN.ZONEsellected.transform.position.y, zoneL);
            D3HL.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3HL.name = "D3HL";
            D3HL.tag = "Door";
            D3HL.layer = 8;

            D3HL.transform.parent = MAIN.ZONEsellected.transform;
            
             //panel parent-child
             D3HL.AddComponent<ParentChild>();
             D3HL.GetComponent<ParentChild>().isParent = true;
             D3HL.GetComponent<ParentChild>().isChild = true;
             D3HL.GetComponent<ParentChild>().parentID = D3HL.GetInstanceID();
             D3HL.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(D3HL, MAIN.GOsellected);
             D3HL.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
             D3HL.GetComponent<Panel>().panelMat = "MS101G";
             D3HL.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
             D3HL.GetComponent<Panel>().doorIn = false;
             D3HL.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
             D3HL.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // Import handle cylinder
            D3HL.AddComponent<Handle>().HandleCylinder( doorType,  handleLocationRight,  0.02f,  0.03f,  0.02f,  0, D3HL);
            //----------------------------------------


            GameObject D3HR = GameObject.CreatePrimitive(PrimitiveType.Cube);

            float zoneR;
            // The right panel recomputes the same z rule, so it lines up with the left one.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            { zoneR = MAIN.ZONEsellected.transform.position.z - ((widz / 2) + (t / 2)); }
            else { zoneR = MAIN.ZONEsellected.transform.position.z - ((widz / 2) - (t / 2)); };
            D3HR.transform.localScale = new Vector3(lenghtz/3 - 2 * gap1, highz - 2 * gap1, t);
            D3HR.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x + ((lenghtz/3) - gap1 / 2), MAIN.ZONEsellected.transform.position.y, zoneR);
            D3HR.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3HR.name = "D3HR";
            D3HR.tag = "Door";
            D3HR.layer = 8;

             D3HR.transform.parent = MAIN.ZONEsellected.transform;

             //panel parent-child
             D3HR.AddComponent<ParentChild>();
             D3HR.GetComponent<ParentChild>().isParent = true;
             D3HR.GetComponent<ParentChild>().isChild = true;
             D3HR.GetComponent<ParentChild>().parentID = D3HR.GetInstanceID();
             D3HR.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(D3HR, MAIN.GOsellected);
             D3HR.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
             D3HR.GetComponent<Panel>().panelMat = "MS101G";
             D3HR.GetComponent<Panel>().doorIn = false;

             D3HR.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
             D3HR.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
             D3HR.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // Import handle cylinder
            D3HR.AddComponent<Handle>().HandleCylinder( doorType,  handleLocationLeft,  0.02f,  0.03f,  0.02f,  0, D3HR);
            //----------------------------------------

            GameObject D3HM = GameObject.CreatePrimitive(PrimitiveType.Cube);
            
                float zoneM;
                // The middle panel uses the same frame-type test, so all three panels in this
                // branch share one z.
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            { zoneM = MAIN.ZONEsellected.transform.position.z - ((widz / 2) + (t / 2)); }
                else { zoneM = MAIN.ZONEsellected.transform.position.z - ((widz / 2) - (t / 2)); };

                D3HM.transform.localScale = new Vector3(lenghtz/3 - 2 * gap1, highz - 2 * gap1, t);
            // The middle panel is centred on the zone in x and y.
            D3HM.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y, zoneM);
            D3HM.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3HM.name = "D3HM";
            D3HM.tag = "Door";
            D3HM.layer = 8;
            
                D3HM.transform.parent = MAIN.ZONEsellected.transform;

            //panel parent-child
            D3HM.AddComponent<ParentChild>();
            D3HM.GetComponent<ParentChild>().isParent = true;
            D3HM.GetComponent<ParentChild>().isChild = true;
            D3HM.GetComponent<ParentChild>().parentID = D3HM.GetInstanceID();
            D3HM.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID; 
            Panel.addPanelData(D3HM, MAIN.GOsellected);
            D3HM.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3HM.GetComponent<Panel>().panelMat = "MS101G";
            D3HM.GetComponent<Panel>().doorIn = false;
            // As for the other two panels, ZoneParent records the zone and GoParent ends as the
            // block.
            D3HM.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;              
            D3HM.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            D3HM.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            
            // Import handle cylinder
            D3HM.AddComponent<Handle>().HandleCylinder( doorType,  handleLocationRight,  0.02f,  0.03f,  0.02f,  0, D3HM);
            
            }

//======================================================= whole blocks ==========================================================
        if (MAIN._issellected == true && MAIN._issellectedZone == false && MAIN._issellectedDoor == false)
            {
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            // Block mode searches the block's whole hierarchy, inactive objects included, for a
            // child named "Zone". If several match, the last one visited wins; if none matches,
            // mainZone keeps whatever it held before.
            Transform[] allChildren = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform trn in allChildren)
            {
                if (trn.name == "Zone")
                {
                    mainZone = trn;
                    mainZone.GetComponent<ParentChild>().parentID = trn.GetComponent<ParentChild>().parentID;
                }
            }

            // Starts from the zone's size plus one thickness on each side, and the frame type then
            // takes some of it back.
            float lenght = mainZone.GetComponent<Renderer>().bounds.size.x + 2 * t;
            float high = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
            float wid = mainZone.GetComponent<Renderer>().bounds.size.z;

            // F2 and F4 remove both thicknesses, giving the bare zone size; F3 removes one
            // thickness from the height only; F5 removes both from the width and one from the
            // height; any other type keeps the full +2t. Example zone 1.0 wide, t 0.018: 1.036 for
            // F3 or other types, 1.0 for F2, F4 and F5.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
            {
                lenght -= 2 * t;
                high -= 2 * t;
            }

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
            {
                high -= t;
            }

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F4")
            {
                lenght -= 2 * t;
                high -= 2 * t;
            }

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                lenght -= 2 * t;
                high -= t;
            }
            
            GameObject D3HL = GameObject.CreatePrimitive(PrimitiveType.Cube);

            // Panels sit half a thickness in front of the zone's -z face plus 0.0001, so their
            // back face stays just off the zone face rather than coinciding with it.
            float door = mainZone.transform.position.z - (wid / 2 + (t / 2) + 0.0001f);

            // F2, F4 and F5 take 3 * gap1 off each third and gap2 top and bottom; other types take
            // 2 * gap1 on both axes. Example lenght 1.0, gap1 0.002: width 0.3273 against 0.3293.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            { D3HL.transform.localScale = new Vector3(lenght / 3 - 3 * gap1, high - 2 * gap2, t); }
            else { D3HL.transform.localScale = new Vector3(lenght / 3 - 2 * gap1, high - 2 * gap1, t); };

            // F3 and F5 took only one thickness off the height, so the centre drops by t/2. Before
            // gaps, the panel then reaches t below the zone bottom and ends flush with the zone
            // top. x is taken from the selected block, not the zone.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            { D3HL.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - ((lenght/3) - gap1 / 2), mainZone.transform.position.y - (t / 2), door); }
            else { D3HL.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - ((lenght/3) - gap1 / 2), mainZone.transform.position.y, door); };
            D3HL.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3HL.name = "D3HL";
            D3HL.tag = "Door";
            D3HL.layer = 8;

            // In this branch the panels are parented to and linked with mainZone, not
            // MAIN.ZONEsellected.
            D3HL.transform.parent = mainZone.transform;

            //panel parent-child
            D3HL.AddComponent<ParentChild>();
            D3HL.GetComponent<ParentChild>().isParent = true;
            D3HL.GetComponent<ParentChild>().isChild = true;
            D3HL.GetComponent<ParentChild>().parentID = D3HL.GetInstanceID();
            D3HL.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(D3HL, MAIN.GOsellected);
            D3HL.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3HL.GetComponent<Panel>().panelMat = "MS101G";
            D3HL.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            D3HL.GetComponent<Panel>().doorIn = false;

            D3HL.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            D3HL.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // Import handle cylinder
            D3HL.AddComponent<Handle>().HandleCylinder( doorType,  handleLocationRight,  0.02f,  0.03f,  0.02f,  0, D3HL);
            //----------------------------------------


            GameObject D3HR = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The right panel repeats the left panel's z, scale and y rules with the x offset
            // added.
            float rdoor = mainZone.transform.position.z - (wid / 2 + (t / 2) + 0.0001f);
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            { D3HR.transform.localScale = new Vector3(lenght / 3 - 3 * gap1, high - 2 * gap2, t); }
            else { D3HR.transform.localScale = new Vector3(lenght / 3 - 2 * gap1, high - 2 * gap1, t); };

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            { D3HR.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + ((lenght/3) - gap1 / 2), mainZone.transform.position.y - (t / 2), rdoor); }
            else { D3HR.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + ((lenght/3) - gap1 / 2), mainZone.transform.position.y, rdoor); };
            D3HR.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3HR.name = "D3HR";
            D3HR.tag = "Door";
            D3HR.layer = 8;

            D3HR.transform.parent = mainZone.transform;

            //panel parent-child
            D3HR.AddComponent<ParentChild>();
            D3HR.GetComponent<ParentChild>().isParent = true;
            D3HR.GetComponent<ParentChild>().isChild = true;
            D3HR.GetComponent<ParentChild>().parentID = D3HR.GetInstanceID();
            D3HR.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            // Registered against the block, like every panel in this method.
            Panel.addPanelData(D3HR, MAIN.GOsellected);
            D3HR.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3HR.GetComponent<Panel>().panelMat = "MS101G";
            D3HR.GetComponent<Panel>().doorIn = false;

            D3HR.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            D3HR.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            D3HR.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // Import handle cylinder
            D3HR.AddComponent<Handle>().HandleCylinder( doorType,  handleLocationLeft,  0.02f,  0.03f,  0.02f,  0, D3HR);
            //----------------------------------------

            GameObject D3HM = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The middle panel follows the same rules, centred on the block's x with no offset.
            float mdoor = mainZone.transform.position.z - (wid / 2 + (t / 2) + 0.0001f);
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            { D3HM.transform.localScale = new Vector3(lenght / 3 - 3 * gap1, high - 2 * gap2, t); }
            else { D3HM.transform.localScale = new Vector3(lenght / 3 - 2 * gap1, high - 2 * gap1, t); };

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            { D3HM.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, mainZone.transform.position.y - (t / 2), mdoor); }
            else { D3HM.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, mainZone.transform.position.y, mdoor); };
            D3HM.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3HM.name = "D3HM";
            D3HM.tag = "Door";
            D3HM.layer = 8;

            // Parenting after the world scale is set keeps the computed size, as in the other
            // branches.
            D3HM.transform.parent = mainZone.transform;

            //panel parent-child
            D3HM.AddComponent<ParentChild>();
            D3HM.GetComponent<ParentChild>().isParent = true;
            D3HM.GetComponent<ParentChild>().isChild = true;
            D3HM.GetComponent<ParentChild>().parentID = D3HM.GetInstanceID();
            D3HM.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(D3HM, MAIN.GOsellected);
            D3HM.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3HM.GetComponent<Panel>().panelMat = "MS101G";
            D3HM.GetComponent<Panel>().doorIn = false;

            D3HM.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            D3HM.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            D3HM.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // Import handle cylinder
            D3HM.AddComponent<Handle>().HandleCylinder( doorType,  handleLocationRight,  0.02f,  0.03f,  0.02f,  0, D3HM);
            //----------------------------------------
        }
    }
}

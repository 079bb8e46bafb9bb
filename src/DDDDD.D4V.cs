/*
 * Replaces the current selection with four stacked horizontal door leaves in material MS101G. Each
 * leaf is a cube a quarter of the available height high, minus gaps. The MAIN selection flags
 * choose at most one of three branches: a selected door is split and destroyed, a selected zone
 * without a door is filled, or a selected panel is covered in front of its descendant named
 * "Zone", with sizes adjusted by the panel's frameType. Every leaf is parented under a zone,
 * linked to it through ParentChild IDs, given Panel data copied from MAIN.GOsellected, and given
 * its own Handle. The class fields t, gap1, gap2 and mainZone carry the thickness, the gaps and
 * the found zone between the steps.
 */
using UnityEngine;

public partial class DDDDD : MonoBehaviour
{
    /// <summary>
    /// doorType and handleLocation are passed unchanged to every HandleCylinder call, so all four
    /// leaves get the same handle settings. Nothing is returned; the method works through MAIN's
    /// selection state, the class fields and the objects it creates.
    /// </summary>
    public void D4V(string doorType, string handleType, string handleLocation)
    {

        // The three conditions exclude each other: this one needs _issellectedDoor true, while the
        // other two need it false and differ on _issellectedZone. So at most one branch runs per
        // call, and none runs when _issellected is false.
        if (MAIN._issellected && MAIN._issellectedDoor)
        {
            //4V type door variables
            t = MAIN.GOsellected.GetComponent<Panel>().panelT; //get panel thickness
            // The leaves are parented under the zone stored in the door's Panel.ZoneParent rather
            // than under the door, because the door is destroyed at the end of this branch.
            // MAIN.ZONEsellected is overwritten here and keeps the new value after the call.
            MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent; //zone of the selected door

            float doorX;
            float doorY;
            float doorZ;


            //Bottom part of the door
            doorX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            // Renderer bounds are the world-space axis-aligned box, so doorX and doorY are the
            // door's world width and height; for a rotated door they are the box extents, not its
            // local size.
            doorY = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            doorZ = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;

            // Each leaf in this branch keeps the door's full width doorX with no side gap, is t
            // deep, and is a quarter of doorY minus 2*gap1 high.
            GameObject doorD = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float doorDZ = MAIN.DOORsellected.transform.position.z;
            doorD.transform.localScale = new Vector3(doorX, doorY / 4 - (2 * gap1), t);
            // Leaf centers sit at 3/8 and 1/8 of doorY above and below the door center, each moved
            // gap1/2 toward the middle. Example with doorY 2 and gap1 0.01: each leaf is 0.48
            // high, centers are at -0.745, -0.245, 0.245 and 0.745, so the leaves span
            // -0.985..-0.505, -0.485..-0.005, 0.005..0.485 and 0.505..0.985. That leaves 0.02
            // between each outer and middle leaf and 0.01 at the center.
            doorD.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y - ((doorY / 4 + doorY / 8) - gap1 / 2), doorDZ);
            doorD.GetComponent<Renderer>().material = MAIN.matMS101G;
            doorD.name = "D4B";
            doorD.tag = "Door";
            doorD.layer = 8;
            // Position and scale are set in world terms before parenting. Assigning
            // transform.parent keeps the world position, rotation and scale, so the zone's own
            // scale does not change the leaf's size on screen.
            doorD.transform.parent = MAIN.ZONEsellected.transform;
            // The leaf is marked as both parent and child. parentID is its own instance ID and
            // childID copies the zone's parentID, which is how the leaf refers back to its zone.
            // If the zone has no ParentChild component, GetComponent returns null on the childID
            // line and that assignment throws.
            doorD.AddComponent<ParentChild>().isParent = true;
            doorD.GetComponent<ParentChild>().isChild = true;
            doorD.GetComponent<ParentChild>().parentID = doorD.GetInstanceID();
            doorD.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            // Panel data is copied from MAIN.GOsellected, the selected panel, and the lines below
            // then set the material, color name, door flag and parents. Those lines read a Panel
            // component on the leaf, so this call has to leave one there.
            Panel.addPanelData(doorD, MAIN.GOsellected);
            doorD.GetComponent<Panel>().panelMaterial = MAIN.matMS101G; //assign the material to the panel script
            // panelMat holds the material's name as a string next to the Material reference in
            // panelMaterial; both are set to MS101G so they agree.
            doorD.GetComponent<Panel>().panelMat = "MS101G"; // assign the color to the panel script
            doorD.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            doorD.GetComponent<Panel>().doorIn = false;
            // ZoneParent and GoParent both end up pointing at the same zone object the leaf was
            // parented under.
            doorD.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            doorD.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            //handle cylinder
            doorD.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, .03f, .02f, 0, doorD);//handle    

            //Top part of the door
            //DDDV door
            GameObject doorDT = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The top leaf reuses the door's z, so all four leaves in this branch lie in the
            // door's own plane.
            float doorDTZ = MAIN.DOORsellected.transform.position.z;
            doorDT.transform.localScale = new Vector3(doorX, doorY / 4 - (2 * gap1), t);
            // The top leaf mirrors the bottom one about the door center: it has the same size and
            // z, and its y offset has the opposite sign.
            doorDT.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y + ((doorY / 4 + doorY / 8) - gap1 / 2), doorDTZ);
            doorDT.GetComponent<Renderer>().material = MAIN.matMS101G;
            doorDT.name = "D4T";
            doorDT.tag = "Door";
            doorDT.layer = 8;
            doorDT.transform.parent = MAIN.ZONEsellected.transform;
            doorDT.AddComponent<ParentChild>().isParent = true;
            doorDT.GetComponent<ParentChild>().isChild = true;
            doorDT.GetComponent<ParentChild>().parentID = doorDT.GetInstanceID();
            doorDT.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(doorDT, MAIN.GOsellected);
            doorDT.GetComponent<Panel>().panelMaterial = MAIN.matMS101G; //assign the material to the panel script
            doorDT.GetComponent<Panel>().panelMat = "MS101G"; // assign the color to the panel script 
            doorDT.GetComponent<Panel>().doorIn = false;
            doorDT.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            doorDT.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            doorDT.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            //handle cylinder
            doorDT.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, .03f, .02f, 0, doorDT);//handle  

            //Middle part of the door
            GameObject doorm1V = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float doorm1VZ = MAIN.DOORsellected.transform.position.z;
            doorm1V.transform.localScale = new Vector3(doorX, doorY / 4 - (2 * gap1), t);
            // The lower middle leaf, named D4M1V, sits doorY/8 - gap1/2 below the center; with the
            // example numbers that is -0.245.
            doorm1V.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y - (doorY / 8 - gap1 / 2), doorm1VZ);
            doorm1V.GetComponent<Renderer>().material = MAIN.matMS101G;
            doorm1V.name = "D4M1V";
            doorm1V.tag = "Door";
            doorm1V.layer = 8;
            doorm1V.transform.parent = MAIN.ZONEsellected.transform;
            doorm1V.AddComponent<ParentChild>().isParent = true;
            doorm1V.GetComponent<ParentChild>().isChild = true;
            doorm1V.GetComponent<ParentChild>().parentID = doorm1V.GetInstanceID();
            doorm1V.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(doorm1V, MAIN.GOsellected);
            doorm1V.GetComponent<Panel>().panelMaterial = MAIN.matMS101G; //assign the material to the panel script
            doorm1V.GetComponent<Panel>().panelMat = "MS101G"; // assign the color to the panel script
            doorm1V.GetComponent<Panel>().doorIn = false;
            doorm1V.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            doorm1V.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            doorm1V.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            //handle cylinder
            doorm1V.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, .03f, .02f, 0, doorm1V);//handle

            //Middle part of the door
            GameObject doorm1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float doorm1Z = MAIN.DOORsellected.transform.position.z;
            doorm1.transform.localScale = new Vector3(doorX, doorY / 4 - (2 * gap1), t);
            // The upper middle leaf, named D4M2V, mirrors D4M1V above the center, at 0.245 in the
            // example.
            doorm1.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y + (doorY / 8 - gap1 / 2), doorm1Z);
            doorm1.GetComponent<Renderer>().material = MAIN.matMS101G;
            doorm1.name = "D4M2V";
            doorm1.tag = "Door";
            doorm1.layer = 8;
            doorm1.transform.parent = MAIN.ZONEsellected.transform;
            doorm1.AddComponent<ParentChild>().isParent = true;
            doorm1.GetComponent<ParentChild>().isChild = true;
            doorm1.GetComponent<ParentChild>().parentID = doorm1.GetInstanceID();
            doorm1.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(doorm1, MAIN.GOsellected);
            doorm1.GetComponent<Panel>().panelMaterial = MAIN.matMS101G; //assign the material to the panel script
            doorm1.GetComponent<Panel>().panelMat = "MS101G"; // assign the color to the panel script
            doorm1.GetComponent<Panel>().doorIn = false;
            doorm1.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            doorm1.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            doorm1.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            //handle cylinder
            doorm1.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, .03f, .02f, 0, doorm1);//handle  
            //Destroy the original Selected Door; the selection moves to a new door
            Destroy(MAIN.DOORsellected);
            // Destroy only takes effect at the end of the frame. The selection is moved to the
            // upper middle leaf D4M2V, so a later call with _issellectedDoor still set splits that
            // leaf rather than the destroyed door.
            MAIN.DOORsellected = doorm1;
        }


        // In the zone branch, sizes come from the selected zone's renderer bounds, and the leaves
        // are inset by gap1 on each side as well as between each other.
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            //4V type door variables
            t = MAIN.GOsellected.GetComponent<Panel>().panelT; //get panel thickness

            float doorX;
            float doorY;
            float doorZ;


            //Bottom part of the door
            doorX = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            // doorZ, the zone's world depth, is used only to place the leaves against the zone's
            // face toward negative z.
            doorY = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            doorZ = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject doorD = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float doorDZ;
            // frameType is compared as exact strings. F2, F4 and F5 put the leaves outside the
            // zone; any other value, including null, puts them inside and flush with the face.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // The center is half the zone depth plus half a leaf thickness from the zone
                // center, so the leaf's back face lies on the zone face. Example with zone z 0,
                // depth 0.5 and t 0.018: the center is -0.259 and the leaf spans -0.268 to -0.25.
                doorDZ = MAIN.ZONEsellected.transform.position.z - (doorZ / 2 + t / 2);
            }
            else
            {
                // Here the center is half a thickness back inside. With the same numbers the
                // center is -0.241 and the leaf spans -0.25 to -0.232, so its front face lies on
                // the zone face.
                doorDZ = MAIN.ZONEsellected.transform.position.z - (doorZ / 2 - t / 2);
            }

            // Unlike the door branch, the width loses gap1 at each side. A zone 0.6 wide with gap1
            // 0.01 gives leaves 0.58 wide.
            doorD.transform.localScale = new Vector3(doorX - 2 * gap1, doorY / 4 - 2 * gap1, t);
            // The vertical layout uses the same quarter pattern as the door branch, centered on
            // the zone. All four leaves share the single doorDZ computed above.
            doorD.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y - ((doorY / 4 + doorY / 8) - gap1 / 2), doorDZ);


            doorD.GetComponent<Renderer>().material = MAIN.matMS101G;
            doorD.name = "D4B";
            doorD.tag = "Door";
            doorD.layer = 8;
            // The leaves become children of the zone; the zone is not destroyed or replaced, and
            // MAIN.DOORsellected is left as it was.
            doorD.transform.parent = MAIN.ZONEsellected.transform;
            doorD.AddComponent<ParentChild>().isParent = true;
            doorD.GetComponent<ParentChild>().isChild = true;
            doorD.GetComponent<ParentChild>().parentID = doorD.GetInstanceID();
            doorD.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(doorD, MAIN.GOsellected);
            doorD.GetComponent<Panel>().panelMaterial = MAIN.matMS101G; //assign the material to the panel script
            doorD.GetComponent<Panel>().panelMat = "MS101G"; // assign the color to the panel script
            doorD.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            doorD.GetComponent<Panel>().doorIn = false;
            doorD.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            doorD.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            //handle cylinder
            doorD.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, .03f, .02f, 0, doorD);//handle    

            //Top part of the door
            //DDDV door
            GameObject doorDT = GameObject.CreatePrimitive(PrimitiveType.Cube);

            doorDT.transform.localScale = new Vector3(doorX - 2 * gap1, doorY / 4 - 2 * gap1, t);
            // The top leaf mirrors the bottom one about the zone center, with the same width,
            // height and depth.
            doorDT.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y + ((doorY / 4 + doorY / 8) - gap1 / 2), doorDZ);
            doorDT.GetComponent<Renderer>().material = MAIN.matMS101G;
            doorDT.name = "D4T";
            doorDT.tag = "Door";
            doorDT.layer = 8;
            doorDT.transform.parent = MAIN.ZONEsellected.transform;
            doorDT.AddComponent<ParentChild>().isParent = true;
            doorDT.GetComponent<ParentChild>().isChild = true;
            doorDT.GetComponent<ParentChild>().parentID = doorDT.GetInstanceID();
            doorDT.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(doorDT, MAIN.GOsellected);
            doorDT.GetComponent<Panel>().panelMaterial = MAIN.matMS101G; //assign the material to the panel script
            doorDT.GetComponent<Panel>().panelMat = "MS101G"; // assign the color to the panel script 
            doorDT.GetComponent<Panel>().doorIn = false;
            doorDT.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            doorDT.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            doorDT.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            //handle cylinder
            doorDT.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, .03f, .02f, 0, doorDT);//handle  

            //Middle part of the door
            GameObject doorm1V = GameObject.CreatePrimitive(PrimitiveType.Cube);

            doorm1V.transform.localScale = new Vector3(doorX - 2 * gap1, doorY / 4 - 2 * gap1, t);
            // The lower middle leaf, D4M1V, sits doorY/8 - gap1/2 below the zone center.
            doorm1V.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y - (doorY / 8 - gap1 / 2), doorDZ);
            doorm1V.GetComponent<Renderer>().material = MAIN.matMS101G;
            doorm1V.name = "D4M1V";
            doorm1V.tag = "Door";
            doorm1V.layer = 8;
            doorm1V.transform.parent = MAIN.ZONEsellected.transform;
            doorm1V.AddComponent<ParentChild>().isParent = true;
            doorm1V.GetComponent<ParentChild>().isChild = true;
            doorm1V.GetComponent<ParentChild>().parentID = doorm1V.GetInstanceID();
            doorm1V.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(doorm1V, MAIN.GOsellected);
            doorm1V.GetComponent<Panel>().panelMaterial = MAIN.matMS101G; //assign the material to the panel script
            doorm1V.GetComponent<Panel>().panelMat = "MS101G"; // assign the color to the panel script
            doorm1V.GetComponent<Panel>().doorIn = false;
            doorm1V.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            doorm1V.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            doorm1V.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            //handle cylinder
            doorm1V.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, .03f, .02f, 0, doorm1V);//handle

            //Middle part of the door
            GameObject doorm1 = GameObject.CreatePrimitive(PrimitiveType.Cube);

            doorm1.transform.localScale = new Vector3(doorX - (2 * gap1), doorY / 4 - (2 * gap1), t);
            // The upper middle leaf, D4M2V, mirrors D4M1V above the zone center.
            doorm1.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y + (doorY / 8 - gap1 / 2), doorDZ);
            doorm1.GetComponent<Renderer>().material = MAIN.matMS101G;
            doorm1.name = "D4M2V";
            doorm1.tag = "Door";
            doorm1.layer = 8;
            doorm1.transform.parent = MAIN.ZONEsellected.transform;
            doorm1.AddComponent<ParentChild>().isParent = true;
            doorm1.GetComponent<ParentChild>().isChild = true;
            doorm1.GetComponent<ParentChild>().parentID = doorm1.GetInstanceID();
            doorm1.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(doorm1, MAIN.GOsellected);
            doorm1.GetComponent<Panel>().panelMaterial = MAIN.matMS101G; //assign the material to the panel script
            doorm1.GetComponent<Panel>().panelMat = "MS101G"; // assign the color to the panel script
            doorm1.GetComponent<Panel>().doorIn = false;
            doorm1.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            doorm1.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            doorm1.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            //handle cylinder
            doorm1.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, .03f, .02f, 0, doorm1);//handle  
        }

        //If selected Panel
        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            //4V type door variables
            t = MAIN.GOsellected.GetComponent<Panel>().panelT; //get panel thickness

            //****This is to detect the interior and exterior surface of the zone as we need to build new panels for doors matching the profile*****
            Transform[] children = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            // Searches every Transform under the selected panel, including inactive ones and the
            // panel itself, for objects named "Zone". If several match, the last one visited wins.
            // If none matches, mainZone keeps whatever it held from earlier, and the lines below
            // use that value.
            foreach (Transform child in children)
            {
                // The name comparison is exact and case-sensitive.
                if (child.name == "Zone")
                {
                    mainZone = child;
                    mainZone.GetComponent<ParentChild>().parentID = child.GetComponent<ParentChild>().parentID;
                }
            }


            float doorX;
            float doorY;
            float doorZ;


            //Bottom part of the door
            doorX = mainZone.GetComponent<Renderer>().bounds.size.x + 2 * t;
            // Width and height start as the zone size plus one thickness t on each side, and
            // frameType then takes some of that back. Example with a zone 0.6 by 2.0 and t 0.02:
            // the start is 0.64 by 2.04. F2 and F4 give 0.6 by 2.0, F3 gives 0.64 by 2.02, F5
            // gives 0.6 by 2.02, and any other value keeps 0.64 by 2.04.
            doorY = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
            doorZ = mainZone.GetComponent<Renderer>().bounds.size.z;

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
            {
                doorX -= 2 * t;
                doorY -= 2 * t;
            }
            // F3 removes t from the height only, and the width keeps the extra 2*t.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
            {
                doorY -= t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F4")
            {
                doorX -= 2 * t;
                doorY -= 2 * t;
            }
            // F5 returns the width to the zone width but removes only one t from the height, like
            // F3.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                doorX -= 2 * t;
                doorY -= t;
            }

            GameObject doorD = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // In this branch the leaves always sit outside the zone face, whatever the frameType.
            // The extra 0.0001 keeps the leaf's back face from coinciding with the zone face.
            float doorDZ = mainZone.transform.position.z - (doorZ / 2 + t / 2 + 0.0001f);
            // For F2, F4 and F5 the width loses gap2 per side instead of gap1, and the height
            // loses 3*gap1 instead of 2*gap1. The centers still follow the quarter pattern, so
            // each leaf is gap1 shorter and the spaces between leaves grow by gap1.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                doorD.transform.localScale = new Vector3(doorX - 2 * gap2, doorY / 4 - (3 * gap1), t);
            } else
            {
                doorD.transform.localScale = new Vector3(doorX - 2 * gap1, doorY / 4 - (2 * gap1), t);
            }
            // F3 and F5 removed t from doorY only, and this shift moves every leaf down by t/2.
            // The stack then runs from t below the zone bottom up to the zone top. With the 2.0
            // high zone and t 0.02, the envelope runs from -1.02 to 1.0 around the zone center,
            // ignoring gaps.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {                
                doorD.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y - ((doorY / 4 + doorY / 8) - gap1 / 2)-t/2, doorDZ);
            } else
            {
                doorD.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y - ((doorY / 4 + doorY / 8) - gap1 / 2), doorDZ);
            }
            doorD.GetComponent<Renderer>().material = MAIN.matMS101G;
            doorD.name = "D4B";
            doorD.tag = "Door";
            doorD.layer = 8;
            // Leaves are parented under the found zone, not MAIN.ZONEsellected, which this branch
            // neither reads nor changes.
            doorD.transform.parent = mainZone.transform;
            doorD.AddComponent<ParentChild>().isParent = true;
            doorD.GetComponent<ParentChild>().isChild = true;
            doorD.GetComponent<ParentChild>().parentID = doorD.GetInstanceID();
            // childID comes from mainZone's ParentChild, so the found zone must carry that
            // component or this line throws.
            doorD.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(doorD, MAIN.GOsellected);
            doorD.GetComponent<Panel>().panelMaterial = MAIN.matMS101G; //assign the material to the panel script
            doorD.GetComponent<Panel>().panelMat = "MS101G"; // assign the color to the panel script
            doorD.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            doorD.GetComponent<Panel>().doorIn = false;
            doorD.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            doorD.GetComponent<Panel>().GoParent = mainZone.gameObject;
            //handle cylinder
            doorD.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, .03f, .02f, 0, doorD);//handle    

            //Top part of the door
            //DDDV door
            GameObject doorDT = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The top leaf repeats the bottom leaf's z, size rule and t/2 shift, with the y offset
            // mirrored.
            float doorDTZ = mainZone.transform.position.z - (doorZ / 2 + t / 2+0.0001f) ;
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                doorDT.transform.localScale = new Vector3(doorX - 2 * gap2, doorY / 4 - (3 * gap1), t);
            } else
            {
                doorDT.transform.localScale = new Vector3(doorX - 2 * gap1, doorY / 4 - (2 * gap1), t);
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                doorDT.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y + ((doorY / 4 + doorY / 8) - gap1 / 2)-t/2, doorDTZ);
            } else
            {
                doorDT.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y + ((doorY / 4 + doorY / 8) - gap1 / 2), doorDTZ);
            }
            doorDT.GetComponent<Renderer>().material = MAIN.matMS101G;
            doorDT.name = "D4T";
            doorDT.tag = "Door";
            doorDT.layer = 8;
            doorDT.transform.parent = mainZone.transform;
            doorDT.AddComponent<ParentChild>().isParent = true;
            doorDT.GetComponent<ParentChild>().isChild = true;
            doorDT.GetComponent<ParentChild>().parentID = doorDT.GetInstanceID();
            doorDT.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(doorDT, MAIN.GOsellected);
            doorDT.GetComponent<Panel>().panelMaterial = MAIN.matMS101G; //assign the material to the panel script
            doorDT.GetComponent<Panel>().panelMat = "MS101G"; // assign the color to the panel script 
            doorDT.GetComponent<Panel>().doorIn = false;
            doorDT.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            doorDT.GetComponent<Panel>().GoParent = mainZone.gameObject;
            doorDT.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            //handle cylinder
            doorDT.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, .03f, .02f, 0, doorDT);//handle  

            //Middle part of the door
            GameObject doorm1V = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The lower middle leaf uses the same outside z as the others; the stray extra
            // semicolon after it is an empty statement.
            float doorm1VZ = mainZone.transform.position.z - (doorZ / 2 + t / 2 + 0.0001f); ;
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                doorm1V.transform.localScale = new Vector3(doorX - 2 * gap2, doorY / 4 - (3 * gap1), t);
            }
            else
            {
                doorm1V.transform.localScale = new Vector3(doorX - 2 * gap1, doorY / 4 - (2 * gap1), t);
            }
            // The lower middle leaf gets the same t/2 downward shift for F3 and F5, so all four
            // leaves move together.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                doorm1V.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y - (doorY / 8 - gap1 / 2)-t/2, doorm1VZ);
            } else
            {
                doorm1V.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y - (doorY / 8 - gap1 / 2), doorm1VZ);
            }
            doorm1V.GetComponent<Renderer>().material = MAIN.matMS101G;
            doorm1V.name = "D4M1V";
            doorm1V.tag = "Door";
            doorm1V.layer = 8;
            doorm1V.transform.parent = mainZone.transform;
            doorm1V.AddComponent<ParentChild>().isParent = true;
            doorm1V.GetComponent<ParentChild>().isChild = true;
            doorm1V.GetComponent<ParentChild>().parentID = doorm1V.GetInstanceID();
            doorm1V.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(doorm1V, MAIN.GOsellected);
            doorm1V.GetComponent<Panel>().panelMaterial = MAIN.matMS101G; //assign the material to the panel script
            doorm1V.GetComponent<Panel>().panelMat = "MS101G"; // assign the color to the panel script
            doorm1V.GetComponent<Panel>().doorIn = false;
            doorm1V.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            doorm1V.GetComponent<Panel>().GoParent = mainZone.gameObject;
            doorm1V.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            //handle cylinder
            doorm1V.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, .03f, .02f, 0, doorm1V);//handle

            //Middle part of the door
            GameObject doorm1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The upper middle leaf repeats the same z, size and shift rules as the other three.
            float doorm1Z = mainZone.transform.position.z - (doorZ / 2 + t / 2 + 0.0001f);
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                doorm1.transform.localScale = new Vector3(doorX - 2 * gap2, doorY / 4 - (3 * gap1), t);
            }
            else
            {
                doorm1.transform.localScale = new Vector3(doorX - 2 * gap1, doorY / 4 - (2 * gap1), t);
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                doorm1.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y + (doorY / 8 - gap1 / 2)-t/2, doorm1Z);
            } else
            {
                doorm1.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y + (doorY / 8 - gap1 / 2), doorm1Z);
            }
            doorm1.GetComponent<Renderer>().material = MAIN.matMS101G;
            doorm1.name = "D4M2V";
            doorm1.tag = "Door";
            doorm1.layer = 8;
            doorm1.transform.parent = mainZone.transform;
            doorm1.AddComponent<ParentChild>().isParent = true;
            doorm1.GetComponent<ParentChild>().isChild = true;
            doorm1.GetComponent<ParentChild>().parentID = doorm1.GetInstanceID();
            doorm1.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            // Panel data for every leaf in this branch comes from the selected panel itself, the
            // same object whose descendants were searched for the zone.
            Panel.addPanelData(doorm1, MAIN.GOsellected);
            doorm1.GetComponent<Panel>().panelMaterial = MAIN.matMS101G; //assign the material to the panel script
            doorm1.GetComponent<Panel>().panelMat = "MS101G"; // assign the color to the panel script
            doorm1.GetComponent<Panel>().doorIn = false;
            doorm1.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            doorm1.GetComponent<Panel>().GoParent = mainZone.gameObject;
            doorm1.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            //handle cylinder
            doorm1.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, .03f, .02f, 0, doorm1);//handle  
        }

    }

}

/*
 * Replaces a selected door, or fills a selected zone, with three stacked cube panels (bottom, top
 * and middle thirds), using the selection state held in MAIN. D3V runs one of three branches,
 * chosen by MAIN's selection flags. A selected door is split into thirds at its own depth and then
 * destroyed. A selected zone gets three inset panels whose depth depends on the frame type.
 * Otherwise a descendant named Zone is found under the selected object, and its size and the frame
 * type set the panels' size and depth. Every panel is parented to the zone, linked to it through
 * ParentChild IDs, given Panel data from MAIN.GOsellected and given its own Handle, while the
 * class fields t and mainZone carry values between steps.
 */
using UnityEngine;

public partial class DDDDD : MonoBehaviour
{
    /// <summary>
    /// For flags that stay the same between the checks, the three conditions below do not overlap,
    /// so a call runs at most one branch. When MAIN._issellected is false, nothing is built.
    /// doorType and handleLocation are passed straight through to HandleCylinder.
    /// </summary>
    public void D3V(string doorType, string handleType, string handleLocation)
    {
        //SELECTED PANELS ARE DOORS
        if (MAIN._issellected && MAIN._issellectedDoor)
        {
            // t is the class field used as every panel's depth, and it is read from the selected
            // object's panelT, not from the door. ZONEsellected is then set to the door's own
            // zone, so the new panels hang under the zone that held the door.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;

            // Renderer bounds are a world-space axis-aligned box, so x and y are the door's world
            // width and height, including any parent scale or rotation.
            float x = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float y = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            float z = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;

            //PANEL BOTTOM
            GameObject V1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The door's world z is kept, so each third lies in the same plane as the door it
            // replaces.
            float zpos1= MAIN.DOORsellected.transform.position.z;
            // Each third is y/3 - 2*gap1 tall, and the outer thirds are centered y/3 - gap1/2 from
            // the door's center. For example, with y = 0.9 and gap1 = 0.003, each third is 0.294
            // tall, centers sit at -0.2985, 0 and +0.2985, and neighbouring edges are 0.0045
            // apart. The width stays the door's full x.
            V1.transform.localScale = new Vector3(x, y / 3 - 2 * gap1, t);
            V1.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y - (y / 3 - gap1 / 2), zpos1);
            V1.GetComponent<Renderer>().material = MAIN.matMS101G;
            V1.name = "D3B";
            V1.tag = "Door";
            V1.layer = 8;
            //De lo seleccionado, el hijo cuelga del padre
            V1.transform.parent = MAIN.ZONEsellected.transform;
            //en este caso no cuelga más nada
            V1.AddComponent<ParentChild>();
            // The zone must already carry a ParentChild, or reading its parentID throws a
            // NullReferenceException, after the cube has already been created.
            V1.GetComponent<ParentChild>().isParent = true;
            V1.GetComponent<ParentChild>().isChild = true;
            //el ancla hacia abajo es el propio puerta
            V1.GetComponent<ParentChild>().parentID = V1.GetInstanceID();
            //el ancla hacia arriba el padre, la Zone
            V1.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            // The Panel writes below read a Panel from V1, and a new cube primitive has none, so
            // this call must come before them.
            Panel.addPanelData(V1, MAIN.GOsellected);
            // Whatever addPanelData set, panelMaterial and panelMat are fixed to MS101G here,
            // matching the renderer material assigned above.
            V1.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            V1.GetComponent<Panel>().panelMat = "MS101G";
            V1.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            // doorIn = false is set on the same Panel that the GetComponent calls on the following
            // lines return.
            V1.GetComponent<Panel>().doorIn = false;
            V1.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            V1.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            // Each third gets its own Handle with identical size arguments, so one door becomes
            // three handle-bearing panels.
            V1.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, V1);

            //PANEL TOP
            GameObject V2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float zpos2 = MAIN.DOORsellected.transform.position.z;
            V2.transform.localScale = new Vector3(x, y / 3 - 2 * gap1, t);
            // This mirrors the bottom third, with the center y/3 - gap1/2 above the door's center
            // instead of below it.
            V2.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y + (y / 3 - gap1 / 2), zpos2);
            V2.GetComponent<Renderer>().material = MAIN.matMS101G;
            V2.name = "D3T";
            V2.tag = "Door";
            V2.layer = 8;
            // Assigning transform.parent keeps the world position and scale already set, so all
            // placement here is worked out in world units.
            V2.transform.parent = MAIN.ZONEsellected.transform;
            V2.AddComponent<ParentChild>();
            V2.GetComponent<ParentChild>().isParent = true;
            V2.GetComponent<ParentChild>().isChild = true;
            V2.GetComponent<ParentChild>().parentID = V2.GetInstanceID();
            V2.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(V2, MAIN.GOsellected);
            V2.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            V2.GetComponent<Panel>().panelMat = "MS101G";
            V2.GetComponent<Panel>().doorIn = false;
            V2.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            V2.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            V2.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            V2.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, V2);

            //PANEL MIDDLE
            GameObject V3 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float zpos3 = MAIN.DOORsellected.transform.position.z;
            V3.transform.localScale = new Vector3(x, y / 3 - 2 * gap1, t);
            // The middle third sits exactly at the old door's center, which is why it is the one
            // that becomes the selection afterward.
            V3.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y,zpos3);
            V3.GetComponent<Renderer>().material = MAIN.matMS101G;
            V3.name = "D3MV";
            V3.tag = "Door";
            V3.layer = 8;
            V3.transform.parent = MAIN.ZONEsellected.transform;
            V3.AddComponent<ParentChild>();
            V3.GetComponent<ParentChild>().isParent = true;
            V3.GetComponent<ParentChild>().isChild = true;
            V3.GetComponent<ParentChild>().parentID = V3.GetInstanceID();
            V3.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(V3, MAIN.GOsellected);
            V3.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            V3.GetComponent<Panel>().panelMat = "MS101G";
            V3.GetComponent<Panel>().doorIn = false;
            V3.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            V3.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            V3.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            V3.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, V3);

            // The original door is removed only after all three replacements exist, so
            // MAIN.DOORsellected is still valid for the position reads above. Destroy takes effect
            // at the end of the frame, not immediately. The selection then moves to a new door.
            Destroy(MAIN.DOORsellected);
            // The old door's GameObject still exists until the end of the frame, but the selection
            // already points to the middle third. The selection flags are left unchanged.
            MAIN.DOORsellected = V3;
        }

        //SELECTED PANELS ARE ZONES
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor )
        {
            // In this branch the zone itself is measured and left in place. Nothing is destroyed,
            // and the selection does not move.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;

            // These are the zone's world-space bounds, so x, y and z are its full width, height
            // and depth.
            float x = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float y = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float z = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;

            //PANEL BOTTOM
            GameObject V4 = GameObject.CreatePrimitive(PrimitiveType.Cube);

            float zpos4;
            // Frame types F2, F4 and F5 put the panels in front of the zone's -z face, and other
            // types sink them into it. For example, with the zone centered at z = 0, depth 0.5 and
            // t = 0.02, the front face is at -0.25. F2 gives a center of -0.26, so the panel spans
            // -0.27 to -0.25. Other types give -0.24, so it spans -0.25 to -0.23.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                zpos4= MAIN.ZONEsellected.transform.position.z - (z / 2 + t / 2);
            }
            else
            {
                zpos4 = MAIN.ZONEsellected.transform.position.z - (z / 2  -t/2 );
            }


            // Unlike the door branch, the width is inset by gap1 on each side. Height and vertical
            // offsets follow the same thirds rule as the door branch.
            V4.transform.localScale = new Vector3(x - 2 * gap1, y / 3 - 2 * gap1, t);
            V4.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y - (y / 3 - gap1/2), zpos4);
            V4.GetComponent<Renderer>().material = MAIN.matMS101G;
            V4.name = "D3B";
            V4.tag = "Door";
            V4.layer = 8;
            // As in the door branch, parenting keeps the world placement computed above.
            V4.transform.parent = MAIN.ZONEsellected.transform;
            V4.AddComponent<ParentChild>();
            V4.GetComponent<ParentChild>().isParent = true;
            V4.GetComponent<ParentChild>().isChild = true;
            V4.GetComponent<ParentChild>().parentID = V4.GetInstanceID();
            // The childID links to the zone's parentID, so the zone needs a ParentChild component.
            V4.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(V4, MAIN.GOsellected);
            V4.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            V4.GetComponent<Panel>().panelMat = "MS101G";
            V4.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            V4.GetComponent<Panel>().doorIn = false;
            V4.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            V4.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            V4.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, V4);

            //PANEL TOP
            GameObject V5 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // V5 and V6 reuse zpos4, so all three panels share the depth chosen for the bottom
            // one.
            V5.transform.localScale = new Vector3(x - 2 * gap1, y / 3 - 2 * gap1, t);
            V5.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y + (y / 3 - gap1/2), zpos4);
            V5.GetComponent<Renderer>().material = MAIN.matMS101G;
            V5.name = "D3T";
            V5.tag = "Door";
            V5.layer = 8;
            V5.transform.parent = MAIN.ZONEsellected.transform;
            V5.AddComponent<ParentChild>();
            V5.GetComponent<ParentChild>().isParent = true;
            V5.GetComponent<ParentChild>().isChild = true;
            V5.GetComponent<ParentChild>().parentID = V5.GetInstanceID();
            V5.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(V5, MAIN.GOsellected);
            V5.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            V5.GetComponent<Panel>().panelMat = "MS101G";
            V5.GetComponent<Panel>().doorIn = false;
            V5.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            V5.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            V5.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            V5.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, V5);

            //PANEL MIDDLE
            GameObject V6 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            V6.transform.localScale = new Vector3(x - 2 * gap1, y / 3 - 2 * gap1, t);
            // The middle panel is centered on the zone in x and y.
            V6.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y, zpos4);
            V6.GetComponent<Renderer>().material = MAIN.matMS101G;
            V6.name = "D3MV";
            V6.tag = "Door";
            V6.layer = 8;
            V6.transform.parent = MAIN.ZONEsellected.transform;
            V6.AddComponent<ParentChild>();
            V6.GetComponent<ParentChild>().isParent = true;
            V6.GetComponent<ParentChild>().isChild = true;
            V6.GetComponent<ParentChild>().parentID = V6.GetInstanceID();
            V6.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(V6, MAIN.GOsellected);
            V6.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            V6.GetComponent<Panel>().panelMat = "MS101G";
            V6.GetComponent<Panel>().doorIn = false;
            V6.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            V6.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            V6.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            V6.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, V6);
        }
        //SELECTED PANELS FOR GO (IN ORDER TO CREATE ZONE DOORS)
        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // With neither a zone nor a door selected, the panels go on a zone found inside the
            // selected object instead of on MAIN.ZONEsellected, which this branch neither reads
            // nor changes.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;

            //Mirar en los hijos de la seleccion los que se llaman Zone, porque aun pudiendo llamarse igual estar local muy abajo, para eso estan los ID. y añadir esos ID a las nuevas puertas
            Transform[] trans = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            // If several transforms are named Zone, the last one visited wins. If none is,
            // mainZone keeps its earlier value from the class field, and every read below uses
            // that.
            foreach (Transform c in trans)
            {
                if (c.name == "Zone")
                {
                    mainZone = c;
                    mainZone.GetComponent<ParentChild>().parentID = c.GetComponent<ParentChild>().parentID;
                }
            }

            // The size starts as the zone plus t on each side, and frame types then remove some of
            // it. For a 0.6 by 0.9 zone with t = 0.02, the default is 0.64 by 0.94. F2 and F4 give
            // 0.6 by 0.9, F3 gives 0.64 by 0.92, and F5 gives 0.6 by 0.92.
            float x = mainZone.GetComponent<Renderer>().bounds.size.x + 2*t;
            float y = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
            float z = mainZone.GetComponent<Renderer>().bounds.size.z;
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
            {
                x = x - 2 * t;
                y = y - 2 * t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
            {
                y = y - t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F4")
            {
                x = x - 2 * t;
                y = y - 2 * t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                x = x - 2 * t;
                y = y - t;
            }


            //PANEL BOTTOM
            GameObject V7 = GameObject.CreatePrimitive(PrimitiveType.Cube);

            // The panel's back face is placed 0.0001 in front of the zone's -z face. With the zone
            // centered at z = 0, depth 0.5 and t = 0.02, the center is at -0.2601.
            float zpos7 = mainZone.transform.position.z - (z / 2 + t / 2+0.0001f);
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // F2, F4 and F5 inset the width by gap2 per side and take 3*gap1 from each third's
                // height instead of 2*gap1. With y = 0.9 and gap1 = 0.003, each third is 0.291
                // tall instead of 0.294.
                V7.transform.localScale = new Vector3(x - 2 * gap2, y / 3 - 3 * gap1, t);
            }
            else
            {
                V7.transform.localScale = new Vector3(x - 2 * gap1, y / 3 - 2 * gap1, t);
            }


                // For F3 and F5, the height grew by only one t, and this t/2 downward shift puts
                // all of that extra below the zone. The stack's top stays at the zone's top, and
                // its bottom lands t below the zone's bottom.
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                V7.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y - (y / 3 - gap1 / 2)-t/2, zpos7);
            }
            else
            {
                V7.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y - (y / 3 - gap1 / 2), zpos7);
            }
            V7.GetComponent<Renderer>().material = MAIN.matMS101G;
            V7.name = "D3B";
            V7.tag = "Door";
            V7.layer = 8;
            // The panels hang under mainZone, and their ParentChild link uses mainZone's parentID,
            // so that zone needs a ParentChild component.
            V7.transform.parent = mainZone.transform;
            V7.AddComponent<ParentChild>();
            V7.GetComponent<ParentChild>().isParent = true;
            V7.GetComponent<ParentChild>().isChild = true;
            V7.GetComponent<ParentChild>().parentID = V7.GetInstanceID();
            V7.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            // The Panel data is copied from the selected object, not from mainZone, so frame type
            // and other data come from the outer selection.
            Panel.addPanelData(V7, MAIN.GOsellected);
            V7.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            V7.GetComponent<Panel>().panelMat = "MS101G";
            V7.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            V7.GetComponent<Panel>().doorIn = false;
            V7.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            V7.GetComponent<Panel>().GoParent = mainZone.gameObject;
            V7.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, V7);

            //PANEL TOP
            GameObject V8 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // zpos8 is computed the same way as zpos7, so the top panel shares the bottom panel's
            // depth.
            float zpos8 = mainZone.transform.position.z - (z / 2 + t / 2 + 0.0001f);
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                V8.transform.localScale = new Vector3(x - 2 * gap2, y / 3 - 3 * gap1, t);
            }
            else
            {
                V8.transform.localScale = new Vector3(x - 2 * gap1, y / 3 - 2 * gap1, t);
            }

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // The top panel takes the same F3/F5 t/2 shift as the bottom one, so the gaps
                // between the thirds stay equal.
                V8.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y + (y / 3 - gap1 / 2)-t/2, zpos8);
            }
            else
            {
                V8.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y + (y / 3 - gap1 / 2), zpos8);
            }
                V8.GetComponent<Renderer>().material = MAIN.matMS101G;
            V8.name = "D3T";
            V8.tag = "Door";
            V8.layer = 8;
            V8.transform.parent = mainZone.transform;
            V8.AddComponent<ParentChild>();
            V8.GetComponent<ParentChild>().isParent = true;
            V8.GetComponent<ParentChild>().isChild = true;
            V8.GetComponent<ParentChild>().parentID = V8.GetInstanceID();
            V8.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(V8, MAIN.GOsellected);
            V8.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            V8.GetComponent<Panel>().panelMat = "MS101G";
            V8.GetComponent<Panel>().doorIn = false;
            V8.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            V8.GetComponent<Panel>().GoParent = mainZone.gameObject;
            V8.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            V8.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, V8);

            //PANEL MIDDLE
            GameObject V9 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float zpos9 = mainZone.transform.position.z - (z / 2 + t / 2 + 0.0001f);
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                V9.transform.localScale = new Vector3(x - 2 * gap2, y / 3 - 3 * gap1, t);
            }
            else
            {
                V9.transform.localScale = new Vector3(x - 2 * gap1, y / 3 - 2 * gap1, t);
            }

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // The middle panel is shifted by t/2 as well, which keeps it centered within the
                // extended height for F3 and F5.
                V9.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y-t/2, zpos9);
            }
            else
            {
                V9.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y, zpos9);
            }
            V9.GetComponent<Renderer>().material = MAIN.matMS101G;
            V9.name = "D3MV";
            V9.tag = "Door";
            V9.layer = 8;
            V9.transform.parent = mainZone.transform;
            V9.AddComponent<ParentChild>();
            V9.GetComponent<ParentChild>().isParent = true;
            V9.GetComponent<ParentChild>().isChild = true;
            V9.GetComponent<ParentChild>().parentID = V9.GetInstanceID();
            V9.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            // As with the other panels, the Panel writes that follow depend on addPanelData
            // running first.
            Panel.addPanelData(V9, MAIN.GOsellected);
            V9.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            V9.GetComponent<Panel>().panelMat = "MS101G";
            V9.GetComponent<Panel>().doorIn = false;
            V9.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            V9.GetComponent<Panel>().GoParent = mainZone.gameObject;
            V9.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            // The middle panel gets the same Handle as the other two. In this branch no selection
            // is changed afterward.
            V9.AddComponent<Handle>().HandleCylinder(doorType, handleLocation,0.02f,0.03f,0.02f, 0, V9);
        }
    }

}

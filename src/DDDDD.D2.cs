/*
 * D2 replaces a selection with a pair of side-by-side door leaves: cube primitives named D2L and
 * D2R, tagged "Door". Which branch runs depends on the MAIN selection flags, and the three
 * conditions are written to exclude one another. A selected door is split into two halves that
 * replace it. A selected zone gets two new leaves sized from its bounds. A selected object with
 * neither a zone nor a door selected gets two leaves sized from its child named "Zone", adjusted
 * by frame type. In every branch each leaf gets ParentChild ids, Panel data through
 * Panel.addPanelData, a zone parent and a cylinder handle, and each branch reads or writes the
 * shared fields t, gap1, gap2 and mainZone.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class DDDDD : MonoBehaviour
{




    /// <summary>
    /// doorType and the handle locations are passed through to Handle.HandleCylinder. The left leaf
    /// receives handleLocationRight and the right leaf receives handleLocationLeft.
    /// </summary>
    public void D2(string doorType, string handleType, string handleLocationRight, string handleLocationLeft)
    {
        
        // Door branch: the selected door is split into two halves that inherit its material, its
        // panelMat and its doorIn value.
        if (MAIN._issellected && MAIN._issellectedDoor)
        {
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            // The zone comes from the old door's Panel.ZoneParent, so both halves attach to the
            // same zone that held the door.
            MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;
            // Renderer bounds are world-space, so DX, DY and DZ are the door's world size rather
            // than its localScale.
            float DX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float DY = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            float DZ = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;


            //LEFT
            GameObject cubeA1L = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Each half is DX/2 - gap1 wide and its centre is offset by DX/4 - gap1/2. With DX =
            // 1.0 and gap1 = 0.004, each half is 0.496 wide and its centre is 0.248 from the
            // door's centre. The halves meet at the door's centre, and gap1 is trimmed from each
            // outer edge.
            cubeA1L.transform.localScale = new Vector3(DX / 2 - gap1, DY, DZ);
            cubeA1L.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x - (DX / 4 - gap1 / 2), MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);
            cubeA1L.GetComponent<Renderer>().material = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            cubeA1L.name = "D2L";
            cubeA1L.tag = "Door";
            cubeA1L.layer = 8;
            // Each leaf is flagged as both parent and child. parentID holds the leaf's own
            // instance id and childID holds the zone's id.
            cubeA1L.AddComponent<ParentChild>().isParent = true;
            cubeA1L.GetComponent<ParentChild>().isChild = true;
            cubeA1L.GetComponent<ParentChild>().parentID = cubeA1L.GetInstanceID();
            cubeA1L.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();

            // The lines below read a Panel on the new cube, and CreatePrimitive does not add one,
            // so this call has to come before them.
            Panel.addPanelData(cubeA1L, MAIN.GOsellected);
            cubeA1L.GetComponent<Panel>().panelMaterial = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            cubeA1L.GetComponent<Panel>().panelMat = MAIN.DOORsellected.GetComponent<Panel>().panelMat;
            cubeA1L.GetComponent<Panel>().doorIn = MAIN.DOORsellected.GetComponent<Panel>().doorIn;

            cubeA1L.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            cubeA1L.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // The zone's own Panel records the zone's id, so the halves' zoneParentID matches it.
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // Unity's parent setter keeps the world position, so the world coordinates computed
            // above survive the reparenting.
            cubeA1L.transform.parent = MAIN.ZONEsellected.transform;

            cubeA1L.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // LEFT HANDLE
            cubeA1L.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0, cubeA1L);


            //RIGHT

            GameObject cubeA1R = GameObject.CreatePrimitive(PrimitiveType.Cube);
            cubeA1R.transform.localScale = new Vector3(DX / 2 - gap1, DY, DZ);
            // This mirrors the left half: the same width, with the centre offset added instead of
            // subtracted.
            cubeA1R.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x + (DX / 4 - gap1 / 2), MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);
            cubeA1R.GetComponent<Renderer>().material = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            cubeA1R.name = "D2R";
            cubeA1R.tag = "Door";
            cubeA1R.layer = 8;
            cubeA1R.AddComponent<ParentChild>().isParent = true;
            cubeA1R.GetComponent<ParentChild>().isChild = true;
            cubeA1R.GetComponent<ParentChild>().parentID = cubeA1R.GetInstanceID();
            cubeA1R.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();

            Panel.addPanelData(cubeA1R, MAIN.GOsellected);
            cubeA1R.GetComponent<Panel>().panelMaterial = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            cubeA1R.GetComponent<Panel>().panelMat = MAIN.DOORsellected.GetComponent<Panel>().panelMat;
            cubeA1R.GetComponent<Panel>().doorIn = MAIN.DOORsellected.GetComponent<Panel>().doorIn;



            cubeA1R.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            cubeA1R.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            cubeA1R.transform.parent = MAIN.ZONEsellected.transform;
            cubeA1R.GetComponent<Panel>().GoParent = MAIN.GOsellected;

           

            // RIGHT HANDLE
            cubeA1R.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0, cubeA1R);


            // Unity's Destroy takes effect at the end of the frame. Pointing DOORsellected at the
            // right half keeps the selection on a live door object.
            Destroy(MAIN.DOORsellected);
            MAIN.DOORsellected = cubeA1R;
        }


        // Zone branch: two new leaves are built inside the selected zone, with a fixed material
        // and doorIn set to true.
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            float ZX = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float ZY = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float ZZ = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;


            //FINE PANEL

            //LEFT

            GameObject fpanL = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The width is ZX/2 - 3*gap1 and the height is ZY - 2*gap2. With ZX = 1.0 and gap1 =
            // 0.004, each leaf is 0.488 wide with its centre 0.248 off the zone's centre. That
            // leaves 0.008 at each outer edge and 0.008 between the two leaves.
            fpanL.transform.localScale = new Vector3((ZX / 2) - (gap1 * 3), ZY - (gap2 * 2), t);


            float dposz;
            // For F2, F4 and F5 frames the leaf sits entirely outside the zone's minimum-z face.
            // For other frame types its outer face lies flush with that face. With zone z = 0, ZZ
            // = 0.5 and t = 0.018, the centre z is -0.259 for F2 and -0.241 otherwise.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType=="F2" || MAIN.GOsellected.GetComponent<Panel>().frameType=="F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                dposz= MAIN.ZONEsellected.transform.position.z - (ZZ / 2 + t / 2);
            }
            else
            {
                dposz = MAIN.ZONEsellected.transform.position.z - (ZZ / 2 - t / 2);
            }
            fpanL.transform.position = new Vector3( MAIN.ZONEsellected.transform.position.x - (ZX / 4 - gap1 / 2), MAIN.ZONEsellected.transform.position.y,dposz);
            Debug.Log(MAIN.ZONEsellected.transform.position.x);
            // The material and the panelMat name are fixed here rather than copied from a door,
            // and the two must stay in step.
            fpanL.GetComponent<Renderer>().material = MAIN.matMS101G;
            fpanL.name = "D2L";
            fpanL.tag = "Door";
            fpanL.layer = 8;
            fpanL.AddComponent<ParentChild>().isParent = true;
            fpanL.GetComponent<ParentChild>().isChild = true;
            fpanL.GetComponent<ParentChild>().parentID = fpanL.GetInstanceID();
            fpanL.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();

            Panel.addPanelData(fpanL, MAIN.GOsellected);
            fpanL.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            fpanL.GetComponent<Panel>().panelMat = "MS101G";
            fpanL.GetComponent<Panel>().doorIn = true;

            fpanL.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            fpanL.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            fpanL.transform.parent = MAIN.ZONEsellected.transform;

            fpanL.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // LEFT HANDLE
            fpanL.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0, fpanL);


            //RIGHT

            GameObject fpanR = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The right leaf repeats the left leaf's size and depth logic so that the pair stays
            // symmetric.
            fpanR.transform.localScale = new Vector3((ZX / 2) - (gap1 * 3), ZY - (gap2 * 2), t);

            float dposz2;
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                dposz2 = MAIN.ZONEsellected.transform.position.z - (ZZ / 2 + t / 2);
            }
            else
            {
                dposz2 = MAIN.ZONEsellected.transform.position.z - (ZZ / 2 - t / 2);
            }
            // The centre offset is mirrored to the positive-x side of the zone.
            fpanR.transform.position = new Vector3( MAIN.ZONEsellected.transform.position.x + (ZX / 4 - gap1 / 2), MAIN.ZONEsellected.transform.position.y, dposz2);
            fpanR.GetComponent<Renderer>().material = MAIN.matMS101G;
            fpanR.name = "D2R";
            fpanR.tag = "Door";
            fpanR.layer = 8;
            fpanR.AddComponent<ParentChild>().isParent = true;
            fpanR.GetComponent<ParentChild>().isChild = true;
            fpanR.GetComponent<ParentChild>().parentID = fpanR.GetInstanceID();
            fpanR.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();

            Panel.addPanelData(fpanR, MAIN.GOsellected);
            fpanR.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            fpanR.GetComponent<Panel>().panelMat = "MS101G";
            fpanR.GetComponent<Panel>().doorIn = true;

            fpanR.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            fpanR.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            fpanR.transform.parent = MAIN.ZONEsellected.transform;

            fpanR.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // RIGHT HANDLE
            fpanR.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0, fpanR);
        }




        // Whole-object branch: the leaves are sized from the inner zone found under the selected
        // object, and their doorIn is set to false.
        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;

            // Passing true includes inactive children. When several children are named "Zone", the
            // last one found wins. When none is found, mainZone keeps whatever value it already
            // held.
            Transform[] allchildrenT = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform T in allchildrenT)
            {
                if (T.name == "Zone")
                {
                    mainZone = T;
                    mainZone.GetComponent<ParentChild>().parentID = T.GetComponent<ParentChild>().parentID;

                }
            }

            // The zone size is first grown by t on every side in x and y, and the frame type then
            // takes some of that back. With a 0.8 by 0.6 zone and t = 0.02 the start is 0.84 by
            // 0.64. F2 and F4 give 0.8 by 0.6, F3 gives 0.84 by 0.62, F5 gives 0.8 by 0.62, and
            // any other frame type stays at 0.84 by 0.64.
            float IZONEx = mainZone.GetComponent<Renderer>().bounds.size.x + (t * 2);
            float IZONEy = mainZone.GetComponent<Renderer>().bounds.size.y + (t * 2);
            float IZONEz = mainZone.GetComponent<Renderer>().bounds.size.z;

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
            {
                IZONEx = IZONEx - (t * 2);
                IZONEy = IZONEy - (t * 2);
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
            {
                IZONEy = IZONEy - (t);
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F4")
            {
                IZONEx = IZONEx - (t * 2);
                IZONEy = IZONEy - (t * 2);
            }

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                IZONEx = IZONEx - (t * 2);
                IZONEy = IZONEy - (t);
            }


            // LEFT

            GameObject fpanL = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The leaf sits in front of the zone's minimum-z face, with an extra 0.0001 so that
            // the leaf's back face does not coincide with that face.
            float dposz = mainZone.transform.position.z - ((IZONEz / 2) + (t / 2) + 0.0001f);
            // F2, F4 and F5 use 3*gap1 horizontally and gap2 vertically. Other frame types use
            // 2*gap1 on both axes.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                fpanL.transform.localScale = new Vector3((IZONEx / 2) - (gap1 * 3), IZONEy - (gap2 * 2), t);
            }
            else
            {
                fpanL.transform.localScale = new Vector3((IZONEx / 2) - (gap1 * 2), IZONEy - (gap1 * 2), t);
            }

            // F3 and F5 take t off the height only once, so the centre drops by t/2. This lowers
            // the top edge by t and keeps the bottom edge where it was.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3"  || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // The x position is measured from the selected object's centre, while y and z come
                // from mainZone.
                fpanL.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - (IZONEx / 4 - gap1 / 2), mainZone.transform.position.y - (t / 2), dposz);
            }
            else
            {
                fpanL.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - (IZONEx / 4 - gap1 / 2), mainZone.transform.position.y, dposz);
            }
             
            fpanL.GetComponent<Renderer>().material = MAIN.matMS101G;
            fpanL.name = "D2L";
            fpanL.tag = "Door";
            fpanL.layer = 8;
            // Here the leaf is parented before ParentChild and Panel data are added. The world
            // position set above is still kept by Unity's parent setter.
            fpanL.transform.parent = mainZone.transform;
            fpanL.AddComponent<ParentChild>().isParent = true;
            fpanL.GetComponent<ParentChild>().isChild = true;
            fpanL.GetComponent<ParentChild>().parentID = fpanL.GetInstanceID();
            // childID copies the zone's ParentChild.parentID rather than the zone's instance id,
            // which the other two branches use.
            fpanL.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

            Panel.addPanelData(fpanL, MAIN.GOsellected);
            fpanL.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            fpanL.GetComponent<Panel>().panelMat = "MS101G";

            fpanL.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            fpanL.GetComponent<Panel>().doorIn = false;
            fpanL.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            fpanL.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // LEFT HANDLE
            fpanL.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0, fpanL);


            //RIGHT

            GameObject fpanR = GameObject.CreatePrimitive(PrimitiveType.Cube);

            // The right leaf uses the same depth formula as the left leaf, so the two lie in one
            // plane.
            float dposz1 = mainZone.transform.position.z - ((IZONEz / 2) + (t / 2) + 0.0001f);
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4"  || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                fpanR.transform.localScale = new Vector3((IZONEx / 2) - (gap1 * 3), IZONEy - (gap2 * 2), t);
            }
            else
            {
                fpanR.transform.localScale = new Vector3((IZONEx / 2) - (gap1 * 2), IZONEy - (gap1 * 2), t);
            }

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // This mirrors the left leaf: the offset is added to the selected object's x, and
                // the same F3/F5 drop of t/2 applies.
                fpanR.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + (IZONEx / 4 - gap1 / 2), mainZone.transform.position.y- (t / 2), dposz1);
            }
            else
            {
                fpanR.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + (IZONEx / 4 - gap1 / 2), mainZone.transform.position.y , dposz1);
            }

            fpanR.GetComponent<Renderer>().material = MAIN.matMS101G;
            fpanR.name = "D2R";
            fpanR.tag = "Door";
            fpanR.layer = 8;
            fpanR.transform.parent = mainZone.transform;
            fpanR.AddComponent<ParentChild>().isParent = true;
            fpanR.GetComponent<ParentChild>().isChild = true;
            fpanR.GetComponent<ParentChild>().parentID = fpanR.GetInstanceID();
            // As for the left leaf, the zone link comes from mainZone's ParentChild.parentID.
            fpanR.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

            Panel.addPanelData(fpanR, MAIN.GOsellected);
            fpanR.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            fpanR.GetComponent<Panel>().panelMat = "MS101G";
            fpanR.GetComponent<Panel>().doorIn = false;

            fpanR.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            fpanR.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // RIGHT HANDLE
            fpanR.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0, fpanR);
        }


    }
}

/*
 * Puts small cube markers at the corners of the selected object, plus face centres for walls, and
 * snaps or measures between chosen corners. CreateOsnapPoint clears objects tagged "Osnap", sizes
 * markers from the main camera's orthographic size and parents them to MAIN.GOsellected, with
 * CreateOsnapPointBase doing the shared setup. Each osnapP method reads one corner of whatever
 * MAIN.GOsellected holds: a first call records a start corner, and a later call with startOsnap
 * set moves the start object so that corner meets the same corner of the destination. With
 * DimClass.readyDim set, the same two steps fill DimClass's dimension points instead. Progress
 * lives in static flags shared with MAIN and DimClass.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Its static fields carry the snap state between calls and are shared by every Osnap instance, so
/// a start corner recorded through one instance is used by a destination call on another.
/// </summary>
public class Osnap : MonoBehaviour
{
    /// <summary>
    /// Latch for the snap start: while it is false, the next osnapP call records GoStartOsn and
    /// pointStartOsn and sets it to true. Nothing in this class sets it back to false.
    /// </summary>
    public static bool _isOsnap;
    /// <summary>
    /// The osnapP methods check it to decide whether the current call is the destination step. No
    /// code in this class assigns it.
    /// </summary>
    public static Boolean startOsnap;
    public static bool _isOsnapStretch;
    public static Boolean startOsnapStretch;
    /// <summary>
    /// Guard for CreateOsnapPoint: once it is true, later calls return before touching any markers.
    /// This class never clears it, so a second call here does nothing until it is false again.
    /// </summary>
    public static bool _isOsnapCreate = false;
    /// <summary>
    /// Start corner in world coordinates. It is captured once per snap while _isOsnap is false and
    /// read again by the destination step.
    /// </summary>
    public static Vector3 pointStartOsn;
    /// <summary>
    /// Corner of the destination object, used only to compute the shift applied to GoStartOsn.
    /// </summary>
    public static Vector3 pointDestinationOsn;
    /// <summary>
    /// The object the destination step moves. It is whatever MAIN.GOsellected held when the start
    /// corner was recorded.
    /// </summary>
    public static GameObject GoStartOsn;
    /// <summary>
    /// The object whose corner was read in the last destination step. It is never moved here.
    /// </summary>
    public static GameObject GoDestinationOsn;
    /// <summary>
    /// Marker edge lengths from the last CreateOsnapPoint call, which sets all three to the same
    /// clamped value.
    /// </summary>
    public float osnapW;
    public float osnapH;
    public float osnapD;
    /// <summary>
    /// Result of the last search for objects tagged "Osnap". It is used only to destroy the old
    /// markers.
    /// </summary>
    public GameObject[] ArrayOsnap;
    public List<GameObject> ListOsnapPoint = new List<GameObject>();

    /// <summary>
    /// Creates the markers for MAIN.GOsellected. Old markers are removed first, then eight yellow
    /// corner cubes are placed, and an object whose Panel says "Wall" also gets six red face-centre
    /// cubes.
    /// </summary>
    public void CreateOsnapPoint()
    {

        // Does nothing unless MAIN reports a selection; _isOsnapCreate is checked only after that.
        if (MAIN._issellected)
        {
            // The first call sets _isOsnapCreate and continues. Any call made while it is already
            // true returns with no change, so the existing markers stay.
            if (_isOsnapCreate == false)
            {
                _isOsnapCreate = true;
            }
            else
            {
                return;
            }

            //удаление вначале старых точек привязки
            ArrayOsnap = GameObject.FindGameObjectsWithTag("Osnap");
            // With no tagged objects the array is empty and the loop does nothing.
            if (ArrayOsnap != null)
            {
                foreach (var WL in ArrayOsnap)
                {
                    // Unity defers Destroy to the end of the frame, so the old markers still exist
                    // while the new ones are built below. The new ones are not in ArrayOsnap, so
                    // they are not removed.
                    Destroy(WL);
                }
            }



            //настройка размеров точки Osnap
            float scaleOsnap = 0.15f * Camera.main.orthographicSize;
            // Marker size follows the camera zoom. An orthographicSize of 0.5 gives 0.075. A size
            // of 5 gives 0.75, which is cut to 0.2. A size of 0.05 gives 0.0075, which is raised
            // to 0.01.
            if (scaleOsnap < 0.01f)
                scaleOsnap = 0.01f;
            if (scaleOsnap > 0.2f)
                scaleOsnap = 0.2f;
            // The inline cubes read these fields, while the cubes set up through
            // CreateOsnapPointBase get scaleOsnap directly; both hold the same number.
            osnapW = scaleOsnap;
            osnapH = scaleOsnap;
            osnapD = scaleOsnap;



            // Precondition: the selected object needs a Renderer for the bounds below, and a Panel
            // for the wall check.
            GameObject sellected = MAIN.GOsellected;

            //// создание точек-примитивов         
            GameObject osnap1 = GameObject.CreatePrimitive(PrimitiveType.Cube); //углы
            GameObject osnap1_1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            GameObject osnap1_2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            GameObject osnap1_3 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            GameObject osnap1_4 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            GameObject osnap1_5 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            GameObject osnap1_6 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            GameObject osnap1_7 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            //добавление имен точкам
            osnap1.name = "OsnapPoint";
            osnap1.tag = "Osnap";
            // These are the same settings CreateOsnapPointBase applies, written out for the first
            // corner. The "Osnap" tag is what the search above uses to delete these markers on the
            // next rebuild.
            osnap1.layer = 9;
            osnap1.AddComponent<Panel>();
            osnap1.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            // Reading material rather than sharedMaterial gives this cube its own material copy,
            // so the colour change affects only this marker.
            osnap1.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
            // Scale is set while the cube has no parent, so it is a world size. Parenting keeps
            // the world size, so the marker does not grow with the selected object's scale.
            osnap1.transform.localScale = new Vector3(osnapW, osnapH, osnapD);
            // Corner (-x, -y, -z) is the position minus half the renderer's world bounds on each
            // axis. The transform position serves as the centre, so the markers sit on the bounds
            // corners only when the pivot is at the bounds centre. Example: position (1, 1, 1)
            // with bounds size (2, 4, 6) gives (0, -1, -2).
            osnap1.transform.position = new Vector3(sellected.transform.position.x - sellected.GetComponent<Renderer>().bounds.size.x / 2, sellected.transform.position.y - sellected.GetComponent<Renderer>().bounds.size.y / 2, sellected.transform.position.z - sellected.GetComponent<Renderer>().bounds.size.z / 2);
            CreateOsnapPointBase(osnap1_1, "OsnapPoint", scaleOsnap);
            CreateOsnapPointBase(osnap1_2, "OsnapPoint", scaleOsnap);
            CreateOsnapPointBase(osnap1_3, "OsnapPoint", scaleOsnap);
            CreateOsnapPointBase(osnap1_4, "OsnapPoint", scaleOsnap);
            CreateOsnapPointBase(osnap1_5, "OsnapPoint", scaleOsnap);
            CreateOsnapPointBase(osnap1_6, "OsnapPoint", scaleOsnap);
            CreateOsnapPointBase(osnap1_7, "OsnapPoint", scaleOsnap);

            //добавление родителя
            osnap1.transform.parent = sellected.transform;
            osnap1_1.transform.parent = sellected.transform;
            osnap1_2.transform.parent = sellected.transform;
            osnap1_3.transform.parent = sellected.transform;
            osnap1_4.transform.parent = sellected.transform;
            osnap1_5.transform.parent = sellected.transform;
            osnap1_6.transform.parent = sellected.transform;
            osnap1_7.transform.parent = sellected.transform;

            //// размещение точек-примитивов ПО УГЛАМ
            osnap1_1.transform.position = new Vector3(sellected.transform.position.x - sellected.GetComponent<Renderer>().bounds.size.x / 2, sellected.transform.position.y + sellected.GetComponent<Renderer>().bounds.size.y / 2, sellected.transform.position.z - sellected.GetComponent<Renderer>().bounds.size.z / 2);
            osnap1_2.transform.position = new Vector3(sellected.transform.position.x + sellected.GetComponent<Renderer>().bounds.size.x / 2, sellected.transform.position.y + sellected.GetComponent<Renderer>().bounds.size.y / 2, sellected.transform.position.z - sellected.GetComponent<Renderer>().bounds.size.z / 2);
            osnap1_3.transform.position = new Vector3(sellected.transform.position.x + sellected.GetComponent<Renderer>().bounds.size.x / 2, sellected.transform.position.y - sellected.GetComponent<Renderer>().bounds.size.y / 2, sellected.transform.position.z - sellected.GetComponent<Renderer>().bounds.size.z / 2);
            osnap1_4.transform.position = new Vector3(sellected.transform.position.x - sellected.GetComponent<Renderer>().bounds.size.x / 2, sellected.transform.position.y - sellected.GetComponent<Renderer>().bounds.size.y / 2, sellected.transform.position.z + sellected.GetComponent<Renderer>().bounds.size.z / 2);
            osnap1_5.transform.position = new Vector3(sellected.transform.position.x - sellected.GetComponent<Renderer>().bounds.size.x / 2, sellected.transform.position.y + sellected.GetComponent<Renderer>().bounds.size.y / 2, sellected.transform.position.z + sellected.GetComponent<Renderer>().bounds.size.z / 2);
            osnap1_6.transform.position = new Vector3(sellected.transform.position.x + sellected.GetComponent<Renderer>().bounds.size.x / 2, sellected.transform.position.y + sellected.GetComponent<Renderer>().bounds.size.y / 2, sellected.transform.position.z + sellected.GetComponent<Renderer>().bounds.size.z / 2);
            osnap1_7.transform.position = new Vector3(sellected.transform.position.x + sellected.GetComponent<Renderer>().bounds.size.x / 2, sellected.transform.position.y - sellected.GetComponent<Renderer>().bounds.size.y / 2, sellected.transform.position.z + sellected.GetComponent<Renderer>().bounds.size.z / 2);


            // Only objects whose Panel.modulType is exactly "Wall" get face markers; the string
            // comparison is case-sensitive.
            if (sellected.GetComponent<Panel>().modulType == "Wall")
            {
                //получение примитива
                GameObject osnapPointFace = GameObject.CreatePrimitive(PrimitiveType.Cube);
                GameObject osnapPointFace1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
                GameObject osnapPointFace2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
                GameObject osnapPointFace3 = GameObject.CreatePrimitive(PrimitiveType.Cube);
                GameObject osnapPointFace4 = GameObject.CreatePrimitive(PrimitiveType.Cube);
                GameObject osnapPointFace5 = GameObject.CreatePrimitive(PrimitiveType.Cube);

                //добавление имен точкам
                osnapPointFace.name = "OsnapPointFace";
                osnapPointFace.tag = "Osnap";
                osnapPointFace.layer = 9;
                osnapPointFace.AddComponent<Panel>();
                osnapPointFace.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                osnapPointFace.transform.localScale = new Vector3(osnapW, osnapH, osnapD);
                // This is the face centre at -z. The cubes below go to +z, +y, -y, -x and +x, in
                // that order.
                osnapPointFace.transform.position = new Vector3(sellected.transform.position.x, sellected.transform.position.y, sellected.transform.position.z - sellected.GetComponent<Renderer>().bounds.size.z / 2);
                CreateOsnapPointBase(osnapPointFace1, "OsnapPointFace", scaleOsnap);
                CreateOsnapPointBase(osnapPointFace2, "OsnapPointFace", scaleOsnap);
                CreateOsnapPointBase(osnapPointFace3, "OsnapPointFace", scaleOsnap);
                CreateOsnapPointBase(osnapPointFace4, "OsnapPointFace", scaleOsnap);
                CreateOsnapPointBase(osnapPointFace5, "OsnapPointFace", scaleOsnap);

                //добавление родителя
                osnapPointFace.transform.parent = sellected.transform;
                osnapPointFace1.transform.parent = sellected.transform;
                osnapPointFace2.transform.parent = sellected.transform;
                osnapPointFace3.transform.parent = sellected.transform;
                osnapPointFace4.transform.parent = sellected.transform;
                osnapPointFace5.transform.parent = sellected.transform;

                //// размещение точек-примитивов FACE
                osnapPointFace1.transform.position = new Vector3(sellected.transform.position.x, sellected.transform.position.y, sellected.transform.position.z + sellected.GetComponent<Renderer>().bounds.size.z / 2);
                osnapPointFace2.transform.position = new Vector3(sellected.transform.position.x, sellected.transform.position.y + sellected.GetComponent<Renderer>().bounds.size.y / 2, sellected.transform.position.z);
                osnapPointFace3.transform.position = new Vector3(sellected.transform.position.x, sellected.transform.position.y - sellected.GetComponent<Renderer>().bounds.size.y / 2, sellected.transform.position.z);
                osnapPointFace4.transform.position = new Vector3(sellected.transform.position.x - sellected.GetComponent<Renderer>().bounds.size.x / 2, sellected.transform.position.y, sellected.transform.position.z);
                osnapPointFace5.transform.position = new Vector3(sellected.transform.position.x + sellected.GetComponent<Renderer>().bounds.size.x / 2, sellected.transform.position.y, sellected.transform.position.z);

            }
        }
    }
    /// <summary>
    /// Shared setup for all markers except the two configured inline: name, the "Osnap" tag, layer
    /// 9, a colour chosen by name, uniform scale Diamete, and a Panel pointing back at
    /// MAIN.GOsellected. It sets neither position nor parent; the caller does that.
    /// </summary>
    public void CreateOsnapPointBase(GameObject osnap, string name, float Diamete)
    {
        osnap.name = name;
        osnap.tag = "Osnap";
        osnap.layer = 9;
        // Any name other than exactly "OsnapPointFace" is coloured yellow.
        if (name == "OsnapPointFace")
        {
            osnap.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
        }
        else
        {
            osnap.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
        }
        // CreateOsnapPoint calls this before parenting, so Diamete becomes the marker's world
        // size.
        osnap.transform.localScale = new Vector3(Diamete, Diamete, Diamete);
        osnap.AddComponent<Panel>();
        // GoParent is read from MAIN.GOsellected at this moment, not from the object the caller
        // later parents the marker to.
        osnap.GetComponent<Panel>().GoParent = MAIN.GOsellected;

    }

    /// <summary>
    /// Snaps or measures using the (-x, -y, -z) corner. The corner is computed from the transform
    /// position and localScale of MAIN.GOsellected, unlike the markers, which use renderer bounds.
    /// Outside dimension mode this is a two-step move; with DimClass.readyDim set it records
    /// dimension points.
    /// </summary>
    public void osnapP1()
    {
        // Snap branch, taken only when no dimension is pending. The dimension branch below is
        // skipped because this branch leaves readyDim unchanged.
        if (DimClass.readyDim == false)
        {
            // Start step: the first call after _isOsnap is cleared records the selected object and
            // its corner. The half extent is localScale / 2, which matches the object's size for a
            // unit-sized mesh with no rotation or parent scale.
            if (_isOsnap == false)
            {
                _isOsnap = true;
                GoStartOsn = MAIN.GOsellected;
                pointStartOsn = new Vector3(GoStartOsn.transform.position.x - GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y - GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z - GoStartOsn.transform.localScale.z / 2);
            }
            // Destination step. If this same call also ran the start step, GoStartOsn and
            // GoDestinationOsn are the same object, the offset is zero, and nothing moves.
            if (startOsnap == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                pointDestinationOsn = new Vector3(GoDestinationOsn.transform.position.x - GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y - GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z - GoDestinationOsn.transform.localScale.z / 2);
                // The offset is the start corner minus the destination corner. Subtracting it from
                // GoStartOsn's position puts that corner on the destination corner. Example: a
                // start object at (0, 0, 0) with scale (2, 2, 2) has corner (-1, -1, -1). A
                // destination at (10, 0, 0) with scale (4, 4, 4) has corner (8, -2, -2). The
                // offset (-9, 1, 1) moves the start object to (9, -1, -1), whose corner is now (8,
                // -2, -2).
                float offsetX = pointStartOsn.x - pointDestinationOsn.x;
                float offsetY = pointStartOsn.y - pointDestinationOsn.y;
                float offsetZ = pointStartOsn.z - pointDestinationOsn.z;
                // Only the position changes. Neither flag is reset here, so pointStartOsn still
                // holds the old corner after the object has moved.
                GoStartOsn.transform.position = new Vector3(GoStartOsn.transform.position.x - offsetX, GoStartOsn.transform.position.y - offsetY, GoStartOsn.transform.position.z - offsetZ);
            }
        }
        //PointLine1-8 закончилась и передает обработку размера линейного линии PointDim начинается чуть дальше в функции DimClass 
        if (DimClass.readyDim == true)
        {
            // First dimension call: sets DimClass.isDim and stores the start corner in
            // DimClass.startDimPoint.
            if (DimClass.isDim == false)
            {
                DimClass.isDim = true;
                GoStartOsn = MAIN.GOsellected;
                DimClass.startDimPoint = new Vector3(GoStartOsn.transform.position.x - GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y - GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z - GoStartOsn.transform.localScale.z / 2);
            }
            // Second step, once DimClass.startDim is true: stores the end corner, adds a new
            // DimClass component to the selected object and calls DrawDim(0.05f) on it. It then
            // clears isDim, startDim and readyDim, so the next osnapP call takes the snap branch
            // again.
            if (DimClass.startDim == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                // Start and end use the same corner pattern, so the measured points are like
                // corners of the two selected objects.
                DimClass.endDimPoint = new Vector3(GoDestinationOsn.transform.position.x - GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y - GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z - GoDestinationOsn.transform.localScale.z / 2);
                // Each finished dimension adds another DimClass component; nothing here removes
                // earlier ones.
                MAIN.GOsellected.AddComponent<DimClass>().DrawDim(0.05f);
                DimClass.isDim = false;
                DimClass.startDim = false;
                DimClass.readyDim = false;
            }

        }
    }
    /// <summary>
    /// Same two-step snap and dimension flow as osnapP1, using the (-x, +y, -z) corner, which
    /// matches marker osnap1_1.
    /// </summary>
    public void osnapP2()
    {
        if (DimClass.readyDim == false)
        {
            if (_isOsnap == false)
            {
                _isOsnap = true;
                GoStartOsn = MAIN.GOsellected;
                // Only the y sign differs from osnapP1. At position (0, 0, 0) with localScale (2,
                // 2, 2) the corner is (-1, 1, -1).
                pointStartOsn = new Vector3(GoStartOsn.transform.position.x - GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y + GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z - GoStartOsn.transform.localScale.z / 2);
            }
            if (startOsnap == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                pointDestinationOsn = new Vector3(GoDestinationOsn.transform.position.x - GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y + GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z - GoDestinationOsn.transform.localScale.z / 2);
                float offsetX = pointStartOsn.x - pointDestinationOsn.x;
                float offsetY = pointStartOsn.y - pointDestinationOsn.y;
                float offsetZ = pointStartOsn.z - pointDestinationOsn.z;
                GoStartOsn.transform.position = new Vector3(GoStartOsn.transform.position.x - offsetX, GoStartOsn.transform.position.y - offsetY, GoStartOsn.transform.position.z - offsetZ);
            }
        }
        //PointLine1-8 закончилась и передает обработку размера линейного линии PointDim начинается чуть дальше в функции DimClass 
        if (DimClass.readyDim == true)
        {
            if (DimClass.isDim == false)
            {
                DimClass.isDim = true;
                GoStartOsn = MAIN.GOsellected;
                DimClass.startDimPoint = new Vector3(GoStartOsn.transform.position.x - GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y + GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z - GoStartOsn.transform.localScale.z / 2);
            }
            if (DimClass.startDim == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                DimClass.endDimPoint = new Vector3(GoDestinationOsn.transform.position.x - GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y + GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z - GoDestinationOsn.transform.localScale.z / 2);
                MAIN.GOsellected.AddComponent<DimClass>().DrawDim(0.05f);
                DimClass.isDim = false;
                DimClass.startDim = false;
                DimClass.readyDim = false;
            }

        }
    }
    /// <summary>
    /// Same flow as osnapP1, using the (+x, +y, -z) corner, which matches marker osnap1_2.
    /// </summary>
    public void osnapP3()
    {
        if (DimClass.readyDim == false)
        {
            if (_isOsnap == false)
            {
                _isOsnap = true;
                GoStartOsn = MAIN.GOsellected;
                // Example: position (0, 0, 0) with localScale (2, 4, 6) gives corner (1, 2, -3).
                pointStartOsn = new Vector3(GoStartOsn.transform.position.x + GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y + GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z - GoStartOsn.transform.localScale.z / 2);
            }
            if (startOsnap == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                pointDestinationOsn = new Vector3(GoDestinationOsn.transform.position.x + GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y + GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z - GoDestinationOsn.transform.localScale.z / 2);
                float offsetX = pointStartOsn.x - pointDestinationOsn.x;
                float offsetY = pointStartOsn.y - pointDestinationOsn.y;
                float offsetZ = pointStartOsn.z - pointDestinationOsn.z;
                GoStartOsn.transform.position = new Vector3(GoStartOsn.transform.position.x - offsetX, GoStartOsn.transform.position.y - offsetY, GoStartOsn.transform.position.z - offsetZ);
            }
        }
        //PointLine1-8 закончилась и передает обработку размера линейного линии PointDim начинается чуть дальше в функции DimClass 
        if (DimClass.readyDim == true)
        {
            if (DimClass.isDim == false)
            {
                DimClass.isDim = true;
                GoStartOsn = MAIN.GOsellected;
                DimClass.startDimPoint = new Vector3(GoStartOsn.transform.position.x + GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y + GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z - GoStartOsn.transform.localScale.z / 2);
            }
            if (DimClass.startDim == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                DimClass.endDimPoint = new Vector3(GoDestinationOsn.transform.position.x + GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y + GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z - GoDestinationOsn.transform.localScale.z / 2);
                MAIN.GOsellected.AddComponent<DimClass>().DrawDim(0.05f);
                DimClass.isDim = false;
                DimClass.startDim = false;
                DimClass.readyDim = false;
            }

        }
    }
    /// <summary>
    /// Same flow as osnapP1, using the (+x, -y, -z) corner, which matches marker osnap1_3.
    /// </summary>
    public void osnapP4()
    {
        if (DimClass.readyDim == false)
        {
            if (_isOsnap == false)
            {
                _isOsnap = true;
                GoStartOsn = MAIN.GOsellected;
                // Example: position (0, 0, 0) with localScale (2, 4, 6) gives corner (1, -2, -3).
                pointStartOsn = new Vector3(GoStartOsn.transform.position.x + GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y - GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z - GoStartOsn.transform.localScale.z / 2);
            }
            if (startOsnap == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                pointDestinationOsn = new Vector3(GoDestinationOsn.transform.position.x + GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y - GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z - GoDestinationOsn.transform.localScale.z / 2);
                float offsetX = pointStartOsn.x - pointDestinationOsn.x;
                float offsetY = pointStartOsn.y - pointDestinationOsn.y;
                float offsetZ = pointStartOsn.z - pointDestinationOsn.z;
                GoStartOsn.transform.position = new Vector3(GoStartOsn.transform.position.x - offsetX, GoStartOsn.transform.position.y - offsetY, GoStartOsn.transform.position.z - offsetZ);
            }
        }
        //PointLine1-8 закончилась и передает обработку размера линейного линии PointDim начинается чуть дальше в функции DimClass 
        if (DimClass.readyDim == true)
        {
            if (DimClass.isDim == false)
            {
                DimClass.isDim = true;
                GoStartOsn = MAIN.GOsellected;
                DimClass.startDimPoint = new Vector3(GoStartOsn.transform.position.x + GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y - GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z - GoStartOsn.transform.localScale.z / 2);
            }
            if (DimClass.startDim == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                DimClass.endDimPoint = new Vector3(GoDestinationOsn.transform.position.x + GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y - GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z - GoDestinationOsn.transform.localScale.z / 2);
                MAIN.GOsellected.AddComponent<DimClass>().DrawDim(0.05f);
                DimClass.isDim = false;
                DimClass.startDim = false;
                DimClass.readyDim = false;
            }

        }
    }
    /// <summary>
    /// Same flow as osnapP1, using the (-x, -y, +z) corner, which matches marker osnap1_4.
    /// </summary>
    public void osnapP5()
    {
        if (DimClass.readyDim == false)
        {
            if (_isOsnap == false)
            {
                _isOsnap = true;
                GoStartOsn = MAIN.GOsellected;
                // Example: position (0, 0, 0) with localScale (2, 4, 6) gives corner (-1, -2, 3).
                pointStartOsn = new Vector3(GoStartOsn.transform.position.x - GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y - GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z + GoStartOsn.transform.localScale.z / 2);
            }
            if (startOsnap == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                pointDestinationOsn = new Vector3(GoDestinationOsn.transform.position.x - GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y - GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z + GoDestinationOsn.transform.localScale.z / 2);
                float offsetX = pointStartOsn.x - pointDestinationOsn.x;
                float offsetY = pointStartOsn.y - pointDestinationOsn.y;
                float offsetZ = pointStartOsn.z - pointDestinationOsn.z;
                GoStartOsn.transform.position = new Vector3(GoStartOsn.transform.position.x - offsetX, GoStartOsn.transform.position.y - offsetY, GoStartOsn.transform.position.z - offsetZ);
            }
        }
        //PointLine1-8 закончилась и передает обработку размера линейного линии PointDim начинается чуть дальше в функции DimClass 
        if (DimClass.readyDim == true)
        {
            if (DimClass.isDim == false)
            {
                DimClass.isDim = true;
                GoStartOsn = MAIN.GOsellected;
                DimClass.startDimPoint = new Vector3(GoStartOsn.transform.position.x - GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y - GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z + GoStartOsn.transform.localScale.z / 2);
            }
            if (DimClass.startDim == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                DimClass.endDimPoint = new Vector3(GoDestinationOsn.transform.position.x - GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y - GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z + GoDestinationOsn.transform.localScale.z / 2);
                MAIN.GOsellected.AddComponent<DimClass>().DrawDim(0.05f);
                DimClass.isDim = false;
                DimClass.startDim = false;
                DimClass.readyDim = false;
            }

        }
    }
    /// <summary>
    /// Same flow as osnapP1, using the (-x, +y, +z) corner, which matches marker osnap1_5.
    /// </summary>
    public void osnapP6()
    {
        if (DimClass.readyDim == false)
        {
            if (_isOsnap == false)
            {
                _isOsnap = true;
                GoStartOsn = MAIN.GOsellected;
                // Example: position (0, 0, 0) with localScale (2, 4, 6) gives corner (-1, 2, 3).
                pointStartOsn = new Vector3(GoStartOsn.transform.position.x - GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y + GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z + GoStartOsn.transform.localScale.z / 2);
            }
            if (startOsnap == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                pointDestinationOsn = new Vector3(GoDestinationOsn.transform.position.x - GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y + GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z + GoDestinationOsn.transform.localScale.z / 2);
                float offsetX = pointStartOsn.x - pointDestinationOsn.x;
                float offsetY = pointStartOsn.y - pointDestinationOsn.y;
                float offsetZ = pointStartOsn.z - pointDestinationOsn.z;
                GoStartOsn.transform.position = new Vector3(GoStartOsn.transform.position.x - offsetX, GoStartOsn.transform.position.y - offsetY, GoStartOsn.transform.position.z - offsetZ);
            }
        }
        //PointLine1-8 закончилась и передает обработку размера линейного линии PointDim начинается чуть дальше в функции DimClass 
        if (DimClass.readyDim == true)
        {
            if (DimClass.isDim == false)
            {
                DimClass.isDim = true;
                GoStartOsn = MAIN.GOsellected;
                DimClass.startDimPoint = new Vector3(GoStartOsn.transform.position.x - GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y + GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z + GoStartOsn.transform.localScale.z / 2);
            }
            if (DimClass.startDim == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                DimClass.endDimPoint = new Vector3(GoDestinationOsn.transform.position.x - GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y + GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z + GoDestinationOsn.transform.localScale.z / 2);
                MAIN.GOsellected.AddComponent<DimClass>().DrawDim(0.05f);
                DimClass.isDim = false;
                DimClass.startDim = false;
                DimClass.readyDim = false;
            }

        }
    }
    /// <summary>
    /// Same flow as osnapP1, using the (+x, +y, +z) corner, which matches marker osnap1_6.
    /// </summary>
    public void osnapP7()
    {
        if (DimClass.readyDim == false)
        {
            if (_isOsnap == false)
            {
                _isOsnap = true;
                GoStartOsn = MAIN.GOsellected;
                // Example: position (0, 0, 0) with localScale (2, 4, 6) gives corner (1, 2, 3).
                pointStartOsn = new Vector3(GoStartOsn.transform.position.x + GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y + GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z + GoStartOsn.transform.localScale.z / 2);
            }
            if (startOsnap == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                pointDestinationOsn = new Vector3(GoDestinationOsn.transform.position.x + GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y + GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z + GoDestinationOsn.transform.localScale.z / 2);
                float offsetX = pointStartOsn.x - pointDestinationOsn.x;
                float offsetY = pointStartOsn.y - pointDestinationOsn.y;
                float offsetZ = pointStartOsn.z - pointDestinationOsn.z;
                GoStartOsn.transform.position = new Vector3(GoStartOsn.transform.position.x - offsetX, GoStartOsn.transform.position.y - offsetY, GoStartOsn.transform.position.z - offsetZ);
            }
        }
        //PointLine1-8 закончилась и передает обработку размера линейного линии PointDim начинается чуть дальше в функции DimClass 
        if (DimClass.readyDim == true)
        {
            if (DimClass.isDim == false)
            {
                DimClass.isDim = true;
                GoStartOsn = MAIN.GOsellected;
                DimClass.startDimPoint = new Vector3(GoStartOsn.transform.position.x + GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y + GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z + GoStartOsn.transform.localScale.z / 2);
            }
            if (DimClass.startDim == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                DimClass.endDimPoint = new Vector3(GoDestinationOsn.transform.position.x + GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y + GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z + GoDestinationOsn.transform.localScale.z / 2);
                MAIN.GOsellected.AddComponent<DimClass>().DrawDim(0.05f);
                DimClass.isDim = false;
                DimClass.startDim = false;
                DimClass.readyDim = false;
            }

        }
    }
    /// <summary>
    /// Same flow as osnapP1, using the (+x, -y, +z) corner, which matches marker osnap1_7.
    /// </summary>
    public void osnapP8()
    {
        if (DimClass.readyDim == false)
        {
            if (_isOsnap == false)
            {
                _isOsnap = true;
                GoStartOsn = MAIN.GOsellected;
                // Example: position (0, 0, 0) with localScale (2, 4, 6) gives corner (1, -2, 3).
                pointStartOsn = new Vector3(GoStartOsn.transform.position.x + GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y - GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z + GoStartOsn.transform.localScale.z / 2);
            }
            if (startOsnap == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                pointDestinationOsn = new Vector3(GoDestinationOsn.transform.position.x + GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y - GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z + GoDestinationOsn.transform.localScale.z / 2);
                float offsetX = pointStartOsn.x - pointDestinationOsn.x;
                float offsetY = pointStartOsn.y - pointDestinationOsn.y;
                float offsetZ = pointStartOsn.z - pointDestinationOsn.z;
                GoStartOsn.transform.position = new Vector3(GoStartOsn.transform.position.x - offsetX, GoStartOsn.transform.position.y - offsetY, GoStartOsn.transform.position.z - offsetZ);
            }
        }
        //PointLine1-8 закончилась и передает обработку размера линейного линии PointDim начинается чуть дальше в функции DimClass 
        if (DimClass.readyDim == true)
        {
            if (DimClass.isDim == false)
            {
                DimClass.isDim = true;
                GoStartOsn = MAIN.GOsellected;
                DimClass.startDimPoint = new Vector3(GoStartOsn.transform.position.x + GoStartOsn.transform.localScale.x / 2, GoStartOsn.transform.position.y - GoStartOsn.transform.localScale.y / 2, GoStartOsn.transform.position.z + GoStartOsn.transform.localScale.z / 2);
            }
            if (DimClass.startDim == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                DimClass.endDimPoint = new Vector3(GoDestinationOsn.transform.position.x + GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y - GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z + GoDestinationOsn.transform.localScale.z / 2);
                MAIN.GOsellected.AddComponent<DimClass>().DrawDim(0.05f);
                DimClass.isDim = false;
                DimClass.startDim = false;
                DimClass.readyDim = false;
            }

        }
    }
    /// <summary>
    /// Snap variant whose start point is the world position of MAIN.OsnapSELECTION rather than a
    /// computed corner. The destination is the (+x, -y, +z) corner, as in osnapP8. There is no
    /// dimension branch, so with DimClass.readyDim set the call only prints.
    /// </summary>
    public void osnapPointMove()
    {
        // Logs a fixed message to the Unity console on every call.
        print("inMoveOsnap1");
        if (DimClass.readyDim == false)
        {
            if (_isOsnap == false)
            {
                _isOsnap = true;
                GoStartOsn = MAIN.GOsellected;
                // The recorded point comes from MAIN.OsnapSELECTION, while the object moved later
                // is MAIN.GOsellected as it was at this call.
                pointStartOsn = MAIN.OsnapSELECTION.transform.position;
            }
            if (startOsnap == true)
            {
                GoDestinationOsn = MAIN.GOsellected;
                pointDestinationOsn = new Vector3(GoDestinationOsn.transform.position.x + GoDestinationOsn.transform.localScale.x / 2, GoDestinationOsn.transform.position.y - GoDestinationOsn.transform.localScale.y / 2, GoDestinationOsn.transform.position.z + GoDestinationOsn.transform.localScale.z / 2);
                // Same offset rule as osnapP1. Example: point (1, 1, 1) and corner (4, 0, 2) give
                // an offset of (-3, 1, -1), which shifts GoStartOsn by (3, -1, 1).
                float offsetX = pointStartOsn.x - pointDestinationOsn.x;
                float offsetY = pointStartOsn.y - pointDestinationOsn.y;
                float offsetZ = pointStartOsn.z - pointDestinationOsn.z;
                GoStartOsn.transform.position = new Vector3(GoStartOsn.transform.position.x - offsetX, GoStartOsn.transform.position.y - offsetY, GoStartOsn.transform.position.z - offsetZ);
            }
        }
    }

}

/*
 * Holds lists of scene objects and rectangles, a score value and file path strings. Many of them
 * are static, so every instance and the static methods share the same values.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataExport : MonoBehaviour
{

    public List<GameObject> allPanel = new List<GameObject>();
    public List<GameObject> allRect = new List<GameObject>();
    public GameObject[] allTagModul;
    public static List<GameObject> allNest = new List<GameObject>();
    /// <summary>
    /// These have no initializer, so they stay null until assigned.
    /// </summary>
    public static List<GameObject> allNestCam;
    public static List<GameObject> allBound;

    public static GameObject[] allTagHM;
    public static GameObject[] allTagVM;
    public static GameObject[] allTagDoor;
    public static GameObject[] allTagDrawer;

    public List<Rect> Result = new List<Rect>();
    public List<Rect> AddRects = new List<Rect>();
    public float rateBest;
    public static string Heu;

    public static string filePath;

    // Start is called before the first frame update
    private void Start()
    {

    }
    public static void NestCalculation(List<GameObject> allPanelMat, int h, List<string[]> rowDataNest)
    {

    }
    public static void DrillD8Calculation(GameObject PanelMat)
    {
      }
    /// <summary>
    /// These static totals start at 0 and are shared by every instance.
    /// </summary>
    public static float allBoundS = 0;
    public static float allPanelS = 0;

    public void btnEmailFile()
    {
    }

    public static void CalculateNestHeightWidth(List<GameObject> allPanelMat)
    {
    }
    private string getPath()
    {
       // Appends the file name with a forward slash to Unity's persistent data folder.
       return Application.persistentDataPath + "/Saved_Panel_data.csv";
    }
}

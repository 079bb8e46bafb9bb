/*
 * Holds string-to-string lookup dictionaries, a map from strings to GameObject lists, lists of
 * scene objects and tags, rectangle lists and export row lists. Static fields are shared by all
 * Nesting instances and keep their values across calls. Fields declared without static belong to
 * each component. Heu and filePath here are instance fields, separate from the static fields of
 * the same names in DataExport.
 */
using System.Collections.Generic;
using UnityEngine;

public class Nesting : MonoBehaviour
{

    List<string> listMat = new List<string>();
    List<string> listBL = new List<string>();
    private Dictionary<string, string> DicGia = new Dictionary<string, string>();
    private Dictionary<string, string> DicUnit = new Dictionary<string, string>();
    private Dictionary<string, string> DicName = new Dictionary<string, string>();
    private Dictionary<string, string> DicTol = new Dictionary<string, string>();
    private Dictionary<string, string> DicPerSale = new Dictionary<string, string>();
    private List<GameObject[]> GameObjectMat = new List<GameObject[]>();
    private Dictionary<string, List<GameObject>> myDicMat = new Dictionary<string, List<GameObject>>();
    private List<string[]> rowData = new List<string[]>();
    private Dictionary<string, string> DicEstimate = new Dictionary<string, string>();
    public List<GameObject> allPanel = new List<GameObject>();
    public List<GameObject> allRect = new List<GameObject>();
    public GameObject[] allTagModul;
    /// <summary>
    /// This is static with no initializer, so it is null until assigned. The same holds for the
    /// static GameObject arrays below.
    /// </summary>
    public static List<GameObject> allCam;
    public static List<GameObject> allNest2D = new List<GameObject>();
    public static List<GameObject> allNestBarcode = new List<GameObject>();
    public List<GameObject> allBound = new List<GameObject>();
    public static GameObject[] allTagHM;
    public static GameObject[] allTagVM;
    public static GameObject[] allTagDoor;
    public static GameObject[] allTagDrawer;
    public static GameObject[] allTagCam;
    /// <summary>
    /// These public lists have no initializer in code.
    /// </summary>
    public List<GameObject> allTagBA;
    public List<GameObject> allTagBDR;
    public List<GameObject> allTagSection;
    public List<GameObject> allPanelSection;
    public List<GameObject> allNameZone;
    public static GameObject[] allTagZone;
    public static GameObject[] allTagHide;
    public static GameObject[] allParentModulArray;
    public List<Rect> Result = new List<Rect>();
    public List<Rect> AddRects = new List<Rect>();
    /// <summary>
    /// These private static row lists are created once and shared by every instance, so added rows
    /// stay until removed.
    /// </summary>
    private static List<string[]> rowDataNest = new List<string[]>();
    private static List<string[]> rowDataNestBarcode = new List<string[]>();
    public static List<GameObject> allParentModul = new List<GameObject>();
    public float allBoundS = 0;
    public float allPanelS = 0;
    public float rateBest;
    public string Heu;
    public string filePath;
    public string filePathBarcode;
    public bool isNestCheck;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void UnNest()
    {

    }
    public void NestCheck()
    {
    }
    public void Nest()
    {
    }
    public void NestBase()
    {
    }
    /// <summary>
    /// The parameters share names with the allPanel and allNameZone fields, so inside this method
    /// those names refer to the arguments, and reaching the fields needs this.
    /// </summary>
    public void NestExportCad2D(List<GameObject> allPanel,List<GameObject> allNameZone)
    {
      }
    public void Export2D()
    {
    }
}

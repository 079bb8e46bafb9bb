/*
 * Builds a material and price estimate for the panels in the scene and shows the sale total.
 * Estimate gathers tagged objects into allPanel and has Panel.addPanelData measure each one. It
 * then groups the panels by price key and by hinge, rail and handle codes, and counts fittings
 * from child object names. The resulting quantities in DicEstimate are joined with a CSV price
 * list to fill rowData and the cost and sale totals. The material-change methods rebuild the same
 * allPanel list and rewrite panelMatPrice, the key Estimate groups area by, so their effect
 * appears on the next Estimate. Estimate clears and refills its collections on each call, so
 * repeated calls do not accumulate.
 */
using System;
using System.IO;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// The tag arrays other than allTagModul are static, so every instance shares them and they hold
/// whatever the last gathering call found.
/// </summary>
public class price : MonoBehaviour
{

    /// <summary>
    /// Refilled from the "Modul" tag at the start of every public method; it feeds both the panel
    /// list and the layer 9 rotation in Estimate.
    /// </summary>
    public GameObject[] allTagModul;
    /// <summary>
    /// Static, so other classes can read the last gathered HM objects without a reference to this
    /// component.
    /// </summary>
    public static GameObject[] allTagHM;
    public static GameObject[] allTagVM;
    public static GameObject[] allTagDoor;
    public static GameObject[] allTagDrawer;
    public static GameObject[] allTagFoot;
	public float allBoundS;
	public float allPanelS;
    public float rateBest;
    public string Heu;



    /// <summary>
    /// Estimate declares a local variable with this same name for the CSV path, so the CSV is read
    /// from that local and not from this field.
    /// </summary>
    public string filePath;
    /// <summary>
    /// Distinct material price keys, in the order the panels first show them; it only decides which
    /// keys get a list in myDicMat.
    /// </summary>
    private List<string> listMat = new List<string> { };
	private List<string> listBL = new List<string> { };
	private List<string> listRay = new List<string> { };
	private List<string> listTaynam = new List<string> { };
    /// <summary>
    /// This and the next four tables are filled from the same CSV rows, keyed by column 0: unit
    /// from column 1, price from 2, display name from 3, quantity factor from 4 and sale multiplier
    /// from 5.
    /// </summary>
    private Dictionary<string, string> DicGia = new Dictionary<string, string>();
    private Dictionary<string, string> DicUnit = new Dictionary<string, string>();
    private Dictionary<string, string> DicName = new Dictionary<string, string>();
    private Dictionary<string, string> DicTol = new Dictionary<string, string>();
    private Dictionary<string, string> DicPerSale = new Dictionary<string, string>();
    private List<GameObject[]> GameObjectMat = new List<GameObject[]>();
	/// <summary>
	/// Item code to quantity as text. Values are written with ToString and read back with
	/// float.Parse, both in the current culture, so the round trip stays consistent.
	/// </summary>
	private Dictionary<string, string> DicEstimate = new Dictionary<string, string>();
	/// <summary>
	/// Each of these four maps holds a key (price key, hinge, rail or handle code) and the panels
	/// that carry it.
	/// </summary>
	private Dictionary<string, List<GameObject>> myDicMat = new Dictionary<string,List<GameObject>> ();
	private Dictionary<string, List<GameObject>> myDicBL = new Dictionary<string,List<GameObject>> ();
	private Dictionary<string, List<GameObject>> myDicRay = new Dictionary<string,List<GameObject>> ();
	private Dictionary<string, List<GameObject>> myDicTaynam = new Dictionary<string,List<GameObject>> ();


	/// <summary>
	/// Output table: a header row, then one eight-slot row per nonzero estimate entry, with slots
	/// in the header's order.
	/// </summary>
	private List<string[]> rowData = new List<string[]> ();

    public List<GameObject> allPanel = new List<GameObject>();
    public List<GameObject> allRect = new List<GameObject>();
    public List<GameObject> allNestPrice = new List<GameObject>();
    public List<GameObject> allBound = new List<GameObject>();
    public List<Rect> Result = new List<Rect>();
    public List<Rect> AddRects = new List<Rect>();
    /// <summary>
    /// Sum of column 5 over all priced rows; PriceTotalSale is the same sum over column 6.
    /// </summary>
    private float PriceTotalCost;
    private float PriceTotalSale;
    /// <summary>
    /// Estimate writes the total to the UI text only while this is true.
    /// </summary>
    public bool PriceCheck;

    /// <summary>
    /// Blanks the total text, then runs Estimate with PriceCheck raised so the new total is
    /// written. The flag is lowered afterwards, so a direct call to Estimate recomputes rowData
    /// without touching the UI.
    /// </summary>
    public void EstimateCheck() {
        MAIN.txtTotalPrice.GetComponent<UnityEngine.UI.Text>().text = string.Empty;
        PriceCheck = true;
        Estimate();
        PriceCheck = false;
    }

    /// <summary>
    /// Runs the whole estimate in stages that feed each other: gather panels, size door hinges,
    /// measure panels with modules unrotated, sum area and edge per price key, count fittings, sum
    /// hinge, rail and handle quantities, then price every entry against the CSV. Each stage reads
    /// the Panel values set or counted by the earlier ones, so the order matters.
    /// </summary>
    public void Estimate()
    {
        PriceTotalSale = 0.0f;
        // FindGameObjectsWithTag returns only active objects, so hidden panels are left out of the
        // estimate.
        allTagModul = GameObject.FindGameObjectsWithTag("Modul");
        allTagHM = GameObject.FindGameObjectsWithTag("HM");
        allTagVM = GameObject.FindGameObjectsWithTag("VM");
        allTagDoor = GameObject.FindGameObjectsWithTag("Door");
        allTagDrawer = GameObject.FindGameObjectsWithTag("Drawer");
        allTagFoot = GameObject.FindGameObjectsWithTag("Foot");
        //các panel ốp
        if (allPanel != null)
        {
            allPanel.Clear();
        }
        foreach (GameObject Modul in allTagModul)
        {
            // Only these module names count as panels. Other Modul-tagged objects stay out of
            // allPanel, although the layer 9 rotation below still turns them.
            if (Modul.name == "FB" || Modul.name == "FT"
                || Modul.name == "VR" || Modul.name == "VL"
                || Modul.name == "P" || Modul.name == "FT1" || Modul.name == "FT2"
                || Modul.name == "FB1" || Modul.name == "FB2"
                || Modul.name == "BA" || Modul.name == "FootFront" || Modul.name == "FootBack")
            {
                allPanel.Add(Modul);

            }
        }
        foreach (GameObject HM in allTagHM)
        {
            allPanel.Add(HM);


        }
        foreach (GameObject VM in allTagVM)
        {
            allPanel.Add(VM);

        }
        foreach (GameObject Door in allTagDoor)
        {
            // The hinge count follows panelW: below 1 gives 2; from 1 up to 1.5 gives 3; from 1.5
            // up to 2 gives 4; from 2 through 2.44 gives 5. For example, panelW 1.7 sets 4. A
            // width above 2.44 matches no branch and keeps the counts the Panel already held.
            // panelBanleSL is the value summed later for each hinge code.
            if (Door.GetComponent<Panel>().panelW < 1f)
            {
                Door.GetComponent<Panel>().hingleNumber = 2;
                Door.GetComponent<Panel>().panelBanleSL = 2;
            }
            if (Door.GetComponent<Panel>().panelW >= 1f && Door.GetComponent<Panel>().panelW < 1.5f)
            {
                Door.GetComponent<Panel>().hingleNumber = 3;
                Door.GetComponent<Panel>().panelBanleSL = 3;
            }
            if (Door.GetComponent<Panel>().panelW >= 1.5f && Door.GetComponent<Panel>().panelW < 2f)
            {
                Door.GetComponent<Panel>().hingleNumber = 4;
                Door.GetComponent<Panel>().panelBanleSL = 4;
            }
            if (Door.GetComponent<Panel>().panelW >= 2f && Door.GetComponent<Panel>().panelW <= 2.44f)
            {
                Door.GetComponent<Panel>().hingleNumber = 5;
                Door.GetComponent<Panel>().panelBanleSL = 5;
            }
            allPanel.Add(Door);

        }
        foreach (GameObject Drawer in allTagDrawer)
        {
            if (Drawer.name != "DR" || Drawer.name != "DRB")
            {
                allPanel.Add(Drawer);
            }

        }
        foreach (GameObject Foot in allTagFoot)
        {
            // Only these four foot names are added. The same names are counted as Chanbep in the
            // fittings pass below.
            if (Foot.name == "Foot1" || Foot.name == "Foot2" || Foot.name == "Foot3" || Foot.name == "Foot4")
            {
                allPanel.Add(Foot);
            }

        }
        //hết panel ốp
     
        // Boards are measured with the modules turned back to 0, as SaveLoad.Save does.
        foreach (GameObject Modul in allTagModul) {
            // Only layer 9 modules are turned, by their own modulRotateAngle. The loop after
            // measuring turns them back by the same angle, so the two loops must stay paired or
            // the modules stay turned in the scene.
            if (Modul.layer == 9) Modul.transform.Rotate (Vector3.down, -Modul.GetComponent<Panel> ().modulRotateAngle);
        }
        foreach (GameObject p in allPanel) {
            var ParentObject = p.GetComponent<Panel> ().GoParent;
            // Each panel is measured while every module is unturned, together with the GoParent
            // stored on its Panel.
            Panel.addPanelData (p, ParentObject);
        }
        foreach (GameObject Modul in allTagModul) {
            if (Modul.layer == 9) Modul.transform.Rotate (Vector3.down, Modul.GetComponent<Panel> ().modulRotateAngle);
        }
		// rowData is rebuilt from scratch with the header as its first row, so callers never see
		// rows from an earlier estimate.
		if (rowData != null) {
			rowData.Clear ();
		}
		string[] rowData1 = new string[] { "Name", "Code", "Unit", "Quantity", "Price", "TotalCost", "TotalSale", "Lenght" };
		rowData.Add (rowData1);
		if (DicEstimate != null) {
			DicEstimate.Clear ();
		}
		if (DicUnit != null) {
			DicUnit.Clear ();
		}
		if (DicGia != null) {
			DicGia.Clear ();
		}
		if (DicName != null) {
			DicName.Clear ();
		}
		if (DicTol != null) {
			DicTol.Clear ();
		}
		if (DicPerSale != null) {
			DicPerSale.Clear ();
		}
		if (myDicMat != null) {
			myDicMat.Clear ();
		}
		if (myDicBL != null) {
			myDicBL.Clear ();
		}
		if (myDicRay != null) {
			myDicRay.Clear ();
		}
		if (myDicTaynam != null) {
			myDicTaynam.Clear ();
		}
		if (listMat != null) {
			listMat.Clear ();
		}
		if (listBL != null) {
			listBL.Clear ();
		}
		if (listRay != null) {
			listRay.Clear ();
		}
		if (listTaynam != null) {
			listTaynam.Clear ();
		}


		// diện tích từng màu (sqr)
		int count = 0;
		// Deduplicates price keys with a match count. Example: panels with keys A, A, null, B give
		// listMat [A, B]. The second A matches once and is skipped. A null key is never added,
		// because the null check blocks it even when listMat is empty. The key "0" is never added
		// either.
		for (int i = 0; i < allPanel.Count; i++) {
			foreach (string ls in listMat) {
				if (ls == allPanel [i].GetComponent<Panel> ().panelMatPrice || allPanel [i].GetComponent<Panel> ().panelMatPrice == null) {
					count += 1;		
				}
			}
			if (count == 0 && allPanel [i].GetComponent<Panel> ().panelMatPrice != null && allPanel [i].GetComponent<Panel> ().panelMatPrice != "0") {
				listMat.Add (allPanel [i].GetComponent<Panel> ().panelMatPrice);
				myDicMat.Add (allPanel [i].GetComponent<Panel> ().panelMatPrice, new List<GameObject> ());
			}
			count = 0;
		}
		// Second pass: each panel goes into the list of its price key, so a key's list holds every
		// panel that shares it.
		for (int t = 0; t < allPanel.Count; t++) {
			foreach (string lm in myDicMat.Keys) {
				if (allPanel [t].GetComponent<Panel> ().panelMatPrice == lm) {
					myDicMat [lm].Add (allPanel [t]);
				}
			}
		}
		List<GameObject> panelMatPrice = new List<GameObject> ();

		// Area and edge are summed per key. For example, two panels with panelSqr 1.2 and 0.8 give
		// "2" under the key and their edge sum under "E" plus the key.
		foreach (KeyValuePair<string, List<GameObject>> elem in myDicMat) {
			float totalSqr = 0;
			float totalEdge = 0;
			panelMatPrice = elem.Value;
			foreach (GameObject pm in panelMatPrice) {
					totalSqr += pm.GetComponent<Panel> ().panelSqr;
					totalEdge+= pm.GetComponent<Panel> ().panelEdge;
			}
			// All groups share DicEstimate, and Add throws ArgumentException on a repeat. A price
			// key that equals another entry's code, such as "E" plus another key or a fitting
			// code, stops the estimate here.
			DicEstimate.Add (elem.Key, totalSqr.ToString ());
			DicEstimate.Add ("E"+elem.Key, totalEdge.ToString ());
		}

		//các bộ phận phụ kiện
		int countChotgo=0;
		int countChotdot=0;
		int countCam3=0;
		int countCam2=0;
		int countScrew5=0;
		int countChanbep=0;
		int countCanh=0;
		int countBat =0;

		for (int i = 0; i < allPanel.Count; i++)
		{
			// The array includes the panel's own transform and inactive children, so a panel whose
			// own name is in a list below counts itself.
			Transform[] componentBatChild = allPanel[i].GetComponentsInChildren<Transform>(true);
			// The counters are reset before counting, so running Estimate again does not add to
			// the previous counts.
			allPanel [i].GetComponent<Panel> ().panelCam3 = 0;
			allPanel [i].GetComponent<Panel> ().panelCam2 = 0;
			allPanel [i].GetComponent<Panel> ().panelScrew5 = 0;
			allPanel [i].GetComponent<Panel> ().panelChotgo = 0;
			allPanel [i].GetComponent<Panel> ().panelChotdot = 0;
			allPanel [i].GetComponent<Panel> ().panelChanbep = 0;
			foreach (Transform tsBat in componentBatChild)
			{
				// Each list has the name stem followed by one of twelve position suffixes; only
				// exact names count, and each match adds 1 to one counter.
				if (tsBat.name == "camD15FL" || tsBat.name == "camD15FR"
					|| tsBat.name == "camD15BL" || tsBat.name == "camD15BR"
					|| tsBat.name == "camD15FT" || tsBat.name == "camD15FB"
					|| tsBat.name == "camD15BT" || tsBat.name == "camD15BB"
					|| tsBat.name == "camD15TL" || tsBat.name == "camD15TR"
					|| tsBat.name == "camD15BOL" || tsBat.name == "camD15BOR"
				) {
						allPanel[i].GetComponent<Panel> ().panelCam3 += 1;
				}
				if (tsBat.name == "camD3TFL" || tsBat.name == "camD3TFR"
					|| tsBat.name == "camD3TBL" || tsBat.name == "camD3TBR"
					|| tsBat.name == "camD3TFT" || tsBat.name == "camD3TFB"
					|| tsBat.name == "camD3TBT" || tsBat.name == "camD3TBB"
					|| tsBat.name == "camD3TTL" || tsBat.name == "camD3TTR"
					|| tsBat.name == "camD3TBOL" || tsBat.name == "camD3TBOR"
				) {
						allPanel[i].GetComponent<Panel> ().panelScrew5 += 1;
				}	
				if (tsBat.name == "camChotFL" || tsBat.name == "camChotFR"
					|| tsBat.name == "camChotBL" || tsBat.name == "camChotBR"
					|| tsBat.name == "camChotFT" || tsBat.name == "camChotFB"
					|| tsBat.name == "camChotBT" || tsBat.name == "camChotBB"
					|| tsBat.name == "camChotTL" || tsBat.name == "camChotTR"
					|| tsBat.name == "camChotBOL" || tsBat.name == "camChotBOR"
				) {
						allPanel[i].GetComponent<Panel> ().panelChotgo += 1;
				}
				if (tsBat.name == "camD5FL" || tsBat.name == "camD5FR"
					|| tsBat.name == "camD5BL" || tsBat.name == "camD5BR"
				) {
						allPanel[i].GetComponent<Panel> ().panelChotdot += 1;
				}
				// A Foot-tagged panel named Foot2 with no matching children ends with panelChanbep
				// 1, from its own transform.
				if (tsBat.name == "Foot1" || tsBat.name == "Foot2" || tsBat.name == "Foot3" || tsBat.name == "Foot4") {
						allPanel[i].GetComponent<Panel> ().panelChanbep += 1;
				}

			}
		}
	// Fittings are totalled across all panels. Bastreo and Batsuot come straight from Panel values
	// that this pass neither resets nor counts.
	for (int i = 0; i < allPanel.Count; i++)
		{
			countChotgo += allPanel[i].GetComponent<Panel>().panelChotgo;
			countChotdot += allPanel[i].GetComponent<Panel>().panelChotdot;
			countCam3 += allPanel[i].GetComponent<Panel>().panelCam3;
			countCam2 += allPanel[i].GetComponent<Panel>().panelCam2;
			countScrew5 += allPanel[i].GetComponent<Panel>().panelScrew5;
			countChanbep += allPanel[i].GetComponent<Panel>().panelChanbep;
			countCanh += allPanel[i].GetComponent<Panel>().panelBastreo;
			countBat += allPanel[i].GetComponent<Panel>().panelBatsuot;
		}
		// These fixed keys are priced only if the CSV has rows with the same codes. A zero count
		// is kept here but dropped at the pricing step.
		DicEstimate.Add ("Chotgo", countChotgo.ToString ());
		DicEstimate.Add ("Chotdot", countChotdot.ToString ());
		DicEstimate.Add ("Cam3", countCam3.ToString ());
		DicEstimate.Add ("Cam2", countCam2.ToString ());
		DicEstimate.Add ("Vit5", countScrew5.ToString ());
		DicEstimate.Add ("Chanbep", countChanbep.ToString ());
		DicEstimate.Add ("Bastreo", countCanh.ToString ());
		DicEstimate.Add ("Batsuot", countBat.ToString ());
		//các bộ phận phụ kiện end.
		





		listBL.Clear ();
		//Bản lề
		int countBL = 0;
		// Same dedupe as for materials, on panelBanleMa: null and "0" codes never form a group.
		for (int i = 0; i < allPanel.Count; i++) {
			foreach (string ls in listBL) {
				if (ls == allPanel [i].GetComponent<Panel> ().panelBanleMa) {
					countBL += 1;
				}
			}
			if (countBL == 0 && allPanel [i].GetComponent<Panel> ().panelBanleMa != null && allPanel [i].GetComponent<Panel> ().panelBanleMa != "0") {
				listBL.Add (allPanel [i].GetComponent<Panel> ().panelBanleMa);
				myDicBL.Add (allPanel [i].GetComponent<Panel> ().panelBanleMa, new List<GameObject> ());
			}
			countBL = 0;
		}
		for (int i = 0; i < allPanel.Count; i++) {
			foreach (string bl in myDicBL.Keys) {
				if (allPanel [i].GetComponent<Panel> ().panelBanleMa == bl) {
					myDicBL [bl].Add (allPanel [i]);
				}
			}
		}
		List<GameObject> panelNowBL = new List<GameObject> ();

		// Adds up panelBanleSL per hinge code, including the door counts set earlier. A code whose
		// total is 0 or less gets no entry.
		foreach (KeyValuePair<string, List<GameObject>> pBL in myDicBL) {
			float totalSL = 0f;
			Debug.Log("panelNowBL.key=" + pBL.Key);
			panelNowBL = pBL.Value;
			foreach (GameObject pl in panelNowBL) {
				totalSL += pl.GetComponent<Panel> ().panelBanleSL;
            }
            if (totalSL > 0)
            {
                DicEstimate.Add(pBL.Key, totalSL.ToString());
            }
		}

		//Rãnh
		listRay.Clear ();
		int countRay = 0;
		// Rails use the same pattern, with panelRayMa as the code and panelRaySL as the quantity.
		for (int i = 0; i < allPanel.Count; i++) {
			foreach (string ls in listRay) {
				if (ls == allPanel [i].GetComponent<Panel> ().panelRayMa) {
					countRay += 1;
				}
			}
			if (countRay == 0 && allPanel [i].GetComponent<Panel> ().panelRayMa != null && allPanel [i].GetComponent<Panel> ().panelRayMa != "0") {
				listRay.Add (allPanel [i].GetComponent<Panel> ().panelRayMa);
				myDicRay.Add (allPanel [i].GetComponent<Panel> ().panelRayMa, new List<GameObject> ());
			}
			countRay = 0;
		}
		for (int i = 0; i < allPanel.Count; i++) {
			foreach (string ls in myDicRay.Keys) {
				if (allPanel [i].GetComponent<Panel> ().panelRayMa == ls) {
					myDicRay [ls].Add (allPanel [i]);
				}
			}
		}
		List<GameObject> panelNowRay = new List<GameObject> ();

		foreach (KeyValuePair<string, List<GameObject>> elem in myDicRay) {
			float totalSL = 0;
			panelNowRay = elem.Value;
			foreach (GameObject pm in panelNowRay) {
				totalSL +=pm.GetComponent<Panel> ().panelRaySL;
			}
			// Only positive totals are added, so a rail code whose panels all have quantity 0 is
			// left out of the estimate.
			if (totalSL > 0) {
				DicEstimate.Add (elem.Key, totalSL.ToString ());
			}
		}


		//Tay Nam
		listTaynam.Clear ();
		int countTaynam = 0;
		// Handles use the same pattern, with panelTaynamMa as the code and panelTaynamSL as the
		// quantity. A handle code may carry a length suffix, which the pricing step uses.
		for (int i = 0; i < allPanel.Count; i++) {
			foreach (string ls in listTaynam) {
				if (ls == allPanel [i].GetComponent<Panel> ().panelTaynamMa) {
					countTaynam += 1;
				}
			}
			if (countTaynam == 0 && allPanel [i].GetComponent<Panel> ().panelTaynamMa != null && allPanel [i].GetComponent<Panel> ().panelTaynamMa != "0") {
				listTaynam.Add (allPanel [i].GetComponent<Panel> ().panelTaynamMa);
				myDicTaynam.Add (allPanel [i].GetComponent<Panel> ().panelTaynamMa, new List<GameObject> ());
			}
			countTaynam = 0;
		}
		for (int i = 0; i < allPanel.Count; i++) {
			foreach (string ls in myDicTaynam.Keys) {
				if (allPanel [i].GetComponent<Panel> ().panelTaynamMa == ls) {
					myDicTaynam [ls].Add (allPanel [i]);
				}
			}
		}
		List<GameObject> panelNowTaynam = new List<GameObject> ();

		foreach (KeyValuePair<string, List<GameObject>> elem in myDicTaynam) {
			float totalSL = 0;
			Debug.Log("panelNowTaynam.key=" + elem.Key);
			panelNowTaynam = elem.Value;
			foreach (GameObject pm in panelNowTaynam) {
				totalSL += pm.GetComponent<Panel> ().panelTaynamSL;
			}
			if (totalSL > 0) {
				DicEstimate.Add (elem.Key, totalSL.ToString ());
			}
			Debug.Log("totalTaynam="+totalSL);
		}


		// The price list is read again on every Estimate, so edits to the CSV take effect on the
		// next call.
		string filePathCSV = "Mavattu.csv";
		string fileData;
		// On Android the list comes from a Resources text asset named Mavattu. Resources.Load
		// returns null when that asset is missing, and reading .text then throws.
		if(Application.platform == RuntimePlatform.Android){
			TextAsset itemsData = (TextAsset)Resources.Load("Mavattu", typeof(TextAsset));
			fileData = itemsData.text;

		} else {
			// Elsewhere the file is read from the StreamingAssets folder.
			string filePath = Path.Combine (Application.streamingAssetsPath, filePathCSV);
			fileData = System.IO.File.ReadAllText(filePath);

		}


		// Lines are split on '\n'. The loop starts at 1 to skip the header and stops before the
		// last element. That last element is empty when the file ends with a newline; without a
		// final newline, the last data row is dropped.
		string[] data = fileData.Split(new char[] {'\n'});
		for(int i=1; i< data.Length-1;i++)	
		{
			// Trim removes a trailing '\r' from CRLF files. Fields are split on plain commas, so a
			// comma inside a field shifts the columns. A row with fewer than six fields throws
			// IndexOutOfRangeException, and a repeated code makes Add throw.
			string[] row = data[i].Trim().Split(new char[] {','});
			DicUnit.Add(row[0],row[1]);
			DicGia.Add(row[0],row[2]);
			DicName.Add(row[0],row[3]);
			DicTol.Add(row[0],row[4]);
			DicPerSale.Add(row[0],row[5]);
		}
		// Totals restart at zero before the rows are priced.
		PriceTotalCost = 0;
		PriceTotalSale = 0;
		//Amount
		foreach (KeyValuePair<string, string> elem in DicEstimate)
		{
			// Entries whose text is "0" get no row, for example an unused fitting count or a zero
			// area sum.
			if (elem.Value != "0") { 
				string[] rowDataTemp = new string[8];
				string elemCut = string.Empty;
				string elemCutLength = string.Empty;
				string elemKey = elem.Key;
				// Long codes are split into a 7-character prefix and the text after index 7,
				// skipping the character at index 7. For example, "HandleU_320" gives prefix
				// "HandleU" and length "320". Shorter codes keep elemCut empty and match only by
				// full code.
				if (elemKey.Length >= 10) {
					elemCut = elemKey.Substring (0, 7);
					elemCutLength = elemKey.Substring (8);
				}
				// Only the "HandleU" prefix stores its length in slot 7, which the length-based
				// cost below needs.
				if (elemCut == "HandleU") {
					rowDataTemp [1] = elem.Key;
					rowDataTemp [7] = elemCutLength;
				} else {
					rowDataTemp [1] = elem.Key;
				}
				foreach (KeyValuePair<string, string> tol in DicTol)
				{
					if (elemKey.Length >= 10) {
						elemCut = elemKey.Substring (0, 7);
					}
					if (elem.Key == tol.Key || elemCut == tol.Key) {
						// Quantity is the estimate value times the CSV factor. For example, area
						// "3.5" with factor 1.1 gives 3.85. The factor is parsed with
						// InvariantCulture, so the CSV must use '.' for decimals.
						rowDataTemp [3] = (float.Parse (elem.Value) * float.Parse (tol.Value, CultureInfo.InvariantCulture)).ToString ();
					}
				}
				foreach (KeyValuePair<string, string> gia in DicGia) {
					if (elemKey.Length >= 10) {
						elemCut = elemKey.Substring (0, 7);
					}
					if (elem.Key == gia.Key || elemCut == gia.Key) {
						// The unit price is copied as the CSV text without being parsed.
						rowDataTemp [4] = (gia.Value);
					}
				}
				foreach (KeyValuePair<string, string> unit in DicUnit) {
					if (elemKey.Length >= 10) {
						elemCut = elemKey.Substring (0, 7);
					}
					if (elem.Key == unit.Key || elemCut == unit.Key) {
						rowDataTemp [2] = (unit.Value);
					}
				}
				foreach (KeyValuePair<string, string> name in DicName) {
					if (elemKey.Length >= 10) {
						elemCut = elemKey.Substring (0, 7);
					}
					if (elem.Key == name.Key || elemCut == name.Key) {
						rowDataTemp [0] = (name.Value);
					}
				}
				//price
				foreach (KeyValuePair<string, string> gia in DicGia) {
					if (elemKey.Length >= 10) {
						elemCut = elemKey.Substring (0, 7);
					}
					// For a full-code match, cost is quantity times price. A code that reaches
					// this point must have a factor entry too, or slot 3 is still null and
					// float.Parse throws.
					if (elem.Key == gia.Key) {
						rowDataTemp [5] = (float.Parse (rowDataTemp [3]) * float.Parse (gia.Value, CultureInfo.InvariantCulture)).ToString ();
						PriceTotalCost = PriceTotalCost + float.Parse (rowDataTemp [5]);
					}
					// For a prefix match, cost is scaled by the length over 1000. For example,
					// quantity 2, price 50 and length 320 give 2 × 50 × 320 / 1000 = 32.
					if (elemCut == gia.Key) {
						rowDataTemp [5] = (float.Parse (rowDataTemp [3]) * float.Parse (gia.Value, CultureInfo.InvariantCulture) * float.Parse (rowDataTemp [7])/1000).ToString ();
						PriceTotalCost = PriceTotalCost + float.Parse (rowDataTemp [5]);
					}
				}
				//PricePerSale
				foreach (KeyValuePair<string, string> persale in DicPerSale) {
					if (elemKey.Length >= 10) {
						elemCut = elemKey.Substring (0, 7);
					}
					if (elem.Key == persale.Key || elemCut == persale.Key) {
						// Sale is cost times the CSV multiplier; for example, cost 32 with
						// multiplier 1.5 gives 48, which is added to PriceTotalSale.
						rowDataTemp [6] = (float.Parse (rowDataTemp [5]) * float.Parse (persale.Value, CultureInfo.InvariantCulture)).ToString ();
						PriceTotalSale = PriceTotalSale + float.Parse (rowDataTemp [6]);
					}
				}
				// A row is kept even when the CSV has no entry for its code; then only slot 1, and
				// slot 7 for handles, is filled.
				rowData.Add (rowDataTemp);
			}
		}

			// Only EstimateCheck sets PriceCheck. The n0 format rounds to a whole number with
			// group separators in the current culture, so 1234567.8 becomes 1,234,568 where ',' is
			// the group separator.
			if (PriceCheck){
				Debug.Log("PriceTotalSale="+PriceTotalSale);
			MAIN.txtTotalPrice.GetComponent<UnityEngine.UI.Text>().text =string.Format("{0:n0}", PriceTotalSale);

			}

	}
	


	/// <summary>
	/// Rebuilds allPanel the same way Estimate does, but without hinge sizing. Index 0 to 3 then
	/// picks one of four price keys for panels with this method's material code, and B-prefixed
	/// material gets the B-prefixed key. Any other index changes nothing. Only panelMatPrice is
	/// written, so the price changes on the next Estimate.
	/// </summary>
	public void changeMaterialPriceMat1(int index)
    {
        allTagModul = GameObject.FindGameObjectsWithTag("Modul");
        allTagHM = GameObject.FindGameObjectsWithTag("HM");
        allTagVM = GameObject.FindGameObjectsWithTag("VM");
        allTagDoor = GameObject.FindGameObjectsWithTag("Door");
        allTagDrawer = GameObject.FindGameObjectsWithTag("Drawer");
        allTagFoot = GameObject.FindGameObjectsWithTag("Foot");
        //các panel ốp
        if (allPanel != null)
        {
            allPanel.Clear();
        }
        foreach (GameObject Modul in allTagModul)
        {
            if (Modul.name == "FB" || Modul.name == "FT"
                || Modul.name == "VR" || Modul.name == "VL"
                || Modul.name == "P" || Modul.name == "FT1" || Modul.name == "FT2"
                || Modul.name == "FB1" || Modul.name == "FB2"
                || Modul.name == "BA" || Modul.name == "FootFront" || Modul.name == "FootBack")
            {
                allPanel.Add(Modul);

            }
        }
        foreach (GameObject HM in allTagHM)
        {
            allPanel.Add(HM);


        }
        foreach (GameObject VM in allTagVM)
        {
            allPanel.Add(VM);

        }
        foreach (GameObject Door in allTagDoor)
        {
            // Doors are added here without the width-based hinge update; only Estimate sets hinge
            // counts.
            allPanel.Add(Door);

        }
        foreach (GameObject Drawer in allTagDrawer)
        {
            if (Drawer.name != "DR" || Drawer.name != "DRB")
            {
                allPanel.Add(Drawer);
            }

        }
        foreach (GameObject Foot in allTagFoot)
        {
            if (Foot.name == "Foot1" || Foot.name == "Foot2" || Foot.name == "Foot3" || Foot.name == "Foot4")
            {
                allPanel.Add(Foot);
            }

        }
        //hết panel ốp
        if (index == 0)
        {
            // Materials are compared by exact, case-sensitive equality, and panels with any other
            // material keep their price key.
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "MS101G")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "Standard";
                }
                if (panel.GetComponent<Panel>().panelMat == "BMS101G")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BStandard";
                }
            }
        }
        if (index == 1)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "MS101G")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "AnCuong";
                }
                if (panel.GetComponent<Panel>().panelMat == "BMS101G")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BAnCuong";
                }
            }
        }
        if (index == 2)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "MS101G")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "GoNhua";
                }
                if (panel.GetComponent<Panel>().panelMat == "BMS101G")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BGoNhua";
                }
            }
        }
        if (index == 3)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "MS101G")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "Acrylic";
                }
                if (panel.GetComponent<Panel>().panelMat == "BMS101G")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BAcrylic";
                }
            }
        }
    }


	

    /// <summary>
    /// Works the same as changeMaterialPriceMat1 but for a different material code and its
    /// B-prefixed form; index outside 0 to 3 changes nothing.
    /// </summary>
    public void changeMaterialPriceMat2(int index)
    {
        allTagModul = GameObject.FindGameObjectsWithTag("Modul");
        allTagHM = GameObject.FindGameObjectsWithTag("HM");
        allTagVM = GameObject.FindGameObjectsWithTag("VM");
        allTagDoor = GameObject.FindGameObjectsWithTag("Door");
        allTagDrawer = GameObject.FindGameObjectsWithTag("Drawer");
        allTagFoot = GameObject.FindGameObjectsWithTag("Foot");
        //các panel ốp
        if (allPanel != null)
        {
            allPanel.Clear();
        }
        foreach (GameObject Modul in allTagModul)
        {
            if (Modul.name == "FB" || Modul.name == "FT"
                || Modul.name == "VR" || Modul.name == "VL"
                || Modul.name == "P" || Modul.name == "FT1" || Modul.name == "FT2"
                || Modul.name == "FB1" || Modul.name == "FB2"
                || Modul.name == "BA" || Modul.name == "FootFront" || Modul.name == "FootBack")
            {
                allPanel.Add(Modul);

            }
        }
        foreach (GameObject HM in allTagHM)
        {
            allPanel.Add(HM);


        }
        foreach (GameObject VM in allTagVM)
        {
            allPanel.Add(VM);

        }
        foreach (GameObject Door in allTagDoor)
        {
            allPanel.Add(Door);

        }
        foreach (GameObject Drawer in allTagDrawer)
        {
            if (Drawer.name != "DR" || Drawer.name != "DRB")
            {
                allPanel.Add(Drawer);
            }

        }
        foreach (GameObject Foot in allTagFoot)
        {
            if (Foot.name == "Foot1" || Foot.name == "Foot2" || Foot.name == "Foot3" || Foot.name == "Foot4")
            {
                allPanel.Add(Foot);
            }

        }
        //hết panel ốp
        if (index == 0)
        {
            // Two separate ifs are used, and a panel can match at most one of them since the codes
            // differ.
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "MS24006")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "Standard";
                }
                if (panel.GetComponent<Panel>().panelMat == "BMS24006")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BStandard";
                }
            }
        }
        if (index == 1)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "MS24006")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "AnCuong";
                }
                if (panel.GetComponent<Panel>().panelMat == "BMS24006")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BAnCuong";
                }
            }
        }
        if (index == 2)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "MS24006")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "GoNhua";
                }
                if (panel.GetComponent<Panel>().panelMat == "BMS24006")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BGoNhua";
                }
            }
        }
        if (index == 3)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "MS24006")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "Acrylic";
                }
                if (panel.GetComponent<Panel>().panelMat == "BMS24006")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BAcrylic";
                }
            }
        }
    }

    /// <summary>
    /// Same gather and remap as changeMaterialPriceMat1, for its own pair of material codes; panels
    /// with other materials keep their current price key.
    /// </summary>
    public void changeMaterialPriceMat3(int index)
    {
        allTagModul = GameObject.FindGameObjectsWithTag("Modul");
        allTagHM = GameObject.FindGameObjectsWithTag("HM");
        allTagVM = GameObject.FindGameObjectsWithTag("VM");
        allTagDoor = GameObject.FindGameObjectsWithTag("Door");
        allTagDrawer = GameObject.FindGameObjectsWithTag("Drawer");
        allTagFoot = GameObject.FindGameObjectsWithTag("Foot");
        //các panel ốp
        if (allPanel != null)
        {
            allPanel.Clear();
        }
        foreach (GameObject Modul in allTagModul)
        {
            if (Modul.name == "FB" || Modul.name == "FT"
                || Modul.name == "VR" || Modul.name == "VL"
                || Modul.name == "P" || Modul.name == "FT1" || Modul.name == "FT2"
                || Modul.name == "FB1" || Modul.name == "FB2"
                || Modul.name == "BA" || Modul.name == "FootFront" || Modul.name == "FootBack")
            {
                allPanel.Add(Modul);

            }
        }
        foreach (GameObject HM in allTagHM)
        {
            allPanel.Add(HM);


        }
        foreach (GameObject VM in allTagVM)
        {
            allPanel.Add(VM);

        }
        foreach (GameObject Door in allTagDoor)
        {
            allPanel.Add(Door);

        }
        foreach (GameObject Drawer in allTagDrawer)
        {
            if (Drawer.name != "DR" || Drawer.name != "DRB")
            {
                allPanel.Add(Drawer);
            }

        }
        foreach (GameObject Foot in allTagFoot)
        {
            if (Foot.name == "Foot1" || Foot.name == "Foot2" || Foot.name == "Foot3" || Foot.name == "Foot4")
            {
                allPanel.Add(Foot);
            }

        }
        //hết panel ốp
        if (index == 0)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "ST6161")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "Standard";
                }
                if (panel.GetComponent<Panel>().panelMat == "BST6161")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BStandard";
                }
            }
        }
        if (index == 1)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "ST6161")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "AnCuong";
                }
                if (panel.GetComponent<Panel>().panelMat == "BST6161")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BAnCuong";
                }
            }
        }
        if (index == 2)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "ST6161")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "GoNhua";
                }
                if (panel.GetComponent<Panel>().panelMat == "BST6161")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BGoNhua";
                }
            }
        }
        if (index == 3)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "ST6161")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "Acrylic";
                }
                if (panel.GetComponent<Panel>().panelMat == "BST6161")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BAcrylic";
                }
            }
        }
    }

    /// <summary>
    /// Same gather and remap as changeMaterialPriceMat1, for the "Gray" and "BGray" materials;
    /// index outside 0 to 3 leaves every panel as it was.
    /// </summary>
    public void changeMaterialPriceMat4(int index)
    {
        allTagModul = GameObject.FindGameObjectsWithTag("Modul");
        allTagHM = GameObject.FindGameObjectsWithTag("HM");
        allTagVM = GameObject.FindGameObjectsWithTag("VM");
        allTagDoor = GameObject.FindGameObjectsWithTag("Door");
        allTagDrawer = GameObject.FindGameObjectsWithTag("Drawer");
        allTagFoot = GameObject.FindGameObjectsWithTag("Foot");
        //các panel ốp
        if (allPanel != null)
        {
            allPanel.Clear();
        }
        foreach (GameObject Modul in allTagModul)
        {
            if (Modul.name == "FB" || Modul.name == "FT"
                || Modul.name == "VR" || Modul.name == "VL"
                || Modul.name == "P" || Modul.name == "FT1" || Modul.name == "FT2"
                || Modul.name == "FB1" || Modul.name == "FB2"
                || Modul.name == "BA" || Modul.name == "FootFront" || Modul.name == "FootBack")
            {
                allPanel.Add(Modul);

            }
        }
        foreach (GameObject HM in allTagHM)
        {
            allPanel.Add(HM);


        }
        foreach (GameObject VM in allTagVM)
        {
            allPanel.Add(VM);

        }
        foreach (GameObject Door in allTagDoor)
        {
            allPanel.Add(Door);

        }
        foreach (GameObject Drawer in allTagDrawer)
        {
            if (Drawer.name != "DR" || Drawer.name != "DRB")
            {
                allPanel.Add(Drawer);
            }

        }
        foreach (GameObject Foot in allTagFoot)
        {
            if (Foot.name == "Foot1" || Foot.name == "Foot2" || Foot.name == "Foot3" || Foot.name == "Foot4")
            {
                allPanel.Add(Foot);
            }

        }
        //hết panel ốp
        if (index == 0)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "Gray")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "Standard";
                }
                if (panel.GetComponent<Panel>().panelMat == "BGray")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BStandard";
                }
            }
        }
        if (index == 1)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "Gray")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "AnCuong";
                }
                if (panel.GetComponent<Panel>().panelMat == "BGray")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BAnCuong";
                }
            }
        }
        if (index == 2)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "Gray")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "GoNhua";
                }
                if (panel.GetComponent<Panel>().panelMat == "BGray")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BGoNhua";
                }
            }
        }
        if (index == 3)
        {
            foreach (GameObject panel in allPanel)
            {
                if (panel.GetComponent<Panel>().panelMat == "Gray")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "Acrylic";
                }
                if (panel.GetComponent<Panel>().panelMat == "BGray")
                {
                    panel.GetComponent<Panel>().panelMatPrice = "BAcrylic";
                }
            }
        }
    }


    /// <summary>
    /// Rebuilds allPanel like the other methods, then gives every panel whose panelMat equals the
    /// first argument the price key passed as the second argument, whatever that key is. The change
    /// shows in totals only after the next Estimate.
    /// </summary>
    public void addPanelMatPriceToStandard(string panelMat, string panelMatPrice) {
        allTagModul = GameObject.FindGameObjectsWithTag("Modul");
        allTagHM = GameObject.FindGameObjectsWithTag("HM");
        allTagVM = GameObject.FindGameObjectsWithTag("VM");
        allTagDoor = GameObject.FindGameObjectsWithTag("Door");
        allTagDrawer = GameObject.FindGameObjectsWithTag("Drawer");
        allTagFoot = GameObject.FindGameObjectsWithTag("Foot");
        if (allPanel != null)
        {
            allPanel.Clear();
        }
        //các panel ốp
        foreach (GameObject Modul in allTagModul)
        {
            if (Modul.name == "FB" || Modul.name == "FT"
                || Modul.name == "VR" || Modul.name == "VL"
                || Modul.name == "P" || Modul.name == "FT1" || Modul.name == "FT2"
                || Modul.name == "FB1" || Modul.name == "FB2"
				|| Modul.name == "BA" || Modul.name == "FootFront" || Modul.name == "FootBack")
            {
                allPanel.Add(Modul);

            }
        }

        foreach (GameObject HM in allTagHM)
        {
            allPanel.Add(HM);


        }
        foreach (GameObject VM in allTagVM)
        {
            allPanel.Add(VM);

        }
        foreach (GameObject Door in allTagDoor)
        {
            allPanel.Add(Door);

        }
        foreach (GameObject Drawer in allTagDrawer)
        {
            if (Drawer.name != "DR" || Drawer.name!= "DRB")
            {
                allPanel.Add(Drawer);
            }

        }
		foreach (GameObject Foot in allTagFoot)
		{
			if (Foot.name == "Foot1" || Foot.name == "Foot2" ||Foot.name == "Foot3" ||Foot.name == "Foot4" )
			{
				allPanel.Add(Foot);
			}

		}
		//hết panel ốp
		foreach (GameObject panel in allPanel)
		{
				// Exact, case-sensitive match; a panel with a null panelMat matches only when the
				// argument is also null.
				if (panel.GetComponent<Panel>().panelMat == panelMat)
				{
					panel.GetComponent<Panel>().panelMatPrice = panelMatPrice;
				}
		}
            
        }



    /// <summary>
    /// Builds a file path under Unity's persistent data folder, which stays in place between runs
    /// of the app.
    /// </summary>
    private string getPath()
    {
        return Application.persistentDataPath + "/Saved_Panel_data.csv";
    }



}

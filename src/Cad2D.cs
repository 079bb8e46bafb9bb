/*
 * Gathers panel objects from the scene by tag, and for some tags also by name. It attaches a Panel
 * component to each one holding its renderer bounds size and world position. It then writes one
 * CSV row per panel to Saved3D.csv: the word BOX, then size and position each multiplied by 1000
 * and rounded to two decimals. ExportCad2D is the only entry point, and it refills the tag arrays,
 * allPanel and rowData on every call.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Cad2D : MonoBehaviour
{
    public GameObject[] allTagModul;
    public static GameObject[] allTagHM;
    public static GameObject[] allTagVM;
    public static GameObject[] allTagDoor;
    public static GameObject[] allTagDrawer;
    List<string[]> rowData = new List<string[]>();
    public List<GameObject> allPanel = new List<GameObject>();
    // Start is called before the first frame update
    void Start()
    {
    }
    public void ExportCad2D()
    {
        allTagModul = GameObject.FindGameObjectsWithTag("Modul");
        allTagHM = GameObject.FindGameObjectsWithTag("HM");
        allTagVM = GameObject.FindGameObjectsWithTag("VM");
        allTagDoor = GameObject.FindGameObjectsWithTag("Door");
        allTagDrawer = GameObject.FindGameObjectsWithTag("Drawer");

        // Clearing allPanel stops a repeated export from listing the same objects twice.
        if((allPanel == null))
        {

        }
        else
        {
            allPanel.Clear();
        }
        foreach (GameObject i in allTagModul) //FB,FT,VR,VL,P,FT1,FT2,FB1,FB2,BA 
        {
            // Only Modul objects with one of these exact names count as panels. HM, VM and Door
            // objects below are taken without any name check.
            if (i.name == "FB" || i.name == "FT" || i.name == "VR" || i.name == "VL" || i.name == "P" || i.name == "FT1" || i.name == "FT2" || i.name == "FB1" || i.name == "FB2" || i.name == "BA")
            {

                allPanel.Add(i);
            }
        }
        foreach (GameObject i in allTagHM)
        {
            allPanel.Add(i);
        }
        foreach (GameObject i in allTagVM)
        {
            allPanel.Add(i);
        }
        foreach (GameObject i in allTagDoor)
        {
            allPanel.Add(i);
        }

        foreach (GameObject i in allTagDrawer) //DRVL,DRVR,DRFT,DRFB,BDR
        {
            if (i.name == "DRVL" || i.name == "DRVR" || i.name == "DRFT" || i.name == "DRFB" || i.name == "BDR")
            {

                allPanel.Add(i);
            }
        }
        //update script from tag.
        foreach (GameObject i in allPanel)
        {
            i.AddComponent<Panel>();
            // Renderer bounds are world-space and axis-aligned, so a rotated panel reports the
            // size of its enclosing box. Every collected object must have a Renderer.
            i.GetComponent<Panel>().panelW = i.GetComponent<Renderer>().bounds.size.x;
            i.GetComponent<Panel>().panelH = i.GetComponent<Renderer>().bounds.size.y;
            i.GetComponent<Panel>().panelD = i.GetComponent<Renderer>().bounds.size.z;
            i.GetComponent<Panel>().panelX = i.transform.position.x;
            i.GetComponent<Panel>().panelY = i.transform.position.y;
            i.GetComponent<Panel>().panelZ = i.transform.position.z;
        }


        if ((rowData == null))
        {

        }
        else
        {
            rowData.Clear();
        }
        string[] rowDataTemp = new string[7];

        //*** Add Parts Modul ***//
        for (int i = 0; i < allPanel.Count; i++)
        {
            // A fresh array is needed for each row because rowData keeps references; reusing one
            // array would leave every row holding the last panel's values.
            rowDataTemp = new string[7];
            rowDataTemp[0] = "BOX";
            // For example, a width of 0.6 becomes 600.
            rowDataTemp[1] = System.Math.Round((allPanel[i].GetComponent<Panel>().panelW) * 1000f, 2).ToString();
            rowDataTemp[2] = System.Math.Round((allPanel[i].GetComponent<Panel>().panelH) * 1000f, 2).ToString();
            rowDataTemp[3] = System.Math.Round((allPanel[i].GetComponent<Panel>().panelD) * 1000f, 2).ToString();
            rowDataTemp[4] = System.Math.Round((allPanel[i].GetComponent<Panel>().panelX) * 1000f, 2).ToString();
            rowDataTemp[5] = System.Math.Round((allPanel[i].GetComponent<Panel>().panelY) * 1000f, 2).ToString();
            rowDataTemp[6] = System.Math.Round((allPanel[i].GetComponent<Panel>().panelZ) * 1000f, 2).ToString();
            rowData.Add(rowDataTemp);

        }

        // The rows go to the file that getPath names, one line a row.
        File.WriteAllLines(getPath(), rowData.ConvertAll(row => string.Join(",", row)));
        Debug.Log("Export CAD2D Done!");
        // The menu and email panels are hidden only after the file has been written.
        MAIN.pnlMenu.SetActive(false);
        MAIN.pnlEmail.SetActive(false);
    }
    string getPath()
    {
        // WriteAllLines replaces this file on each export rather than appending to it.
        return Application.persistentDataPath + "/Saved3D.csv";
    }

}

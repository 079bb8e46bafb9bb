/*
 * Reads a comma-separated table from a fixed project-relative path into two dictionaries keyed by
 * its first column, one holding the second column and one the third. It then logs both values for
 * two fixed keys. Start does nothing, so ReadStringIO runs only when something calls it.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System;

public class CSVParsing : MonoBehaviour
{
    private Dictionary<string, string> DicGia = new Dictionary<string, string>();
    private Dictionary<string, string> DicUnit = new Dictionary<string, string>();
    private Dictionary<string,string> DicNow = new Dictionary<string, string>();

    // Start is called before the first frame update
    void Start()
    {

    }
   
    public void ReadStringIO()
    {
        string path = "Assets/Mavattu.csv";
        string labels = File.ReadAllText(path);
        string[] rows = labels.Split("\n"[0]);
        // Starting at 1 skips the header row, and stopping one short drops the empty piece after a
        // trailing newline, so "H\nA,kg,5\n" gives only row 1.
        for (int i = 1; i < rows.Length - 1; i++)
        {
            string[] column = rows[i].Trim().Split(","[0]);
            // Add throws on a repeated first-column value, and a row with fewer than three columns
            // throws on the index.
            DicUnit.Add(column[0], column[1]);
            DicGia.Add(column[0], column[2]);

        }
        foreach (KeyValuePair<string, string> pair in DicGia)
        {
        }
        foreach (KeyValuePair<string, string> pair in DicUnit)
        {
        }
        // The dictionaries keep their entries, so a second ReadStringIO call throws on these Adds.
        DicNow.Add("Aaaa", "none");
        DicNow.Add("Eeee", "none");
        foreach (KeyValuePair<string, string> pairNow in DicNow)
        {
            foreach (KeyValuePair<string, string> pair in DicGia)
            {
                if (pairNow.Key == pair.Key)
                {
                    Debug.Log(pairNow.Key + "=" + pair.Value);
                }
            }
            foreach (KeyValuePair<string, string> pair in DicUnit)
            {
                if (pairNow.Key == pair.Key)
                {
                    Debug.Log(pairNow.Key + "=" + pair.Value);
                }
            }

        }

    }

    private static string getPath()
    {
        return Application.persistentDataPath;
    }
}

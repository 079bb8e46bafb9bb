/*
 * Exports every board in the scene as a BOX row of Saved3D.csv and then mails that file. SaveCSV
 * gathers active objects by tag and keeps only certain names from the Modul and Drawer tags. It
 * attaches a Panel to each board and copies the renderer's size and the transform's position into
 * it, then writes seven fields per board to persistentDataPath. Last, it hides the menu and email
 * panels and calls btnEmailFile3D, which attaches the same path, so the file is always written
 * before the mail step runs.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using System;

using System.Net;
using System.Net.Mail;
using UnityEngine.UI;

public class Csv3D : MonoBehaviour
{
    /// <summary>
    /// One string[7] per board; cleared at the start of each export so rows from an earlier call
    /// never carry over.
    /// </summary>
    private List<string[]> rowData = new List<string[]>();
    public GameObject[] allTagModul;
    /// <summary>
    /// These are static, so the last lookup is shared by every Csv3D instance; each SaveCSV call
    /// refills them.
    /// </summary>
    public static GameObject[] allTagHM;
    public static GameObject[] allTagVM;
    public static GameObject[] allTagDoor;
    public static GameObject[] allTagDrawer;
    /// <summary>
    /// Boards to export, in this order: filtered Modul, all HM, all VM, all Door, filtered Drawer.
    /// </summary>
    public List<GameObject> allPanel = new List<GameObject>();
    
    // Start is called before the first frame update
    void Start()
    {

    }

    public void SaveCSV()
    {
        
        // FindGameObjectsWithTag returns only active objects, so hidden boards are left out of the
        // export.
        allTagModul = GameObject.FindGameObjectsWithTag("Modul");
        allTagHM = GameObject.FindGameObjectsWithTag("HM");
        allTagVM = GameObject.FindGameObjectsWithTag("VM");
        allTagDoor = GameObject.FindGameObjectsWithTag("Door");
        allTagDrawer = GameObject.FindGameObjectsWithTag("Drawer");
        if (allPanel == null)
        {
            
        }
        else
        {
            allPanel.Clear();
        }

        foreach (GameObject panel in allTagModul)
        {
            // Only these exact names count as boards under the Modul tag; any other Modul object
            // is skipped.
            if(panel.name == "FB" || panel.name == "FT" || panel.name == "VR" || panel.name == "VL" || panel.name == "P" || panel.name == "FT1" || panel.name == "FT2" || panel.name == "FB1" || panel.name == "FB2" || panel.name == "BA")
            {
                allPanel.Add(panel);
            }
        }
        foreach (GameObject panel in allTagHM)
        {
            allPanel.Add(panel);
        }
        foreach (GameObject panel in allTagVM)
        {
            allPanel.Add(panel);
        }
        foreach (GameObject panel in allTagDoor)
        {
            allPanel.Add(panel);
        }
        foreach (GameObject panel in allTagDrawer)
        {
            // Drawer objects are exported only under these five names.
            if (panel.name == "DRVL" || panel.name == "DRVR" || panel.name == "DRFT" || panel.name == "DRFB" || panel.name == "BDR")
            {
                allPanel.Add(panel);
            }
        }
        foreach (GameObject panel in allPanel)
        {
            panel.AddComponent<Panel>();
            // Renderer.bounds is the world-space axis-aligned box, so a turned board reports the
            // size of its enclosing box, not its own edges; every board needs a Renderer or this
            // throws.
            panel.GetComponent<Panel>().panelW = panel.GetComponent<Renderer>().bounds.size.x;
            panel.GetComponent<Panel>().panelH = panel.GetComponent<Renderer>().bounds.size.y;
            panel.GetComponent<Panel>().panelD = panel.GetComponent<Renderer>().bounds.size.z;
            panel.GetComponent<Panel>().panelX = panel.transform.position.x;
            panel.GetComponent<Panel>().panelY = panel.transform.position.y;
            panel.GetComponent<Panel>().panelZ = panel.transform.position.z;
        }
        if (rowData == null)
        {

        }
        else
        {
            rowData.Clear();
        }

        string[] rowDataTemp = new string[7];
        for (int i = 0; i < allPanel.Count; i++)
        {
            // A new array per row is needed: reusing one would make every list entry point to the
            // same last row.
            rowDataTemp = new string[7];
            rowDataTemp[0] = "BOX";
            // Each value is scaled by 1000, rounded to two decimals and printed with the invariant
            // culture, so the decimal mark is always a dot and never clashes with the comma
            // delimiter; a width of 0.6 becomes "600" and 0.45 becomes "450".
            rowDataTemp[1] = System.Math.Round(allPanel[i].GetComponent<Panel>().panelW * 1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowDataTemp[2] = System.Math.Round(allPanel[i].GetComponent<Panel>().panelH * 1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowDataTemp[3] = System.Math.Round(allPanel[i].GetComponent<Panel>().panelD * 1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowDataTemp[4] = System.Math.Round(allPanel[i].GetComponent<Panel>().panelX *1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowDataTemp[5] = System.Math.Round(allPanel[i].GetComponent<Panel>().panelY * 1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowDataTemp[6] = System.Math.Round(allPanel[i].GetComponent<Panel>().panelZ * 1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowData.Add(rowDataTemp);
        }
        // The old export is removed first; CreateText below would also replace an existing file.
        if (File.Exists(Application.persistentDataPath + "/Saved3D.csv"))
        {
            File.Delete(Application.persistentDataPath + "/Saved3D.csv");
        }
        
        string[][] output = new string[rowData.Count][];

        for (int i = 0; i < output.Length; i++)
        {
            output[i] = rowData[i];
        }
        int length = output.GetLength(0);
        string delimiter = ",";

        StringBuilder sb = new StringBuilder();

        for (int index = 0; index < length; index++)
            sb.AppendLine(string.Join(delimiter, output[index]));
       
        string filePath = Application.persistentDataPath+"/Saved3D.csv";

        StreamWriter outStream = System.IO.File.CreateText(filePath);
        // WriteLine adds one more line break after the last row's own, so the file ends with an
        // empty line.
        outStream.WriteLine(sb);
        outStream.Close();
        Debug.Log("CSV Saved3D Done!");
        // The panels are hidden before mailing, so they stay closed even if the send below throws.
        MAIN.pnlMenu.SetActive(false);
        MAIN.pnlEmail.SetActive(false);
        btnEmailFile3D();
    }
    /// <summary>
    /// Mails Saved3D.csv to a fixed address through MailFile.smtpHost on port 587 with SSL. The
    /// certificate callback is process-wide and accepts a server certificate only when it has no
    /// policy errors.
    /// </summary>
    public void btnEmailFile3D()
    {
        string address = "sender@mail.example";
        MailMessage mail = new MailMessage();
        mail.From = new MailAddress("sender@mail.example");
        mail.To.Add(address);
        mail.Subject = "Send 3D File-" + MAIN.fileNameMail;
        mail.Body = "Send 3D File";
        string attachFile = Application.persistentDataPath +"/Saved3D.csv";
        Attachment attachPath = new Attachment(attachFile);
        mail.Attachments.Add(attachPath);
        SmtpClient SmtpServer = new SmtpClient(MailFile.smtpHost);
        SmtpServer.Port = 587;
        SmtpServer.Credentials = new System.Net.NetworkCredential("sender@mail.example", "YOUR_SMTP_PASSWORD");
        SmtpServer.EnableSsl = true;
        ServicePointManager.ServerCertificateValidationCallback = (s, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        try
        {
            // If Send throws, finally still disposes the message and so its attachment, but the
            // exception skips the log, panel and flag resets below.
            SmtpServer.Send(mail);
        }
        finally
        {
            mail.Dispose();
        }
        Debug.Log("3D mail done");
        MAIN.pnlEmail.SetActive(false);
        MAIN.pnlEmailAddFile.SetActive(false);
        ShowPanel.emailPnlOn = false;
        ShowPanel.sendFile = false;
    }
    private string getPath()
    {
        return Application.persistentDataPath+"/Saved3D.csv";
    }
}

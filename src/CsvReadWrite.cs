/*
 * Exports a cut list of the scene's boards to Saved_Panel_data.csv and mails it. SaveCSV gathers
 * active objects by tag and turns each layer-9 module back by its modulRotateAngle. It fills each
 * board's Panel through Panel.addPanelData and marks front boards in panelType. While the modules
 * are still turned to 0, it writes a header plus one 13-field row per board. It then turns the
 * modules back, writes the file, sets the status text and calls btnEmailFile, which attaches that
 * same path.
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

public class CsvReadWrite : MonoBehaviour
{
    /// <summary>
    /// Header plus one string[13] per board; cleared before each export.
    /// </summary>
    private List<string[]> rowData = new List<string[]>();
    public GameObject[] allTagModul;
    public static GameObject[] allTagHM;
    public static GameObject[] allTagVM;
    public static GameObject[] allTagDoor;
    public static GameObject[] allTagDrawer;
    /// <summary>
    /// Rebuilt on each export; unlike the 3D export, nothing here adds a Panel, so every gathered
    /// object must already carry one.
    /// </summary>
    public List<GameObject> allPanel = new List<GameObject>();
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SaveCSV()
    {
        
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
            // Only these exact names count as boards under the Modul tag.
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
            // Every drawer is kept except those named DR and DRB, a wider rule than the 3D
            // export's five-name list.
            if (panel.name != "DR" && panel.name != "DRB")
            {
                allPanel.Add(panel);
            }
        }
        
        // Boards are measured with the modules turned back to 0, as SaveLoad.Save does.
        foreach (GameObject modul in allTagModul)
        {
            // Every layer-9 module must carry a Panel, or GetComponent returns null and this
            // throws; the matching turn after the row loop puts each module back.
            if (modul.layer == 9) modul.transform.Rotate(Vector3.down, -modul.GetComponent<Panel>().modulRotateAngle);
        }
        foreach (GameObject panel in allPanel)
        {
            GameObject GoParent = panel.GetComponent<Panel>().GoParent;
            // Called once per board on every export, before any of its fields are read into a row.
            Panel.addPanelData(panel,GoParent);
            // A board with panelType "VL", front true and G false becomes "VLfront"; with G true
            // it becomes "VLGfront". Boards whose front is false keep their type.
            if (panel.GetComponent<Panel>().front && !panel.GetComponent<Panel>().G)
            {
                panel.GetComponent<Panel>().panelType = panel.GetComponent<Panel>().panelType + "front";
            }
            if (panel.GetComponent<Panel>().front && panel.GetComponent<Panel>().G)
            {
                panel.GetComponent<Panel>().panelType = panel.GetComponent<Panel>().panelType + "Gfront";
            }
        }
        if (rowData == null)
        {
            
        }
        else
        {
            rowData.Clear();
        }

        // The 13 header names follow the column order of the data rows below.
        string[] rowDataTemp = new string[13];
        rowDataTemp[0] = "STT";
        rowDataTemp[1] = "ModulName";
        rowDataTemp[2] = "PanelType";
        rowDataTemp[3] = "Quantity";
        rowDataTemp[4] = "Height";
        rowDataTemp[5] = "Width";
        rowDataTemp[6] = "Thickness";
        rowDataTemp[7] = "Back";
        rowDataTemp[8] = "PanelStt";
        rowDataTemp[9] = "Material";
        rowDataTemp[10] = "X";
        rowDataTemp[11] = "Y";
        rowDataTemp[12] = "Z";
        rowData.Add(rowDataTemp);
        
        for (int i = 0; i < allPanel.Count; i++)
        {
            rowDataTemp = new string[13];
            // STT and PanelStt both number boards from 1 in list order, so the third board gets
            // "3" and "P3".
            rowDataTemp[0] = (i + 1).ToString();
            rowDataTemp[1] = allPanel[i].GetComponent<Panel>().parentModulName;
            rowDataTemp[2] = allPanel[i].GetComponent<Panel>().panelType;
            // Each board gets its own row, so the quantity is always 1.
            rowDataTemp[3] = "1";
            // Height comes before Width here, the reverse of the 3D export; values are scaled by
            // 1000 and rounded to two decimals with the invariant culture, so 0.72 becomes "720".
            rowDataTemp[4] = System.Math.Round(allPanel[i].GetComponent<Panel>().panelH * 1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowDataTemp[5] = System.Math.Round(allPanel[i].GetComponent<Panel>().panelW * 1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowDataTemp[6] = System.Math.Round(allPanel[i].GetComponent<Panel>().panelT * 1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowDataTemp[7] = System.Math.Round(allPanel[i].GetComponent<Panel>().panelBack * 1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowDataTemp[8] = "P"+(i+1);
            rowDataTemp[9] = allPanel[i].GetComponent<Panel>().panelMat;
            // Positions are read while the modules are still turned to 0, so they describe the
            // unturned layout.
            rowDataTemp[10] = System.Math.Round(allPanel[i].transform.position.x *1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowDataTemp[11] = System.Math.Round(allPanel[i].transform.position.y * 1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowDataTemp[12] = System.Math.Round(allPanel[i].transform.position.z * 1000,2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            rowData.Add(rowDataTemp);
        }
        foreach (GameObject modul in allTagModul)
        {
            // Restores each module's turn; this must follow the row loop, or the positions above
            // would include the rotation.
            if (modul.layer == 9) modul.transform.Rotate(Vector3.down, modul.GetComponent<Panel>().modulRotateAngle);
        }
        if (File.Exists(Application.persistentDataPath + "/Saved_Panel_data.csv"))
        {
            File.Delete(Application.persistentDataPath + "/Saved_Panel_data.csv");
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
       
        string filePath = Application.persistentDataPath+"/Saved_Panel_data.csv";

        StreamWriter outStream = System.IO.File.CreateText(filePath);
        // WriteLine adds one more line break after the last row's own, so the file ends with an
        // empty line.
        outStream.WriteLine(sb);
        outStream.Close();
        Debug.Log("CSV Done!");
        MAIN.pnlMenu.SetActive(false);
        MAIN.pnlEmail.SetActive(false);
        // The status text is set before mailing, so it reads "Export CSV done!" even if the send
        // below throws.
        MAIN.txtStatus.GetComponent<Text>().text = "Export CSV done!";
        btnEmailFile();
    }
    /// <summary>
    /// Mails Saved_Panel_data.csv to a fixed address through MailFile.smtpHost on port 587 with
    /// SSL; the certificate callback is process-wide and accepts a server certificate only when it
    /// has no policy errors.
    /// </summary>
    public void btnEmailFile()
    {
        string address = "sender@mail.example";
        MailMessage mail = new MailMessage();
        mail.From = new MailAddress("sender@mail.example");
        mail.To.Add(address);
        mail.Subject = "Send CSV-" + MAIN.fileNameMail;
        mail.Body = "Send CSV";
        string attachFile = Application.persistentDataPath +"/Saved_Panel_data.csv";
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
            // exception skips the panel and flag resets below.
            SmtpServer.Send(mail);
        }
        finally
        {
            mail.Dispose();
        }
        Debug.Log("CSV mail done");
        MAIN.pnlEmail.SetActive(false);
        MAIN.pnlEmailAddFile.SetActive(false);
        ShowPanel.emailPnlOn = false;
        ShowPanel.sendFile = false;
    }
    private string getPath()
    {
        return Application.persistentDataPath+"/Saved_Panel_data.csv";
    }
}

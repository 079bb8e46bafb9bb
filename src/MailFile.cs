using UnityEngine;
using UnityEngine.UI;
using System.Net;
using System.Net.Mail;

/// <summary>
/// Mails a saved design file, either to an address the user typed or by opening the device mail
/// client.
/// </summary>
public class MailFile : MonoBehaviour
{
    public InputField emailName;
    public static string mailAddress;
    // The mail host: the setting MAIL_HOST (the environment) points it elsewhere, e.g. at this machine.
    public static string smtpHost = System.Environment.GetEnvironmentVariable("MAIL_HOST") ?? "smtp.gmail.com";

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Stores the typed address in a static field, so every MailFile instance sends to the last
    /// address entered.
    /// </summary>
    public void EmailFile(string txt)
    {
       
        mailAddress = txt;
        MAIN.txtStatus.GetComponent<Text>().text = mailAddress;
        MAIN.txtStatus1.GetComponent<Text>().text = MAIN.fileNameMail;
    }
    /// <summary>
    /// Expects EmailFile to have run first; a null or empty address makes To.Add throw before any
    /// sending.
    /// </summary>
    public void btnEmailFile()
    {
        MAIN.txtStatus.GetComponent<Text>().text = "btn=" + mailAddress;
            string address = mailAddress;
            MailMessage mail = new MailMessage();
            mail.From = new MailAddress("shop@mail.example");
            mail.To.Add(address);
            mail.Subject = "Send File MELBEVEX";
            mail.Body = "Send File";
            // The attachment is the saved design <fileNameMail>.mf inside persistentDataPath, and
            // it must exist.
            string attachFile = Application.persistentDataPath +"/"+ MAIN.fileNameMail + ".mf";
            Attachment attachPath = new Attachment(attachFile);
            mail.Attachments.Add(attachPath);
        MAIN.txtStatus.GetComponent<Text>().text = "Path-attachPath1=" + attachFile;
        SmtpClient SmtpServer = new SmtpClient(smtpHost);
        SmtpServer.Port = 587;
        SmtpServer.Credentials = new System.Net.NetworkCredential("shop@mail.example", "YOUR_SMTP_PASSWORD");
        SmtpServer.EnableSsl = true;
        ServicePointManager.ServerCertificateValidationCallback = (s, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        // A failed send throws on, so "mail done" is not shown and the panels stay open.
        try
        {
            SmtpServer.Send(mail);
        }
        finally
        {
            mail.Dispose();
        }
        Debug.Log("success");
            MAIN.txtStatus.GetComponent<Text>().text ="mail done";
            MAIN.pnlEmail.SetActive(false);
            MAIN.pnlEmailAddFile.SetActive(false);
            ShowPanel.emailPnlOn = false;
            ShowPanel.sendFile = false;
    }
    /// <summary>
    /// Opens a mailto link for the user's mail app; the address below is not part of the link.
    /// </summary>
    public void btnEmailFileURL()
    {
        string address = "sender@mail.example";
        MailMessage mail = new MailMessage();
        mail.From = new MailAddress("sender@mail.example");
        mail.To.Add(address);
        mail.Subject = "Send File MELBEVEX";
        mail.Body = "Send File";
        string attachFile = Application.persistentDataPath + "/" + MAIN.fileNameMail + ".mf";
        Attachment attachPath = new Attachment(attachFile);
        mail.Attachments.Add(attachPath);
        // The link carries the message's subject and body, each part URL-encoded. A mailto: link has
        // no standard way to attach a file: Attachment= names the design for mail apps that read it.
        Application.OpenURL("mailto:?subject=" + System.Uri.EscapeDataString(mail.Subject) + "&body=" + System.Uri.EscapeDataString(mail.Body) + "&Attachment=" + System.Uri.EscapeDataString(attachFile));
        // The message is never sent; disposing of it closes the design file that its attachment holds open.
        mail.Dispose();
        SmtpClient SmtpServer = new SmtpClient(smtpHost);
        SmtpServer.Port = 587;
        SmtpServer.EnableSsl = true;
        ServicePointManager.ServerCertificateValidationCallback = (s, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        Debug.Log("success");
        MAIN.pnlEmail.SetActive(false);
        MAIN.pnlEmailAddFile.SetActive(false);
        ShowPanel.emailPnlOn = false;
        ShowPanel.sendFile = false;
    }
}

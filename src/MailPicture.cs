/*
 * Mails a screenshot to an address the user types in. Start hooks the InputField on the same
 * object, so ending an edit stores the text in the static mailAddressPic. btnEmailPicture later
 * sends Screenshot.png to that address, so an address must be entered before the button is used.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Net;
using System.Net.Mail;

public class MailPicture : MonoBehaviour
{
    public InputField emailName;
    /// <summary>
    /// Static, so the last entered address is shared by every MailPicture instance.
    /// </summary>
    public static string mailAddressPic;
    // Start is called before the first frame update
    void Start()
    {
        emailName = gameObject.GetComponent<InputField>();
        InputField inputField = gameObject.GetComponent<InputField>();
        var SubmitEvent = new InputField.SubmitEvent();
        SubmitEvent.AddListener(EmailPicture);
        // Assigning a new SubmitEvent replaces any onEndEdit listeners set in the Inspector with
        // this single one.
        inputField.onEndEdit = SubmitEvent;
    }

    public void EmailPicture(string txt)
    {
        mailAddressPic = txt;
    }
    public void btnEmailPicture()
    {
        string address = mailAddressPic;
        MailMessage mail = new MailMessage();
        mail.From = new MailAddress("sender@mail.example");
        mail.To.Add(address);
        mail.Subject = "ScreenShot Mail";
        mail.Body = "ScreenShot";
        // On Android the screenshot is read from a fixed external-storage path; elsewhere it comes
        // from persistentDataPath.
        if (Application.platform == RuntimePlatform.Android)
        {
            string attachFile = "/mnt/sdcard/Android/data/com.MELBEVEX.Test/files/Screenshot.png";
            Attachment attachPath = new Attachment(attachFile);
            mail.Attachments.Add(attachPath);
        }
        else
        {
            string attachFile = Application.persistentDataPath + "/Screenshot.png";
            Attachment attachPath = new Attachment(attachFile);
            mail.Attachments.Add(attachPath);
        }
        
        SmtpClient SmtpServer = new SmtpClient(MailFile.smtpHost);
        SmtpServer.Port = 587;
        SmtpServer.Credentials = new System.Net.NetworkCredential("sender@mail.example", "YOUR_SMTP_PASSWORD");
        SmtpServer.EnableSsl = true;
        ServicePointManager.ServerCertificateValidationCallback = (s, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        
        // Send has no try or finally here: if it throws, the message is not disposed and the panel
        // and flags below stay as they were.
        SmtpServer.Send(mail);
        Debug.Log("success");
        MAIN.pnlEmailAdd.SetActive(false);
        ShowPanel.emailPnlOn = false;
        ShowPanel.sendPicture = false;
    }  
}

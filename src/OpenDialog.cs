/*
 * Holds the same inspector settings as OpenAndroid (skin, folder-browsing flag, a "*.txt" mask,
 * window size and icons) but draws nothing. OpenDialogbtn has an empty body, so these fields are
 * only stored.
 */
using UnityEngine;
using System.Runtime.CompilerServices;


public class OpenDialog : MonoBehaviour
{
    
    public GUISkin fileSkin;
    public bool allowFolderBrowsing;
    [HideInInspector]
    public bool isBrowsing;
    [HideInInspector]
    public string fullPath;
    [HideInInspector]
    public bool shouldShowDisplay;


     protected string m_textPath;
     public string fileMask = "*.txt";
     protected Rect browserRect;
     protected FileBrowser m_fileBrowser;
     protected float windowWidth = 500;
     protected float windowHeight = 420;

     [SerializeField]
     protected Texture2D m_directoryImage;
     [SerializeField]
     protected Texture2D m_fileImage;

    public void OpenDialogbtn()
    {

    }


}

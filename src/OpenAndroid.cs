/*
 * Draws an IMGUI "Open File" panel and, once a file is picked, passes the file's bare name to
 * SaveLoad.Load. CheckOpenDialogAndroid sets the static isOpen flag. From then on, each OnGUI pass
 * draws the panel while no FileBrowser exists. Pressing "..." builds a FileBrowser configured with
 * the mask and icons, and OnGUI forwards to it instead. FileSelectedCallback then drops the
 * browser, records the path and loads it, which returns OnGUI to the panel.
 */
using UnityEngine;
using System.IO;
using System.Runtime.CompilerServices;


public class OpenAndroid : MonoBehaviour
{
    
    /// <summary>
    /// Static, so every instance shares it; only CheckOpenDialogAndroid sets it and nothing here
    /// clears it, so the panel keeps drawing once enabled.
    /// </summary>
    public static bool isOpen = false;
    public GUISkin fileSkin;
    public bool allowFolderBrowsing;
    [HideInInspector]
    public bool isBrowsing;
    [HideInInspector]
    public string fullPath;
    [HideInInspector]
    public bool shouldShowDisplay;


     protected string m_textPath;
     public string fileMask = "*.mf";
     protected Rect browserRect;
     protected FileBrowser m_fileBrowser;
     protected float windowWidth = 500;
     protected float windowHeight = 420;

     [SerializeField]
     protected Texture2D m_directoryImage;
     [SerializeField]
     protected Texture2D m_fileImage;

    protected void Awake()
    {
        // Centers the browser window: on a 1920x1080 screen, x = 960 - 250 = 710 and y = 540 - 210
        // = 330. Computed once, so later resolution changes do not re-center it.
        this.browserRect = new Rect(Screen.width / 2 - (this.windowWidth / 2), Screen.height / 2 - (this.windowHeight / 2), this.windowWidth, this.windowHeight);
    }
    public void OnGUI()
    {
        GUI.skin = this.fileSkin;
        // While a browser exists it owns the GUI and the panel is hidden; FileSelectedCallback
        // nulls it to switch back.
        if (this.m_fileBrowser != null)
        {
            this.isBrowsing = true;
            this.m_fileBrowser.OnGUI();
        }
        else
        {
            this.isBrowsing = false;
            OpenDialogAndroid();

        }
    }

    public void OpenDialogAndroid()
    {
        if(isOpen == true)
        {
            GUI.skin = this.fileSkin;
            GUILayout.BeginVertical("box", new GUILayoutOption[0]);
            GUILayout.BeginHorizontal(new GUILayoutOption[0]);
            GUILayout.FlexibleSpace();
            GUILayout.Label("Open File:", new GUILayoutOption[]
            {
                GUILayout.Width(140f)
            });
            GUILayout.FlexibleSpace();
            GUILayout.Label(this.m_textPath ?? "none selected", new GUILayoutOption[0]);
            GUILayout.EndHorizontal();
            GUILayout.EndVertical();
            if (GUILayout.Button("...", new GUILayoutOption[3]
            {
                        GUILayout.ExpandHeight(false),
                        GUILayout.ExpandWidth(true),
                        GUILayout.Height(500)
            }))
            {
                // The last argument is the inverse of allowFolderBrowsing. Clearing fullPath drops
                // the previous selection while browsing.
                this.m_fileBrowser = new FileBrowser(this.browserRect, "Choose Open File", new FileBrowser.FinishedCallback(this.FileSelectedCallback), !this.allowFolderBrowsing);
                this.m_fileBrowser.SelectionPattern = this.fileMask;
                this.m_fileBrowser.DirectoryImage = this.m_directoryImage;
                this.m_fileBrowser.FileImage = this.m_fileImage;
                this.fullPath = string.Empty;
            }
        }


    }
    protected void FileSelectedCallback(string path)
    {
        // Clearing first makes the next OnGUI pass draw the panel again.
        this.m_fileBrowser = null;
        this.fullPath = path;
        Debug.Log("Returned full path: " + this.fullPath);
        // Keeps only the name, with no folder or extension: "/data/scene.mf" gives "scene", which
        // is what SaveLoad.Load receives.
        this.m_textPath = Path.GetFileNameWithoutExtension(this.fullPath);
        SaveLoad.Load(this.m_textPath);
    }

    public void CheckOpenDialogAndroid()
    {
        isOpen = true;
        print(isOpen);

    }
     


}

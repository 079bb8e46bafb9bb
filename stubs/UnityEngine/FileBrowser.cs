// Stand-in for the third-party IMGUI FileBrowser that OpenAndroid and OpenDialog use: it lists the
// entries of its folder (persistentDataPath) that match SelectionPattern as buttons and hands the
// one that the player clicked to the FinishedCallback.
using System.IO;
using UnityEngine;

public class FileBrowser
{
	public delegate void FinishedCallback(string path);
	public string SelectionPattern = "*";
	public Texture2D DirectoryImage, FileImage;
	readonly FinishedCallback callback;

	public FileBrowser(Rect screenRect, string name, FinishedCallback callback, bool browseFilesOnly)
	{
		this.callback = callback;
	}

	public void OnGUI()
	{
		string folder = Application.persistentDataPath;
		if (!Directory.Exists(folder)) return;
		foreach (string path in Directory.GetFiles(folder, SelectionPattern))
			if (GUILayout.Button(Path.GetFileName(path)))
			{
				callback(path);
				return;
			}
	}
}

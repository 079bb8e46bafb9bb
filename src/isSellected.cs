using UnityEngine;

/// <summary>
/// Marks a picked module. MAIN.Select adds one on each pick, reads ised, and destroys every
/// marker when the selection is cleared.
/// </summary>
public class isSellected : MonoBehaviour {
	public bool ised = true;
}

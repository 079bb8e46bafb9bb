/*
 * Writes width and height strings into the Text children of the scene objects named infW and infH.
 */
using UnityEngine;
using UnityEngine.UI;

public class select : MonoBehaviour
{
    public InputField myIpF;
    public Text myText;
    /// <summary>
    /// GameObject.Find runs again on every call.
    /// </summary>
    public void ChangeInputFieldText(string w, string h)
    {
        Text infH = GameObject.Find("infH").GetComponentInChildren<Text>();
        Text infW = GameObject.Find("infW").GetComponentInChildren<Text>();
        infW.text = w;
        infH.text = h;

    }
    private void Start()
    {
        
    }

    private void Update()
    {
        
    }
}

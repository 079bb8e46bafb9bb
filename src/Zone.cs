using UnityEngine;

/// <summary>
/// Holds a zone's name and its three dimensions; no behaviour of its own.
/// </summary>
public class Zone : MonoBehaviour
{
    public string zoneName;
    public float zoneX;
    public float zoneY;
    public float zoneZ;



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}

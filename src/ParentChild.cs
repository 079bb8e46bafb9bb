using UnityEngine;

/// <summary>
/// Holds parent, child and zone IDs. It has no logic of its own.
/// </summary>
public class ParentChild : MonoBehaviour
{

    public bool isParent;
    public bool isChild;
    public int parentID;
    public int childID;
    public int zoneParentID;
    public int zoneChildID;


    // Start is called before the first frame update
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }
}

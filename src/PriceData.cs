using UnityEngine;

/// <summary>
/// Empty MonoBehaviour; attaching it to an object adds no behaviour.
/// </summary>
public class PriceData : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

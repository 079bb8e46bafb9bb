using UnityEngine;

/// <summary>
/// Temporary state used while a module is being resized. It holds the per-side stretch flags with
/// their factors, the per-side lock flags, and the previous X2 and Y2 values.
/// </summary>
public class PanelTemp : MonoBehaviour
{
    /// <summary>
    /// Each stretch flag is paired with the K factor declared after it for the same side.
    /// </summary>
    public bool modulStretchLeft;
    public float modulStretchLeftK;
    public bool modulStretchRight;
    public float modulStretchRightK;
    public bool modulStretchBottom;
    public float modulStretchBottomK;
    public bool modulStretchTop;
    public float modulStretchTopK;

    public bool modulRightBlock;
    public bool modulLeftBlock;
    public bool modulTopBlock;
    public bool modulBottomBlock;

    public bool modulFixTempW;

    public float X2old;
    public float Y2old;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

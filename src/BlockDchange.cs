/*
 * Makes each layer-9 part of the selected block, other than Osnap and option parts, the selection
 * in turn and passes the entered text to infDchange.changeDinBlock, refitting the block before and
 * after.
 */
using UnityEngine;

public class BlockDchange : MonoBehaviour {

    public void ChangeBlockD(string txt)
    {
        print("ChangeBlockD");
        gameObject.AddComponent<Block>().FindBlockDimension(MAIN.GOsellectedBlock);
        float dif = float.Parse(txt) / 1000 - MAIN.GOsellectedBlock.GetComponent<Panel>().panelD;
        Transform[] BlockTransform = MAIN.GOsellectedBlock.GetComponentsInChildren<Transform>(true);
        foreach (Transform CHILD in BlockTransform)
        {
            if (CHILD.gameObject.layer == 9 && CHILD.tag != "Osnap" && !CHILD.GetComponent<Panel>().isOption)
            {
                MAIN._issellected = true;
                MAIN.GOsellected = CHILD.gameObject;

                // MAIN.GOsellected is left on the last part processed.
                gameObject.AddComponent<infDchange>().changeDinBlock(txt);
 
            }
        }
        gameObject.AddComponent<Block>().FindBlockDimension(MAIN.GOsellectedBlock);
    }

}

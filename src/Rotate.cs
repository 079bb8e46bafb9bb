/*
 * Turns the selected panel, or the whole block it sits in, in 90-degree steps about the vertical
 * axis, keeping a running angle, a turned flag and a direction code in its Panel component. Every
 * method reads the selection from MAIN and picks its target the same way. The two step methods
 * copy the angle and flag to every Transform under the target, and the direction to children named
 * P.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
    public void RotateLeft()
    {
        // Runs before the selection checks, so an undo state is saved even when nothing ends up
        // turning.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        
        if (MAIN._issellected)
        {
            if (MAIN.GOsellected.GetComponent<Panel>().panelType != "Floor")
            {
                GameObject p;
                // For a block panel whose GoParent is itself nested, the top of the selected
                // object's hierarchy turns so the whole block moves as one; otherwise only the
                // selected object turns.
                if (MAIN.GOsellected.GetComponent<Panel>().isBlock
                    && MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent != null)
                {
                    p = MAIN.GOsellected.transform.root.gameObject;
                }
                else
                {
                    p = MAIN.GOsellected;
                }
                // Turning about down by -90 equals +90 about up, while the stored angle drops by
                // 90: from 0 it steps -90, -180, -270, then -360, which resets to 0 with the flag
                // cleared.
                p.transform.Rotate(Vector3.down, -90);
                p.GetComponent<Panel>().modulRotate = true;
                p.GetComponent<Panel>().modulRotateAngle -= 90;
                if (p.GetComponent<Panel>().modulRotateAngle == 360 ||
                    p.GetComponent<Panel>().modulRotateAngle == -360)
                {
                    p.GetComponent<Panel>().modulRotateAngle = 0;
                    p.GetComponent<Panel>().modulRotate = false;
                }
                // Together with the next check, only an angle of 0 leaves F; any other angle, 180
                // and -180 included, ends as V.
                if ((p.GetComponent<Panel>().modulRotateAngle == 0) || (p.GetComponent<Panel>().modulRotateAngle == 180)
                    || (p.GetComponent<Panel>().modulRotateAngle == -180))
                {
                    p.GetComponent<Panel>().panelDirection = "F";
                }
                if (p.GetComponent<Panel>().modulRotateAngle != 0)
                {
                    p.GetComponent<Panel>().panelDirection = "V";
                }

                // The true argument includes inactive children, and the array also holds p's own
                // Transform, so every Transform found must carry a Panel component.
                Transform[] allChildren = p.GetComponentsInChildren<Transform>(true);
                foreach (Transform children in allChildren)
                {
                    if (children.name == "P")
                    {
                        children.GetComponent<Panel>().panelDirection = p.GetComponent<Panel>().panelDirection;
                    }
                    children.GetComponent<Panel>().modulRotate = p.GetComponent<Panel>().modulRotate;
                    children.GetComponent<Panel>().modulRotateAngle = p.GetComponent<Panel>().modulRotateAngle;
                }
            }
        }
    }

    public void RotateRight()
    {
        if (MAIN._issellected)
        {
            if (MAIN.GOsellected.GetComponent<Panel>().panelType != "Floor")
            {
                GameObject p;
                if (MAIN.GOsellected.GetComponent<Panel>().isBlock
                    && MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent != null)
                {
                    p = MAIN.GOsellected.transform.root.gameObject;
                }
                else
                {
                    p = MAIN.GOsellected;
                }
                // Mirrors the left turn: the angle rises 90, 180, 270, then 360 wraps to 0, but
                // here the turned flag stays true.
                p.transform.Rotate(Vector3.down, 90);
                p.GetComponent<Panel>().modulRotate = true;
                p.GetComponent<Panel>().modulRotateAngle += 90;
                if ((p.GetComponent<Panel>().modulRotateAngle == 360) || (p.GetComponent<Panel>().modulRotateAngle == -360))
                {
                    p.GetComponent<Panel>().modulRotateAngle = 0;
                }
                // Net result: F at 0, V at any other angle.
                if (p.GetComponent<Panel>().modulRotateAngle == 0)
                {
                    p.GetComponent<Panel>().panelDirection = "F";
                }
                if (p.GetComponent<Panel>().modulRotateAngle != 0)
                {
                    p.GetComponent<Panel>().panelDirection = "V";
                }


                Transform[] allChildren = p.GetComponentsInChildren<Transform>(true);
                foreach (Transform children in allChildren)
                {
                    if (children.name == "P")
                    {
                        children.GetComponent<Panel>().panelDirection = p.GetComponent<Panel>().panelDirection;
                    }
                    children.GetComponent<Panel>().modulRotate = p.GetComponent<Panel>().modulRotate;
                    children.GetComponent<Panel>().modulRotateAngle = p.GetComponent<Panel>().modulRotateAngle;
                }
            }
        }
    }

    public void RotateNomal()
    {
        if (MAIN._issellected)
        {
            GameObject p;
            if (MAIN.GOsellected.GetComponent<Panel>().isBlock
                && MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent != null)
            {
                p = MAIN.GOsellected.transform.root.gameObject;
            }
            else
            {
                p = MAIN.GOsellected;
            }
            // Turns back by the stored angle. This acts on the same object the turn buttons
            // turn, and leaves children and panelDirection as they were.
            p.transform.Rotate(Vector3.down, -p.GetComponent<Panel>().modulRotateAngle);
            p.GetComponent<Panel>().modulRotate = true;
            // For example, a stored angle of -270 turns p by 270 about down, undoing three left
            // turns.
            p.GetComponent<Panel>().modulRotateAngle = 0;
        }
    }
}

/*
 * Resizes a block of modules in a Unity scene to a new width given in millimetres, scaling each
 * item's width and horizontal position in proportion to the change. Both methods work on the block
 * held in MAIN.GOsellectedBlock and run the same sequence of passes. They detach the affected
 * children and record their positions and sizes, then flag the neighbours of fixed or
 * sideways-rotated modules for extra stretching. Next they resize and shift every item, apply the
 * flagged stretches, and finally re-parent everything and remeasure the block. Single modules are
 * resized through ChangeTempW.ChangeTemplateModulW, and each such call is preceded by setting
 * MAIN._issellected and MAIN.GOsellected to the item. ChangeBlockInsertW also handles nested
 * BlockRoot items by pointing MAIN.GOsellectedBlock at them, calling ChangeBlockW, and then
 * restoring the outer block; PanelTemp components carry per-item scratch values from one pass to
 * the next.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no fields of its own; all shared state lives in static members of MAIN and in the Panel
/// and PanelTemp components of the items being moved, so calls into this class must not overlap
/// with other code that changes MAIN.GOsellectedBlock or MAIN.GOsellected.
/// </summary>
public class BlockWchange : MonoBehaviour
{
    /// <summary>
    /// txt is the new total width in millimetres. Only two kinds of item are touched: modules whose
    /// Panel.GoParent's GoParent is the selected block, and BlockRoot items whose GoParent is the
    /// block. After the first pass, every later pass reads the Panel fields cached there rather
    /// than live transforms or renderer bounds.
    /// </summary>
    public void ChangeBlockInsertW(string txt)
    {
        // Collects every item detached in the first pass; each later pass iterates only this list,
        // and the last pass re-parents exactly these items.
        List<GameObject> listMovedGo = new List<GameObject>();
        // Kept so MAIN.GOsellectedBlock can be put back after each nested ChangeBlockW call, which
        // reads that static to know which block it is resizing.
        GameObject gosellectedBlockrestore = MAIN.GOsellectedBlock;
        // Each call adds a new Block component to this GameObject; FindBlockDimension is run on
        // the selected block before its Panel.X and panelW are read below.
        gameObject.AddComponent<Block>().FindBlockDimension(MAIN.GOsellectedBlock);

        // tempX2 is the block's right edge, computed as X + panelW/2; for example, X 2.0 and
        // panelW 1.0 give 2.5.
        float tempX2 = MAIN.GOsellectedBlock.GetComponent<Panel>().X + MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2;
        // wInserted is the growth in scene units, negative when the block shrinks: panelW 1.0 and
        // txt "1500" give 0.5. float.Parse uses the current culture and throws on null or
        // non-numeric text, which happens before anything is detached.
        float wInserted = float.Parse(txt) / 1000 - MAIN.GOsellectedBlock.GetComponent<Panel>().panelW; //фактическая ширина вставки с учетом разбиения на ячейки

        // leftDist stays 0 if no item reaches the block's left edge, and then every moveX computed
        // later is 0 as well.
        float leftDist = 0f;
        // Starts at the block width, so the first item at the left edge that is no wider than the
        // block qualifies. After that, an item must be no wider than the narrowest found so far,
        // and an equal width lets the later item win.
        float minBlockWidth = MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
        // The array includes inactive descendants and the block's own Transform, and it is
        // captured once, so detaching objects in this loop does not change which transforms are
        // visited.
        Transform[] blockChilds = MAIN.GOsellectedBlock.GetComponentsInChildren<Transform>(true);
        foreach (Transform t in blockChilds) //вычисляем смещение всех модулей, кроме крайнего справа и кроме гофроключаюических на левой стороне блока
        {
            // Every layer-9, non-Osnap transform here must carry a Panel whose GoParent also has a
            // Panel, because the chain is dereferenced without checks.
            if (t.gameObject.layer == 9 && t.tag != "Osnap" && t.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock) //все модули, кроме "корпуса" блока
            {
                // Setting parent to null keeps the world position. This lets items be moved and
                // resized below without following a parent that is itself being resized; the
                // parent links are rebuilt from Panel.GoParent at the end.
                t.transform.parent = null; //временно выкладываем объект 
                listMovedGo.Add(t.gameObject); //заносим объект в список на перемещение
                //также удаляем все родительские связи у модулей, кроме левого блока

                t.GetComponent<Panel>().X = t.transform.position.x;
                // The later passes read X, Y, Z and the sizes from these Panel fields.
                t.GetComponent<Panel>().Y = t.transform.position.y;
                t.GetComponent<Panel>().Z = t.transform.position.z;
                // Renderer.bounds is the world-space axis-aligned box, so for a module turned 90
                // degrees panelW holds its extent along world x, not its own width.
                t.GetComponent<Panel>().panelW = t.GetComponent<Renderer>().bounds.size.x;
                t.GetComponent<Panel>().panelH = t.GetComponent<Renderer>().bounds.size.y;
                t.GetComponent<Panel>().panelD = t.GetComponent<Renderer>().bounds.size.z;
                //дополнительные переменные для отдельного использования
                if (t.GetComponent<PanelTemp>() == null)
                {
                    // PanelTemp is added only when missing; an existing one keeps its flags, which
                    // is why the stretch passes clear their flags after use.
                    t.gameObject.AddComponent<PanelTemp>();
                }

                // X2old is the item's X measured from the block's left edge: a block at X 2.0 with
                // panelW 1.0 has its left edge at 1.5, so an item at X 1.7 gets 0.2. It is
                // compared against BlockX1 in the move pass.
                t.gameObject.GetComponent<PanelTemp>().X2old = t.GetComponent<Panel>().X - (MAIN.GOsellectedBlock.GetComponent<Panel>().X - MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2); //расстояние от объекта до левой точки блока
            }
            // Nested blocks keep their Panel.X and panelW from FindBlockDimension instead of
            // having them overwritten from a renderer.
            if (t.GetComponent<Panel>().BlockName=="BlockRoot" && t.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock) //сам блок (корпус)
            {
                t.transform.parent = null;//временно выкладываем объект
                //для каждого блока рассчитываем dimension
                gameObject.AddComponent<Block>().FindBlockDimension(t.gameObject);
                listMovedGo.Add(t.gameObject); //заносим объект в список на перемещение
                //дополнительные переменные для отдельного использования
                if (t.GetComponent<PanelTemp>() == null)
                {
                    t.gameObject.AddComponent<PanelTemp>();
                }

                t.gameObject.GetComponent<PanelTemp>().X2old = t.GetComponent<Panel>().X - (MAIN.GOsellectedBlock.GetComponent<Panel>().X - MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2); //расстояние от объекта до левой точки блока
            }
        }
        // The angles are compared for exact equality with 90, -270, -90 and 270, so any other
        // value, such as 450, is not flagged here or treated as sideways in the passes below.
        foreach (GameObject t in listMovedGo) //вычисляем смещение левых фиксированных модулей, задний фиксированный и задний стеллаж - крайний правый стеллаж
        {
            //для всех фиксированных модулей либо левых проставленных гофров включаем modulFixTempW, чтобы сдвинуть из центра
            if (t.GetComponent<Panel>().modulRotateAngle == 90 || t.GetComponent<Panel>().modulRotateAngle == -270 || t.GetComponent<Panel>().modulRotateAngle == -90 || t.GetComponent<Panel>().modulRotateAngle == 270)
            {
                t.gameObject.GetComponent<PanelTemp>().modulFixTempW = true;
            }
        }
        // This pass picks the left-edge anchor that sets leftDist and BlockX1, and flags the
        // neighbours of fixed or sideways items for the stretch passes.
        foreach (GameObject t in listMovedGo)
        {
            // Item sides are X ± panelW/2 and Y ± panelH/2, taken from the values cached in the
            // first pass.
            float leftSide = t.GetComponent<Panel>().X - t.GetComponent<Panel>().panelW / 2;
            float rightSide = t.GetComponent<Panel>().X + t.GetComponent<Panel>().panelW / 2;
            float topSide = t.GetComponent<Panel>().Y + t.GetComponent<Panel>().panelH / 2;
            float botmSide = t.GetComponent<Panel>().Y - t.GetComponent<Panel>().panelH / 2;
            // deltaX is within the 0.002 tolerance only for items whose right side is flush with
            // the block's right edge.
            float deltaX = tempX2 - rightSide;//расстояние от правого стороны объекта до последней точки блока

            // In this pass deltaX0 is the absolute x of the block's left edge; in the move pass
            // the same name holds BlockX1, an offset.
            float deltaX0 = MAIN.GOsellectedBlock.GetComponent<Panel>().X - MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2; //расстояние от объекта до первой координаты блока
            // Example: the left edge is at 1.5 and an item spans 1.5 to 1.9, so its width is 0.4.
            // With a block width of 1.0 and wInserted 0.5, wRatio is 0.4, leftDist is 0.1 and
            // BlockX1 is 0.2.
            if (leftSide <= deltaX0 + 0.002f && t.GetComponent<Panel>().panelW <= minBlockWidth)
            {
                float wRatio = t.GetComponent<Panel>().panelW / MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
                leftDist = wInserted * wRatio / 2;
                minBlockWidth = t.GetComponent<Panel>().panelW;
                // BlockX1 is written to the selected block's Panel, so each nested block resized
                // through ChangeBlockW keeps its own anchor.
                MAIN.GOsellectedBlock.GetComponent<Panel>().BlockX1 = t.GetComponent<Panel>().X - deltaX0;
            }
           
            // A fixed or sideways item's proportional share of the growth, moveX2, is handed to
            // whatever starts within 0.002 of its right side, regardless of vertical overlap.
            // Example: width 0.2 in a 1.0 block with wInserted 0.5 gives 0.1. If two such items
            // touch the same neighbour, the later one overwrites the amount.
            if (t.GetComponent<Panel>().FixW ||
                t.GetComponent<Panel>().modulRotateAngle == 90 || t.GetComponent<Panel>().modulRotateAngle == -270 || t.GetComponent<Panel>().modulRotateAngle == -90 || t.GetComponent<Panel>().modulRotateAngle == 270)
            {
                float wRatio = t.GetComponent<Panel>().panelW / MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
                float moveX2 = wInserted * wRatio;
                foreach (GameObject o in listMovedGo)
                {
                    float leftSideEl = o.GetComponent<Panel>().X - o.GetComponent<Panel>().panelW / 2;
                    float rightSideEl = o.GetComponent<Panel>().X + o.GetComponent<Panel>().panelW / 2;
                    float topSideEl = o.GetComponent<Panel>().Y + o.GetComponent<Panel>().panelH / 2;
                    float botmSideEl = o.GetComponent<Panel>().Y - o.GetComponent<Panel>().panelH / 2;
                    float deltaXEl = rightSide - leftSideEl; //расстояние между модулем и левым объектом

                    if (Mathf.Abs(deltaXEl) <= 0.002f)
                    {
                        o.gameObject.GetComponent<PanelTemp>().modulStretchLeft = true;
                        o.gameObject.GetComponent<PanelTemp>().modulStretchLeftK = moveX2;
                    }
                }
            }
            // Only a fixed or sideways item flush with the block's right edge passes its share to
            // the item ending at its left side. That item is later grown without being moved.
            if (t.GetComponent<Panel>().FixW ||
               t.GetComponent<Panel>().modulRotateAngle == 90 || t.GetComponent<Panel>().modulRotateAngle == -270 || t.GetComponent<Panel>().modulRotateAngle == -90 || t.GetComponent<Panel>().modulRotateAngle == 270)
            {
                if (Mathf.Abs(deltaX) <= 0.002f)
                {
                    float wRatio = t.GetComponent<Panel>().panelW / MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
                    float moveX2 = wInserted * wRatio;

                    foreach (GameObject o in listMovedGo)
                    {
                        float leftSideEl = o.GetComponent<Panel>().X - o.GetComponent<Panel>().panelW / 2;
                        float rightSideEl = o.GetComponent<Panel>().X + o.GetComponent<Panel>().panelW / 2;
                        float topSideEl = o.GetComponent<Panel>().Y + o.GetComponent<Panel>().panelH / 2;
                        float botmSideEl = o.GetComponent<Panel>().Y - o.GetComponent<Panel>().panelH / 2;
                        float deltaXEl = leftSide - rightSideEl; //расстояние между модулем и правым объектом

                        if (Mathf.Abs(deltaXEl) <= 0.002f)
                        {
                            o.gameObject.GetComponent<PanelTemp>().modulStretchRight = true;
                            o.gameObject.GetComponent<PanelTemp>().modulStretchRightK = moveX2;
                        }
                    }
                }
            }
        }

        // This pass resizes upright, non-fixed items and moves every item right of the anchor.
        foreach (GameObject t in listMovedGo) //высчитывааем смещения каждого модуля, кроме фиксированных левых и не считая задний стеллаж - крайний правый стеллаж
        {
            float leftSide = t.GetComponent<Panel>().X - t.GetComponent<Panel>().panelW / 2;
            float rightSide = t.GetComponent<Panel>().X + t.GetComponent<Panel>().panelW / 2;
            float topSide = t.GetComponent<Panel>().Y + t.GetComponent<Panel>().panelH / 2;
            float botmSide = t.GetComponent<Panel>().Y - t.GetComponent<Panel>().panelH / 2;
            float deltaX = tempX2 - rightSide;//расстояние от правого стороны объекта до последней точки блока

            // Here deltaX0 is the anchor's offset BlockX1, not the edge position used in the pass
            // above.
            float deltaX0 = MAIN.GOsellectedBlock.GetComponent<Panel>().BlockX1; //расстояние от объекта до первой координаты блока
            float deltaXrel = t.GetComponent<Panel>().X - (MAIN.GOsellectedBlock.GetComponent<Panel>().X - MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2);
            float wRatio = t.GetComponent<Panel>().panelW / MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
            // txtfix is the item's proportional new width in millimetres: 0.4 wide in a 1.0 block
            // with wInserted 0.5 gives (0.4 + 0.2) × 1000 = "600". ToString uses the same culture
            // that float.Parse reads.
            string txtfix=((t.GetComponent<Panel>().panelW + wInserted * wRatio)*1000).ToString();

            // Angles 0, 180 and -180 count as upright; sideways items are never resized here, only
            // moved.
            if (t.GetComponent<Panel>().modulRotateAngle == 0 || t.GetComponent<Panel>().modulRotateAngle == 180 || t.GetComponent<Panel>().modulRotateAngle == -180)//включаем каждый нефиксированный модуль и меняем ширину
            {
                if (!t.GetComponent<Panel>().FixW)
                {
                    if (t.gameObject.layer == 9 && t.tag != "Osnap" && t.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock) //объекты, кроме корпуса блока
                    {
                        // MAIN._issellected and MAIN.GOsellected are set right before each
                        // ChangeTemplateModulW call.
                        MAIN._issellected = true;
                        MAIN.GOsellected = t.gameObject;
                        gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(txtfix);
                    }
                    if (t.GetComponent<Panel>().BlockName == "BlockRoot" && t.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock) //вложенный блок (корпус)
                    {
                        // The restore has to come before the position code below, which divides by
                        // and compares against the outer block's Panel values read through
                        // MAIN.GOsellectedBlock.
                        MAIN.GOsellectedBlock = t.gameObject;
                        ChangeBlockW(txtfix);
                        MAIN.GOsellectedBlock = gosellectedBlockrestore;
                    }

                }
            }

            // moveX2 is the width this item would gain if it took its proportional share; fixed
            // and sideways items use half of it to stay flush with one side.
            float moveX2 = wInserted * wRatio;
            // When the anchor is flush, leftDist / BlockX1 equals wInserted / panelW. With 0.1 /
            // 0.2 = 0.5, an item 0.6 from the left edge moves 0.3 and lands at 0.9 = 0.6 × 1.5. A
            // BlockX1 of 0 makes this float division infinity or NaN rather than an exception.
            float moveX = deltaXrel * leftDist / deltaX0; //расчет смещения слева
            // print writes to the Unity console only and has no effect on the layout.
            print("X2old=" + t.GetComponent<PanelTemp>().X2old);
            print("X1=" + deltaX0);
            // The anchor and anything no more than 5 mm right of its position stay where they are;
            // everything else is moved.
            if (t.GetComponent<PanelTemp>().X2old > deltaX0 + 0.005f)
            {
                if (t.GetComponent<Panel>().modulRotateAngle == 0 || t.GetComponent<Panel>().modulRotateAngle == 180 || t.GetComponent<Panel>().modulRotateAngle == -180)
                {
                    //если модуль справа фиксированный и это тот, что в центре блока, то двигаем его с учетом его смены ширины
                    if (t.GetComponent<Panel>().FixW) //если это крайний фиксированный правый модуль
                    {
                        // Flush right fixed item: with a block width of 1.0 growing by 0.5 and
                        // width 0.2 at 0.9 from the left, moveX is 0.45 and moveX2 is 0.1. The
                        // item moves to 1.4 from the left, so its right side sits on the new edge
                        // at 1.5.
                        if (Mathf.Abs(deltaX) <= 0.002f)// расстояние от крайнего левого фиксированного модуля
                        {
                            t.transform.position = new Vector3(t.transform.position.x + moveX + moveX2 / 2, t.GetComponent<Panel>().Y, t.GetComponent<Panel>().Z);
                        }
                        // Other fixed items keep their width, and subtracting half of moveX2 keeps
                        // their left side at its scaled position: width 0.2 at 0.5 ends at 0.7,
                        // with its left side at 0.6 = 0.4 × 1.5.
                        if (Mathf.Abs(deltaX) > 0.002f)// расстояние между модулями
                        {
                            t.transform.position = new Vector3(t.transform.position.x + moveX - moveX2 / 2, t.GetComponent<Panel>().Y, t.GetComponent<Panel>().Z);
                        }
                    }
                    else
                    {
                        if (t.gameObject.layer == 9 && t.tag != "Osnap" && t.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock) //объекты, кроме корпуса блока
                        {
                            print("moveX2=" + moveX);
                            // Uses the cached Panel.X, so the item's position is taken from the
                            // first pass even after ChangeTemplateModulW has run on it.
                            t.transform.position = new Vector3(t.GetComponent<Panel>().X + moveX, t.transform.position.y, t.transform.position.z);
                        }
                        if (t.GetComponent<Panel>().BlockName=="BlockRoot" && t.GetComponent<Panel>().GoParent==MAIN.GOsellectedBlock)
                        {
                            // A nested block is shifted like a fixed item, from its live position
                            // after its own ChangeBlockW call.
                            t.transform.position = new Vector3(t.transform.position.x + moveX - moveX2 / 2, t.transform.position.y, t.transform.position.z);
                        }
                    }                  
                }

                if (t.GetComponent<Panel>().modulRotateAngle == 90 || t.GetComponent<Panel>().modulRotateAngle == -270 || t.GetComponent<Panel>().modulRotateAngle == -90 || t.GetComponent<Panel>().modulRotateAngle == 270)
                {
                    //определяем крайние объекты в зависимости от угла поворота
                    //если крайний правый - если крайний левый 
                    if (Mathf.Abs(deltaX) <= 0.002f)
                    {
                        // Sideways items flush with the right edge shift by an extra half of
                        // moveX2; all others shift by half of it less, so they keep their width
                        // and hold one side at its scaled position.
                        t.transform.position = new Vector3(t.GetComponent<Panel>().X + moveX + moveX2 / 2, t.transform.position.y, t.transform.position.z);
                    }
                    else
                    {
                        t.transform.position = new Vector3(t.GetComponent<Panel>().X + moveX - moveX2 / 2, t.transform.position.y, t.transform.position.z);
                    }
                }
            }
        }

        // The PanelTemp check here only matters for items that lost their component after the
        // first pass.
        foreach (GameObject t in listMovedGo) //растягиваем левые нефиксированные объекты при условии, если объект не растягивается изменением крайнего правого объекта 
                                              //на червой итерации включаем при условии сопряжения области стяжки
        {
            if (t.GetComponent<PanelTemp>() == null)
            {
                t.gameObject.AddComponent<PanelTemp>();
            }
            if (t.GetComponent<PanelTemp>().modulStretchLeft)
            {
                float leftSide = t.GetComponent<Panel>().X - t.GetComponent<Panel>().panelW / 2;
                float rightSide = t.GetComponent<Panel>().X + t.GetComponent<Panel>().panelW / 2;
                float topSide = t.GetComponent<Panel>().Y + t.GetComponent<Panel>().panelH / 2;
                float botmSide = t.GetComponent<Panel>().Y - t.GetComponent<Panel>().panelH / 2;

                // wRes is the share of the fixed item to the left. The target is built from the
                // cached panelW, not from a width set in the pass above: 0.3 + 0.1 gives "400".
                float wRes = t.GetComponent<PanelTemp>().modulStretchLeftK;
                string txtfix = ((t.GetComponent<Panel>().panelW + wRes) * 1000).ToString();
                if (t.gameObject.layer == 9 && t.tag != "Osnap" && t.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock)//объекты, кроме корпуса блока
                {
                    MAIN._issellected = true;
                    MAIN.GOsellected = t.gameObject;
                    gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(txtfix);
                    // The item grows by wRes and moves left by wRes, so with a centred resize its
                    // right side moves out by wRes/2 + wRes... not shown; what the code sets is a
                    // shift of the full wRes toward the fixed item.
                    t.transform.position = new Vector3(t.transform.position.x - wRes, t.transform.position.y, t.transform.position.z);
                }
                if (t.GetComponent<Panel>().BlockName=="BlockRoot" && t.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock)
                {
                    MAIN.GOsellectedBlock = t.gameObject;
                    ChangeBlockW(txtfix);
                    MAIN.GOsellectedBlock = gosellectedBlockrestore;
                    t.transform.position = new Vector3(t.transform.position.x - wRes, t.transform.position.y, t.transform.position.z);
                }
                // The flag and amount are cleared because PanelTemp stays on the object, and a
                // leftover flag would be picked up by the next resize of this block.
                t.GetComponent<PanelTemp>().modulStretchLeft = false;
                t.GetComponent<PanelTemp>().modulStretchLeftK = 0f;
            }
        }

        // This pass grows the items flagged as sitting to the left of a fixed or sideways item on
        // the block's right edge.
        foreach (GameObject t in listMovedGo) //растягиваем правые нефиксированные объекты при условии, если объект не растягивается изменением крайнего левого объекта 
                                              //на червой итерации включаем при условии сопряжения области стяжки
        {
            if (t.GetComponent<PanelTemp>() == null)
            {
                t.gameObject.AddComponent<PanelTemp>();
            }
            if (t.GetComponent<PanelTemp>().modulStretchRight)
            {
                float leftSide = t.GetComponent<Panel>().X - t.GetComponent<Panel>().panelW / 2;
                float rightSide = t.GetComponent<Panel>().X + t.GetComponent<Panel>().panelW / 2;
                float topSide = t.GetComponent<Panel>().Y + t.GetComponent<Panel>().panelH / 2;
                float botmSide = t.GetComponent<Panel>().Y - t.GetComponent<Panel>().panelH / 2;

                float wRes = t.GetComponent<PanelTemp>().modulStretchRightK;
                string txtfix = ((t.GetComponent<Panel>().panelW + wRes) * 1000).ToString();
                if (t.gameObject.layer == 9 && t.tag != "Osnap" && t.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock) //объекты, кроме корпуса блока
                {
                    MAIN._issellected = true;
                    MAIN.GOsellected = t.gameObject;
                    // Unlike the left stretch, the item is resized without being moved.
                    gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(txtfix);
                }
                if (t.GetComponent<Panel>().BlockName=="BlockRoot" && t.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock)
                {
                    MAIN.GOsellectedBlock = t.gameObject;
                    ChangeBlockW(txtfix);
                    MAIN.GOsellectedBlock = gosellectedBlockrestore;
                }
                t.GetComponent<PanelTemp>().modulStretchRight = false;
                t.GetComponent<PanelTemp>().modulStretchRightK = 0f;
            }
        }

        // Assigning Transform.parent keeps the world position, so the moves made while the items
        // were detached survive re-parenting.
        foreach (GameObject t in listMovedGo)//возвращаем все удаленные родительские связи объектам
        {
            t.transform.parent = t.GetComponent<Panel>().GoParent.transform;
        }
        //для корпуса пересчитываем размер после вставки
        gameObject.AddComponent<Block>().FindBlockDimension(MAIN.GOsellectedBlock);
    }

    //Изменение окончательной ширины блока
    public void ChangeBlockW(string txt)
    {
        // Resizes every layer-9, non-Osnap descendant of MAIN.GOsellectedBlock at any depth, with
        // no BlockRoot handling. Unlike ChangeBlockInsertW, the later passes measure from live
        // transform positions and renderer bounds. ChangeBlockInsertW calls it with a nested block
        // temporarily placed in MAIN.GOsellectedBlock.
        print("ChangeBlockW");
        //для каждого блока рассчитываем dimension
        gameObject.AddComponent<Block>().FindBlockDimension(MAIN.GOsellectedBlock);
        float tempX2 = MAIN.GOsellectedBlock.GetComponent<Panel>().X + MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2;
        float wInserted = float.Parse(txt) / 1000 - MAIN.GOsellectedBlock.GetComponent<Panel>().panelW; //фактическая ширина вставки с учетом разбиения на ячейки

        float leftDist = 0f;
        float minBlockWidth = MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
        // The block's own Transform is in this array too, but it is processed only if it is itself
        // on layer 9 and not tagged Osnap.
        Transform[] blockChilds = MAIN.GOsellectedBlock.GetComponentsInChildren<Transform>(true);
        foreach (Transform t in blockChilds) //вычисляем смещение всех модулей, кроме крайнего справа и кроме гофроключаюических на левой стороне блока
        {
            // There is no GoParent test here, so modules at every nesting depth under the block
            // are detached and resized together.
            if (t.gameObject.layer == 9 && t.tag != "Osnap") //все модули, кроме "корпуса" блока
            {
                t.transform.parent = null; //временно выкладываем объект 
                if (t.GetComponent<Panel>().modulRotateAngle == 90 || t.GetComponent<Panel>().modulRotateAngle == -270 || t.GetComponent<Panel>().modulRotateAngle == -90 || t.GetComponent<Panel>().modulRotateAngle == 270)
                { //для всех фиксированных модулей либо левых проставленных гофров включаем modulFixTempW, чтобы сдвинуть из центра
                    t.gameObject.AddComponent<PanelTemp>();
                    t.gameObject.GetComponent<PanelTemp>().modulFixTempW = true;
                }

                t.GetComponent<Panel>().X = t.transform.position.x;
                t.GetComponent<Panel>().Y = t.transform.position.y;
                t.GetComponent<Panel>().Z = t.transform.position.z;
                t.GetComponent<Panel>().panelW = t.GetComponent<Renderer>().bounds.size.x;
                t.GetComponent<Panel>().panelH = t.GetComponent<Renderer>().bounds.size.y;
                t.GetComponent<Panel>().panelD = t.GetComponent<Renderer>().bounds.size.z;
                //дополнительные переменные для отдельного использования
                if (t.GetComponent<PanelTemp>() == null)
                {
                    t.gameObject.AddComponent<PanelTemp>();
                }

                // X2old is each item's position measured from the block's left edge before
                // anything moves.
                t.gameObject.GetComponent<PanelTemp>().X2old = t.GetComponent<Panel>().X - (MAIN.GOsellectedBlock.GetComponent<Panel>().X - MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2); //расстояние от объекта до левой точки блока
            }
        }
        // Positions and bounds are still unchanged in this pass, so the live values here equal
        // those just cached.
        foreach (Transform t in blockChilds) //вычисляем смещение левых фиксированных модулей, задний фиксированный и задний стеллаж - крайний правый стеллаж
        {

            if (t.gameObject.layer == 9 && t.tag != "Osnap")
            {
                float leftSide = t.transform.position.x - t.GetComponent<Renderer>().bounds.size.x / 2;
                float rightSide = t.transform.position.x + t.GetComponent<Renderer>().bounds.size.x / 2;
                float topSide = t.transform.position.y + t.GetComponent<Renderer>().bounds.size.y / 2;
                float botmSide = t.transform.position.y - t.GetComponent<Renderer>().bounds.size.y / 2;
                float deltaX = tempX2 - rightSide;//расстояние от правого стороны объекта до последней точки блока

                float deltaX0 = MAIN.GOsellectedBlock.GetComponent<Panel>().X - MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2; //расстояние от объекта до первой координаты блока
                if (leftSide <= deltaX0 + 0.002f)
                {
                    // The narrowest item reaching the left edge becomes the anchor, by the same
                    // rule as in ChangeBlockInsertW.
                    if (t.GetComponent<Renderer>().bounds.size.x <= minBlockWidth)
                    {
                        float wRatio = t.GetComponent<Renderer>().bounds.size.x / MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
                        leftDist = wInserted * wRatio / 2;
                        minBlockWidth = t.GetComponent<Renderer>().bounds.size.x;
                        MAIN.GOsellectedBlock.GetComponent<Panel>().BlockX1 = t.transform.position.x - deltaX0;
                    }
                }
                if (t.GetComponent<Panel>().FixW || t.GetComponent<Panel>().modulRotateAngle == 90 || t.GetComponent<Panel>().modulRotateAngle == -270 || t.GetComponent<Panel>().modulRotateAngle == -90 || t.GetComponent<Panel>().modulRotateAngle == 270)
                {
                    float wRatio = t.GetComponent<Renderer>().bounds.size.x / MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
                    float moveX2 = wInserted * wRatio;
                    // Items whose left side is within 0.002 of this item's right side get
                    // modulStretchLeft, with no vertical overlap test at this stage.
                    foreach (Transform o in blockChilds)
                    {
                        if (o.gameObject.layer == 9 && o.tag != "Osnap")
                        {
                            float leftSideEl = o.transform.position.x - o.GetComponent<Renderer>().bounds.size.x / 2;
                            float rightSideEl = o.transform.position.x + o.GetComponent<Renderer>().bounds.size.x / 2;
                            float topSideEl = o.transform.position.y + o.GetComponent<Renderer>().bounds.size.y / 2;
                            float botmSideEl = o.transform.position.y - o.GetComponent<Renderer>().bounds.size.y / 2;
                            float deltaXEl = rightSide - leftSideEl; //расстояние между модулем и левым объектом

                            if (Mathf.Abs(deltaXEl) <= 0.002f)
                            {
                                o.gameObject.AddComponent<PanelTemp>();
                                o.gameObject.GetComponent<PanelTemp>().modulStretchLeft = true;
                                o.gameObject.GetComponent<PanelTemp>().modulStretchLeftK = moveX2;
                            }
                        }
                    }
                }

                if (t.GetComponent<Panel>().FixW || t.GetComponent<Panel>().modulRotateAngle == 90 || t.GetComponent<Panel>().modulRotateAngle == -270 || t.GetComponent<Panel>().modulRotateAngle == -90 || t.GetComponent<Panel>().modulRotateAngle == 270)
                {
                    if (Mathf.Abs(deltaX) <= 0.002f)
                    {
                        float wRatio = t.GetComponent<Renderer>().bounds.size.x / MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
                        float moveX2 = wInserted * wRatio;

                        // Only for an item flush with the block's right edge: the item ending at
                        // its left side is flagged to grow by moveX2.
                        foreach (Transform o in blockChilds)
                        {
                            if (o.gameObject.layer == 9 && o.tag != "Osnap")
                            {
                                float leftSideEl = o.transform.position.x - o.GetComponent<Renderer>().bounds.size.x / 2;
                                float rightSideEl = o.transform.position.x + o.GetComponent<Renderer>().bounds.size.x / 2;
                                float topSideEl = o.transform.position.y + o.GetComponent<Renderer>().bounds.size.y / 2;
                                float botmSideEl = o.transform.position.y - o.GetComponent<Renderer>().bounds.size.y / 2;
                                float deltaXEl = leftSide - rightSideEl; //расстояние между модулем и правым объектом

                                if (Mathf.Abs(deltaXEl) <= 0.002f)
                                {
                                    o.gameObject.AddComponent<PanelTemp>();
                                    o.gameObject.GetComponent<PanelTemp>().modulStretchRight = true;
                                    o.gameObject.GetComponent<PanelTemp>().modulStretchRightK = moveX2;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Each item's sides are read before it is resized or moved, but items handled earlier in
        // this loop already have their new size and position.
        foreach (Transform t in blockChilds) //высчитывааем смещения каждого модуля, кроме фиксированных левых и не считая задний стеллаж - крайний правый стеллаж
        {
            if (t.gameObject.layer == 9 && t.tag != "Osnap")
            {
                float leftSide = t.transform.position.x - t.GetComponent<Renderer>().bounds.size.x / 2;
                float rightSide = t.transform.position.x + t.GetComponent<Renderer>().bounds.size.x / 2;
                float topSide = t.transform.position.y + t.GetComponent<Renderer>().bounds.size.y / 2;
                float botmSide = t.transform.position.y - t.GetComponent<Renderer>().bounds.size.y / 2;
                float deltaX = tempX2 - rightSide;//расстояние от правого стороны объекта до последней точки блока

                // BlockX1 is set above from the narrowest module touching the left edge of
                // this block.
                float deltaX0 = MAIN.GOsellectedBlock.GetComponent<Panel>().BlockX1; //расстояние от объекта до первой координаты блока
                float deltaXrel = t.transform.position.x - (MAIN.GOsellectedBlock.GetComponent<Panel>().X - MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2);
                float wRatio = t.GetComponent<Renderer>().bounds.size.x / MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
                string txtfix = ((t.GetComponent<Renderer>().bounds.size.x + wInserted * wRatio) * 1000).ToString();

                // MAIN.GOsellected is set for every item, fixed or not, because the FixW test
                // below reads through it.
                MAIN._issellected = true;
                MAIN.GOsellected = t.gameObject;

                if (t.GetComponent<Panel>().modulRotateAngle == 0 || t.GetComponent<Panel>().modulRotateAngle == 180 || t.GetComponent<Panel>().modulRotateAngle == -180)//включаем каждый нефиксированный модуль и меняем ширину
                {
                    if (!MAIN.GOsellected.GetComponent<Panel>().FixW)
                    {
                        gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(txtfix);
                    }
                }

                float moveX2 = wInserted * wRatio;
                // Same proportional shift as in ChangeBlockInsertW, but taken from the live
                // transform position.
                float moveX = deltaXrel * leftDist / deltaX0; //расчет смещения слева

                if (t.GetComponent<PanelTemp>().X2old > deltaX0 + 0.005f)
                {
                    if (t.GetComponent<Panel>().modulRotateAngle == 0 || t.GetComponent<Panel>().modulRotateAngle == 180 || t.GetComponent<Panel>().modulRotateAngle == -180)
                    {  //если модуль справа фиксированный и это тот, что в центре блока, то двигаем его с учетом его смены ширины
                        // Only a fixed item flush with the right edge gets the extra half of
                        // moveX2. Every other upright item, fixed or not, moves by moveX alone,
                        // whereas ChangeBlockInsertW subtracts half of moveX2 for fixed items.
                        if (t.GetComponent<Panel>().FixW && Mathf.Abs(deltaX) <= 0.002f)// расстояние от крайнего левого фиксированного модуля
                        {
                            t.transform.position = new Vector3(t.GetComponent<Panel>().X + moveX + moveX2 / 2, t.transform.position.y, t.transform.position.z);
                            print("X2old=" + t.GetComponent<PanelTemp>().X2old);
                        }
                        else
                        {
                            t.transform.position = new Vector3(t.GetComponent<Panel>().X + moveX, t.transform.position.y, t.transform.position.z);
                        }
                    }
                    if (t.GetComponent<Panel>().modulRotateAngle == 90 || t.GetComponent<Panel>().modulRotateAngle == -270 || t.GetComponent<Panel>().modulRotateAngle == -90 || t.GetComponent<Panel>().modulRotateAngle == 270)
                    { //определяем крайние объекты в зависимости от угла поворота
                        //если крайний крайний левый фиксированный
                        if (Mathf.Abs(deltaX) <= 0.002f)
                        {
                            // Sideways items follow the same rule as in ChangeBlockInsertW: plus
                            // half of moveX2 at the right edge, minus half elsewhere.
                            t.transform.position = new Vector3(t.GetComponent<Panel>().X + moveX + moveX2 / 2, t.transform.position.y, t.transform.position.z);
                        }
                        else //промежуточные нефиксированные двигаем не задевая крайние
                        {
                            t.transform.position = new Vector3(t.GetComponent<Panel>().X + moveX - moveX2 / 2, t.transform.position.y, t.transform.position.z);
                        }
                    }

                }
            }
        }
        // After stretching one module, the first neighbour touching its left side whose vertical
        // span overlaps is resized and the search for that module stops.
        foreach (Transform t in blockChilds) //растягиваем левые нефиксированные объекты при условии, если объект не растягивается изменением крайнего правого объекта
                                             //на червой итерации включаем при условии сопряжения области стяжки
        {
            if (t.GetComponent<PanelTemp>() == null)
            {
                t.gameObject.AddComponent<PanelTemp>();
            }
            if (t.GetComponent<PanelTemp>().modulStretchLeft && t.gameObject.layer == 9 && t.tag != "Osnap")
            {
                // The sides are captured before t is resized and moved, so leftSide is t's old
                // left edge, which is what a neighbour's right side is matched against.
                float leftSide = t.transform.position.x - t.GetComponent<Renderer>().bounds.size.x / 2;
                float rightSide = t.transform.position.x + t.GetComponent<Renderer>().bounds.size.x / 2;
                float topSide = t.transform.position.y + t.GetComponent<Renderer>().bounds.size.y / 2;
                float botmSide = t.transform.position.y - t.GetComponent<Renderer>().bounds.size.y / 2;

                float wRes = t.GetComponent<PanelTemp>().modulStretchLeftK;
                string txtfix = ((t.GetComponent<Renderer>().bounds.size.x + wRes) * 1000).ToString();

                MAIN._issellected = true;
                MAIN.GOsellected = t.gameObject;
                gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(txtfix);
                // The module is shifted left by the full wRes after being resized, through
                // MAIN.GOsellected, which still points at t here.
                MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - wRes, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);

                // Neighbours are searched in blockChilds order, and only layer-9, non-Osnap items
                // are considered.
                foreach (Transform o in blockChilds)
                {
                    if (o.gameObject.layer == 9 && o.tag != "Osnap")
                    {
                        float leftSideEl = o.transform.position.x - o.GetComponent<Renderer>().bounds.size.x / 2;
                        float rightSideEl = o.transform.position.x + o.GetComponent<Renderer>().bounds.size.x / 2;
                        float topSideEl = o.transform.position.y + o.GetComponent<Renderer>().bounds.size.y / 2;
                        float botmSideEl = o.transform.position.y - o.GetComponent<Renderer>().bounds.size.y / 2;
                        float deltaXEl = leftSide - rightSideEl; //расстояние между модулем и правым объектом

                        if (Mathf.Abs(deltaXEl) <= 0.002f)
                        {
                            // The neighbour's new width is its own width less wRes, so it gives
                            // up the width the stretched module gains.
                            string txtfixel = ((o.GetComponent<Renderer>().bounds.size.x - wRes) * 1000).ToString();
                            // Example with t spanning y 0 to 1: a neighbour spanning 0.5 to 1.5
                            // passes the first test, -0.5 to 0.5 passes the second, and -1 to 2
                            // passes the third. One spanning 1 to 2, touching only at t's top,
                            // passes none and is left alone.
                            if (botmSideEl < topSide && botmSideEl >= botmSide)//проверяем, что нижняя точка объекта попадает в область сопряжения
                            {
                                MAIN.GOsellected = o.gameObject;
                                gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(txtfixel);
                                // Each break ends the search for this t, so only the first
                                // overlapping neighbour in array order gives up width.
                                break;
                            }
                            else if (topSideEl <= topSide && topSideEl > botmSide)//проверяем, что верхняя точка объекта попадает в область сопряжения
                            {
                                MAIN.GOsellected = o.gameObject;
                                gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(txtfixel);
                                break;
                            }
                            else if (topSide <= topSideEl && topSide > botmSideEl)//проверяем, что верхняя точка модуля попадает в область сопряжения
                            {
                                MAIN.GOsellected = o.gameObject;
                                gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(txtfixel);
                                break;
                            }
                            else if (botmSide < topSideEl && botmSide >= botmSideEl)//проверяем, что нижняя точка модуля попадает в область сопряжения
                            {
                                MAIN.GOsellected = o.gameObject;
                                gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(txtfixel);
                                break;
                            }
                        }
                    }
                }
                // Cleared so the flag on the persistent PanelTemp does not trigger another stretch
                // on the next call.
                t.GetComponent<PanelTemp>().modulStretchLeft = false;
                t.GetComponent<PanelTemp>().modulStretchLeftK = 0f;
            }
        }
        foreach (Transform t in blockChilds) //растягиваем правые нефиксированные объекты при условии, если объект не растягивается изменением крайнего левого объекта
                                             //на червой итерации включаем при условии сопряжения области стяжки
        {
            if (t.GetComponent<PanelTemp>() == null)
            {
                t.gameObject.AddComponent<PanelTemp>();
            }
            if (t.GetComponent<PanelTemp>().modulStretchRight && t.gameObject.layer == 9 && t.tag != "Osnap")
            {
                float leftSide = t.transform.position.x - t.GetComponent<Renderer>().bounds.size.x / 2;
                float rightSide = t.transform.position.x + t.GetComponent<Renderer>().bounds.size.x / 2;
                float topSide = t.transform.position.y + t.GetComponent<Renderer>().bounds.size.y / 2;
                float botmSide = t.transform.position.y - t.GetComponent<Renderer>().bounds.size.y / 2;

                float wRes = t.GetComponent<PanelTemp>().modulStretchRightK;
                string txtfix = ((t.GetComponent<Renderer>().bounds.size.x + wRes) * 1000).ToString();

                MAIN._issellected = true;
                MAIN.GOsellected = t.gameObject;
                // The right stretch only resizes: there is no shift and no neighbour is shrunk.
                gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(txtfix);

                t.GetComponent<PanelTemp>().modulStretchRight = false;
                t.GetComponent<PanelTemp>().modulStretchRightK = 0f;
            }
        }

        // Re-parents with the same filter used for detaching; Transform.parent assignment keeps
        // the world positions set above.
        foreach (Transform t in blockChilds)//возвращаем все удаленные родительские связи объектам
        {
            if (t.gameObject.layer == 9 && t.tag != "Osnap")
            {
                t.transform.parent = t.GetComponent<Panel>().GoParent.transform;
            }
        }
        //для корпуса пересчитываем размер после вставки
        gameObject.AddComponent<Block>().FindBlockDimension(MAIN.GOsellectedBlock);
    }
}

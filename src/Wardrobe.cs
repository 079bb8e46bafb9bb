using UnityEngine;

/// <summary>
/// Builds cabinet modules. Each public method has two branches. With a module selected, the new
/// module replaces it and inherits its size, position, panel thicknesses and material. Without one,
/// the module starts from default dimensions and the b, t, footHight and material fields. WCB
/// methods build floor modules with Foot and createCube; WCW methods build wall cabinets without
/// either.
/// </summary>
public class Wardrobe : MonoBehaviour
{
    /// <summary>
    /// Holds only the module built by the last call, and each call overwrites it.
    /// </summary>
    public GameObject modulNew;
    /// <summary>
    /// Default t for fresh modules only; replacements take panelT from the selected module. It uses
    /// the same units as the 0.8, 2.3 and 0.57 default sizes.
    /// </summary>
    public float t = 0.018f;
    /// <summary>
    /// Default b for fresh modules only; replacements take modulBack from the selected module.
    /// </summary>
    public float b = 0.006f;
    /// <summary>
    /// This is the plinth height for fresh floor modules. Replacements use a local of the same
    /// name (WCB: the selected module's, WCW: 0), so a fresh WCB module always stands on 0.064.
    /// </summary>
    public float footHight = 0.064f; // Высота модуля на Ножках
    /// <summary>
    /// Default material for fresh modules only; replacements keep the selected module's panelMat.
    /// </summary>
    public string material = "MS24006";
    ///Цельный Wardrobe
    public void WCB_F()
    {
        //если есть выделенный объект, то заменить его новым модулем и добавить к нему компоненты
        if (MAIN._issellected)
        {
            // Everything the new module inherits is read from the old cubeOrigin before
            // GOsellected is repointed below. That is its plinth height, its outer size from
            // localScale, panelBack, panelT, panelMat and its world position. A local holds the
            // plinth, so a later fresh WCB module keeps the field's.
            float footHight = MAIN.GOsellected.GetComponent<Panel>().modulFootHight;
            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCB-F";
            // Assigning a tag not defined in the project's tag list throws UnityException, so
            // "ParentModul" must exist there.
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            //Парамметры которые нужно наследовать при смене модуля Позиция, ось Du
            Vector3 PosSellect = MAIN.GOsellected.transform.position;
            //Компонент модуля + точки привязки
            modulNew.AddComponent<Frame>().FrameType(
                "WCB", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                                                   //Внешние габариты шкафа
                MAIN.GOsellected.transform.localScale.x, //(0.4-1.5)
                MAIN.GOsellected.transform.localScale.y, //(2.3-2.8)
                MAIN.GOsellected.transform.localScale.z, //(0.56)
                                                         //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                                                         //Смещение проема от центра по горизонтали
                0, //S
                0,
                                                         //Параметры материалов 
                MAIN.GOsellected.GetComponent<Panel>().modulBack, //b
                MAIN.GOsellected.GetComponent<Panel>().panelT, //t
                                                               //Параметры цоколя
                MAIN.GOsellected.GetComponent<Panel>().modulFootHight, //tY
                                                                       //Параметры полок
                0, //nS
                MAIN.GOsellected.GetComponent<Panel>().panelMat //Mat
                );
            //Уничтожаем обьект
            GameObject GOC = MAIN.GOsellected.transform.parent.gameObject;
            // The whole module is destroyed, found as the parent of the selected cubeOrigin. This
            // works because every module built here has its cubeOrigin parented under its module
            // object further down. A selection without a parent makes transform.parent null, so
            // this line throws, and modulNew is left in the scene with only Panel and Frame. Unity
            // defers Destroy to the end of the frame, so the old module still exists while the
            // rest of this method runs.
            Destroy(GOC);
            // The selection flag is raised only around the calls below and cleared again before
            // the method returns. GOsellected keeps pointing at the new cubeOrigin, but with
            // _issellected false the next module call takes the fresh branch until something sets
            // the flag again.
            MAIN._issellected = true;
            // Repointed only after PosSellect and all Panel values were read from the old
            // selection; the old module is still alive until the frame ends.
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            //Наследуем позицию
            MAIN.GOsellected.transform.position = new Vector3(PosSellect.x, PosSellect.y, PosSellect.z);
            //Добавление компонентов Foot
            modulNew.AddComponent<Foot>().FootWardrobe(footHight, MAIN.GOsellected);
            //Компонент зоны
            MAIN._issellectedZone = true;
            // ZONEsellected points at the new Frame's Zone and stays set after the zone flag is
            // cleared below.
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            // The open wardrobe uses Create_HMcam3, while the door variants use Create_HM.
            modulNew.AddComponent<createCube>().Create_HMcam3();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            // Stored on the cubeOrigin so that replacing this module later reads the same plinth
            // height back.
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = footHight;
            // AddComponent returns the new component, and the two lines below fetch that same
            // component again with GetComponent.
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            // Parent and child are linked by instance ID, and the childID set on cubeOrigin below
            // gets the same number. Instance IDs are unique among live objects but change between
            // sessions, so they cannot be saved as stable references. The next statement assumes
            // Frame already gave cubeOrigin a ParentChild component; otherwise GetComponent
            // returns null and the statement throws.
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            //без выделенного модуля создаем первый модуль

            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCB-F";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            // Fresh open wardrobe is 0.8 wide, 2.3 high and 0.57 deep. Every FrameType call in
            // this class passes 0 for DmmL, DmmP, S, the unnamed argument and nS.
            modulNew.AddComponent<Frame>().FrameType(
                "WCB", // Тип шкафа
                     "F1", // Вид,конструкция шкафа
                        //Внешние габариты шкафа
                        0.8f, //(0.4-1.5)
                        2.3f, //(2.3-2.8)
                        0.57f, //(0.56)
                        //Отступы слева и справа от стены 
                        0, //DmmL
                        0, //DmmP
                        //Смещение проема от центра по горизонтали
                        0, //S
                        0,
                        //Параметры материалов 
                        b, //b
                        t, //t
                        //Параметры цоколя
                        footHight, //tY
                        //Параметры полок
                        0, //nS
                        material //Mat
                );

            // With no selection, the new module stays where Frame placed it; fresh WCB branches
            // add no offset.
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            //Добавление компонентов Foot
            modulNew.AddComponent<Foot>().FootWardrobe(footHight, MAIN.GOsellected);
            //Компонент зоны
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HMcam3();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = footHight;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    //Wardrobe с дверью на право 
    public void WCB_D1R()
    {
        //если есть выделенный объект, то заменить его новым модулем и добавить к нему компоненты
        if (MAIN._issellected)
        {
            // Same inheritance as WCB_F, except that the plinth height reaches FrameType through
            // this local.
            float footHight = MAIN.GOsellected.GetComponent<Panel>().modulFootHight;
            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCB-D1R";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            //Парамметры которые нужно наследовать при смене модуля Позиция, ось Du
            Vector3 PosSellect = MAIN.GOsellected.transform.position;
            //Компонент модуля + точки привязки
            modulNew.AddComponent<Frame>().FrameType(
                "WCB", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                                                   //Внешние габариты шкафа
                MAIN.GOsellected.transform.localScale.x, //(0.4-1.5)
                MAIN.GOsellected.transform.localScale.y, //(2.3-2.8)
                MAIN.GOsellected.transform.localScale.z, //(0.56)
                                                         //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                                                         //Смещение проема от центра по горизонтали
                0, //S
                0,
                                                         //Параметры материалов 
                MAIN.GOsellected.GetComponent<Panel>().modulBack, //b
                MAIN.GOsellected.GetComponent<Panel>().panelT, //t
                                                               //Параметры цоколя
                footHight, //tY
                //Параметры полок
                0, //nS
                MAIN.GOsellected.GetComponent<Panel>().panelMat //Mat
            );
            //Уничтожаем обьект
            GameObject GOC = MAIN.GOsellected.transform.parent.gameObject;
            // As in WCB_F, this destroys the parent of the selection and throws if the selection
            // has no parent.
            Destroy(GOC);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            //Наследуем позицию
            MAIN.GOsellected.transform.position = new Vector3(PosSellect.x, PosSellect.y, PosSellect.z);
            //Добавление конструкции двери(Будет расширяться)
            MAIN._issellectedDoor = false;
            // Door is built after cubeOrigin has the inherited position and before Foot. Both
            // _issellectedDoor and _issellectedZone are cleared first.
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD1R();
            //Добавление компонентов Foot
            modulNew.AddComponent<Foot>().FootWardrobe(footHight, MAIN.GOsellected);
            //Компонент зоны
            MAIN._issellectedZone = true;
            // ZONEsellected stays pointing at this Zone after the flag is cleared.
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = footHight;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            //без выделенного модуля создаем первый модуль

            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCB-D1R";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            // Single-door wardrobes start at half the width of the open and double-door ones: 0.4
            // instead of 0.8, with the same 2.3 height and 0.57 depth.
            modulNew.AddComponent<Frame>().FrameType(
                "WCB", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                //Внешние габариты шкафа
                0.4f, //(0.4-1.5)
                2.3f, //(2.3-2.8)
                0.57f, //(0.56)
                //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                //Смещение проема от центра по горизонтали
                0, //S
                0,
                //Параметры материалов 
                b, //b
                t, //t
                //Параметры цоколя
                footHight, //tY
                //Параметры полок
                0, //nS
                material //Mat
            );

            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            //Добавление конструкции двери(Будет расширяться)
            modulNew.AddComponent<Door>().btnD1R();
            //Добавление компонентов Foot
            modulNew.AddComponent<Foot>().FootWardrobe(footHight, MAIN.GOsellected);
            //Компонент зоны
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = footHight;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    // Wardrobe с дверью на лево
    public void WCB_D1L()
    {
        //если есть выделенный объект, то заменить его новым модулем и добавить к нему компоненты
        if (MAIN._issellected)
        {
            // Same inheritance as WCB_F; the plinth height reaches FrameType through this local.
            float footHight = MAIN.GOsellected.GetComponent<Panel>().modulFootHight;
            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCB-D1L";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            //Парамметры которые нужно наследовать при смене модуля Позиция, ось Du
            Vector3 PosSellect = MAIN.GOsellected.transform.position;
            //Компонент модуля + точки привязки
            modulNew.AddComponent<Frame>().FrameType(
                "WCB", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                                                   //Внешние габариты шкафа
                MAIN.GOsellected.transform.localScale.x, //(0.4-1.5)
                MAIN.GOsellected.transform.localScale.y, //(2.3-2.8)
                MAIN.GOsellected.transform.localScale.z, //(0.56)
                                                         //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                                                         //Смещение проема от центра по горизонтали
                0, //S
                0,
                                                         //Параметры материалов 
                MAIN.GOsellected.GetComponent<Panel>().modulBack, //b
                MAIN.GOsellected.GetComponent<Panel>().panelT, //t
                                                               //Параметры цоколя
                footHight, //tY
                //Параметры полок
                0, //nS
                MAIN.GOsellected.GetComponent<Panel>().panelMat //Mat
            );
            //Уничтожаем обьект
            GameObject GOC = MAIN.GOsellected.transform.parent.gameObject;
            // As in WCB_F, this destroys the parent of the selection and throws if the selection
            // has no parent.
            Destroy(GOC);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            //Наследуем позицию
            MAIN.GOsellected.transform.position = new Vector3(PosSellect.x, PosSellect.y, PosSellect.z);
            //Добавление конструкции двери(Будет расширяться)
            MAIN._issellectedDoor = false;
            // Door is built after the inherited position is set and before Foot, with both flags
            // cleared.
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD1L();
            //Добавление компонентов Foot
            modulNew.AddComponent<Foot>().FootWardrobe(footHight, MAIN.GOsellected);
            //Компонент зоны
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = footHight;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            //без выделенного модуля создаем первый модуль

            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCB-D1L";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            // Fresh left-door wardrobe uses the single-door default width of 0.4.
            modulNew.AddComponent<Frame>().FrameType(
                "WCB", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                //Внешние габариты шкафа
                0.4f, //(0.4-1.5)
                2.3f, //(2.3-2.8)
                0.57f, //(0.56)
                //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                //Смещение проема от центра по горизонтали
                0, //S
                0,
                //Параметры материалов 
                b, //b
                t, //t
                //Параметры цоколя
                footHight, //tY
                //Параметры полок
                0, //nS
                material //Mat
            );

            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            //Добавление конструкции двери(Будет расширяться)
            modulNew.AddComponent<Door>().btnD1L();
            //Добавление компонентов Foot
            modulNew.AddComponent<Foot>().FootWardrobe(footHight, MAIN.GOsellected);
            //Компонент зоны
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = footHight;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    ///Wardrobe с двойной дверью
    public void WCB_D2()
    {
        //если есть выделенный объект, то заменить его новым модулем и добавить к нему компоненты

        if (MAIN._issellected)
        {
            // Same inheritance as WCB_F; the plinth height reaches FrameType through this local.
            float footHight = MAIN.GOsellected.GetComponent<Panel>().modulFootHight;
            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCB-D2";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            //Парамметры которые нужно наследовать при смене модуля Позиция, ось Du
            Vector3 PosSellect = MAIN.GOsellected.transform.position;
            //Компонент модуля + точки привязки
            modulNew.AddComponent<Frame>().FrameType(
                "WCB", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                                                   //Внешние габариты шкафа
                MAIN.GOsellected.transform.localScale.x, //(0.4-1.5)
                MAIN.GOsellected.transform.localScale.y, //(2.3-2.8)
                MAIN.GOsellected.transform.localScale.z, //(0.56)
                                                         //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                                                         //Смещение проема от центра по горизонтали
                0, //S
                0,
                                                         //Параметры материалов 
                MAIN.GOsellected.GetComponent<Panel>().modulBack, //b
                MAIN.GOsellected.GetComponent<Panel>().panelT, //t
                                                               //Параметры цоколя
                footHight, //tY
                //Параметры полок
                0, //nS
                MAIN.GOsellected.GetComponent<Panel>().panelMat //Mat
                );
            //Уничтожаем обьект
            GameObject GOC = MAIN.GOsellected.transform.parent.gameObject;
            // As in WCB_F, this destroys the parent of the selection and throws if the selection
            // has no parent.
            Destroy(GOC);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            //Наследуем позицию
            MAIN.GOsellected.transform.position = new Vector3(PosSellect.x, PosSellect.y, PosSellect.z);
            //Добавление конструкции двери(Будет расширяться)
            MAIN._issellectedDoor = false;
            // Door is built after the inherited position is set and before Foot, with both flags
            // cleared.
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD2();
            //Добавление компонентов Foot
            modulNew.AddComponent<Foot>().FootWardrobe(footHight, MAIN.GOsellected);
            //Компонент зоны
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = footHight;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            //без выделенного модуля создаем первый модуль

            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCB-D2";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            // Double-door default matches the open wardrobe: 0.8 by 2.3 by 0.57.
            modulNew.AddComponent<Frame>().FrameType(
                "WCB", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                //Внешние габариты шкафа
                0.8f, //(0.4-1.5)
                2.3f, //(2.3-2.8)
                0.57f, //(0.56)
                //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                //Смещение проема от центра по горизонтали
                0, //S
                0,
                //Параметры материалов 
                b, //b
                t, //t
                //Параметры цоколя
                footHight, //tY
                //Параметры полок
                0, //nS
                material //Mat
               );

            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            //Добавление конструкции двери(Будет расширяться)
            modulNew.AddComponent<Door>().btnD2();
            //Добавление компонентов Foot
            modulNew.AddComponent<Foot>().FootWardrobe(footHight, MAIN.GOsellected);
            //Компонент зоны
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = footHight;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    /// <summary>
    /// //////WCW
    /// </summary>
    public void WCW_F()
    {
        //если есть выделенный объект, то заменить его новым модулем и добавить к нему компоненты

        if (MAIN._issellected)
        {
            // Wall cabinets get no plinth even when they replace a floor module; the selected
            // module's modulFootHight is ignored.
            float footHight = 0f;
            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCW-F";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            //Парамметры которые нужно наследовать при смене модуля Позиция, ось Du
            Vector3 PosSellect = MAIN.GOsellected.transform.position;
            //Компонент модуля + точки привязки
            modulNew.AddComponent<Frame>().FrameType(
                "WCW", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                                                   //Внешние габариты шкафа
                MAIN.GOsellected.transform.localScale.x, //(0.4-1.5)
                MAIN.GOsellected.transform.localScale.y, //(2.3-2.8)
                MAIN.GOsellected.transform.localScale.z, //(0.56)
                                                         //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                                                         //Смещение проема от центра по горизонтали
                0, //S
                0,
                                                         //Параметры материалов 
                MAIN.GOsellected.GetComponent<Panel>().modulBack, //b
                MAIN.GOsellected.GetComponent<Panel>().panelT, //t
                                                               //Параметры цоколя
                footHight, //tY
                //Параметры полок
                0, //nS
                MAIN.GOsellected.GetComponent<Panel>().panelMat //Mat
                );
            //Уничтожаем обьект
            GameObject GOC = MAIN.GOsellected.transform.parent.gameObject;
            // As in WCB_F, this destroys the parent of the selection and throws if the selection
            // has no parent.
            Destroy(GOC);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            //Наследуем позицию
            MAIN.GOsellected.transform.position = new Vector3(PosSellect.x, PosSellect.y, PosSellect.z);
            // Wall cabinets get no Foot and no createCube. The zone flag is raised and cleared at
            // once, leaving only ZONEsellected pointing at the new Zone.
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            // Storing 0 here means that replacing this wall cabinet with a WCB module later gives
            // that module no plinth.
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = footHight;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            //без выделенного модуля создаем первый модуль

            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCW-F";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            // Fresh wall cabinet is 0.8 wide, 0.4 high and 0.57 deep. Its plinth height of 0 is
            // passed directly rather than through the field.
            modulNew.AddComponent<Frame>().FrameType(
                "WCW", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                //Внешние габариты шкафа
                0.8f, //(0.4-1.5)
                0.4f, //(2.3-2.8)
                0.57f, //(0.56)
                //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                //Смещение проема от центра по горизонтали
                0, //S
                0,
                //Параметры материалов 
                b, //b
                t, //t
                //Параметры цоколя
                0f, //tY (footHight)
                //Параметры полок
                0, //nS
                material //Mat
               );

            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;

            // A fresh wall cabinet is lifted by 2.3, the same value as the default WCB height. If
            // Frame leaves cubeOrigin at y = 0, the cabinet ends up at y = 2.3. The replacement
            // branch has no lift and keeps the old position, so a floor module swapped for a wall
            // cabinet stays at floor height.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x,
                MAIN.GOsellected.transform.position.y + 2.3f,
                MAIN.GOsellected.transform.position.z);
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    /// <summary>
    /// Wall cabinet with a right door: the same steps as WCW_F plus Door, still with no Foot or
    /// createCube.
    /// </summary>
    public void WCW_D1R()
    {
        //если есть выделенный объект, то заменить его новым модулем и добавить к нему компоненты

        if (MAIN._issellected)
        {
            // Wall cabinets get no plinth even when they replace a floor module.
            float footHight = 0f;
            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCW-D1R";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            //Парамметры которые нужно наследовать при смене модуля Позиция, ось Du
            Vector3 PosSellect = MAIN.GOsellected.transform.position;
            //Компонент модуля + точки привязки
            modulNew.AddComponent<Frame>().FrameType(
                "WCW", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                                                   //Внешние габариты шкафа
                MAIN.GOsellected.transform.localScale.x, //(0.4-1.5)
                MAIN.GOsellected.transform.localScale.y, //(2.3-2.8)
                MAIN.GOsellected.transform.localScale.z, //(0.56)
                                                         //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                                                         //Смещение проема от центра по горизонтали
                0, //S
                0,
                                                         //Параметры материалов 
                MAIN.GOsellected.GetComponent<Panel>().modulBack, //b
                MAIN.GOsellected.GetComponent<Panel>().panelT, //t
                                                               //Параметры цоколя
                footHight, //tY
                //Параметры полок
                0, //nS
                MAIN.GOsellected.GetComponent<Panel>().panelMat //Mat
                );
            //Уничтожаем обьект
            GameObject GOC = MAIN.GOsellected.transform.parent.gameObject;
            // As in WCB_F, this destroys the parent of the selection and throws if the selection
            // has no parent.
            Destroy(GOC);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            //Наследуем позицию
            MAIN.GOsellected.transform.position = new Vector3(PosSellect.x, PosSellect.y, PosSellect.z);
            //Добавление конструкции двери(Будет расширяться)
            MAIN._issellectedDoor = false;
            MAIN._issellectedZone = false;
            // Door is added right after the inherited position is set; no Foot follows for wall
            // cabinets.
            modulNew.AddComponent<Door>().btnD1R();
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = footHight;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            //без выделенного модуля создаем первый модуль

            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCW-D1R";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            // Fresh right-door wall cabinet uses the same 0.8 by 0.4 by 0.57 default as WCW_F; it
            // is not narrowed like the single-door WCB modules.
            modulNew.AddComponent<Frame>().FrameType(
                "WCW", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                //Внешние габариты шкафа
                0.8f, //(0.4-1.5)
                0.4f, //(2.3-2.8)
                0.57f, //(0.56)
                //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                //Смещение проема от центра по горизонтали
                0, //S
                0,
                //Параметры материалов 
                b, //b
                t, //t
                //Параметры цоколя
                0f, //tY (footHight)
                //Параметры полок
                0, //nS
                material //Mat
               );

            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;

            // Lifted by 2.3 as in WCW_F; only the fresh branch applies this lift.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x,
                MAIN.GOsellected.transform.position.y + 2.3f,
                MAIN.GOsellected.transform.position.z);
            //Добавление конструкции двери(Будет расширяться)
            modulNew.AddComponent<Door>().btnD1R();
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    /// <summary>
    /// Wall cabinet with a left door: the same steps as WCW_D1R with the left-door Door variant.
    /// </summary>
    public void WCW_D1L()
    {
        //если есть выделенный объект, то заменить его новым модулем и добавить к нему компоненты

        if (MAIN._issellected)
        {
            // Wall cabinets get no plinth even when they replace a floor module.
            float footHight = 0f;
            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCW-D1L";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            //Парамметры которые нужно наследовать при смене модуля Позиция, ось Du
            Vector3 PosSellect = MAIN.GOsellected.transform.position;
            //Компонент модуля + точки привязки
            modulNew.AddComponent<Frame>().FrameType(
                "WCW", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                                                   //Внешние габариты шкафа
                MAIN.GOsellected.transform.localScale.x, //(0.4-1.5)
                MAIN.GOsellected.transform.localScale.y, //(2.3-2.8)
                MAIN.GOsellected.transform.localScale.z, //(0.56)
                                                         //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                                                         //Смещение проема от центра по горизонтали
                0, //S
                0,
                                                         //Параметры материалов 
                MAIN.GOsellected.GetComponent<Panel>().modulBack, //b
                MAIN.GOsellected.GetComponent<Panel>().panelT, //t
                                                               //Параметры цоколя
                footHight, //tY
                //Параметры полок
                0, //nS
                MAIN.GOsellected.GetComponent<Panel>().panelMat //Mat
                );
            //Уничтожаем обьект
            GameObject GOC = MAIN.GOsellected.transform.parent.gameObject;
            // As in WCB_F, this destroys the parent of the selection and throws if the selection
            // has no parent.
            Destroy(GOC);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            //Наследуем позицию
            MAIN.GOsellected.transform.position = new Vector3(PosSellect.x, PosSellect.y, PosSellect.z);
            //Добавление конструкции двери(Будет расширяться)
            MAIN._issellectedDoor = false;
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD1L();
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = footHight;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            //без выделенного модуля создаем первый модуль

            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCW-D1L";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            modulNew.AddComponent<Frame>().FrameType(
                "WCW", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                //Внешние габариты шкафа
                0.8f, //(0.4-1.5)
                0.4f, //(2.3-2.8)
                0.57f, //(0.56)
                //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                //Смещение проема от центра по горизонтали
                0, //S
                0,
                //Параметры материалов 
                b, //b
                t, //t
                //Параметры цоколя
                0f, //tY (footHight)
                //Параметры полок
                0, //nS
                material //Mat
               );

            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;

            // Lifted by 2.3 as in WCW_F; only the fresh branch applies this lift.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x,
                MAIN.GOsellected.transform.position.y + 2.3f,
                MAIN.GOsellected.transform.position.z);
            //Добавление конструкции двери(Будет расширяться)
            modulNew.AddComponent<Door>().btnD1L();
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    /// <summary>
    /// Wall cabinet with a double door: the same steps as WCW_D1R with the double-door Door
    /// variant.
    /// </summary>
    public void WCW_D2()
    {
        //если есть выделенный объект, то заменить его новым модулем и добавить к нему компоненты

        if (MAIN._issellected)
        {
            // Wall cabinets get no plinth even when they replace a floor module.
            float footHight = 0f;
            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCW-D2";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            //Парамметры которые нужно наследовать при смене модуля Позиция, ось Du
            Vector3 PosSellect = MAIN.GOsellected.transform.position;
            //Компонент модуля + точки привязки
            modulNew.AddComponent<Frame>().FrameType(
                "WCW", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                                                   //Внешние габариты шкафа
                MAIN.GOsellected.transform.localScale.x, //(0.4-1.5)
                MAIN.GOsellected.transform.localScale.y, //(2.3-2.8)
                MAIN.GOsellected.transform.localScale.z, //(0.56)
                                                         //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                                                         //Смещение проема от центра по горизонтали
                0, //S
                0,
                                                         //Параметры материалов 
                MAIN.GOsellected.GetComponent<Panel>().modulBack, //b
                MAIN.GOsellected.GetComponent<Panel>().panelT, //t
                                                               //Параметры цоколя
                footHight, //tY
                //Параметры полок
                0, //nS
                MAIN.GOsellected.GetComponent<Panel>().panelMat //Mat
                );
            //Уничтожаем обьект
            GameObject GOC = MAIN.GOsellected.transform.parent.gameObject;
            // As in WCB_F, this destroys the parent of the selection and throws if the selection
            // has no parent.
            Destroy(GOC);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            //Наследуем позицию
            MAIN.GOsellected.transform.position = new Vector3(PosSellect.x, PosSellect.y, PosSellect.z);
            //Добавление конструкции двери(Будет расширяться)
            MAIN._issellectedDoor = false;
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD2();
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = footHight;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            //без выделенного модуля создаем первый модуль

            //Добавление пустого игрового объекта
            modulNew = new GameObject();
            modulNew.name = "WCW-D2";
            modulNew.tag = "ParentModul";
            //Добавление компонентов
            modulNew.AddComponent<Panel>();
            modulNew.AddComponent<Frame>().FrameType(
                "WCW", // Тип шкафа
                "F1", // Вид,конструкция шкафа
                //Внешние габариты шкафа
                0.8f, //(0.4-1.5)
                0.4f, //(2.3-2.8)
                0.57f, //(0.56)
                //Отступы слева и справа от стены 
                0, //DmmL
                0, //DmmP
                //Смещение проема от центра по горизонтали
                0, //S
                0,
                //Параметры материалов 
                b, //b
                t, //t
                //Параметры цоколя
                0f, //tY (footHight)
                //Параметры полок
                0, //nS
                material //Mat
               );

            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;

            // Lifted by 2.3 as in WCW_F; only the fresh branch applies this lift.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x,
                MAIN.GOsellected.transform.position.y + 2.3f,
                MAIN.GOsellected.transform.position.z);
            //Добавление конструкции двери(Будет расширяться)
            modulNew.AddComponent<Door>().btnD2();
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            //Добавляем компонент связи родитель ребенок
            /////////////Родитель
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            //////Ребенок
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }

}

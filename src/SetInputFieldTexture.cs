using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Gives an InputField caret the default UI material with a white texture so that it renders
/// visibly.
/// </summary>
public class SetInputFieldTexture : UIBehaviour {
    public InputField inputField;
    IEnumerator Start()
    {
        // wait for 1 frame, because sometimes this script seems to be executed before the actual UI gets constructed
        yield return null;

        if (inputField == null)
        {
            inputField = GetComponent<InputField>();
        }

        if (inputField != null)
        {
            // The caret is found by the name built from the field's name plus " Input Caret".
            Transform caret = inputField.transform.Find(inputField.transform.name + " Input Caret");
            caret.GetComponent<CanvasRenderer>().SetMaterial(Graphic.defaultGraphicMaterial, Texture2D.whiteTexture);
        }
    }
}

/*
 * Receives a path through OpenIOSfile, spawns a unit cube at the world origin, shows the path in
 * the Text component on MAIN.txtStatus and stores it in the static pathUnity. The two test methods
 * each repeat one half of that work: writing fixed text, or spawning the cube.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenIOS : MonoBehaviour
{

    public GameObject cubeOrigin;
    public static string pathUnity;



    void Start()
    {

    }

    void Update()
    {

    }

    public void OpenIOSfile(string path)
    {
        // Each call spawns a new cube and overwrites cubeOrigin, so cubes from earlier calls stay
        // in the scene.
        cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cubeOrigin.transform.localScale = new Vector3(1, 1, 1);
        cubeOrigin.transform.position = new Vector3(0, 0, 0);

        MAIN.txtStatus.GetComponent<Text>().text = path;
        pathUnity = path;

    }

    public void OpenIOSfileTest()
    {
        MAIN.txtStatus.GetComponent<Text>().text = "https://www.google.com.vn/search?q=vnexpress&oq=vnexpress&aqs=chrome.abc.mf";
    }

    public void OpenIOSfileTest1()
    {
        cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cubeOrigin.transform.localScale = new Vector3(1, 1, 1);
        cubeOrigin.transform.position = new Vector3(0, 0, 0);
    }

}

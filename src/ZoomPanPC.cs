/*
 * Moves a Unity camera and selected objects from pointer input. When MAIN._issellectedDim is
 * false, left-drag orbits the camera around TARGET and middle-drag pans it within fixed bounds;
 * when it is true, left-drag instead slides MAIN.DIMsellected along one world axis. The scroll
 * wheel changes Camera.main's orthographic size within ZoomBounds. Each drag records a start
 * position on the press frame; while the button is held, each frame works from the difference to
 * that stored position and then overwrites it, so the press must come before the held frames. The
 * handlers also set status flags on MAIN, such as _isPan and _isRotCam, for other code to read.
 */
using UnityEngine;

public class ZoomPanPC : MonoBehaviour
{
    static readonly float DimSpeed = 0.5f;
    static readonly float PanSpeed = 2f;
    static readonly float ZoomSpeedMouse = .5f;
    static readonly float speedRotate = 1f;

    /// <summary>
    /// PanCamera clamps the camera's x to BoundsX and, despite the name, its y to BoundsZ.
    /// </summary>
    static readonly float[] BoundsX = new float[] { -360f, 360f };
    static readonly float[] BoundsZ = new float[] { -100f, 100f };

    /// <summary>
    /// Lower and upper limits for the orthographic size; both zoom methods clamp to this range.
    /// </summary>
    static readonly float[] ZoomBounds = new float[] { .005f, 100f };

    static readonly float ZoomSpeedTouch = 0.005f;

    static readonly float PanSpeedTouch = 2f;
    static readonly float speedRotateTouch = 5f;

    public float rotateSpeed = 8.0F;
    public float zoomSpeed = 3.0F;

    public float clampHeightMax = 30f;
    public float clampHeightMin = -125f;

    /// <summary>
    /// Orbit pivot for RotateCameraPC; it is public static so other code can move it, and Start
    /// resets it to the world origin.
    /// </summary>
    public static Vector3 TARGET;

    Vector3 move; // Vector to move Dimension by Mouse/touch

    Camera cam;

    /// <summary>
    /// Pivot for touch rotation, copied from the selected object's position at the top of
    /// HandleTouch.
    /// </summary>
    private static Vector3 RotateLookAt;
    private Vector3 lastRotate3Position;
    /// <summary>
    /// Baseline shared by PanCamera and DimMove1: a press in either mode resets it, and each move
    /// call overwrites it with the new position.
    /// </summary>
    private Vector3 lastPanPosition;
    private int panFingerId; // Touch mode only

    /// <summary>
    /// Lets the first two-finger frame only record positions, so that the deltas are never measured
    /// against the positions of an earlier gesture.
    /// </summary>
    private bool wasZoomingLastFrame; // Touch mode only
    private Vector2[] lastZoomPositions; // Touch mode only

    private Vector2[] lastRot2Positions; // Touch mode only

    private Quaternion targetRotation;

    private float h, v;

    private float scrollWheelChange;

    private float R;

    private float PosX;
    private float PosY;

    private float X;
    private float Y;
    private float Z;

    private float CamX, CamY, CamZ, CamZlocal;

    void Start()
    {
        cam = GetComponent<Camera>(); // “Get the Camera” component that was attached to this Camera (Main Camera) which this C# script was also attached to.
        TARGET = new Vector3(0, 0, 0);
    }

    void Update()
    {
        HandleMouse();
    }

    void HandleTouch()
    {
        // Refreshed before any gesture is handled, so that two-finger rotation pivots on where the
        // selected object is now.
        if(MAIN._issellected)
        {
            RotateLookAt = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);    
         }

        switch (Input.touchCount)
        {
            case 1: // Panning
                wasZoomingLastFrame = false;

                if (MAIN._issellectedDim == false)
                {
                    Touch touch = Input.GetTouch(0);
                    // Began stores the baseline and the finger id; later Moved events are used
                    // only from that same finger, and any other finger is ignored.
                    if (touch.phase == TouchPhase.Began)
                    {
                        lastPanPosition = touch.position;
                        panFingerId = touch.fingerId;
                    }
                    else if (touch.fingerId == panFingerId && touch.phase == TouchPhase.Moved)
                    {
                        PanCamera(touch.position, PanSpeedTouch);
                    }
                }

                if (MAIN._issellectedDim == true)
                {
                    Touch touch = Input.GetTouch(0);
                    if (touch.phase == TouchPhase.Began)
                    {
                        lastPanPosition = touch.position;
                        panFingerId = touch.fingerId;
                    }
                    else if (touch.fingerId == panFingerId && touch.phase == TouchPhase.Moved)
                    {
                        DimClass.moveDim = true;
                        DimMove1(Input.mousePosition, DimSpeed);
                    }
                }
                break;

            case 2: // Zooming
                Touch rtouch = Input.GetTouch(0);

                Vector2[] newPositions = new Vector2[] { Input.GetTouch(0).position, Input.GetTouch(1).position };

                if (!wasZoomingLastFrame)
                {
                    lastZoomPositions = newPositions;
                    lastRot2Positions = newPositions;
                    lastRotate3Position = rtouch.position;
                    wasZoomingLastFrame = true;
                }
                else
                {
                    // The change in finger spread drives the zoom: fingers 100 px apart last frame
                    // and 140 px now give an offset of 40, and ZoomCamera lowers the size by 40 *
                    // 0.005 = 0.2.
                    float newDistance = Vector2.Distance(newPositions[0], newPositions[1]);
                    float oldDistance = Vector2.Distance(lastZoomPositions[0], lastZoomPositions[1]);
                    float offset = newDistance - oldDistance;

                    float dif1 = newPositions[0].x - lastZoomPositions[0].x;
                    float dif2 = newPositions[1].x - lastZoomPositions[1].x;

                    // Horizontal motion classifies the gesture: both fingers moving the same way
                    // means rotate, opposite ways means zoom. If either difference is zero, none
                    // of the four cases matches and MAIN._isRotateCam keeps its previous value.
                    if (dif1 > 0 && dif2 > 0)
                    {
                        MAIN._isRotateCam = true;
                    }
                    if (dif1 < 0 && dif2 < 0)
                    {
                        MAIN._isRotateCam = true;
                    }
                    if (dif1 > 0 && dif2 < 0)
                    {
                        MAIN._isRotateCam = false;
                    }
                    if (dif1 < 0 && dif2 > 0)
                    {
                        MAIN._isRotateCam = false;
                    }

                    if (MAIN._isRotateCam == false)
                    {
                        ZoomCamera(offset, ZoomSpeedTouch);
                    }

                    if (MAIN._isRotateCam == true)
                    {
                        RotateCamera(rtouch.position, speedRotateTouch);
                    }

                    // RotateCamera does not store its own baseline, so the positions for next
                    // frame's deltas are stored here.
                    lastZoomPositions = newPositions;
                    lastRot2Positions = newPositions;
                    lastRotate3Position = rtouch.position;
                }
                break;

            default:
                wasZoomingLastFrame = false;
                break;
        }
    }

    void HandleMouse()
    {
        // On mouse down, capture it's position.
        // Otherwise, if the mouse is still down, rotate the Camera.
        if (MAIN._issellectedDim == false)
        {
            // GetMouseButtonDown is true only on the press frame, so that frame sets the baseline
            // and the held frames that follow do the rotating.
            if (Input.GetMouseButtonDown(0))
            {
                lastRotate3Position = Input.mousePosition;
                h = rotateSpeed * Input.GetAxis("Mouse X"); // ce se zavrti vole v desno mnozi pozitivno in nasprotno
                v = rotateSpeed * Input.GetAxis("Mouse Y"); // ce se zavrti dol pozitivno

            }
            else if (Input.GetMouseButton(0))
            {
                RotateCameraPC(Input.mousePosition, speedRotate, rotateSpeed, h, v);
            }
        }

        if (MAIN._issellectedDim == false)
        {
            if (Input.GetMouseButtonDown(2))
            {
                lastPanPosition = Input.mousePosition;
            }
            else if (Input.GetMouseButton(2))
            {
                // PanCamera may set MAIN._isPan; it is cleared right after, while MAIN._isPanning
                // keeps PanCamera's value.
                PanCamera(Input.mousePosition, PanSpeed);
                MAIN._isPan = false;
            }
        }


        // In object mode the left button drags the selected object instead of orbiting, and the
        // middle-button pan above is skipped.
        if (MAIN._issellectedDim == true)
        {
            if (Input.GetMouseButtonDown(0))
            {
                lastPanPosition = Input.mousePosition;
            }
            else if (Input.GetMouseButton(0))
            {
                DimClass.moveDim = true;
                DimMove1(Input.mousePosition, DimSpeed);
            }
        }

        // Check for scrolling to zoom the camera
        float scroll = Input.GetAxis("Mouse ScrollWheel");


        // Both calls apply to the same size: a scroll of 0.1 lowers it by 0.1 * 0.005 plus 0.1 *
        // 0.5, which is 0.0505, with each step clamped to ZoomBounds.
        ZoomCamera(scroll, ZoomSpeedTouch);
        ZoomCameraOrtho(scroll, ZoomSpeedMouse);
    }

    void DimMove1(Vector3 newPanPosition, float DimSpeed)
    {
        // The early return leaves lastPanPosition unchanged, so the first move after the pointer
        // leaves the UI covers the whole gap.
        if (MAIN.IsPointerOverUIObject())
        {
            return;// dont move when he is clicking the UI
        }

        // Converts the screen delta to viewport units. On a 1920 px wide screen, 192 px becomes
        // 0.1, and with PanSpeed at 2 that moves the object 0.2.
        Vector3 offset = cam.ScreenToViewportPoint(newPanPosition - lastPanPosition);

        // The Panel flags choose the axis: dimX maps vertical drag to world y, and dimY or dimZ
        // map horizontal drag to world x. If both are set, the second assignment wins; if none is
        // set, move keeps its value from the last call.
        if (MAIN.DIMsellected.GetComponent<Panel>().dimX == true)
        {
            move = new Vector3(0, offset.y * PanSpeed, 0);
        }
        if (MAIN.DIMsellected.GetComponent<Panel>().dimY == true || MAIN.DIMsellected.GetComponent<Panel>().dimZ)
        {
            move = new Vector3(offset.x * PanSpeed, 0, 0);
        }

        MAIN.DIMsellected.transform.Translate(move, Space.World);

        lastPanPosition = newPanPosition;
    }

    void PanCamera(Vector3 newPanPosition, float PanSpeed)
    {
        // The sign of temp, the camera's z relative to the selected object (or to the world origin
        // if nothing is selected), decides whether horizontal panning is mirrored.
        float temp = 0;
        if (MAIN._issellected == true)
        {
            temp = cam.transform.position.z - MAIN.GOsellected.transform.position.z;
        }
        if (MAIN._issellected == false)
        {
            temp = cam.transform.position.z;
        }

        if (MAIN.IsPointerOverUIObject())
        {
            return;// dont pan when he is clicking the UI
        }

        Vector3 offset = Vector3.zero;
        // The delta is last minus new, so the camera moves opposite to the drag.
        Vector3 viewPos = cam.ScreenToViewportPoint(lastPanPosition - newPanPosition);
        
        if (temp <= 0)
        {
            offset = new Vector3(viewPos.x * PanSpeed, viewPos.y * PanSpeed, 0); // point
        }
        // A viewport x delta of 0.1 gives an offset x of +0.2 when temp is zero or less, and -0.2
        // when temp is positive.
        if (temp > 0)
        {
            offset = new Vector3(-viewPos.x * PanSpeed, viewPos.y * PanSpeed, 0); // point
        }


        // Any nonzero delta sets both flags; a zero delta leaves both equal to the previous
        // _isPanning value.
        if (viewPos.x != 0f || viewPos.y != 0 || viewPos.z != 0)
        {
            MAIN._isPan = true;
            MAIN._isPanning = true;
        }
        if(viewPos.x==0 && viewPos.y == 0 && viewPos.z == 0 && MAIN._isPanning==false)
        {
            MAIN._isPan = false;
            MAIN._isPanning = false;
        }
        if(viewPos.x == 0 && viewPos.y == 0 && viewPos.z == 0 && MAIN._isPanning == true)
        {
            MAIN._isPan = true;
            MAIN._isPanning = true;
        }

        // The offset is applied in world space and then x and y are clamped; z is never changed
        // here.
        transform.Translate(offset, Space.World);

        Vector3 pos = transform.position;
        pos.x = Mathf.Clamp(transform.position.x, BoundsX[0], BoundsX[1]);
        pos.y = Mathf.Clamp(transform.position.y, BoundsZ[0], BoundsZ[1]);

        transform.position = pos;

        lastPanPosition = newPanPosition;
    }

    void ZoomCamera(float offset, float speed)
    {
        if (offset == 0)
        {
            return;
        }
        // The offset is subtracted, so a positive offset zooms in. For example, size 5 with offset
        // 40 and speed 0.005 becomes 4.8, clamped to between 0.005 and 100.
        Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize - (offset * speed), ZoomBounds[0], ZoomBounds[1]);
    }

    void ZoomCameraOrtho(float offset, float speed)
    {
        if (offset == 0)
        {
            return;
        }
        Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize - (offset * speed), ZoomBounds[0], ZoomBounds[1]);
    }

    /// <summary>
    /// Touch rotation rotates only while MAIN._issellected is true. It turns about the axis of the
    /// larger pointer movement; when both movements are equal and nonzero, it neither rotates nor
    /// changes flags.
    /// </summary>
    void RotateCamera(Vector3 newRotate3Position, float speedRotate)
    {
        if (MAIN.IsPointerOverUIObject())
        {
            return;// dont rotate when he is clicking the UI;
        }

        float difrencaX = lastRotate3Position.x - newRotate3Position.x;
        float difrencaY = lastRotate3Position.y - newRotate3Position.y;


        if (System.Math.Abs(difrencaX) > System.Math.Abs(difrencaY) && MAIN._issellected == true)
        {
            // The angle in degrees is pixel delta times frame time times speed. For example, 30 px
            // * 0.016 s * 5 gives 2.4 degrees about the world down axis through RotateLookAt.
            transform.RotateAround(RotateLookAt, Vector3.down, (lastRotate3Position.x - newRotate3Position.x) * Time.deltaTime * speedRotate);
            MAIN._isRotCam = true;
            MAIN._isRotatingCam = true;

        }
        if (System.Math.Abs(difrencaX) < System.Math.Abs(difrencaY) && MAIN._issellected == true)
        {
            transform.RotateAround(RotateLookAt, Vector3.right, (lastRotate3Position.y - newRotate3Position.y) * Time.deltaTime * speedRotate);
            MAIN._isRotCam = true;
            MAIN._isRotatingCam = true;

        }

        // With no motion, the first still frame clears _isRotatingCam but leaves _isRotCam true;
        // the next still frame clears both.
        if (difrencaX == 0 && difrencaY == 0 && MAIN._isRotatingCam == true)
        {
            MAIN._isRotCam = true;
            MAIN._isRotatingCam = false;
        }
        if (difrencaX == 0 && difrencaY == 0 && MAIN._isRotatingCam == false)
        {
            MAIN._isRotCam = false;
            MAIN._isRotatingCam = false;
        }
    }

    void RotateCameraPC(Vector3 newRotate3Position, float speedRotate, float rotateSpeed, float h, float v)
    {
        if (MAIN.IsPointerOverUIObject())
        {
            return;// dont rotate when he is clicking the UI;
        }

        float difrencaX = lastRotate3Position.x - newRotate3Position.x;
        float difrencaY = lastRotate3Position.y - newRotate3Position.y;

        float temp = 0;
        temp = cam.transform.position.z - TARGET.z;

        // Absolute values are compared only to pick the dominant axis; the signed differences
        // still give the direction in the rotation calls.
        if (difrencaX < 0)
        {
            difrencaX = -difrencaX;
        }
        if (difrencaY < 0)
        {
            difrencaY = -difrencaY;
        }

        if (difrencaX > difrencaY)
        {
            // Orbiting is about TARGET: the world origin from Start, then the module that MAIN.Select picks.
            transform.RotateAround(TARGET, Vector3.down, (lastRotate3Position.x - newRotate3Position.x) * Time.deltaTime * speedRotate);
            MAIN._isRotCam = true;
            MAIN._isRotatingCam = true;
        }

        // Vertical drag orbits about the camera's own right axis, so it pitches relative to the
        // current view, while horizontal drag yaws about the fixed world down axis.
        if (difrencaX < difrencaY)
        {
            if (temp < 0)
            {
                transform.RotateAround(TARGET, transform.right, (lastRotate3Position.y - newRotate3Position.y) * Time.deltaTime * speedRotate);
            }
            if(temp>=0)
            {
                transform.RotateAround(TARGET, transform.right, (lastRotate3Position.y - newRotate3Position.y) * Time.deltaTime * speedRotate);
            }
            MAIN._isRotCam = true;
            MAIN._isRotatingCam = true;
        }

        if (difrencaX == 0 && difrencaY == 0 && MAIN._isRotatingCam == true)
        {
            MAIN._isRotCam = true;
            MAIN._isRotatingCam = false;
        }
        if (difrencaX == 0 && difrencaY == 0 && MAIN._isRotatingCam == false)
        {
            MAIN._isRotCam = false;
            MAIN._isRotatingCam = false;
        }

        // Reached only when the pointer is not over the UI, and reached even when no rotation
        // happened.
        lastRotate3Position = newRotate3Position;
    }

    public void ZoomClickCameraOrtho()
    {
        // Sets the orthographic size straight to 1 without clamping; 1 lies inside ZoomBounds.
        Camera.main.orthographicSize = 1;
    }
}

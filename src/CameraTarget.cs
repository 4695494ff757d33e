/*
 * Orbits the camera around the player. Update turns mouse or right-stick input into yaw and pitch
 * angles, and scroll input into field of view. LateUpdate then places the camera a fixed distance
 * behind those angles and aims it at the player. Holding the Cam Lock button freezes orbit and
 * zoom and shows a lock icon on the Canvas. Field of view is read from MotherBrain.CameraFOV in
 * Start and written back on every zoom.
 */
using UnityEngine;

public class CameraTarget : MonoBehaviour
{
    /// <summary>
    /// Yaw and pitch in degrees, built up by Update and consumed by LateUpdate; pitch stays within
    /// yMin to yMax.
    /// </summary>
    float currentX = 0.0f;
    float currentY = 0.0f;
    Camera cam;
    Transform player;
    GameObject camLockIcon;

    Vector3 camTargetPosition;
    Vector3 velocity = Vector3.zero;
    /// <summary>
    /// False only until the first LateUpdate, which snaps the camera into place instead of gliding
    /// in from its scene position.
    /// </summary>
    bool smooth = false;

    float yMin = -40.0f;
    float yMax = 50.0f;

    float distance = 10.0f;
	public float fovMin = 5f;
	public float fovMax = 88f;
	public float zoomSpeed = 700f;
    public float xSpeed = 1000.0f;
    public float ySpeed = 2000f;
    public float cameraMoveSpeed = 1f;

    void Start()
    {
        //Obvious Downside - This will only seek the first assigned camera and not scan children
        cam = this.GetComponent<Camera>();
        if (cam == null)
        {
            cam = this.transform.GetComponentInChildren<Camera>();
        }

        cam.fieldOfView = MotherBrain.CameraFOV;

        player = SafeWorld.FindPlayer().GetComponent<Transform>();

        camLockIcon = GameObject.Find("Canvas").transform.Find("CameraLock").gameObject;
    }

    void Update()
    {
        if (!Input.GetButton("Cam Lock"))
        {


            if (camLockIcon.activeInHierarchy)
            {
                camLockIcon.SetActive(false);
            }

            var moveX = Input.GetAxis("Mouse X");
            var moveY = Input.GetAxis("Mouse Y");
            var keyY = Input.GetAxis("VerticalCam");
            var keyX = Input.GetAxis("HorizontalCam");

            
            // Stick axes win over the mouse when both move in the same frame. Example: sensitivity
            // 50, stick fully right and deltaTime 0.02 give 1 * 1000 * 0.02 * 0.5 = 10 degrees of
            // yaw.
            if (keyY != 0.0f || keyX != 0.0f)
            {
                //Controller
                if (MotherBrain.InvertHorizontalCam)
                {
                    keyX *= -1;
                }

                if (MotherBrain.InvertVerticalCam)
                {
                    keyY *= -1;
                }

                currentX += keyX * xSpeed * Time.deltaTime * NormalizeSensitivity(MotherBrain.LookSensitivity);
                currentY += keyY * ySpeed * Time.deltaTime * NormalizeSensitivity(MotherBrain.LookSensitivity);
                currentY = Mathf.Clamp(currentY, yMin, yMax);
            }
            else if (moveX != 0.0f || moveY != 0.0f)
            {
                //Mouse
                if (MotherBrain.InvertHorizontalCam)
                {
                    moveX *= -1;
                }

                if (MotherBrain.InvertVerticalCam)
                {
                    moveY *= -1;
                }

                currentX += moveX * xSpeed * Time.deltaTime * NormalizeSensitivity(MotherBrain.LookSensitivity);
                currentY += moveY * ySpeed * Time.deltaTime * NormalizeSensitivity(MotherBrain.LookSensitivity);
                currentY = Mathf.Clamp(currentY, yMin, yMax);
            }


            float moveZ = Input.GetAxis("Mouse ScrollWheel");


            if (moveZ != 0.0f)
            {
                // Scroll is scaled by zoomSpeed and frame time, clamped to fovMin..fovMax, and
                // saved to MotherBrain so Start restores it.
                float newFov = cam.fieldOfView + zoomSpeed * Time.deltaTime * moveZ;
                newFov = Mathf.Clamp(newFov, fovMin, fovMax);
                cam.fieldOfView = newFov;
                MotherBrain.CameraFOV = newFov;
            }
        }
        else
        {
            if (!camLockIcon.activeInHierarchy)
            {
                camLockIcon.SetActive(true);
            }
        }
    }

    void LateUpdate()
    {
        if (player == null)
        {
            player = SafeWorld.FindPlayer().GetComponent<Transform>();
        }

        Vector3 dir = new Vector3(0, 0, -distance);
        Quaternion rotation = Quaternion.Euler(currentY, currentX, 0);

        Vector3 newPosition = player.position + rotation * dir;

        if (smooth)
        {
            // Steps at most cameraMoveSpeed units per frame, not per second, toward the orbit
            // point.
            transform.position = Vector3.MoveTowards(transform.position, newPosition, cameraMoveSpeed);
        }else
        {
            transform.position = newPosition;
            smooth = true;
        }

        

        transform.LookAt(player);
    }

    /// <summary>
    /// Maps an integer sensitivity to a multiplier, for example 100 to 1.0 and 25 to 0.25.
    /// </summary>
    private float NormalizeSensitivity(int sensitivity)
    {
        return sensitivity * 0.01f;
    }
}

/*
 * Orbits this object around target under mouse control. Start seeds yaw x and pitch y from the
 * current Euler angles and freezes any Rigidbody's rotation. Each LateUpdate then adds the mouse
 * deltas, clamps the pitch and places the object distance units back from the target along the new
 * rotation.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class OrbitCam : MonoBehaviour
{
    public Transform target;
    private float x = 0f;
    private float y = 0f;
    public float distance = 10.0f;
    public float xSpeed = 250.0f;
    public float ySpeed = 120.0f;
    public int yMaxLimit = 80;
    public int yMinLimit = -20;

    /// <summary>
    /// Wraps by one turn only when past ±360, then clamps: -370 becomes -10, which stays inside the
    /// default range of -20 to 80.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360F)
            angle += 360F;
        if (angle > 360F)
            angle -= 360F;
        return Mathf.Clamp(angle, min, max);
    }

    public void LateUpdate()
    {
        if (target != null)
        {
            x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
            y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;

            y = ClampAngle(y, yMinLimit, yMaxLimit);

            Quaternion rotation = Quaternion.Euler(y, x, 0);

            Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;

            transform.rotation = rotation;
            transform.position = position;
        }
    }

    public void Start()
    {
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;

        if (GetComponent<Rigidbody>() != null)
        {
            GetComponent<Rigidbody>().freezeRotation = true;
        }
    }
}

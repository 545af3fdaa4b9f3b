/*
 * Orbits this object around target from mouse input in LateUpdate, after that frame's Update calls
 * have moved things. Mouse deltas accumulate into yaw x and pitch y, pitch is clamped, and the
 * position is set distance units behind the target along the new rotation.
 */
using UnityEngine;

public class RCCCameraOrbit : MonoBehaviour
{
    public Transform target;
    public float distance = 10f;
    public float xSpeed = 250f;
    public float ySpeed = 120f;
    public float yMinLimit = -20f;
    public float yMaxLimit = 80f;
    private float x;
    private float y;

    private void Start()
    {
        Vector3 eulerAngles = base.transform.eulerAngles;
        this.x = eulerAngles.y;
        this.y = eulerAngles.x;
        if (base.GetComponent<Rigidbody>())
        {
            base.GetComponent<Rigidbody>().freezeRotation = true;
        }
    }

    private void LateUpdate()
    {
        if (this.target)
        {
            this.x += (Input.GetAxis("Mouse X") * this.xSpeed) * 0.02f;
            this.y -= (Input.GetAxis("Mouse Y") * this.ySpeed) * 0.02f;
            this.y = ClampAngle(this.y, this.yMinLimit, this.yMaxLimit);
            Quaternion rotation = Quaternion.Euler(this.y, this.x, 0f);
            base.transform.rotation = rotation;
            base.transform.position = (rotation * new Vector3(0f, 0f, -this.distance)) + this.target.position;
        }
    }

    /// <summary>
    /// Shifts the angle by one full turn only when it is outside ±360, then clamps it. For example,
    /// 370 becomes 10 and, with limits −20 to 80, stays 10, while −30 is clamped to −20.
    /// </summary>
    private static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360f)
        {
            angle += 360f;
        }
        if (angle > 360f)
        {
            angle -= 360f;
        }
        return Mathf.Clamp(angle, min, max);
    }
}

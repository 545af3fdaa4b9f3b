/*
 * Stand-in for the SmoothFollow camera script of Unity's standard assets, which can't be had here.
 * In LateUpdate it puts this object distance behind and height above target, looking at it.
 * rotationDamping is kept as set; the stand-in follows without damping.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10f;
    public float height = 5f;
    public float rotationDamping = 3f;

    private void LateUpdate()
    {
        if (this.target)
        {
            Vector3 behind = this.target.rotation * new Vector3(0f, 0f, -this.distance);
            base.transform.position = this.target.position + behind + new Vector3(0f, this.height, 0f);
            base.transform.LookAt(this.target);
        }
    }
}

/*
 * Cockpit camera. In LateUpdate, while it has a target, puts this object at the target's position
 * raised by height along the target's up, turned as the target is.
 */
using UnityEngine;

public class cabina_camera : MonoBehaviour
{
    public Transform target;
    public float height;

    private void LateUpdate()
    {
        if (this.target)
        {
            base.transform.position = this.target.position + (this.target.up * this.height);
            base.transform.rotation = this.target.rotation;
        }
    }
}

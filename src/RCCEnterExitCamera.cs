/*
 * Each frame, casts a ray forward from this object. While the ray hits a collider within
 * maxRayDistance, a use prompt is drawn, and pressing E sends Action to the hit object, with no
 * error if that object has no receiver.
 */
using System;
using UnityEngine;

public class RCCEnterExitCamera : MonoBehaviour
{
    private bool showGui;
    public float maxRayDistance = 2f;

    private void Update()
    {
        Vector3 direction = base.gameObject.transform.TransformDirection(Vector3.forward);
        RaycastHit hit;
        if (Physics.Raycast(base.transform.position, direction, out hit, this.maxRayDistance))
        {
            this.showGui = true;
            if (Input.GetKeyDown(KeyCode.E))
            {
                hit.collider.gameObject.SendMessage("Action", SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            this.showGui = false;
        }
    }

    private void OnGUI()
    {
        if (this.showGui)
        {
            // The label is placed at about 41% of the screen width and 29% of its height (1 −
            // 1/1.7 and 1 − 1/1.4), which on a 1920×1080 screen is roughly x 791, y 309.
            GUI.Label(new Rect(Screen.width - (Screen.width / 1.7f), Screen.height - (Screen.height / 1.4f), 800f, 100f), "Press ''E'' key to Use");
        }
    }
}

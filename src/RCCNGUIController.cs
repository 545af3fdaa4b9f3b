/*
 * Turns a press-and-hold into a value from 0 to 1: OnPress records whether the control is held,
 * and Update ramps input up or down by sensitivity per second.
 */
using UnityEngine;

public class RCCNGUIController : MonoBehaviour
{
    public float input;
    private bool pressing;
    public float sensitivity = 3f;

    private void Start()
    {
    }

    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            this.pressing = true;
        }
        else
        {
            this.pressing = false;
        }
    }

    private void Update()
    {
        if (this.pressing)
        {
            this.input += Time.deltaTime * this.sensitivity;
        }
        else
        {
            this.input -= Time.deltaTime * this.sensitivity;
        }
        // Clamped to the range 0 to 1. With sensitivity 3, a full ramp from 0 to 1 takes about a
        // third of a second.
        if (this.input < 0f)
        {
            this.input = 0f;
        }
        if (this.input > 1f)
        {
            this.input = 1f;
        }
    }
}

/*
 * Has empty Start and Update, so the component has no runtime behaviour.
 */
using UnityEngine;

public class RCCWheel_Camera : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}

/*
 * Has empty Start and Update, so attaching it changes nothing.
 */
using UnityEngine;

public class RCCCockpit_Camera : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}

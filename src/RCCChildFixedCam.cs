/*
 * Each frame, turns this object to face player, a field hidden from the Inspector.
 */
using UnityEngine;

public class RCCChildFixedCam : MonoBehaviour
{
    [HideInInspector]
    public Transform player;

    private void Start()
    {
    }

    private void Update()
    {
        base.transform.LookAt(this.player);
    }
}

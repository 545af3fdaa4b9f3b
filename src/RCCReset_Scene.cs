/*
 * Reloads the currently loaded scene by its index when the R key is released.
 */
using UnityEngine;

public class RCCReset_Scene : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        if (Input.GetKeyUp(KeyCode.R))
        {
            Application.LoadLevel(Application.loadedLevel);
        }
    }
}

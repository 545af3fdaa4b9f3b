/*
 * Button handlers that swap between the options panel and the pause button, so after either call
 * one of them is active and the other hidden.
 */
using UnityEngine;

public class RCCPanelController : MonoBehaviour
{
    public GameObject PanelOptions;
    public GameObject pausebutton;

    private void Start()
    {
    }

    public void option()
    {
        this.PanelOptions.SetActive(true);
        this.pausebutton.SetActive(false);
    }

    public void optionclose()
    {
        this.PanelOptions.SetActive(false);
        this.pausebutton.SetActive(true);
    }

    private void Update()
    {
    }
}

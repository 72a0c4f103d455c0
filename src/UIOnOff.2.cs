using UnityEngine;

/// <summary>
/// Hiding the panel swaps the hide button for a restore button, and restoring swaps them back.
/// </summary>
public class UIOnOff : MonoBehaviour
{
    public GameObject UI;
    public GameObject UpUIBtt;
    public GameObject holdUIBtt;

    /// <summary>
    /// The panel and hide button keep their scene state.
    /// </summary>
    void Awake() {
        UpUIBtt.SetActive(false);
    }

    public void HoldBtt() {
        UI.SetActive(false);
        UpUIBtt.SetActive(true);
        holdUIBtt.SetActive(false);
    }

    public void UpBtt() {
        UI.SetActive(true);
        holdUIBtt.SetActive(true);
        UpUIBtt.SetActive(false);
    }
}

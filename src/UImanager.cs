/*
 * Shows a popup by writing the message into PopupText's text.
 */
using UnityEngine;
using UnityEngine.UI;

public class UImanager : MonoBehaviour
{
    public Text PopupText;

    public void ActivatePopup(string message, bool flag)
    {
        PopupText.text = message;
    }
}

/*
 * Each time the dialog object is enabled, its Text shows the shared static MessageText.
 */
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using Stores;

public class AlertDialogController : MonoBehaviour {

    public static string MessageText;
    public Text Text;

    void OnEnable()
    {
        Text.text = MessageText.ToString();
    }
}

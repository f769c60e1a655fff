/*
 * Gives callers a message row's name and message Text fields and lets them set its character image
 * sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class messageRowSetterScript : MonoBehaviour {

	public Text Name;
    public Text Message;

    public Image Character;

    public Text GetNameText()
    {
        return Name;
    }

    public Text GetMessageText()
    {
        return Message;
    }

    public void setImage(Sprite character)
    {
        Character.sprite = character;
    }
}

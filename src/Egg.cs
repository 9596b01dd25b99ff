/*
 * Egg button that shows the given count; a count of 0 hides the whole object, and any other value
 * shows it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Egg : MonoBehaviour
{
    public Button btn;
    public Text countText;

    public void  SetCount(int value)
    {
        countText.text = value.ToString();
        if (value == 0)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }
    }
}

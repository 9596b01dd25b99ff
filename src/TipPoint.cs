using UnityEngine;

/// <summary>
/// Red dot on a tab that has something new.
/// </summary>
public class TipPoint : MonoBehaviour
{
    public void open()
    {
        gameObject.SetActive(true);
    }

    public void close()
    {
        gameObject.SetActive(false);
    }
}

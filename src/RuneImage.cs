/*
 * Slot for one rune, with overlays for lock and selection driven by property setters.
 */
using UnityEngine;
using UnityEngine.UI;

public class RuneImage : MonoBehaviour
{
    public Image lockImage;
    public Image selectImage;
    public Image runeImage;
    public Button button;
    public int part;

    Rune m_Rune;

    public Rune rune
    {
        get
        {
            return m_Rune;
        }
        set
        {
            m_Rune = value;
            if (value != null)
            {
                // The sprite path depends on part, so part must be set before a rune is assigned.
                runeImage.sprite = Resources.Load<Sprite>("Stage/Item/Rune/Parts" + part + "/" + value.grade);
            }
            // A null rune keeps the old sprite but shows the lock overlay.
            isLock = m_Rune == null;            
        }
    }

    bool m_Select;
    public bool select
    {
        get
        {
            return m_Select;
        }
        set
        {
            m_Select = value;
            // The selection overlay follows the stored value on each assignment.
            selectImage.gameObject.SetActive(m_Select);
        }
    }

    bool m_IsLock;
    public bool isLock
    {
        get
        {
            return m_IsLock;
        }
        set
        {
            m_IsLock = value;
            lockImage.gameObject.SetActive(m_IsLock);
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }
}

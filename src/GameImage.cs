/*
 * Base for clickable UI images. Each pointer callback from the event system is raised again as a
 * UnityEvent carrying this component, and a click also plays the optional sound. The image can be
 * greyed out, or shown as disabled through an overlay.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

public class GameImage : MonoBehaviour, IPointerClickHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler
{
    public AudioSource audioSource;

    public Image image;
    public Image enableImage;
    bool m_enable;
    /// <summary>
    /// Only toggles the overlay, which is shown while disabled; it does not stop pointer events.
    /// </summary>
    public bool enable
    {
        get
        {
            return m_enable;
        }
        set
        {
            m_enable = value;
            if (enableImage == null)
                return;
            enableImage.gameObject.SetActive(!value);
        }
    }
    public string id;

    public GameImageEvent onMouseClick { get; set; } = new GameImageEvent();
    public GameImageEvent onMouseDown { get; set; } = new GameImageEvent();
    public GameImageEvent onMouseUp { get; set; } = new GameImageEvent();
    public GameImageEvent onMouseExit { get; set; } = new GameImageEvent();
    public GameImageEvent onMouseEnter { get; set; } = new GameImageEvent();

    private Material grayMat;

    /// <summary>
    /// Subclasses that override this should call base, so image still falls back to the Image on
    /// this object.
    /// </summary>
    protected virtual void Awake()
    {
        if(image == null)
        {
            image = GetComponent<Image>();
        }
    }

    /// <summary>
    /// Creates the grey material once and reuses it. If the shader is not found it returns null,
    /// and SetGray then assigns null, which leaves the default UI material.
    /// </summary>
    Material GetGrayMat()
    {
        if(grayMat == null)
        {
            var shader = Shader.Find("Custom/UI-Gray");
            if(shader == null)
            {
                Debug.Log("null");
                return null;
            }
            Material mat = new Material(shader);
            grayMat = mat;
        }
        return grayMat;
    }

    public void SetGray()
    {
        image.material = GetGrayMat();
        image.SetMaterialDirty();
    }

    /// <summary>
    /// Clearing the material puts the Image back on its default material, undoing SetGray.
    /// </summary>
    public void Recovery()
    {
        image.material = null;
    }


    public void OnPointerClick(PointerEventData eventData)
    {
        onMouseClick.Invoke(this);
        if (audioSource != null)
        {
            audioSource.Play();
        }

    }
    public void OnPointerExit(PointerEventData eventData)
    {
        onMouseExit.Invoke(this);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        onMouseEnter.Invoke(this);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        onMouseUp.Invoke(this);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        onMouseDown.Invoke(this);
    }
    //UI交互事件
    public class GameImageEvent : UnityEvent<GameImage>
    {

    }

}

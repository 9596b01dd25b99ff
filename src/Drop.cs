/*
 * Pickup that hands its obj to onDrop listeners when it is collected, either by a click on its
 * child GameImage or on a timer. Subclasses override time and drop. A non-zero time schedules
 * collection when drop is true, or plain removal when it is false, and a time of 0 leaves the
 * pickup waiting for the click.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using LanlaVan.Utils;

public class Drop : MonoBehaviour
{
    public class DropEvent : UnityEvent<System.Object> { }
    public DropEvent onDrop { get; set; } = new DropEvent();

    public object obj { get; set; }

    public Image image;
    
    public ParticleSystem glow;
    public ParticleSystem dropEffect;
    public ParticleSystem clickEffect;

    /// <summary>
    /// Setting grade recolours the glow particles' start colour using EquipUtils.GetEquipColor.
    /// </summary>
    public int grade { set { var m = glow.main; m.startColor = EquipUtils.GetEquipColor(value);} }

    protected virtual int time
    {
        get { return 0; }
    }

    protected virtual bool drop
    {
        get { return true; }
    }
    private void Start()
    {
        clickEffect.Stop();
        clickEffect.gameObject.SetActive(false);
        GetComponentInChildren<GameImage>().onMouseClick.AddListener(OnMouseClickHandle);
        if (time!= 0)
        {
            if (drop)
            {
                // Invoke finds GetDrop and Destroy by name, so renaming either method stops the
                // timer without any compile error.
                Invoke("GetDrop", time);
                
            }
            else
            {
                Invoke("Destroy", time);

                
            }
        }

    }

    private void Destroy()
    {
        Destroy(this.gameObject);
    }

    private void OnMouseClickHandle(GameImage image)
    {
        // The pending timed collection is cancelled first so that a click does not lead to a
        // second GetDrop.
        CancelInvoke("GetDrop");
        GetDrop();
        
    }

    public virtual void GetDrop()
    {
        GetComponentInChildren<Image>().enabled = false;

        dropEffect.gameObject.SetActive(false);
        clickEffect.gameObject.SetActive(true);
        clickEffect.Play();
        this.gameObject.AddComponent<ParticleAutoDestruction>();
        onDrop.Invoke(obj);


    }

}

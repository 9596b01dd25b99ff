/*
 * Draws a line from a pet to the mouse. Setting petTransform fixes point 0 at the pet and point 1
 * at the cursor, and Update keeps point 1 on the cursor while a target is set. Both points are
 * expressed in the local space of this object's parent.
 */
using DragonBoneUtil;
using UnityEngine;
using LanlaVan.Utils;

public class PetLine : MonoBehaviour
{
    /// <summary>
    /// 拖拽的线条
    /// </summary>
    public LineRenderer line;

    private RectTransform m_PetTransform;

    /// <summary>
    /// 目标
    /// </summary>
    public RectTransform petTransform
    {
        get => m_PetTransform;
        set
        {
            // Null clears the target, which stops Update from moving the line.
            if (value == null)
            {
                m_PetTransform = null;
                return;
            } 
            // The pet's local position goes to world space through its own parent, then into this
            // object's parent space, so the pet and the line can have different parents.
            v = value.parent.TransformPoint(value.localPosition);
            
            v1 = this.transform.parent.InverseTransformPoint(v);
            line.SetPosition(0, v1);
            UpdateMonse();
            m_PetTransform = value;
        }
    }

    Vector3 v;
    Vector3 v1;
    public Vector2 mousePoint;
    void Update()
    {
        if (m_PetTransform == null)
        {
            return;
        }
        UpdateMonse();
    }

    void UpdateMonse()
    {
        Vector2 localposition;
        // The cursor is converted with Camera.main into the parent RectTransform's local space,
        // the same space as point 0.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(this.transform.parent.GetComponent<RectTransform>(), Input.mousePosition, Camera.main, out localposition);
        mousePoint = localposition;
        line.SetPosition(1, mousePoint);
    }
}

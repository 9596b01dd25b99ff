using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Carries its object to a point, in its parent's space (SetLocalPoint) or in world space
/// (SetPoint), by a fixed step per frame (at 60 fps); on arrival it removes itself and hands the
/// carried role to the callback. Skills add it to throw or pull monsters.
/// </summary>
public class MovePoint : MonoBehaviour
{
    Vector3 m_Point;
    float m_Speed;
    bool m_Local;
    bool m_Move;
    UnityAction<Role> m_Arrive;

    public void SetLocalPoint(Vector3 point, float speed, UnityAction<Role> arrive)
    {
        m_Local = true;
        Set(point, speed, arrive);
    }

    public void SetPoint(Vector3 point, float speed, UnityAction<Role> arrive = null)
    {
        m_Local = false;
        Set(point, speed, arrive);
    }

    void Set(Vector3 point, float speed, UnityAction<Role> arrive)
    {
        m_Point = point;
        m_Speed = speed;
        m_Arrive = arrive;
        m_Move = true;
    }

    void Update()
    {
        if (!m_Move)
        {
            return;
        }
        Vector3 next = Vector3.MoveTowards(m_Local ? transform.localPosition : transform.position, m_Point, m_Speed * Time.deltaTime * 60);
        if (m_Local)
        {
            transform.localPosition = next;
        }
        else
        {
            transform.position = next;
        }
        if (next == m_Point)
        {
            m_Move = false;
            Destroy(this);
            m_Arrive?.Invoke(GetComponent<Role>());
        }
    }
}

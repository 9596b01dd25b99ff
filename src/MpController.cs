/*
 * Tracks a role's mana between zero and maxMP, spending it on Use and adding cureMP once per
 * second. Each change is reported through onMp.
 */
using UnityEngine;
using UnityEngine.Events;

public class MpController : BaseController
{
    public class MpControllerEvent : UnityEvent<float> { }
    public MpControllerEvent onMp { get; set; } = new MpControllerEvent();
    public MpControllerEvent onUseMp { get; set; } = new MpControllerEvent();
    public MpController(Role role) : base(role)
    {
        this.role = role;
        mp = mpMax;
        // Starting the timer at its one-second period makes the first Update regenerate at once.
        m_CurCureTime = 1;
        m_CureTime = 1;
    }
    void CureHandle()
    {
        mp += property.cureMP.value;
    }

    public void Use(float value)
    {
        // The amount is not checked against current mana; the setter clamps at zero, while onUseMp
        // still reports the full value.
        mp -= value;
        onUseMp.Invoke(value);
    }

    float m_CurCureTime;
    float m_CureTime;
    /// <summary>
    ///最大法力
    /// </summary>
    public int mpMax
    {
        get
        {
            if (property != null)
            {
                return (int)property.maxMP.value;
            }
            return 0;
        }
    }

    protected float m_Mp = 0;
    /// <summary>
    /// 当前法力
    /// </summary>
    public float mp
    {
        get
        {
            return m_Mp;
        }
        set
        {
            // The delta is taken before clamping, so onMp reports the requested change: mana of 90
            // with a max of 100, set to 120, stores 100 but reports 30.
            var t = value - m_Mp;
            m_Mp = value;
            if (m_Mp <= 0)
            {
                m_Mp = 0;
            }
            if (m_Mp >= mpMax)
            {
                m_Mp = mpMax;
            }
            if (t != 0)
            {
                onMp.Invoke(t);
            }
        }
    }

    public override void Update()
    {
        if (!enabled)
        {
            return;
        }
        m_CurCureTime += Time.deltaTime;
        if (m_CurCureTime >= m_CureTime)
        {
            m_CurCureTime = 0;
            if (property.cureMP.value != 0)
            {
                CureHandle();
            }
        }
    }
}

/*
 * Gives a skill a timed span. UseHandle reads ContinueTime and arms a countdown that Loop lowers
 * by Time.deltaTime each call, and ContinueTimeOverHandle runs once when it reaches zero or below.
 * While the span lasts and m_CanShoot is false, Loop adds an attack limit on the role, which the
 * end handler removes.
 */
using UnityEngine;

public class ContinueSkill : Skill
{
    protected bool m_CanShoot = false;
    protected bool m_Continuing = false;
    protected float m_Continueing;
    private bool m_StartContinueTime = false;

    protected override void UseHandle()
    {
        base.UseHandle();
        m_CanShoot = true;
        m_Continuing = true;
        m_Continueing = K("ContinueTime").value;
        StartContinueTime();
    }

    protected void StartContinueTime()
    {
        m_StartContinueTime = true;
    }

    protected virtual void ContinueTimeOverHandle()
    {
        m_Continuing = false;
        if (role.attackController != null && !m_CanShoot)
        {
            role.RemoveLimit(RoleLimitType.Attack, false);
        }
    }

    protected override void Loop()
    {
        if (m_Continuing && role.attackController != null && !m_CanShoot)
        {
            role.AddLimit(RoleLimitType.Attack);
        }

        if (m_StartContinueTime)
        {
            m_Continueing -= Time.deltaTime;
            if (m_Continueing <= 0)
            {
                ContinueTimeOverHandle();
                m_StartContinueTime = false;
            }
        }
    }

    protected override void OnDisable()
    {
        // Runs the end handler even when no countdown is armed, then disarms the countdown so Loop
        // cannot fire the handler again.
        ContinueTimeOverHandle();
        m_StartContinueTime = false;
    }
}

using System;
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// Movement of one circle zone (CircleSkillEffector). Points are local to the effect box. With a
    /// speed the zone starts at startPoint and flies to targetPoint, or after body when one is set,
    /// and calls hit once on arrival; with no speed it stays on body.
    /// </summary>
    public class CircleSkillEffectorData
    {
        public GameProp prop;
        public Vector3 startPoint;
        public Vector2 targetPoint;
        public float speed;
        public Action<CircleSkillEffectorData> hit;
        public Body body;
        bool m_Start;
        bool m_Arrive;

        public void Update()
        {
            // The zone may already be gone (its time ran out).
            if (prop == null || m_Arrive) return;
            if (speed == 0)
            {
                if (body) prop.transform.localPosition = body.effectPoint;
                return;
            }
            if (!m_Start)
            {
                m_Start = true;
                prop.transform.localPosition = startPoint;
            }
            if (body) targetPoint = body.effectPoint;
            prop.transform.localPosition = Vector3.MoveTowards(prop.transform.localPosition, targetPoint, speed * Time.deltaTime);
            if (Vector2.Distance(prop.transform.localPosition, targetPoint) <= 0.01f)
            {
                m_Arrive = true;
                hit?.Invoke(this);
            }
        }
    }
}

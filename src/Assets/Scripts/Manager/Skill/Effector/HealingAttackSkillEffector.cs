/*
 * Heals bodies by the attack multiplier through skill.Treatment, puts a self-destroying effect on
 * each healed role and reports the hits.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 攻击回血
    /// </summary>
    public class HealingAttackSkillEffector : SkillEffector
    {
        private float attack;

        /// <summary>
        /// 回复20%攻击的生命值
        /// </summary>
        public override string tip { get => $"回复{Extension.T(Extension.P(attack, 100))}攻击的生命值"; }

        public void Init(float attack)
        {
            this.attack = attack;
        }

        public void Use(Body body)
        {
            // A body missing its role or object is skipped silently, with no heal, no effect and
            // no onHitBody.
            if (body != null && body.role != null && body.role.gameObject != null)
            {
                skill.Treatment(body, attack, 0, 0);
                Effect.CreateEffect(effectObject, body.role.gameObject).AddComponent<ParticleAutoDestruction>();
                onHitBody?.Invoke(body);
            }
        }

        /// <summary>
        /// onHitBodys receives the full list, skipped entries included. onEnd fires once after
        /// every body has been processed.
        /// </summary>
        public void Use(List<Body> bodys)
        {
            foreach (var item in bodys) { Use(item); }
            onHitBodys?.Invoke(bodys);
            onEnd?.Invoke();
        }
    }
}

/*
 * Heals bodies by an amount computed from the caster's main body hpMax with attack. Every target
 * therefore gets the same amount, whatever its own max HP.
 */
using Assets.Scripts.ObjectType;
using System.Collections.Generic;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 处理自身回血技能效果器
    /// </summary>
    public class HealingSelfSkillEffector : SkillEffector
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

        /// <summary>
        /// Unlike the attack-based healer, this version has no null check, so the body and its role
        /// must exist.
        /// </summary>
        public void Use(Body body)
        {
            skill.Treatment(body, skill.role.mainBody.hpMax.M(attack), 0, 0);
            Effect.CreateEffect(effectObject, body.role.gameObject).AddComponent<ParticleAutoDestruction>();
            onHitBody?.Invoke(body);
        }

        /// <summary>
        /// onEnd fires once, after the whole list has been healed and reported.
        /// </summary>
        public void Use(List<Body> bodys)
        {
            foreach (var item in bodys) { Use(item); }
            onHitBodys?.Invoke(bodys);
            onEnd?.Invoke();
        }
    }
}

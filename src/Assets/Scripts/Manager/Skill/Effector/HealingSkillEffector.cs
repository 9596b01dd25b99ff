/*
 * Heals each body by a fixed number of points held as a BigInteger. A self-destroying effect is
 * placed on each healed role.
 */
using System.Collections.Generic;
using System.Numerics;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 处理固定数值回血技能效果器
    /// </summary>
    public class HealingSkillEffector : SkillEffector
    {
        /// <summary>
        /// Kept as a BigInteger so that large heal values are passed through unchanged.
        /// </summary>
        private BigInteger attack;

        /// <summary>
        /// 回复固定点数的生命值
        /// </summary>
        public override string tip { get => $"回复{Extension.T(attack.Counting())}点生命值"; }

        public void Init(BigInteger attack)
        {
            this.attack = attack;
        }

        public void Use(Body body)
        {
            skill.Treatment(body, attack, 0, 0);
            Effect.CreateEffect(effectObject, body.role.gameObject).AddComponent<ParticleAutoDestruction>();
            onHitBody?.Invoke(body);
        }

        /// <summary>
        /// Heals each body, then reports the list and raises onEnd once.
        /// </summary>
        public void Use(List<Body> bodys)
        {
            foreach (var item in bodys) { Use(item); }
            onHitBodys?.Invoke(bodys);
            onEnd?.Invoke();
        }
    }
}

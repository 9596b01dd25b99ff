/*
 * Fires one ball from the role's shoot point, with effectively unlimited life. Its attack and
 * critical stats are taken from the role at launch, plus the configured bonuses. Collisions are
 * forwarded to onHitBody.
 */
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 无限生命值球
    /// </summary>
    public class InfiniteBallSkillEffector : SkillEffector
    {
        private float attack;
        private float criticalChance;
        private float criticalDamage;

        public override string tip
        {
            get
            {
                string str = "";
                str += "放出一个生命值无限的球，造成";
                str += Extension.T(Extension.P(attack, 100));
                str += skill.hurtElement.E;
                str += "伤害，";
                str += (criticalChance == 0 ? "" : $"暴击率提高{Extension.T(Extension.P(criticalChance, 100))}，");
                str += (criticalDamage == 0 ? "" : $"暴击伤害提高{Extension.T(Extension.P(criticalDamage, 100))}，");
                // Removes the trailing full-width commas, so the text ends cleanly whether zero,
                // one or two bonus clauses were added.
                return str.TrimEnd('，');
            }
        }

        /// <summary>
        /// The defaults give a ball with the role's plain attack and no critical bonus.
        /// </summary>
        public void Init(float attack = 1, float criticalChance = 0, float criticalDamage = 0)
        {
            this.attack = attack;
            this.criticalChance = criticalChance;
            this.criticalDamage = criticalDamage;
        }

        public void Use()
        {
            Ball ball = ProjectileFactory.CreateBall(effectObject, skill.role, MissionManager.GetShootPoint(skill.role));
            // Captured once at launch, so later changes to the role's stats do not affect this
            // ball.
            ball.attack = BigIntegerUtils.Multiply(skill.role.property.attack.bigValue, attack);
            ball.criticalChance = skill.role.property.criticalChance.value + criticalChance;
            ball.criticalDamage = skill.role.property.criticalDamage.value + criticalDamage;
            // int.MaxValue as the life keeps the ball from running out of life.
            ball.life = int.MaxValue;
            // Launched straight down with an impulse of 140.
            ball.AddForce(Vector2.down * 140, ForceMode2D.Impulse);
            ball.SetTimeDead(30);
            ball.onCollisionBody.AddListener((BaseBall b, Body body) =>
            {
                onHitBody?.Invoke(body);
            });
        }
    }
}

using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 分裂: throws count small balls (effectObject is the ball url) out of one point.
    /// </summary>
    public class SplitSkillEffector : SkillEffector
    {
        private int count;
        private float attack;
        private float criticalChance;
        private float criticalDamage;
        private int life;

        /// <summary>
        /// 分裂出4个小球，每个小球造成100%的火焰伤害，小球生命值1
        /// </summary>
        public override string tip
        {
            get
            {
                return $"分裂出{Extension.T(count)}个小球，每个小球造成{Extension.T(Extension.P(attack, 100))}的{skill.hurtElement.E}伤害" +
                    (criticalChance == 0 ? "" : $"，额外暴击率{Extension.T(Extension.P(criticalChance, 100))}") +
                    (criticalDamage == 0 ? "" : $"，额外暴击伤害{Extension.T(Extension.P(criticalDamage, 100))}") +
                    $"，小球生命值{Extension.T(life)}";
            }
        }

        public void Init(int count, float attack, float criticalChance, float criticalDamage, int life)
        {
            this.count = count;
            this.attack = attack;
            this.criticalChance = criticalChance;
            this.criticalDamage = criticalDamage;
            this.life = life;
        }

        /// <summary>
        /// v is a point in the ball box. Each ball flies off with its own random impulse, and the
        /// stats are copied from the role when the balls are made.
        /// </summary>
        public void Use(Vector3 v)
        {
            for (int i = 0; i < count; i++)
            {
                Ball ball = ProjectileFactory.CreateBall(effectObject, skill.role, v);
                ball.attack = BigIntegerUtils.Multiply(skill.role.property.attack.bigValue, attack);
                ball.criticalChance = skill.role.property.criticalChance.value + criticalChance;
                ball.criticalDamage = skill.role.property.criticalDamage.value + criticalDamage;
                ball.life = life;
                ball.AddForce(new Vector2(Random.Range(-50, 50), Random.Range(-50, 50)), ForceMode2D.Impulse);
                ball.onCollisionBody.AddListener((BaseBall b, Body body) =>
                {
                    onHitBody?.Invoke(body);
                });
            }
            onUsePoint?.Invoke(v);
        }
    }
}

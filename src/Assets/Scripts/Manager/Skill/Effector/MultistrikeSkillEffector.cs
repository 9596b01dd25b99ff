/*
 * After Use, Update throws count small balls from the role's shoot point every interval seconds,
 * in random directions. Each ball carries scaled attack, bonus critical stats and a fixed life,
 * and its collisions go through the overridable SmallBallHit.
 */
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 重击技能//定时扔出小球造成伤害
    /// </summary>
    public class MultistrikeSkillEffector : SkillEffector
    {
        private float attack;

        /// <summary>
        /// Stored as a float but always set from an int in Init, so the loop in Update always runs
        /// a whole number of times.
        /// </summary>
        private float count;

        private float interval;

        private float criticalChance;

        private float criticalDamage;

        private int life;

        public override string tip { get => $"每{Extension.T(interval)}秒扔出{Extension.T(count)}个小球，每个小球造成{Extension.T(Extension.P(attack, 100))}的{skill.hurtElement.E}伤害，{(criticalChance== 0 ? "": $"额外暴击率{Extension.T(Extension.P(criticalChance, 100))}")}{(criticalDamage == 0 ? "" : $"额外暴击{skill.hurtElement.E}伤害{Extension.T(Extension.P(criticalDamage, 100))}")}，小球生命值{Extension.T(life)}"; }

        /// <summary>
        /// Set by Use. Nothing fires until it is true.
        /// </summary>
        protected bool m_Start = false;

        private float m_timer;

        public void Init(float interval, int count, float attack, float criticalChance, float criticalDamage, int life)
        {
            this.count = count;
            this.interval = interval;
            this.attack = attack;
            this.criticalChance = criticalChance;
            this.criticalDamage = criticalDamage;
            this.life = life;
        }

        public void Use()
        {
            m_Start = true;
        }

        private Ball GetSmallBall(string type, Vector3 v)
        {
            Ball ball = ProjectileFactory.CreateBall(type, skill.role, v);
            ball.gameObject.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            // Replaces the attack set by CreateBall with the role's attack scaled by attack, then
            // adds one point.
            ball.attack = BigIntegerUtils.Multiply(skill.role.property.attack.bigValue, attack);
            ball.attack += 1;
            // The critical bonuses are added on top of whatever CreateBall set.
            ball.criticalChance += criticalChance;
            ball.criticalDamage += criticalDamage;
            ball.life = life;
            ball.onCollisionBody.AddListener((BaseBall b, Body body) =>
            {
                SmallBallHit(body);
            });
            return ball;
        }

        /// <summary>
        /// 小球碰撞主体时执行
        /// </summary>

        protected virtual void SmallBallHit(Body body)
        {
            // The base version only raises onHitBody. Subclasses can override it to add hit
            // behaviour.
            onHitBody?.Invoke(body);
        }

        public override void Update()
        {
            if (m_Start)
            {
                m_timer += Time.deltaTime;
                // The first volley comes one full interval after Use, not immediately. The timer
                // then restarts from 0.
                if (m_timer >= interval)
                {
                    for (int i = 0; i < count; i++)
                    {
                        var ball = GetSmallBall(effectObject, MissionManager.GetShootPoint(skill.role));
                        // Random.Range with int arguments excludes its maximum, so each impulse
                        // component is a whole number from -50 to 49.
                        ball.AddForce(new Vector2(Random.Range(-50, 50), Random.Range(-50, 50)), ForceMode2D.Impulse);
                    }
                    m_timer = 0;
                }
            }
        }
    }
}

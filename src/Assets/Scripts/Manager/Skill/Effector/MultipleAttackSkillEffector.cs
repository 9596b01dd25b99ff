/*
 * Spawns count extra balls using the role's last bullet style. Each is launched downward with an
 * impulse of 40, and skill.AttackRate(attack) is added to the attack that CreateBall set.
 */
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 子弹加点技能效果器
    /// </summary>
    public class MultipleAttackSkillEffector : SkillEffector
    {
        private float attack;

        private int count;
        /// <summary>
        /// 攻击力倍数
        /// </summary>
        public override string tip { get => $"额外触发{Extension.T(count)}个球，伤害提高{Extension.T(Extension.P(attack, 100))}"; }

        public void Init(int count, float attack)
        {
            this.attack = attack;
            this.count = count;
        }

        public void Use()
        {
            for (int i = 0; i < count; i++)
            {
                // Uses the last entry of bulletStyleList, so an empty list throws here.
                var ball = ProjectileFactory.CreateBall(skill.role.attackController.bulletStyleList[skill.role.attackController.bulletStyleList.Count-1], skill.role, MissionManager.GetShootPoint(skill.role));
                ball.AddForce(Vector2.down*40, ForceMode2D.Impulse);
                // Adds to the ball's existing attack instead of replacing it.
                ball.attack = ball.attack + skill.AttackRate(attack);
            }
        }
    }
}

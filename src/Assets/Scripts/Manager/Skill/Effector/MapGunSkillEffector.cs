/*
 * A single strike: it shows a large effect at v, then hurts every body in bodyList with attack and
 * the critical bonuses. It reports the bodies and the hurt data that skill.Hurt returns.
 */
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 火箭筒
    /// </summary>
    public class MapGunSkillEffector : SkillEffector
    {
        private float attack;

        private float criticalChance;

        private float criticalDamage;
        /// <summary>
        /// 对所有敌人造成200%的攻击光系伤害
        /// </summary>
        public override string tip
        {
            get
            {
                return $"对所有敌人造成{Extension.T(Extension.P(attack, 100))}的攻击{skill.hurtElement.E}伤害";
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="attack"></param>
        public void Init(float attack, float criticalChance, float criticalDamage)
        {
            this.attack = attack;
            this.criticalChance = criticalChance;
            this.criticalDamage = criticalDamage;
        }
        /// <summary>
        /// 使用
        /// </summary>
        public void Use(Vector3 v)
        {
            CreateEffect(effectObject, v, 0.5f).transform.localScale = new Vector3(30, 30, 30);
            // The critical values are passed to skill.Hurt as they are. onHitBodys fires before
            // onHurtDatas.
            var v1 = skill.Hurt(bodyList, attack, criticalChance, criticalDamage);
            onHitBodys?.Invoke(bodyList);
            onHurtDatas?.Invoke(v1);
        }
    }
}

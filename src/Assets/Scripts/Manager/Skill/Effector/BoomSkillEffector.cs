using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 爆炸: one blast that hurts every enemy within radius of a point.
    /// </summary>
    public class BoomSkillEffector : SkillEffector
    {
        private float radius;
        private float attack;
        private float criticalChance;
        private float criticalDamage;

        /// <summary>
        /// 对范围3的敌人造成120%火焰伤害
        /// </summary>
        public override string tip
        {
            get
            {
                return $"对范围{Extension.T(radius)}的敌人造成{Extension.T(Extension.P(attack, 100))}{skill.hurtElement.E}伤害" +
                    (criticalChance == 0 ? "" : $"，暴击率提高{Extension.T(Extension.P(criticalChance, 100))}") +
                    (criticalDamage == 0 ? "" : $"，暴击伤害提高{Extension.T(Extension.P(criticalDamage, 100))}");
            }
        }

        /// <summary>
        /// The third and fourth values add to the role's critical chance and critical damage; most
        /// callers pass their criticalChance/criticalDamage keys, two name them speedTime/stunTime
        /// and pass 0.
        /// </summary>
        public void Init(float radius, float damageRate, float speedTime = 0, float stunTime = 0)
        {
            this.radius = radius;
            this.attack = damageRate;
            this.criticalChance = speedTime;
            this.criticalDamage = stunTime;
        }

        /// <summary>
        /// v is local to the effect box; the effect there is scaled by radius, like the hit area.
        /// </summary>
        public void Use(Vector3 v)
        {
            if (effectObject != "")
            {
                GameObject effect = Effect.CreateEffect(effectObject, v);
                effect.transform.localScale = new Vector3(radius, radius, radius);
                effect.AddComponent<ParticleAutoDestruction>();
            }
            onUsePoint?.Invoke(v);
            Vector3 point = MonoSingleton<SceneManager>.Instance.effectBox.TransformPoint(v);
            List<Body> bodys = skill.GetOverlapCircleBody(point, radius, skill.role.enemy);
            // A blast without damage (attack 0) only reports the bodies it reached.
            List<HurtData> hurtDatas = attack == 0 ? new List<HurtData>() : skill.Hurt(bodys, attack, skill.role.property.criticalChance.value + criticalChance, skill.role.property.criticalDamage.value + criticalDamage);
            onHitBodys?.Invoke(bodys);
            onHurtDatas?.Invoke(hurtDatas);
            onEnd?.Invoke();
        }
    }
}

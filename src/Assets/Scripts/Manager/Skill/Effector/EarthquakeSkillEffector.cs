/*
 * Repeatedly spawns an earthquake effect at a random spot near the bottom of skill.skillRect and
 * hurts enemies within a fixed radius of it. Use only sets the base class cycle fields, with
 * interval as the period and amount as the count, and each cycle runs CycleLoop. DestroyEvent
 * clears isCycleLoop so that no further strikes start.
 */
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 震动
    /// </summary>
    public class EarthquakeSkillEffector : SkillEffector
    {
        /// <summary>
        /// 数值
        /// </summary>
        private float value;
        /// <summary>
        /// 间隔
        /// </summary>
        private float interval;
        /// <summary>
        /// 次数
        /// </summary>
        private float amount;
        /// <summary>
        /// 半径
        /// </summary>
        private float radius;

        private GameObject effect;

        /// <summary>
        /// 随机对屏幕下方一块区域造成1000%暗光伤害
        /// </summary>
        public override string tip
        {
            get
            {
                return $"随机对屏幕下方一块区域造成{Extension.T(Extension.P(value, 100))}{skill.hurtElement.E}伤害";
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(float value, float interval, float amount)
        {
            this.value = value;
            this.interval = interval;
            this.amount = amount;
            // The radius is fixed at 14 and serves as both the uniform scale and the hit radius.
            radius = 14;
        }
        /// <summary>
        /// 使用
        /// </summary>
        public void Use()
        {
            isCycleLoop = true;
            cycleTime = interval;
            // amount is truncated, so a value of 3.9 gives 3 strikes.
            cycleCount = (int)amount;
        }

        protected override void CycleLoop()
        {
            effect = ObjectProp.Instantiate(Effect.EarthQuake, skill.skillRect);
            effect.transform.localPosition = Extension.RandomBottom(skill.skillRect);
            effect.transform.localScale = new Vector3(radius, radius, radius);
            effect.AddComponent<ParticleAutoDestruction>();
            // Damage is centred on the effect's world position, which is read after the random
            // placement.
            skill.Hurt(effect.transform.position, radius, skill.role.enemy, value, 0, 0);
        }

        public override void DestroyEvent()
        {
            base.DestroyEvent();
            // Stops the cycle after the base cleanup runs.
            isCycleLoop = false;
        }
    }
}

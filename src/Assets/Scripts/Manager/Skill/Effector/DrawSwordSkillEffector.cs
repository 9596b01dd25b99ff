/*
 * Plays a strike effect at a local point under skill.skillRect and, after delay seconds, hurts
 * enemies around that point once with the value multiplier.
 */
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 剑掣
    /// </summary>
    public class DrawSwordSkillEffector : SkillEffector
    {
        private float value;
        private float delay;

        /// <summary>
        /// Holds only the latest spawn. A second Use before the delay ends makes both scheduled
        /// hits read the newer effect's position.
        /// </summary>
        private GameObject effect;
        /// <summary>
        /// 对目标区域进行一次快速攻击，0.1秒后对目标范围3的区域造成1200%的光系伤害
        /// </summary>
        public override string tip
        {
            get
            {
                return $"对目标区域进行一次快速攻击，{(delay == 0 ? "" : Extension.T(delay) + "秒后")}对目标区域造成{Extension.T(Extension.P(value, 100))}的{skill.hurtElement.E}伤害";
            }
        }

        public void Init(float value, float delay)
        {
            this.value = value;
            this.delay = delay;
        }

        public void Use(Vector3 v)
        {
            effect = ObjectProp.Instantiate("Effect/Skill/Dark/yishan", skill.skillRect);
            effect.transform.localPosition = v;
            effect.AddComponent<ParticleAutoDestruction>();
            // Schedules the damage to run delay seconds after the visual appears.
            MethodExeTool.Invoke(new MethodExeTool.InvokeHandler.Handler(EffectHandle), delay, 1);
        }

        private void EffectHandle()
        {
            // The hit radius here is the fixed 8 world units, not an Init parameter.
            skill.Hurt(effect.transform.position, 8, skill.role.enemy, value, 0, 0);
        }
    }
}

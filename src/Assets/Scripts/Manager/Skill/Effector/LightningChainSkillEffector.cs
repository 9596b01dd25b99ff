/*
 * Each Use starts a LightningChainEffect at a body with count bounces. Active chains sit in a list
 * and are advanced from Update. Every hit deals attack scaled by (1 + offset) to the power of the
 * count the chain reports. When a chain ends, it is removed, cleared and onEnd is raised, once per
 * chain.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 连锁闪电
    /// </summary>
    public class LightningChainSkillEffector : SkillEffector
    {
        private float offset;
        private int count;

        private float attack;
        List<LightningChainEffect> list = new List<LightningChainEffect>();
        /// <summary>
        /// Declared here with an extra chain argument. This class raises only this event, so
        /// subscribers to the base onHitBody get nothing from it.
        /// </summary>
        public System.Action<Body, LightningChainEffect> onHitBody;

        /// <summary>
        /// 造成100%攻击的雷电伤害弹跳3次,每次弹跳雷电伤害减少20%
        /// </summary>
        public override string tip
        {
            // The sign of offset picks the decrease or increase wording. A zero offset drops the
            // clause entirely.
            get => $"造成{Extension.T(Extension.P(attack, 100))}{skill.hurtElement.E}伤害弹跳{Extension.T(count)}次{(offset == 0 ? "" : (",每次弹跳" + $"{skill.hurtElement.E}伤害{(offset < 0 ? "减少" : "增加")}{Extension.T(Extension.P(offset, 100))}"))}";
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="count"></param>
        /// <param name="offset"></param>
        /// <param name="attack"></param>
        public void Init(int count, float offset, float attack)
        {
            this.count = count;
            this.offset = offset;
            this.attack = attack;
        }

        public void Use(Body body)
        {
            LightningChainEffect v = new LightningChainEffect();
            v.onHit.AddListener(OnLightningChainHit);
            v.onEnd.AddListener(OnLightningChainEnd);
            list.Add(v);
            // The listeners and the list entry are set up before SetBody, so any hit or end raised
            // during SetBody is handled.
            v.SetBody(body, count);
        }

        private void OnLightningChainEnd(LightningChainEffect value)
        {
            list.Remove(value);
            value.Clear();
            onEnd?.Invoke();
        }

        public override void Update()
        {
            // Count is re-read on every pass, so a chain removed during the loop does not push the
            // index out of range.
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Update();
            }
        }

        private void OnLightningChainHit(Body body, int count, LightningChainEffect lightningChainEffect)
        {
            // For example, with attack 1, offset -0.2 and a count of 2, the damage is 1 × 0.8² =
            // 0.64.
            skill.Hurt(body, attack * Mathf.Pow((1 + offset), count), 0, 0);
            onHitBody?.Invoke(body, lightningChainEffect);
        }

        public override void DestroyEvent()
        {
            base.DestroyEvent();
            // Clears each chain still in the list when the effector is destroyed.
            foreach (var item in list)
            {
                item.Clear();
            }
        }
    }
}

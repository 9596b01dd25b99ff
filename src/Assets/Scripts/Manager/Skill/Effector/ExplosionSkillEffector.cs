/*
 * Shows an explosion effect at the centre of effectBox. After a 3.5 second wait, the effect is
 * turned into a GameProp that ticks every interval seconds for continueTime seconds. Each tick
 * hurts every Body in bodyList using the role's attack and critical stats plus the configured
 * bonuses. The wait runs as a coroutine on SceneManager, and onEnd fires when the prop is
 * destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 爆炸
    /// </summary>
    public class ExplosionSkillEffector : SkillEffector
    {
        private float attack;

        private float interval;

        private float criticalChance;

        private float criticalDamage;

        private float continueTime;

        private GameObject effect;

        public override string tip
        {
            get
            {
                return $"对全屏敌人每{Extension.T(interval)}秒造成{Extension.T(Extension.P(attack, 100))}英雄伤害，持续{Extension.T(continueTime)}秒";
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="interval"></param>
        /// <param name="attack"></param>
        public void Init(float interval, float attack, float criticalChance, float criticalDamage, float continueTime)
        {
            this.interval = interval;
            this.attack = attack;
            this.criticalChance = criticalChance;
            this.criticalDamage = criticalDamage;
            this.continueTime = continueTime;
        }

        public void Use()
        {
            // The coroutine starts before effect is assigned. This works because the coroutine's
            // first step is the wait, so effect is set by the time it is checked.
            SceneManager.Instance.StartCoroutine(StartExplosion());
            effect = ObjectProp.Instantiate(effectObject, SceneManager.Instance.effectBox);
            effect.transform.localPosition = Vector3.zero;
            effect.transform.localScale = new Vector3(6, 6, 6);
        }

        private IEnumerator StartExplosion()
        {
            yield return new WaitForSeconds(3.5f);
            // If the effect object was destroyed during the wait, Unity's null check is true. No
            // ticks are set up in that case, so onEnd never fires.
            if (effect != null)
            {
                GameProp prop = effect.AddComponent<GameProp>();
                effect.transform.localPosition = Vector3.zero;
                prop.onDestroy.AddListener((GameProp value) => { onEnd?.Invoke(); });
                prop.onTimeFrame.AddListener(OnTimeFrameHandle);
                prop.StartContinueTime(continueTime);
                prop.StartTimeHande(interval);
            }

        }

        /// <summary>
        /// Recomputed on every access, so each tick scales the role's current attack by attack.
        /// </summary>
        protected BigInteger m_ContinueAttack => BigIntegerUtils.Multiply(skill.role.property.attack.bigValue, attack);
        /// <summary>
        /// Adds the bonus to the role's current chance, for example 0.1 plus 0.2 gives 0.3.
        /// </summary>
        protected float m_ContinueCriticalChance => skill.role.property.criticalChance.value + criticalChance;
        protected float m_ContinueCriticalDamage => skill.role.property.criticalDamage.value + criticalDamage;

        private void OnTimeFrameHandle(GameProp prop)
        {
            // With no bodyList, a tick does nothing.
            if (bodyList == null) return;
            foreach (var body in bodyList)
            {
                body.Hurt(HurtData.Create(true, m_ContinueAttack, m_ContinueCriticalChance, m_ContinueCriticalDamage, skill.hurtElement, this, skill.role));
                onHitBody?.Invoke(body);
            }
        }
    }
}

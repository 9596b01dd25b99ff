/*
 * Heals a body once, then adds a buff that keeps healing every interval seconds for time seconds.
 * recovery is stored either as a boxed float, meaning a share of the target's max HP, or as a
 * BigInteger, meaning fixed points. Init must run before Use, because the else branch unboxes
 * recovery as a BigInteger.
 */
using Assets.Scripts.ObjectType;
using System.Numerics;
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 回复技能效果器
    /// </summary>
    public class RecoverySkillEffector : SkillEffector
    {
        /// <summary>
        /// Typed as object so that one field can hold either Init overload's value. It is told
        /// apart later with "is float".
        /// </summary>
        private object recovery;
        private float time;
        private float interval;

        /// <summary>
        /// A float value prints as a percentage of max HP, and a BigInteger prints its plain
        /// number.
        /// </summary>
        public override string tip { get => $"每{Extension.T(interval)}秒为目标恢复{((recovery is float) ? $"{Extension.T(Extension.P(((float)recovery), 100))}最大" : $"{Extension.T(recovery.ToString())}的")}生命值，持续{Extension.T(time)}秒"; }

        public void Init(float recovery, float time, float interval = 0.5f)
        {
            this.time = time;
            this.recovery = recovery;
            this.interval = interval;
        }

        public void Init(BigInteger recovery, float time, float interval = 0.5f)
        {
            this.time = time;
            this.recovery = recovery;
            this.interval = interval;
        }

        public void Use(Body body)
        {
            // Unity's bool conversion also skips a destroyed Body. Nothing is raised in that case,
            // not even onEnd.
            if (!body) return;
            if (effectObject != "")
            {
                // The effect is placed at the body's effectPoint under effectBox, and destroys
                // itself when its particles finish.
                GameObject v = ObjectProp.Instantiate(effectObject, SceneManager.Instance.effectBox);
                v.transform.localPosition = body.effectPoint;
                v.AddComponent<ParticleAutoDestruction>();
            }
            Buff buff = new Buff(skill, time);
            // The id is the same on every Use of this skill.
            buff.id = skill.uniqueID + "_" + skill.id;
            // A float value means both the first heal and each buff tick heal that fraction of the
            // target's max HP.
            if (recovery is float)
            {
                buff.SetRecovery(body.hpMax.M((float)recovery), interval);
                skill.Treatment(body, body.hpMax.M((float)recovery), 0, 0);
            }
            else
            {
                buff.SetRecovery((BigInteger)recovery, interval);
                skill.Treatment(body, (BigInteger)recovery, 0, 0);
            }
            // The buff goes on the target's buffController, not the caster's.
            body.buffController.AddBuff(buff);
            onHitBody?.Invoke(body);
            // onEnd fires once for each Use.
            onEnd?.Invoke();
        }
    }
}

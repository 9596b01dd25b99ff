/*
 * Hits one body with optional thunder damage, then adds a palsy buff for time seconds that may
 * also shift its thunder resistance. SetResistance must be called before Use to count.
 */
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 闪电冲击: thunder damage on one body, then palsy for time seconds.
    /// </summary>
    public class ThunderBlastSkillEfector : SkillEffector
    {
        private float attack;
        private float time;
        /// <summary>
        /// 0 means no change; the tip words a negative value as 降低 and a positive one as 提高, with
        /// the absolute value.
        /// </summary>
        private float resistance;

        /// <summary>
        /// 造成100%闪电伤害并使其麻痹3秒，闪电抗性降低300
        /// </summary>
        public override string tip
        {
            get
            {
                return (attack == 0 ? "" : $"造成{Extension.T(Extension.P(attack, 100))}{HurtElement.SE(HurtType.THUNDER)}伤害并") +
                    $"使其{Buff.E(BuffEffectType.Palsy)}{Extension.T(time)}秒" +
                    (resistance == 0 ? "" : $"，闪电抗性{(resistance < 0 ? "降低" : "提高")}{Extension.T(Mathf.Abs(resistance))}");
            }
        }

        public void Init(float attack, float time)
        {
            this.attack = attack;
            this.time = time;
        }

        /// <summary>
        /// The target's thunder resistance also changes by value while it is paralysed.
        /// </summary>
        public void SetResistance(float value)
        {
            resistance = value;
        }

        public void Use(Body body)
        {
            if (effectObject != "") Effect.CreateEffect(effectObject, body.effectPoint).AddComponent<ParticleAutoDestruction>();
            // An explicit HurtElement is passed here instead of skill.hurtElement, as the tip
            // names thunder through HurtType.THUNDER.
            if (attack != 0) skill.Hurt(body, attack, 0, 0, new HurtElement(0, 0, 0, 1));
            Buff buff = new Buff(skill, time);
            buff.id = skill.uniqueID + "_" + skill.id + "_thunderBlast";
            buff.SetPalsy();
            // The resistance change is on the palsy buff, so Destroy undoes it when the palsy
            // ends.
            if (resistance != 0) buff.SetThunderResistance(resistance);
            body.buffController.AddBuff(buff);
            onHitBody?.Invoke(body);
        }
    }
}

using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 火焰冲击: fire damage on one body, then burning for time seconds.
    /// </summary>
    public class FireBlastSkillEffector : SkillEffector
    {
        private float attack;
        private float time;
        private float effect;
        private float interval;
        private float resistance;

        /// <summary>
        /// 造成100%火焰伤害并使其燃烧3秒，每0.5秒造成10%攻击的伤害，火焰抗性降低50
        /// </summary>
        public override string tip
        {
            get
            {
                return (attack == 0 ? "" : $"造成{Extension.T(Extension.P(attack, 100))}{HurtElement.SE(HurtType.FIRE)}伤害并") +
                    $"使其{Buff.E(BuffEffectType.Burning)}{Extension.T(time)}秒，每{Extension.T(interval)}秒造成{Extension.T(Extension.P(effect, 100))}攻击的伤害" +
                    (resistance == 0 ? "" : $"，火焰抗性{(resistance < 0 ? "降低" : "提高")}{Extension.T(Mathf.Abs(resistance))}");
            }
        }

        /// <summary>
        /// effect is the burn per tick as a share of the role's attack, interval the seconds
        /// between ticks.
        /// </summary>
        public void Init(float attack, float time, float effect, float interval)
        {
            this.attack = attack;
            this.time = time;
            this.effect = effect;
            this.interval = interval;
        }

        /// <summary>
        /// The burning target's fire resistance also changes by value (negative lowers it).
        /// </summary>
        public void SetResistance(float value)
        {
            resistance = value;
        }

        public void Use(Body body)
        {
            if (effectObject != "") Effect.CreateEffect(effectObject, body.effectPoint).AddComponent<ParticleAutoDestruction>();
            if (attack != 0) skill.Hurt(body, attack, 0, 0, new HurtElement(0, 1));
            Buff buff = new Buff(skill, time);
            buff.id = skill.uniqueID + "_" + skill.id + "_fireBlast";
            buff.SetBurning(skill.AttackRate(effect), interval);
            if (resistance != 0) buff.SetFireResistance(resistance);
            body.buffController.AddBuff(buff);
            onHitBody?.Invoke(body);
        }
    }
}

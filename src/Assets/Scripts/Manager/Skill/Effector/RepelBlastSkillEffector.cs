using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 击退冲击: damage on one body, which is then pushed back for time seconds, with a chance to
    /// be stunned as long.
    /// </summary>
    public class RepelBlastSkillEffector : SkillEffector
    {
        private float attack;
        private float time;
        private float force;
        private float stunPr;
        private float resistance;

        /// <summary>
        /// 造成100%物理伤害并击退敌人3秒，20%概率眩晕3秒
        /// </summary>
        public override string tip
        {
            get
            {
                return (attack == 0 ? "" : $"造成{Extension.T(Extension.P(attack, 100))}{skill.hurtElement.E}伤害并") +
                    $"{Buff.E(BuffEffectType.Repel)}敌人{Extension.T(time)}秒" +
                    (stunPr == 0 ? "" : $"，{Extension.T(Extension.P(stunPr, 100))}概率{Buff.E(BuffEffectType.Stun)}{Extension.T(time)}秒") +
                    (resistance == 0 ? "" : $"，物理抗性{(resistance < 0 ? "降低" : "提高")}{Extension.T(Mathf.Abs(resistance))}");
            }
        }

        /// <summary>
        /// force is how hard the body is pushed back, as a multiple of its move speed.
        /// </summary>
        public void Init(float attack, float time, float force)
        {
            this.attack = attack;
            this.time = time;
            this.force = force;
        }

        /// <summary>
        /// Chance that Use also stuns.
        /// </summary>
        public void SetStun(float pr)
        {
            stunPr = pr;
        }

        /// <summary>
        /// The pushed body's physical resistance also changes by value.
        /// </summary>
        public void SetResistance(float value)
        {
            resistance = value;
        }

        public void Use(Body body)
        {
            if (effectObject != "") Effect.CreateEffect(effectObject, body.effectPoint).AddComponent<ParticleAutoDestruction>();
            if (attack != 0) skill.Hurt(body, attack, 0, 0);
            Buff buff = new Buff(skill, time);
            buff.id = skill.uniqueID + "_" + skill.id + "_repelBlast";
            buff.SetRepel(force);
            if (resistance != 0) buff.SetPhysicalResistance(resistance);
            body.buffController.AddBuff(buff);
            if (stunPr.R()) UseStun(body);
            onHitBody?.Invoke(body);
        }

        /// <summary>
        /// Only the stun, for time seconds.
        /// </summary>
        public void UseStun(Body body)
        {
            Buff buff = new Buff(skill, time);
            buff.id = skill.uniqueID + "_" + skill.id + "_repelBlastStun";
            buff.SetStun();
            body.buffController.AddBuff(buff);
        }
    }
}

using System.Numerics;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 护盾: a shield of amount on the role's main body for time seconds, or until it is broken.
    /// </summary>
    public class ShieldSkillEffector : SkillEffector
    {
        private BigInteger amount;
        private float time;

        private string buffId { get { return skill.uniqueID + "_" + skill.id + "_shield"; } }

        public void Init(BigInteger amount, float time)
        {
            this.amount = amount;
            this.time = time;
        }

        /// <summary>
        /// While the shield is up, using it again only renews the time.
        /// </summary>
        public void Use()
        {
            Buff buff = new Buff(skill, time);
            buff.id = buffId;
            if (effectObject != "") buff.effectObject = effectObject;
            buff.SetShield(amount);
            skill.role.mainBody.buffController.AddBuff(buff);
            onEnd?.Invoke();
        }

        /// <summary>
        /// True while the shield buff is up.
        /// </summary>
        public bool HasBuff()
        {
            return skill.role.mainBody.buffController.HasBuff(buffId);
        }
    }
}

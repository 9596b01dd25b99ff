using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 防御祝福: changes a role's defense by offset for time seconds (a negative offset breaks its
    /// armour).
    /// </summary>
    public class DefenseSkillEffector : SkillEffector
    {
        private float time;
        private float offset;

        /// <summary>
        /// 防御提高50，持续10秒
        /// </summary>
        public override string tip
        {
            get { return $"防御{(offset < 0 ? "降低" : "提高")}{Extension.T(Mathf.Abs(offset))}，持续{Extension.T(time)}秒"; }
        }

        public void Init(float time, float offset)
        {
            this.time = time;
            this.offset = offset;
        }

        /// <summary>
        /// Using it again on the same role only renews the time.
        /// </summary>
        public void Use(Role role)
        {
            Buff buff = new Buff(skill, time);
            buff.id = skill.uniqueID + "_" + skill.id + "_defenseBuff";
            if (effectObject != "") buff.effectObject = effectObject;
            buff.SetDefense(offset);
            role.buffController.AddBuff(buff);
            onHitBody?.Invoke(role.mainBody);
        }
    }
}

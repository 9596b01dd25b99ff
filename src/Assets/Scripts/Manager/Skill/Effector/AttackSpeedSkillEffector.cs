namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 风之祝福: raises a role's attack speed for time seconds.
    /// </summary>
    public class AttackSpeedSkillEffector : SkillEffector
    {
        private float time;
        private float speed;

        /// <summary>
        /// 攻击速度提高10%，持续5秒
        /// </summary>
        public override string tip
        {
            get { return $"攻击速度提高{Extension.T(Extension.P(speed, 100))}，持续{Extension.T(time)}秒"; }
        }

        public void Init(float time, float speed)
        {
            this.time = time;
            this.speed = speed;
        }

        /// <summary>
        /// Using it again on the same role only renews the time.
        /// </summary>
        public void Use(Role role)
        {
            Buff buff = new Buff(skill, time);
            buff.id = skill.uniqueID + "_" + skill.id + "_attackSpeedBuff";
            if (effectObject != "") buff.effectObject = effectObject;
            buff.SetProperty("attackSpeed", speed, true);
            role.buffController.AddBuff(buff);
            onHitBody?.Invoke(role.mainBody);
        }
    }
}

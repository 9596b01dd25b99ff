/*
 * Builds a timed buff on a role that raises its attack, and its critical chance and critical
 * damage when those are nonzero. Init stores the four values, tip describes them, and Use wraps
 * them in a Buff lasting time and adds it to the role's buffController, then reports the role's
 * main body through onHitBody.
 */
namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 攻击祝福: raises a role's attack (and critical chance and damage) for time seconds.
    /// </summary>
    public class AttackSkillEffector : SkillEffector
    {
        private float time;
        private float attack;
        private float criticalChance;
        private float criticalDamage;

        /// <summary>
        /// 攻击力提高40%，持续10秒
        /// </summary>
        public override string tip
        {
            get
            {
                // A zero critical chance or damage drops its clause, so Init(10, 0.4) describes
                // only the attack raise and the time.
                return $"攻击力提高{Extension.T(Extension.P(attack, 100))}" +
                    (criticalChance == 0 ? "" : $"，暴击率提高{Extension.T(Extension.P(criticalChance, 100))}") +
                    (criticalDamage == 0 ? "" : $"，暴击伤害提高{Extension.T(Extension.P(criticalDamage, 100))}") +
                    $"，持续{Extension.T(time)}秒";
            }
        }

        public void Init(float time, float attack, float criticalChance = 0, float criticalDamage = 0)
        {
            this.time = time;
            this.attack = attack;
            this.criticalChance = criticalChance;
            this.criticalDamage = criticalDamage;
        }

        /// <summary>
        /// Using it again on the same role only renews the time.
        /// </summary>
        public void Use(Role role)
        {
            Buff buff = new Buff(skill, time);
            // The id depends only on the skill, so every use of one skill gives its buffs the same
            // id.
            buff.id = skill.uniqueID + "_" + skill.id + "_attackBuff";
            if (effectObject != "") buff.effectObject = effectObject;
            buff.SetAttack(attack);
            if (criticalChance != 0) buff.SetProperty("criticalChance", criticalChance);
            if (criticalDamage != 0) buff.SetProperty("criticalDamage", criticalDamage);
            role.buffController.AddBuff(buff);
            onHitBody?.Invoke(role.mainBody);
        }
    }
}

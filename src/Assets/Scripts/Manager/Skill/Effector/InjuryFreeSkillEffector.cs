/*
 * Adds a timed buff that lowers the damage the caster takes by value, for time seconds.
 */
namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 减伤
    /// </summary>
    public class InjuryFreeSkillEffector : SkillEffector
    {
        private float value;
        private float time;

        /// <summary>
        /// 受到伤害降低20%,持续5秒
        /// </summary>
        public override string tip { get => $"受到伤害降低{Extension.T(Extension.P(value, 100))}，持续{Extension.T(time)}秒"; }

        public void Init(float value, float time)
        {
            this.value = value;
            this.time = time;
        }

        public void Use()
        {
            Buff buff = new Buff(skill, time);
            // With an empty effectObject, the buff keeps its own default effect.
            if (effectObject != "") buff.effectObject = effectObject;
            // The id combines the skill's uniqueID and id, so every Use of the same skill produces
            // the same buff id.
            buff.id = skill.uniqueID + "_" + skill.id;
            buff.SetInjuryFree(value);
            skill.role.buffController.AddBuff(buff);
        }
    }
}

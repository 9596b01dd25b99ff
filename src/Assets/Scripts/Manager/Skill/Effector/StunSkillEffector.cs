/*
 * Hits one body with optional damage, then stuns it for time seconds; with attack 0 both the tip
 * and Use skip the damage part.
 */
namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 眩晕: damage on one body, which is stunned for time seconds.
    /// </summary>
    public class StunSkillEffector : SkillEffector
    {
        private float attack;
        private float time;

        /// <summary>
        /// 造成20%物理伤害并眩晕2秒
        /// </summary>
        public override string tip
        {
            get
            {
                // With attack 0 only the stun part of the text remains.
                return (attack == 0 ? "" : $"造成{Extension.T(Extension.P(attack, 100))}{skill.hurtElement.E}伤害并") + $"{Buff.E(BuffEffectType.Stun)}{Extension.T(time)}秒";
            }
        }

        public void Init(float attack, float time)
        {
            this.attack = attack;
            this.time = time;
        }

        public void Use(Body body)
        {
            if (effectObject != "") Effect.CreateEffect(effectObject, body.effectPoint).AddComponent<ParticleAutoDestruction>();
            if (attack != 0) skill.Hurt(body, attack, 0, 0);
            Buff buff = new Buff(skill, time);
            // The id comes only from the skill's uniqueID and id, so each use of one skill adds a
            // buff under the same id.
            buff.id = skill.uniqueID + "_" + skill.id + "_stun";
            buff.SetStun();
            body.buffController.AddBuff(buff);
            onHitBody?.Invoke(body);
        }
    }
}

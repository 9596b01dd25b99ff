namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 反伤: hurts the attacker by a share of the damage taken.
    /// </summary>
    public class ReflectAttackSkillEffector : SkillEffector
    {
        private float attack;

        /// <summary>
        /// 反弹20%的伤害
        /// </summary>
        public override string tip { get => $"反弹{Extension.T(Extension.P(attack, 100))}的伤害"; }

        public void Init(float attack)
        {
            this.attack = attack;
        }

        /// <summary>
        /// Damage with no attacking role is not reflected.
        /// </summary>
        public void Use(HurtData data)
        {
            if (data.attackRole == null) return;
            Body body = data.attackRole.mainBody;
            skill.Hurt(body, data.attack.M(attack), 0, 0);
            onHitBody?.Invoke(body);
        }
    }
}

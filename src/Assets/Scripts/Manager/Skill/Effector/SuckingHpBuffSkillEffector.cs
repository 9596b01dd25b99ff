using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 吸血: a body is drained every second for time seconds, and the player is healed by a share of
    /// the damage.
    /// </summary>
    public class SuckingHpBuffSkillEffector : SkillEffector
    {
        private float attack;
        private float time;
        private float suck;
        private Player player;

        /// <summary>
        /// 每秒造成40%暗伤害，持续5秒，并为小鸡回复伤害20%的生命值
        /// </summary>
        public override string tip
        {
            get
            {
                return $"每秒造成{Extension.T(Extension.P(attack, 100))}{skill.hurtElement.E}伤害，持续{Extension.T(time)}秒，并为小鸡回复伤害{Extension.T(Extension.P(suck, 100))}的生命值";
            }
        }

        public void Init(float attack, float time, float suck, Player player)
        {
            this.attack = attack;
            this.time = time;
            this.suck = suck;
            this.player = player;
        }

        public void Use(Body body)
        {
            Buff buff = new Buff(skill, time);
            buff.id = skill.uniqueID + "_" + skill.id + "_suckingHp";
            buff.effectObject = effectObject;
            buff.SetSuckingHp(skill.AttackRate(attack), suck, skill.hurtElement, player.mainBody);
            body.buffController.AddBuff(buff);
            onHitBody?.Invoke(body);
        }
    }
}

/*
 * Gives the role a long-lived buff carrying the flame effect. Once Use has been called, Update
 * hurts enemies around the role every interval seconds.
 */
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 火焰斗篷
    /// </summary>
    public class FlameCloakSkillEffector : SkillEffector
    {
        private float value;

        private float range;

        private float interval;

        private Buff buff;

        private bool start;

        private float cycleCurrentTime;

        public override string tip { get => $"每{Extension.T(interval)}秒对周围范围{Extension.T(range)}的敌人造成{Extension.T(Extension.P(value, 100))}的{skill.hurtElement.E}伤害"; }

        public void Init(float value, float range, float interval = 1f)
        {
            this.value = value;
            this.range = range;
            this.interval = interval;
        }

        public void Use()
        {
            // The buff is created only on the first Use, with a 9999 duration and the skill's
            // uniqueID. Later calls only set start.
            if (buff == null)
            {
                buff = new Buff(skill, 9999);
                buff.id = skill.uniqueID;
                buff.effectObject = effectObject;
                skill.role.buffController.AddBuff(buff);
            }
            start = true;
        }

        public override void Update()
        {
            if (!start) return;
            // The timer resets to 0 instead of subtracting interval, so overshoot is dropped. For
            // example, with interval 1, a frame landing at 1.02 starts the next count from 0.
            cycleCurrentTime += Time.deltaTime;
            if (cycleCurrentTime >= interval)
            {
                // The hit radius is the configured range shown in the tip text.
                skill.Hurt(skill.role.transform.position, range, skill.role.enemy, value, 0, 0);
                cycleCurrentTime = 0;
            }
        }
    }
}

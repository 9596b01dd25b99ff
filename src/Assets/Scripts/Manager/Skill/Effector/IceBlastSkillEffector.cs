/*
 * Applies an ice hit to one body: ice damage when attack is nonzero, a frost slow when effect is
 * nonzero, and a freeze with chance frozenPr, the slow and freeze each lasting time. Init and
 * SetFrozen set the values before Use, and tip describes the same parts and leaves out the zero
 * ones.
 */
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 冰霜冲击: ice damage on one body, a slow for time seconds and a chance to freeze it as long.
    /// </summary>
    public class IceBlastSkillEffector : SkillEffector
    {
        private float attack;
        private float time;
        private float effect;
        private float frozenPr;

        /// <summary>
        /// 造成100%冰霜伤害，冰霜减速50%，持续3秒，20%概率冰冻3秒
        /// </summary>
        public override string tip
        {
            get
            {
                // The first two parts end in a full-width comma that TrimEnd removes when a later
                // part is empty, so with frozenPr 0 the text ends after the slow's seconds.
                return ((attack == 0 ? "" : $"造成{Extension.T(Extension.P(attack, 100))}{HurtElement.SE(HurtType.ICE)}伤害，") +
                    (effect == 0 ? "" : $"{Buff.E(BuffEffectType.Frost)}减速{Extension.T(Extension.P(Mathf.Abs(effect), 100))}，持续{Extension.T(time)}秒，") +
                    (frozenPr == 0 ? "" : $"{Extension.T(Extension.P(frozenPr, 100))}概率{Buff.E(BuffEffectType.Froze)}{Extension.T(time)}秒")).TrimEnd('，');
            }
        }

        /// <summary>
        /// effect is the slow; callers give it as -0.5 or 0.5, both meaning 50% slower.
        /// </summary>
        public void Init(float attack, float time, float effect)
        {
            this.attack = attack;
            this.time = time;
            this.effect = effect;
        }

        public void SetFrozen(float pr)
        {
            frozenPr = pr;
        }

        public void Use(Body body)
        {
            if (effectObject != "") Effect.CreateEffect(effectObject, body.effectPoint).AddComponent<ParticleAutoDestruction>();
            // The two zeros add nothing to the role's critical chance or damage.
            if (attack != 0) skill.Hurt(body, attack, 0, 0, new HurtElement(0, 0, 1));
            if (effect != 0)
            {
                Buff buff = new Buff(skill, time);
                buff.id = skill.uniqueID + "_" + skill.id + "_iceBlast";
                buff.SetFrost(Mathf.Abs(effect));
                body.buffController.AddBuff(buff);
            }
            // The freeze is rolled on every Use, whatever attack and effect are.
            if (frozenPr.R())
            {
                Buff buff = new Buff(skill, time);
                // The freeze has its own id, apart from the slow's.
                buff.id = skill.uniqueID + "_" + skill.id + "_iceBlastFrozen";
                buff.SetFrozen();
                body.buffController.AddBuff(buff);
            }
            // Reached even when all three parts were skipped.
            onHitBody?.Invoke(body);
        }
    }
}

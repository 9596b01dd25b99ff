using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 霹雳: a giant lightning strike from a point straight down, hurting every enemy in its column.
    /// </summary>
    public class ShockingThunderclapSkillEffector : SkillEffector
    {
        private float attack;
        /// <summary>
        /// Where the last strike came from (world space); what it kills is thrown away from here.
        /// </summary>
        public Vector3 attackPoint;
        /// <summary>
        /// Half the width of the column the strike hits.
        /// </summary>
        private const float width = 4;

        /// <summary>
        /// attack is the damage as a multiple of the role's attack.
        /// </summary>
        public void Init(int attack)
        {
            this.attack = attack;
        }

        /// <summary>
        /// v is local to the effect box.
        /// </summary>
        public void Use(Vector2 v)
        {
            GameObject effect = Effect.CreateEffect(effectObject == "" ? Effect.ThunderBlast : effectObject, v);
            effect.AddComponent<ParticleAutoDestruction>();
            attackPoint = effect.transform.position;
            onUsePoint?.Invoke(v);
            if (bodyList == null) return;
            foreach (Body body in bodyList.ToArray())
            {
                if (body.isDead || Mathf.Abs(body.transform.position.x - attackPoint.x) > width) continue;
                skill.Hurt(body, attack, 0, 0);
                onHitBody?.Invoke(body);
            }
            onEnd?.Invoke();
        }
    }
}

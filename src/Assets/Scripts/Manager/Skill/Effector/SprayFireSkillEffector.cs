using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 喷火: a body sprays fire for time seconds; every interval seconds the enemies inside the
    /// spray are hurt. Each Use has its own spray, so one effector can feed several at once.
    /// </summary>
    public class SprayFireSkillEffector : SkillEffector
    {
        private float attack;
        private float time;
        private float interval;

        /// <summary>
        /// 喷射火焰，每0.2秒对火焰中的敌人造成60%火焰伤害，持续1秒
        /// </summary>
        public override string tip
        {
            get
            {
                return $"喷射火焰，每{Extension.T(interval)}秒对火焰中的敌人造成{Extension.T(Extension.P(attack, 100))}{skill.hurtElement.E}伤害，持续{Extension.T(time)}秒";
            }
        }

        public void Init(float attack, float time, float interval)
        {
            this.attack = attack;
            this.time = time;
            this.interval = interval;
        }

        /// <summary>
        /// The spray sits on the body; enemies are tracked as they enter and leave its collider.
        /// </summary>
        public void Use(Body body)
        {
            List<Body> bodys = new List<Body>();
            GameProp prop = Effect.CreateEffect(effectObject, body.gameObject).AddComponent<GameProp>();
            prop.onTriggerEnter.AddListener((GameProp p, Collider2D collider) =>
            {
                Body b = collider.GetComponent<Body>();
                if (b != null && skill.IsAttackLayer(b.gameObject) && !bodys.Contains(b)) bodys.Add(b);
            });
            prop.onTriggerExit.AddListener((GameProp p, Collider2D collider) =>
            {
                bodys.Remove(collider.GetComponent<Body>());
            });
            prop.onTimeFrame.AddListener((GameProp p) =>
            {
                foreach (Body b in bodys.FindAll(x => !x.isDead))
                {
                    skill.Hurt(b, attack, 0, 0);
                    onHitBody?.Invoke(b);
                }
            });
            prop.onDestroy.AddListener((GameProp p) => { onEnd?.Invoke(); });
            prop.StartContinueTime(time);
            prop.StartTimeHande(interval);
        }
    }
}

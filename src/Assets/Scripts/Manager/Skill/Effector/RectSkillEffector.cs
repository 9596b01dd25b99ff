using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    /// <summary>
    /// 区域: a width × height field that hurts the enemies inside it every interval seconds for
    /// continueTime seconds.
    /// </summary>
    public class RectSkillEffector : SkillEffector
    {
        private float width;
        private float height;
        private float continueTime;
        private float interval;
        private float attack;

        /// <summary>
        /// 在目标区域每0.5秒造成60%火焰伤害，持续5秒
        /// </summary>
        public override string tip
        {
            get
            {
                return $"在目标区域每{Extension.T(interval)}秒造成{Extension.T(Extension.P(attack, 100))}{skill.hurtElement.E}伤害，持续{Extension.T(continueTime)}秒";
            }
        }

        public void Init(float width, float height, float continueTime, float interval, float attack)
        {
            this.width = width;
            this.height = height;
            this.continueTime = continueTime;
            this.interval = interval;
            this.attack = attack;
        }

        /// <summary>
        /// v is local to the effect box; the field is scaled to width and height like its hit area.
        /// </summary>
        public void Use(Vector2 v)
        {
            GameObject effect = Effect.CreateEffect(effectObject, v);
            effect.transform.localScale = new Vector3(width, height, 1);
            GameProp prop = effect.AddComponent<GameProp>();
            prop.onTimeFrame.AddListener(OnTimeFrameHandle);
            prop.onDestroy.AddListener((GameProp value) => { onEnd?.Invoke(); });
            prop.StartContinueTime(continueTime);
            prop.StartTimeHande(interval);
            onUsePoint?.Invoke(v);
        }

        private void OnTimeFrameHandle(GameProp prop)
        {
            Vector3 center = prop.transform.position;
            // Enemies within the circle around the field, kept when they are inside its rectangle.
            foreach (Body body in skill.GetOverlapCircleBody(center, new Vector2(width, height).magnitude / 2, skill.role.enemy))
            {
                if (Mathf.Abs(body.transform.position.x - center.x) > width / 2 || Mathf.Abs(body.transform.position.y - center.y) > height / 2) continue;
                skill.Hurt(body, attack, 0, 0);
                onHitBody?.Invoke(body);
            }
        }
    }
}

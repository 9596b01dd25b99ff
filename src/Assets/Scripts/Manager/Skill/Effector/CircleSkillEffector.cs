/*
 * Spawns circular area effects, each carried by a GameProp that ticks every hitInterval seconds
 * and is destroyed after continueTime seconds. Each tick hurts every enemy-layer Body inside the
 * circle. Once Gravitation has been called, each tick also pulls movable targets toward the
 * centre. When a prop is destroyed, EffectDeadHandle reports the bodies still inside and
 * unregisters the prop. The Use overloads differ only in what they attach: a plain point, a data
 * record aimed at a point or following a Body, or a record bound to a Body. Records live in
 * propDictionary and advance through Update, and Init must run before any Use because CreateEffect
 * reads the stored values when it spawns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Manager.Skill.Effector
{
    public class CircleSkillEffector : SkillEffector
    {
        /// <summary>
        /// Holds every prop spawned by CreateEffect until EffectDeadHandle removes it. Props from
        /// Use(Vector3) appear only here, not in propDictionary.
        /// </summary>
        public List<GameProp> propList = new List<GameProp>();
        /// <summary>
        /// Maps each prop to its movement and hit record. Keys are always freshly added components,
        /// so Add never meets a duplicate key.
        /// </summary>
        public Dictionary<GameProp, CircleSkillEffectorData> propDictionary = new Dictionary<GameProp, CircleSkillEffectorData>();
        /// <summary>
        /// 半径
        /// </summary>
        private float radius;
        /// <summary>
        /// 持续时间
        /// </summary>
        private float continueTime;
        /// <summary>
        /// 命中间隔
        /// </summary>
        private float hitInterval;
        /// <summary>
        /// 攻击力
        /// </summary>
        private float attack;
        /// <summary>
        /// 引力效果
        /// </summary>
        private bool isGravitation;
        /// <summary>
        /// 引力大小
        /// </summary>
        private float gravitationForce;
        /// <summary>
        /// 每秒对目标区域造成120%攻击的雷电伤害，持续2秒
        /// </summary>
        public override string tip
        {
            get
            {
                // Built from the fields that Init sets, so it reads zeros until Init has run.
                return $"每{Extension.T(hitInterval)}秒对目标区域造成{Extension.T(Extension.P(attack, 100))}{skill.hurtElement.E}伤害，持续{Extension.T(continueTime)}秒";
            }
        }

        /// <summary>
        /// radius serves as both the uniform scale of the effect and the OverlapCircleAll radius,
        /// so the visual size and the hit area stay tied.
        /// </summary>
        public void Init(float radius, float continueTime, float hitInterval, float attack)
        {
            this.radius = radius;
            this.continueTime = continueTime;
            this.hitInterval = hitInterval;
            this.attack = attack;
        }
        /// <summary>
        /// 使用
        /// </summary>
        public void Use(Vector3 v)
        {
            // This prop gets no data record, so Update never moves it. It only ticks and expires
            // in place.
            CreateEffect().transform.localPosition = v;
            onUsePoint?.Invoke(v);
        }

        private GameProp CreateEffect()
        {
            GameObject pro = ObjectProp.Instantiate(effectObject, MonoSingleton<SceneManager>.Instance.effectBox);
            GameProp prop = pro.AddComponent<GameProp>();
            // The scale is uniform, for example radius 3 gives a scale of (3, 3, 3).
            pro.transform.localScale = new Vector3(this.radius, this.radius, this.radius);
            // The listeners are attached before the timers start, so the first tick and the
            // destruction both reach the handlers.
            prop.onDestroy.AddListener(EffectDeadHandle);
            prop.onTimeFrame.AddListener(OnTimeFrameHandle);
            prop.StartContinueTime(this.continueTime);
            prop.StartTimeHande(this.hitInterval);
            propList.Add(prop);
            return prop;
        }

        public void Use(Vector2 targetPoint, Vector2 startPoint, float speed, Action<CircleSkillEffectorData> hit = null, bool hitOver = false)
        {
            CircleSkillEffectorData cData = new CircleSkillEffectorData();
            cData.prop = CreateEffect();
            cData.prop.StartLookAtPoint(targetPoint);
            cData.startPoint = startPoint;
            cData.targetPoint = targetPoint;
            cData.speed = speed;
            // Wraps the caller's callback. When hitOver is true, the prop's object is destroyed
            // 0.5 seconds after that callback runs.
            cData.hit = (d) =>
            {
                hit?.Invoke(d);
                if (hitOver)
                {
                    UnityEngine.Object.Destroy(d.prop.gameObject, 0.5f);
                }
            };
            propDictionary.Add(cData.prop, cData);
        }

        /// <summary>
        /// Aims the prop at a Body instead of a point, so no targetPoint is set on this record.
        /// </summary>
        public void Use(Body body, Vector3 startPoint, float speed, Action<CircleSkillEffectorData> hit = null)
        {
            CircleSkillEffectorData cData = new CircleSkillEffectorData();
            cData.prop = CreateEffect();
            cData.prop.StartLookAtObject(body.gameObject);
            cData.body = body;
            cData.startPoint = startPoint;
            cData.speed = speed;
            cData.hit = hit;
            propDictionary.Add(cData.prop, cData);
        }

        /// <summary>
        /// Binds the record to a Body with no speed, start point or look-at.
        /// </summary>
        public void Use(Body body)
        {
            CircleSkillEffectorData cData = new CircleSkillEffectorData();
            cData.body = body;
            cData.prop = CreateEffect();
            propDictionary.Add(cData.prop, cData);
        }

        /// <summary>
        /// Turns on the pull for all later ticks of every prop of this effector. No shown code
        /// turns it off again.
        /// </summary>
        public void Gravitation(float gravitationForce)
        {
            isGravitation = true;
            this.gravitationForce = gravitationForce;
        }

        public override void Update()
        {
            // Forwards each frame to every record's Update. Props from Use(Vector3) are not in
            // this dictionary, so they are not advanced.
            foreach (KeyValuePair<GameProp, CircleSkillEffectorData> item in propDictionary)
            {
                item.Value.Update();
            }
        }

        private void OnTimeFrameHandle(GameProp prop)
        {
            // Looks up colliders on the role's enemy layers within radius world units of the
            // prop's current position.
            Collider2D[] colliderArr = Physics2D.OverlapCircleAll(prop.transform.position, radius, skill.role.enemy);
            List<Body> bodys = new List<Body>();
            foreach (Collider2D collider in colliderArr)
            {
                if (collider != null)
                {
                    Body body = collider.GetComponent<Body>();
                    if (body != null)
                    {
                        skill.Hurt(body, attack, 0, 0);
                        // Runs the overridable hook after the damage is applied.
                        OnTimeFrameHurt(body);
                        bodys.Add(body);
                        if (isGravitation)
                        {
                            // Skips the pull for roles that are immune to Irresistible or Move.
                            if (!body.role.HasImmune(RoleLimitType.Irresistible) && !body.role.HasImmune(RoleLimitType.Move))
                            {
                                // A MovePoint is added only if none exists, so overlapping circles
                                // or repeated ticks do not stack pulls. An existing pull keeps its
                                // first point.
                                if (body.role.gameObject.GetComponent<MovePoint>() == null)
                                {
                                    body.role.gameObject.AddComponent<MovePoint>().SetPoint(prop.transform.position, gravitationForce);
                                }
                            }
                        }
                    }
                }
            }
            // Raised on every tick, even when the list is empty.
            onHitBodys?.Invoke(bodys);
        }

        /// <summary>
        /// 造成伤害
        /// </summary>
        protected virtual void OnTimeFrameHurt(Body body)
        {
            // The base version only raises onHitBody, so an override must call base to keep that
            // event.
            onHitBody?.Invoke(body);
        }

        public void EffectDeadHandle(GameProp prop)
        {
            // Collects the bodies still inside the circle as the prop ends. They are reported
            // through onEndBodys before the prop is unregistered.
            Collider2D[] colliders = Physics2D.OverlapCircleAll(prop.transform.position, radius, skill.role.enemy);
            List<Body> bodys = new List<Body>();
            foreach (Collider2D collider in colliders)
            {
                if (collider != null)
                {
                    Body body = collider.GetComponent<Body>();
                    if (body != null)
                    {
                        bodys.Add(body);
                    }
                }
            }
            onEndBodys?.Invoke(bodys);
            propList.Remove(prop);
            propDictionary.Remove(prop);
            // Clears all listeners so the dying prop sends nothing further to this effector.
            prop.onTriggerEnter.RemoveAllListeners();
            prop.onTriggerExit.RemoveAllListeners();
            prop.onDestroy.RemoveAllListeners();
            prop.onTimeFrame.RemoveAllListeners();
            // Fires once per prop, so several overlapping circles raise onEnd several times.
            onEnd?.Invoke();
        }
    }
}

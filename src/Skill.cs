/*
 * Defines the effector classes that hold a skill's stat bonuses and push them onto its role. The
 * attack and defense effectors each list one float per stat. Their tip builds one line for every
 * non-zero stat, and their Use calls skill.SetRoleProperty only for those stats. SkillEffector is
 * the base class. It holds the callbacks that skills attach, a GUID id made per instance, the
 * resource name of the effect, and a timer that calls CycleLoop on a fixed interval for a set
 * number of times or without limit.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 攻击属性技能效果器
/// </summary>
public class AttackPropertySkillEffector : SkillEffector
{
    //===属性列表===
    public float attack;//攻击力
    public float criticalChance;//暴击率
    public float criticalDamage;//暴击伤害
    public float speed;//攻速
    public float ballLife;//弹射
    /// <summary>
    /// The four elemental fields are damage bonuses and appear in tip as percentages.
    /// </summary>
    public float physical;
    public float fire;
    public float ice;
    public float thunder;

    public override string tip
    {   
        get
        {
            // Each zero field adds an empty string, and TrimEnd drops the final newline; with
            // attack 0.3 and every other field zero, the result is a single line with no line
            // break.
            return ((this.attack == 0 ? "" : "攻击力提高" + this.attack.P(100).T() + "\n") +
            (this.criticalChance == 0 ? "" : "暴击率提高" + this.criticalChance.P(100).T() + "\n") +
            (this.criticalDamage == 0 ? "" : "暴击伤害提高" + this.criticalDamage.P(100).T() + "\n") +
            (this.speed == 0 ? "" : "攻击速度提高" + this.speed.P(100).T() + "\n") +
            (this.ballLife == 0 ? "" : "小球弹射提高" + this.ballLife.T() + "\n") +
            (this.physical == 0 ? "" : "物理伤害提高" + this.physical.P(100).T()+ "\n") +
            (this.fire == 0 ? "" : "火焰伤害提高" + this.fire.P(100).T()+ "\n") +
            (this.ice == 0 ? "" : "冰霜伤害提高" + this.ice.P(100).T()+ "\n") +
            (this.thunder == 0 ? "" : "闪电伤害提高" + this.thunder.P(100).T()+ "\n")).TrimEnd("\n\r".ToCharArray());
        }
    }
    /// <summary>
    /// Only non-zero stats are sent to the role. Attack and attack speed pass true (rates); the
    /// elemental attacks and ballLife pass false, and ballLife is shown as a flat number while the
    /// others are percentages.
    /// </summary>
    public void Use()
    {
        if (this.attack != 0)
        {
            this.skill.SetRoleProperty("attack", this.attack, true);
        }
        if (this.criticalChance != 0)
        {
            // Critical chance and critical damage use the two-argument call, which leaves the
            // third parameter at its default.
            this.skill.SetRoleProperty("criticalChance", this.criticalChance);
        }
        if (this.criticalDamage != 0)
        {
            this.skill.SetRoleProperty("criticalDamage", this.criticalDamage);
        }
        if (this.speed != 0)
        {
            this.skill.SetRoleProperty("attackSpeed", this.speed, true);
        }
        if (this.ballLife != 0)
        {
            this.skill.SetRoleProperty("ballLife", this.ballLife,false);
        }   
        if (this.physical != 0)
        {
            this.skill.SetRoleProperty("physicalAttack", this.physical, false);
        }
        if (this.fire != 0)
        {
            this.skill.SetRoleProperty("fireAttack", this.fire, false);
        }
        if (this.ice != 0)
        {
            this.skill.SetRoleProperty("iceAttack", this.ice, false);
        }
        if (this.thunder != 0)
        {
            this.skill.SetRoleProperty("thunderAttack", this.thunder, false);
        }
    }
}
/// <summary>
/// 防御属性技能效果器
/// </summary>
public class DefensePropertySkillEffector : SkillEffector
{
    //===属性列表===
    public float maxHP;//最大生命
    public float cureHP;//恢复
    public float blockRate;//格挡
    public float blockValue;//格挡值
    public float dodge;//闪避值
    /// <summary>
    /// Defense and the four resistance fields are flat values and are shown in tip without P(100).
    /// </summary>
    public float defense;
    public float physical;
    public float fire;
    public float ice;
    public float thunder;
    public float addCure;
    public float beCure;

    public override string tip
    {
        get
        {
            // maxHP, blockRate, blockValue, dodge, addCure and beCure are shown as percentages;
            // cureHP, defense and the resistances are shown as plain numbers.
            return ((this.maxHP == 0 ? "" : "最大生命值提高" + this.maxHP.P(100).T() + "\n") +
            (this.cureHP == 0 ? "" : "每秒回复生命值提高" + this.cureHP.T() + "\n") +
            (this.blockRate == 0 ? "" : "格挡率提高" + this.blockRate.P(100).T() + "\n") +
            (this.blockValue == 0 ? "" : "格挡值提高" + this.blockValue.P(100).T() + "\n") +
            (this.dodge == 0 ? "" : "闪避提高" + this.dodge.P(100).T() + "\n") +
            (this.defense == 0 ? "" : "防御提高" + this.defense.T() + "\n") +
            (this.physical == 0 ? "" : "物理抗性提高" + this.physical.T() + "\n") +
            (this.fire == 0 ? "" : "火焰抗性提高" + this.fire.T() + "\n") +
            (this.ice == 0 ? "" : "冰霜抗性提高" + this.ice.T() + "\n") +
            (this.thunder == 0 ? "" : "闪电抗性提高" + this.thunder.T() + "\n") +
            (this.addCure == 0 ? "" : "治疗效果提高" + this.addCure.P(100).T() + "\n") +
            (this.beCure == 0 ? "" : "受到治疗效果提高" + this.beCure.P(100).T() + "\n")).TrimEnd("\n\r".ToCharArray());
        }
    }
    public void Use()
    {
        if (this.maxHP != 0)
        {
            // Only maxHP passes true in this class; the block and dodge calls below use the
            // two-argument form.
            this.skill.SetRoleProperty("maxHP", this.maxHP, true);
        }
        if (this.cureHP != 0)
        {
            this.skill.SetRoleProperty("cureHP", this.cureHP, false);
        }
        if (this.blockRate != 0)
        {
            this.skill.SetRoleProperty("blockRate", this.blockRate);
        }
        if (this.blockValue != 0)
        {
            this.skill.SetRoleProperty("blockValue", this.blockValue);
        }
        if (this.dodge != 0)
        {
            this.skill.SetRoleProperty("dodge", this.dodge);
        }
        if (this.defense != 0)
        {
            this.skill.SetRoleProperty("defense", this.defense, false);
        }
        if (this.physical != 0)
        {
            this.skill.SetRoleProperty("physicalResistance", this.physical, false);
        }
        if (this.fire != 0)
        {
            this.skill.SetRoleProperty("fireResistance", this.fire, false);
        }
        if (this.ice != 0)
        {
            this.skill.SetRoleProperty("iceResistance", this.ice, false);
        }
        if (this.thunder != 0)
        {
            this.skill.SetRoleProperty("thunderResistance", this.thunder, false);
        }
        if (this.addCure != 0)
        {
            this.skill.SetRoleProperty("addCure", this.addCure, false);
        }
        if (this.beCure != 0)
        {
            this.skill.SetRoleProperty("beCure", this.beCure, false);
        }
    }
}
/// <summary>
/// 治疗属性技能效果器
/// </summary>
public class TreatmentPropertySkillEffector : SkillEffector
{
    /// <summary>
    /// This can only be set through Init.
    /// </summary>
    private float addCure;//治疗效果

    public override string tip
    {
        get
        {
            // There is only one field, so the tip is either empty or a single line ending in a
            // newline.
            return (this.addCure == 0 ? "" : "治疗效果提高" + this.addCure.P(100).T() + "\n") ;
        }
    }

    public void Init(float addCure = 0)
    {
        // Calling Init with no argument sets addCure to 0, which makes Use do nothing.
        this.addCure = addCure;
    }
    public void Use()
    {
        if (this.addCure != 0)
        {
            this.skill.SetRoleProperty("addCure", this.addCure);
        }
    }
}
public class SkillEffector
{
    public Action onEnd;//技能完成时调用
    public Action<Vector2> onUsePoint;

    public Action<Body> onHitBody; //每轮 攻击到单体
    public Action<Body> onEndBody; //攻击结束 攻击到单体

    public Action<List<Body>> onHitBodys; //每轮 攻击到一组单位
    public Action<List<Body>> onEndBodys; //攻击结束 攻击到一组单位

    public Action<List<HurtData>> onHurtDatas; //攻击结束 获取本次造成的最终伤害

    /// <summary>
    /// A value of -1 means the cycle never stops on its own, because CycleUpdate only counts passes
    /// when cycleCount is not -1.
    /// </summary>
    protected int cycleCount = -1;
    /// <summary>
    /// The number of seconds between two CycleLoop calls.
    /// </summary>
    protected float cycleTime;
    /// <summary>
    /// CycleUpdate does nothing while this is false; after the last counted pass, CycleUpdate sets
    /// it back to false.
    /// </summary>
    protected bool isCycleLoop;

    public Skill skill;

    public string id;

    /// <summary>
    /// These counters are private, so subclasses control the cycle only through the three protected
    /// fields above.
    /// </summary>
    private int cycleCurrentCount;
    private float cycleCurrentTime;

    public string effectObject = "";//调用的预设资源名称

    public virtual string tip
    {
        get
        {
            return "";
        }
    }

    public SkillEffector()
    {
        // Each effector gets a new GUID, so two instances never share an id.
        this.id = NumberUtils.GetGuid();
    }
    /// <summary>
    /// 循环帧更新
    /// </summary>
    public virtual void Update()
    {
        // An override that skips base.Update also stops the cycle timer.
        this.CycleUpdate();
    }
    /// <summary>
    /// 循环效果帧更新
    /// </summary>
    private void CycleUpdate()
    {
        if (this.isCycleLoop)
        {//循环效果更新
            // With cycleTime 0.5 and cycleCount 3, CycleLoop runs about every half second, three
            // times, and then the loop turns itself off.
            this.cycleCurrentTime += Time.deltaTime;
            if (this.cycleCurrentTime >= this.cycleTime)
            {
                this.CycleLoop();

                if (this.cycleCount != -1)
                {
                    this.cycleCurrentCount++;
                    if (this.cycleCurrentCount >= this.cycleCount)
                    {
                        this.isCycleLoop = false;
                        // The pass counter is reset to zero, so turning the loop back on runs the
                        // full count again.
                        this.cycleCurrentCount = 0;
                    }
                }

                // The timer is reset to zero rather than reduced by cycleTime, so the extra time
                // from the frame that crossed the interval is lost.
                this.cycleCurrentTime = 0;
            }
        }
    }
    protected virtual void CycleLoop()
    {
    }
    /// <summary>
    /// 构建一个预设
    /// </summary>
    /// <param name="url">预设url</param>
    /// <param name="point">位置</param>
    /// <param name="destroyTime">存在时间(-1表示永久存在)</param>
    /// <param name="triggerFun">触发函数</param>
    /// <returns></returns>
    protected GameProp CreateEffect(string url, Vector3 point, float destroyTime = -1, UnityEngine.Events.UnityAction<GameProp, Collider2D> triggerFun = null)
    {
        // The object is created under the scene's effectBox, so the position set below is local to
        // that container.
        GameObject eff = ObjectProp.Instantiate(url, MonoSingleton<SceneManager>.Instance.effectBox, "");
        GameProp p = eff.AddComponent<GameProp>();
        if (triggerFun != null)
        {
            p.onTriggerEnter.AddListener(triggerFun);
        }
        // Zero acts like -1 here: only a positive time schedules the object's destruction.
        if (destroyTime > 0)
        {
            UnityEngine.Object.Destroy(p.gameObject, destroyTime);
        }
        eff.transform.localPosition = point;
        return p;
    }
    /// <summary>
    /// 当前场景的角色列表
    /// </summary>
    /// <value>The body list.</value>
    public List<Body> bodyList
    {
        get
        {
            // Returns null when no mission is running, so callers must check before they iterate.
            return MonoSingleton<MissionManager>.Instance.currentMission != null ? MonoSingleton<MissionManager>.Instance.currentMission.bodyList : null;
        }
    }
    /// <summary>
    /// 清除事件
    /// </summary>
    public virtual void DestroyEvent()
    {
        // Only the callbacks are cleared; the cycle state, the id and effectObject keep their
        // values.
        this.onEnd = null;
        this.onHitBody = null;
        this.onHitBodys = null;
        this.onEndBody = null;
        this.onEndBodys = null;
        this.onHurtDatas = null;
        this.onUsePoint = null;
    }
}

/*
 * Fires SE.sprayFire from the caster's main body in OnAttackBefore and, depending on the "pet" and
 * "petAll" values, extra sprays from surviving allies. PropertyHandle sets the keyed values,
 * initialises SE.sprayFire with them, wires its onHitBody to SprayFireyHit, and on its first run
 * builds a pool of 15 extra effectors. Subclasses call base.PropertyHandle first, then overwrite
 * values and re-Init SE.sprayFire, and may override SprayFireyHit to add on-hit effects.
 */
using System.Collections.Generic;

public class Skill_C008001 : Skill
{
    /// <summary>
    /// Pool of ally effectors. It is built once and re-initialised before every Use, so it follows
    /// the current "attack1", "time1" and "interval1" values rather than the ones it was created
    /// with.
    /// </summary>
    private Assets.Scripts.Manager.Skill.Effector.SprayFireSkillEffector[] sfses;

    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C008001_Name");}} 
    #region 动态Tip
    public override string valueTips { 
        get{
            return Extension.L("Skill_C008001_Tip" , new string[]{
                    Extension.T(Extension.P(K(K_AttackBeforePR).value)),
                    SE.sprayFire.tip,
                });
            
        }
    }

    #endregion 动态Tip
    #endregion 技能描述

    #region 使用单位仓库
    protected override List<string> unitStorehouse {
        get {
            var list = new List<string>();
            list.Add("U008000");
            list.Add("U008001");
            return list;
        }
    } 
    #endregion 使用单位仓库

    #region 技能属性
    protected override void PropertyHandle() {
        /*** 属性表 User_Skill__SkillPropertyData ***/
        K(K_AttackBeforePR).baseValue = 0.1f;
        // Example: at level 5 this gives 5*0.02+0.5 = 0.6.
        K("attack1").baseValue = level*0.02f+0.5f;
        K("time1").baseValue = 1f;
        K("interval1").baseValue = 0.2f;
        SE.sprayFire.Init(K("attack1").value,K("time1").value,K("interval1").value);
        SE.sprayFire.onHitBody = SprayFireyHit;
        SE.sprayFire.effectObject = Effect.SprayFire;
        K("pet").baseValue = 0f;
        K("petAll").baseValue = 0f;
        // The null check stops later PropertyHandle calls from rebuilding the pool. The pooled
        // effectors get skill and effectObject here but no onHitBody; only SE.sprayFire is wired
        // to SprayFireyHit.
        if(sfses == null){
            sfses = new Assets.Scripts.Manager.Skill.Effector.SprayFireSkillEffector[15];
            for(int i = 0; i < sfses.Length; i++){
                var effector = new Assets.Scripts.Manager.Skill.Effector.SprayFireSkillEffector();
                effector.Init(K("attack1").value,K("time1").value,K("interval1").value);
                effector.effectObject = Effect.SprayFire;
                effector.skill = this;
                sfses[i] = effector;
            }
        }
    }
    #endregion 技能属性

    #region 技能核心代码块
    protected override void OnAttackBefore()
    {
        SE.sprayFire.Use(role.mainBody);
        List<Body> allies = MissionManager.GetAllSurvivalAlly(false);
        if(allies.Count == 0){
            return;
        }
        // This is an exact comparison with 1. When it matches, each surviving ally gets the pooled
        // effector at the same index as the ally's position in the list.
        if(K("petAll").value == 1f){
            for(int i = 0; i < allies.Count; i++){
                sfses[i].Init(K("attack1").value,K("time1").value,K("interval1").value);
                sfses[i].Use(allies[i]);
            }
            return;
        }
        // Otherwise "pet" is the loop bound for repeat sprays from sfses[0], each aimed at an ally
        // picked by Random.Range over 0..Count-1. With pet 0 nothing happens; with pet 1 (C008004)
        // one ally sprays.
        for(int i = 0; i < K("pet").value; i++){
            sfses[0].Init(K("attack1").value,K("time1").value,K("interval1").value);
            sfses[0].Use(allies[UnityEngine.Random.Range(0,allies.Count)]);
        }
    }
    /// <summary>
    /// Empty hook called through SE.sprayFire.onHitBody; C008002 overrides it.
    /// </summary>
    protected virtual void SprayFireyHit(Body body)
    {

    }

    #endregion 技能核心代码块
}

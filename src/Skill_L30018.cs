/*
 * On each enemy kill, a chance check on rate (0.05 per level) gates the effect; on success, one
 * skill is picked at random from the player's skill list and has 1 added to its cooling value.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
//消灭怪物有概率减少随机技能冷却时间
public class Skill_L30018 : Skill
{
    public static new string Name { get { return "法力涌动"; } }
    public override string valueTips { get { return "消灭敌人有" + SP("rate") + "的概率使用随机技能的冷却时间减少" + T(1) + "秒"; } }
    protected override void PropertyHandle()
    {
        K("rate").baseValue = 0.05f * level;
    }
    protected override void OnKillEnemy(HurtData data)
    {
        if (!R(K("rate").value)) { return; }
        List<Skill> tempList = new List<Skill>();
        foreach (Skill skill in player.skillCardController.skillList)
        {
            // Only skills that are cooling and have a positive cooldown qualify; if none qualify,
            // nothing changes.
            if (skill.isCooling == true && skill.cooldown > 0)
            {
                tempList.Add(skill);
            }
        }
        if (tempList.Count > 0)
        {
            // Random.Range with int bounds excludes the upper bound, so the index stays within 0
            // to Count-1.
            tempList[UnityEngine.Random.Range(0, tempList.Count)].cooling += 1;
        }
    }
}

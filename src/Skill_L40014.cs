/*
 * When CycleLoop runs (cycleTime 2, isCycleLoop true), it collects the pets in row 2. Each of them
 * gets a new Buff whose criticalChance and criticalDamage amounts are multiplied by the number of
 * such pets.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
//强化中排
public class Skill_L40014 : Skill
{
    public static new string Name { get { return "强化中排"; } }
    public override string valueTips { get { return "每有一个中排宠物，所有中排宠物暴击率提高" + SP("criticalChance") + "，暴击伤害提高" + SP("criticalDamage"); } }
    protected override void PropertyHandle()
    {
        // Base values are 0.03 critical chance and 1 critical damage per level.
        K("criticalChance").baseValue = 0.03f * level;
        K("criticalDamage").baseValue = 1f * level; 
        cycleTime = 2;
        isCycleLoop = true;
    }
    protected override void CycleLoop()
    {
        List<Pet> tempList = new List<Pet>();
        foreach (Pet pet in petList)
        {
            // Only pets with battlePosition.y equal to 2, the middle row, are counted.
            if (pet.battlePosition.y == 2) { tempList.Add(pet); }
        }
        // With no pet in row 2, no buff is created at all.
        if (tempList.Count > 0)
        {
            foreach (Pet pet in tempList)
            {
                Buff temp = new Buff(this, 2);
                // Level 1 with two such pets gives criticalChance 0.03×2=0.06 and criticalDamage
                // 1×2=2.
                temp.SetProperty("criticalChance", K("criticalChance").value * tempList.Count, false);
                temp.SetProperty("criticalDamage", K("criticalDamage").value * tempList.Count, false);
                pet.mainBody.buffController.AddBuff(temp);
            }
        }
    }
}

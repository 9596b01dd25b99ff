/*
 * When CycleLoop runs (cycleTime 2, isCycleLoop true), it collects the pets whose battle position
 * y is 1. Each of them gets a new Buff whose maxHP and defense amounts scale with how many such
 * pets there are.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
//强化前排
public class Skill_L40013 : Skill
{
    public static new string Name { get { return "强化前排"; } }
    public override string valueTips { get { return "每有一个前排宠物，所有前排宠物最大生命值提高" + SP("hp") + "，防御提高" + S("defense"); } }
    protected override void PropertyHandle()
    {
        // Base values are 0.2 hp and 200 defense per level.
        K("hp").baseValue = 0.20f * level;
        K("defense").baseValue = 200 * level;
        cycleTime = 2;
        isCycleLoop = true;
    }
    protected override void CycleLoop()
    {
        List<Pet> tempList = new List<Pet>();
        foreach (Pet pet in petList)
        {
            if (pet.battlePosition.y == 1) { tempList.Add(pet); }
        }
        // With no pet in row 1, no buff is created at all.
        if (tempList.Count > 0)
        {
            foreach (Pet pet in tempList)
            {
                Buff temp = new Buff(this, 2);
                // Level 2 with three such pets gives maxHP 0.4×3=1.2 and defense 400×3=1200.
                temp.SetProperty("maxHP", K("hp").value * tempList.Count, true);
                temp.SetDefense(K("defense").value * tempList.Count);
                pet.mainBody.buffController.AddBuff(temp);
            }
        }
    }
}

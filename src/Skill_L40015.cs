using UnityEngine;
using System.Collections.Generic;
//强化后排
public class Skill_L40015 : Skill
{
    public static new string Name { get { return "强化后排"; } }
    public override string valueTips { get { return "每有一个后排宠物，所有后排宠物攻击提高" + SP("attack") + "，攻击速度提高" + SP("attackSpeed"); } }
    protected override void PropertyHandle()
    {
        // Per-level values that feed the tooltip through SP.
        K("attack").baseValue = 0.20f * level;
        K("attackSpeed").baseValue = 0.1f * level; 
        // Reapplied every 2 seconds to match the buff duration.
        cycleTime = 2;
        isCycleLoop = true;
    }
    protected override void CycleLoop()
    {
        List<Pet> tempList = new List<Pet>();
        foreach (Pet pet in petList)
        {
            // Only pets with battlePosition.y equal to 3, the back row, are counted.
            if (pet.battlePosition.y == 3) { tempList.Add(pet); }
        }
        if (tempList.Count > 0)
        {
            foreach (Pet pet in tempList)
            {
                Buff temp = new Buff(this, 2);
                // The buff reads the attack keys set above, scaled by the count as rates.
                temp.SetProperty("attack", K("attack").value * tempList.Count, true);
                temp.SetProperty("attackSpeed", K("attackSpeed").value * tempList.Count, true);
                pet.mainBody.buffController.AddBuff(temp);
            }
        }
    }
}

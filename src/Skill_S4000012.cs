/*
 * Grants a 100% dodge buff on a timer and removes it after a dodge. CycleLoop runs every time
 * seconds, 5 by default, and when count is 0 it refills count and adds a 9999-second buff under a
 * fixed id. OnDodgeSelf removes that buff by the same id.
 */
using UnityEngine;

/// <summary>
/// 幻影斗篷
/// </summary>
public class Skill_S4000012 : Skill
{
    /// <summary>
    /// Dodges left before the buff is removed; zero lets the next cycle add it again.
    /// </summary>
    private int count;

    public static string Name => "幻影斗篷";

    public override string valueTips => $"每{this.K("time").value.T()}秒赋予100%闪避，成功闪避后移除该效果";

    protected override void PropertyHandle()
    {
        this.K("time").baseValue = 5;
        this.K("max").baseValue = 1;
        cycleTime = K("time").value;
        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        if (count == 0)
        {
            count = (int)K("max").value;
            Buff bf = new Buff(this, 9999);
            bf.id = uniqueID + "_" + this.id;
            bf.SetProperty("dodge", 1, false);
            this.role.mainBody.buffController.AddBuff(bf);
        }
    }
    protected override void OnDodgeSelf(HurtData data)
    {
        if (count <= 0) return;
        count--;
        if (count <= 0)
        {
            this.role.mainBody.buffController.RemoveBuff(uniqueID + "_" + this.id);
        }
    }
}

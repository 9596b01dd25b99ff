/*
 * Each pet death raises a running count and replaces the role's buff tagged with this skill's id
 * by a fresh one.
 */
using UnityEngine;
//死亡加攻
public class Skill_L40016 : Skill
{
    public static new string Name { get { return "死亡加攻"; } }
    public override string valueTips { get { return "每死亡一个宠物，小鸡攻击力提高" + T(P(K("attack").value)); } }
    protected override void PropertyHandle()
    {
        K("attack").baseValue = 0.2f * level;
    }
    /// <summary>
    /// The count is kept for the life of this skill object and is not reset here.
    /// </summary>
    int count = 0;
    protected override void OnDyingPet(HurtData data)
    {
        count++;
        // Removing the old buff by id first keeps a single buff whose attack is recomputed, so
        // level 2 on the third death gives 0.4×3=1.2.
        role.mainBody.buffController.RemoveBuff(id);
        Buff temp = new Buff(role, 9999);
        temp.id = id;
        temp.SetAttack(K("attack").value * count);
        role.mainBody.buffController.AddBuff(temp);
    }
}

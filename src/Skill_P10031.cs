/*
 * Writes the role property beAttackedCount from a K value of 0.49 plus 0.01 per level, with
 * baseValueMax 10. Level 1 gives 0.5, which the tip shows through SN.
 */
using System.Numerics;
using UnityEngine.Events;

public class Skill_P10031 : Skill
{
    public static string Name => "减少复活时间";

    protected override void PropertyHandle()
    {
        K("beAttackedCount").baseValue = level * 0.01f + 0.49f;
        K("beAttackedCount").baseValueMax = 10f;
        SetRoleProperty("beAttackedCount", K("beAttackedCount").value);
    }

    public override string valueTips => "减少复活时间" + SN(K("beAttackedCount").value.P(100f));
}

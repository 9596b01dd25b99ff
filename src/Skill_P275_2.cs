/// <summary>
/// Implements a halo that grants physical resistance, ice resistance and defense. PropertyHandle
/// sets these three values and the halo type, then runs the base HaloSkill setup. UpdateBuff builds
/// a fresh buff lasting delTime for each buff controller it receives.
/// </summary>
public class Skill_P275_2 : HaloSkill
{
    public static string Name
    {
        get
        {
            return "水汐光环";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"所有友方获得{K("physical").value.T()}物理抗性，" +
                $"{K("physical").value.T()}冰霜抗性，" +
                $"{K("defense").value.T()}防御";
        }
    }

    protected override void PropertyHandle()
    {
        K("physical").baseValue = level * 20 + 200;
        K("ice").baseValue = level * 20 + 200;
        // At level 2 defense is 3 + 4 = 7, and both resistances are 240.
        K("defense").baseValue = 3 + level * 2;
        K(haloType).baseValue = 123;
        // The base setup runs last, so it sees the values and halo type set above.
        base.PropertyHandle();
    }

    protected override void UpdateBuff(BuffController buffController)
    {
        // A new Buff is built on each call, so controllers never share one buff object.
        haloBuff = new Buff(this, delTime);
        haloBuff.id = uniqueID + "_" + id;
        haloBuff.SetProperty("physicalResistance", K("physical").value, false);
        haloBuff.SetProperty("iceResistance", K("ice").value, false);
        haloBuff.SetProperty("defense", K("defense").value, false);
        buffController.AddBuff(haloBuff);
    }
}

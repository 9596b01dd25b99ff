public class Skill_P395_3 : Skill
{
    public static string Name
    {
        get
        {
            return "冰霜体质";
        }
    }

    public override string valueTips
    {
        get
        {
            return SE.defense.tip ?? "";
        }
    }

    protected override void PropertyHandle()
    {
        K("Pr").baseValue = 0.05f;
        // These defense values only take effect once SE.defense.Use is called, which this method
        // does after setting them.
        SE.defense.maxHP = 0.2f + level * 0.2f;
        SE.defense.cureHP = 10 + level * 20;
        SE.defense.defense = level * 10 + 50;
        SE.defense.ice = 400;
        SE.defense.Use();
        SE.iceBlast.Init(0, 3, 0.5f);
    }

    protected override void OnHurtSelf(HurtData data)
    {
        // 5% chance on each hit taken to ice-blast the attacker.
        if (K("Pr").value.R() && data.attackRole != null)
        {
            SE.iceBlast.Use(data.attackRole.mainBody);
        }
    }
}

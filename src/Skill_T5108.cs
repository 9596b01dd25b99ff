/// <summary>
/// Equipment skill that, every cycle of 2, counts the scene's balls with life over 100. It turns
/// that count into an attack buff keyed by its id.
/// </summary>
public class Skill_T5108 : EquipSkill
{
    public static string Name {
        get { return "无限之球"; }
    }

    public override string valueTips
    {
        get
        {
            return "场上每存在一个无限球你的攻击提高" + SN(K("attack").value.P());
        }
    }

    protected override void PropertyHandle()
    {
        index = 1;
        // Example: level 3 gives 1.6, so two qualifying balls yield 3.2 attack.
        K("attack").baseValue = 1f + 0.2f * level;
        K("time").baseValue = 2;
        cycleTime = 2;
        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        // Before the first battle there is no scene and so no ball to count.
        if (MissionManager.Instance.currentScene == null) return;
        int count = 0;
        foreach (BaseBall ball in MissionManager.Instance.currentScene.ballList)
        {
            var ball1 = (Ball) ball;
            if (ball1.life > 100)
            {
                count += 1;
            }
        }
        
        // A new buff is added only when none with this id is active, so the ball count is read
        // into the buff once per buff lifetime. A count of zero still adds a buff with zero
        // attack.
        if (!role.buffController.HasBuff(id))
        {
            Buff buff = new Buff(this, K("time").value);
            buff.id = id;
            buff.SetProperty("attack", count * K("attack").value, true);
            role.buffController.AddBuff(buff);
        }
    }
}

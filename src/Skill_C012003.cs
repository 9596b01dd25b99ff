using static Extension;

/// <summary>
/// Third burning tier: it sets bigger values for the circle and the boom, then builds both again
/// using them.
/// </summary>
public class Skill_C012003 : Skill_C012002
{
    public static string Name
    {
        get
        {
            return L("Skill_C012003_Name");
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("time").baseValue = 5;
        K("burningAttack").baseValue = level * 0.1f + 0.3f;
        // At level 2, for example: 2 * 0.15 + 0.35 = 0.65.
        K("attack1").baseValue = level * 0.15f + 0.35f;

        K("boomAttack").baseValue = 1.2f + level * 0.1f;

        // This runs after the base call has already built the circle and the boom, so they have to
        // be built again here or they keep the old attack1 and boomAttack.
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        SE.boom.Init(4f, K("boomAttack").value, 0, 0);
    }
}

/*
 * Fifth burning tier: it keeps C012004's hit handler and only raises the K values, rebuilding the
 * circle and boom afterwards.
 */
using static Extension;

public class Skill_C012005 : Skill_C012004
{
    public static string Name
    {
        get
        {
            return L("Skill_C012005_Name");
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("time").baseValue = 6;
        // At level 1 this is 0.3 + 0.3 = 0.6, read by the inherited OnHitBodys at each hit.
        K("burningAttack").baseValue = level * 0.3f + 0.3f;
        K("fire").baseValue = -300;
        K("attack1").baseValue = level * 0.1f + 0.35f;
        K("boomAttack").baseValue = 1.5f + level * 0.1f;

        // Built again because attack1, boomAttack and time have changed after the base call.
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        SE.boom.Init(4f, K("boomAttack").value, 0, 0);
    }
}

/// <summary>
/// 炎爆术
/// </summary>
[SkillInfo(SkillPartType.Boss, "b2001", "b2001_1", 1)]
public class Skill_M120011 : Skill
{
    public static string Name { get { return "炎爆术"; } }

    public override string valueTips { get { return "炎爆术"; } }


    protected override void PropertyHandle()
    {
        fire = 1;
        autoUse = true;

        K(K_Cooldown).baseValue = 3f;

        K("radius1").baseValue = 8;
        K("interval1").baseValue = 1f;
        K("continueTime1").baseValue = 4;
        K("attack1").baseValue = 5;

        K("boomAttack").baseValue = 10;

        // SE.circle takes radius 8, continue time 4, interval 1 and attack 5 from the K values
        // above, so those assignments must run first.
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        SE.circle.effectObject = Effect.FireBall;


        // The boom has radius 4 and uses boomAttack (10).
        SE.boom.Init(4, K("boomAttack").value, 0, 0);
        SE.boom.effectObject = Effect.FireBoom5_2;
    }

    protected override void UseHandle()
    {
        // The circle runs between the player's effectPoint and the role's effectPoint, with 21.
        // Each callback sets off the boom at data.targetPoint.
        SE.circle.Use(player.mainBody.effectPoint, role.mainBody.effectPoint, 21, (data) =>
        {
            SE.boom.Use(data.targetPoint);
        });
    }
}

using UnityEngine;

/// <summary>
/// When the role is injured and the K("Pr") check passes, SE.boom goes off at the role's effect
/// point. Its onHitBodys callback gives each hit body a buff of duration 5 with SetMiss(0.5).
/// PropertyHandle sets the radius to 10 and the damage rate to 0.2 per level.
/// </summary>
public class Skill_P409_4 : Skill
{
    public static string Name
    {
        get
        {
            return "狼嚎";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"受到攻击时有{K("Pr").value.P().T()}的概率发出吼叫，" +
                $"{SE.boom.tip}并使敌人{0.5f.P().T()}攻击丢失，持续{"5".T()}秒";
        }
    }

    protected override void PropertyHandle()
    {
        ice = 1;
        K("Pr").baseValue = 0.05f;
        SE.boom.Init(
            radius: 10,
            damageRate: level * 0.2f,
            speedTime: 0,
            stunTime: 0
        );
        SE.boom.effectObject = Effect.IceRadiation;
        SE.boom.onHitBodys = list =>
        {
            foreach (var body in list)
            {
                // A new Buff is built for each hit body, so no two targets share one buff object.
                var buff = new Buff(this, 5);
                buff.SetMiss(0.5f);
                // This buff goes to the body's own controller, whereas Skill_P294_1 adds its
                // debuff through body.role.
                body.buffController.AddBuff(buff);
            }
        };
    }

    protected override void OnInjuredSelf(HurtData data)
    {
        if (K("Pr").value.R())
        {
            SE.boom.Use(role.mainBody.effectPoint);
        }
    }
}

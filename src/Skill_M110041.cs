/*
 * Fires a boss volley. UseHandle arms it, and Loop then spawns one bullet every Time (0.25 s)
 * until Count (10) bullets are out. Each bullet's onHit hurts attack-layer bodies for AttackRate
 * 4. The cooldown starts at 5 and a looping cycle lowers it by 0.3.
 */
using UnityEngine;

[SkillInfo(SkillPartType.Boss, "b1004", "b1004_1", 1)]
public class Skill_M110041 : Skill
{
    public static string Name { get { return "发射"; } }

    public override string valueTips { get { return "发射"; } }
    protected override void PropertyHandle()
    {
        fire = 1;

        autoUse = true;
        shoot = false;

        K("AttackRate").baseValue = 4;

        K("Count").baseValue = 10;

        K("Time").baseValue = .25f;

        K(K_Cooldown).baseValue = 5;

        cycleCount = 10;
        cycleTime = 6;
        isCycleLoop = true;
    }
    protected override void CycleLoop()
    {
        // Each cycle lowers the cooldown from 5 to 4.7, then to 4.4, and so on.
        K(K_Cooldown).baseValue -= .3f;
    }

    bool shoot;
    float currentTime;
    int count;
    protected override void UseHandle()
    {
        shoot = true;
        count = 0;
        currentTime = 0;
    }

    Rect rect { get { return skillRect.rect; } }

    protected override void Loop()
    {
        if (shoot)
        {
            currentTime += Time.deltaTime;

            if (currentTime >= K("Time").value)
            {
                var o = ObjectProp.Instantiate("Effect/Skill/Boss/b1004/Skill_1004_Bullet", skillRect, "");
                
                o.GetComponent<MonsterSkill_110041_Bullet>().onHit.AddListener((body) =>
                {
                    if (body && IsAttackLayer(body.gameObject))
                    {
                        Hurt(body, K("AttackRate").value, 0, 0);
                    }
                });

                // Resetting to 0 drops any time left over past the threshold.
                currentTime = 0;

                // x spans the rect's full width, and y spans from its vertical centre down to
                // yMin.
                o.transform.localPosition = new Vector2(Random.Range(rect.xMax, rect.xMin), Random.Range(rect.yMax - rect.height / 2, rect.yMin));

                count++;
            }

            // With Count 10 and Time 0.25, a volley lasts about 2.5 seconds.
            if (count >= K("Count").value)
            {
                shoot = false;
            }
        }
    }
}

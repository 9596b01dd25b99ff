/*
 * Deals damage once per second: Loop adds frame time to time, and when it passes one second it
 * hurts every body in bodyList whose role sits above y = 0, for 0.3 × level attack.
 */
using UnityEngine;

public class Skill_S1004000 : Skill
{
    static public string Name { get { return "瘟疫瓶子"; } }

    public override string valueTips
    { get { return $"每秒对上半区的敌人造成{SN(Extension.P(K("attack").value, 100f))}的{hurtElement.E}伤害"; } }

    float time = 0;

    protected override void PropertyHandle()
    {
        K("attack").baseValue = 0.3f * level;
        time = 0;
    }

    protected override void Loop()
    {
        time += Time.deltaTime;

        if (time > 1)
        {
            // Setting time back to zero drops any time past one second. A 1.02 s total starts the
            // next count from 0, not 0.02.
            time = 0;

            foreach (var b in bodyList)
            {
                Debug.Log(b.role.transform.position.y);
                if (b.role.transform.position.y > 0)
                {
                    Hurt(b, K("attack").value);
                }
            }
        }
    }
}

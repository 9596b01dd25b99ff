/*
 * Equipment skill that stacks defense as the role takes hits. Each hit resets a timer, raises
 * count up to K("count"), and replaces the id-keyed buff with one giving defense times K("def")
 * times count. At the cap the buff also adds cureRateHP of K("hp"). Loop advances the timer by
 * frame time and clears count once K("time") passes without a hit.
 */
using UnityEngine;

public class Skill_T5117 : EquipSkill
{
    /// <summary>
    /// Current stacks, from 0 up to K("count").
    /// </summary>
    private int count;

    /// <summary>
    /// Seconds since the last hit, built up from Time.deltaTime.
    /// </summary>
    private float currentTime;

    public static string Name {
        get { return "受虐狂"; }
    }

    public override string valueTips
    {
        get
        {
            return "受到伤害增加" + K("def").value.P().T() + "的防御，持续" + K("time").value.T() + "秒，可叠加" + K("count").value.T() + "次\n当达到最大层时，每秒回复" + K("hp").value.P().T() + "最大生命值";
        }
    }

    protected override void PropertyHandle()
    {
        index = 3;
        K("def").baseValue = 0.1f;
        K("time").baseValue = 4f;
        K("count").baseValue = 20f;
        K("hp").baseValue = 0.05f;
    }

    protected override void OnInjuredSelf(HurtData data)
    {
        currentTime = 0;
        if (count < K("count").value)
        {
            count += 1;
        }
        AddDef();
    }

    private void AddDef()
    {
        // Removing first keeps a single buff with this id, and its duration restarts at K("time").
        role.buffController.RemoveBuff(id);
        Buff buff = new Buff(this, K("time").value);
        buff.id = id;
        // Example: 100 defense at 5 stacks gives 100 * 0.1 * 5 = 50.
        buff.SetDefense(role.property.defense.value * K("def").value * count);

        if (count >= K("count").value)
        {
            buff.SetProperty("cureRateHP", K("hp").value);
        }
        
        role.buffController.AddBuff(buff);
    }

    protected override void Loop()
    {
        currentTime += Time.deltaTime;
        if (currentTime >= K("time").value)
        {
            // Only count is cleared here; an existing buff runs on until it expires, and the next
            // hit starts again at 1 stack.
            count = 0;
        }
    }
}

/*
 * Implements quest-style skills that keep progress in the inherited task counter and switch
 * rewards on at fixed counts. The four elemental skills count kills of enemies carrying one buff
 * effect and set task1 and task2 when task reaches count1 and count2. Once task1 is set they boost
 * hits on that effect, and PropertyHandle turns task into an element attack bonus. Skill_R01000
 * counts kills made by its own strike after a perfect block, and Skill_R02001 counts frozen buffs
 * used. Hooks read values that PropertyHandle computes, so a new task count reaches them only
 * after PropertyHandle runs again.
 */
using System.Numerics;

/// <summary>
/// 消灭mob随机
/// </summary>
public class Skill_R00001 : Skill {
    /// <summary>
    /// These are latched flags: each is set once when task hits its threshold and nothing in this
    /// class clears it, so the reward stays on while task keeps growing.
    /// </summary>
    private bool task1 = false;
    private bool task2 = false;
    public static new string Name {
        get {
            return "冰霜之击";
        }
    }

    public override string valueTips {
        get {
            string s = "";

            // The tip decides completion with task >= count, while the hooks rely on the flags
            // that OnKillEnemy sets on exact equality.
            s += "任务：消灭带有冰霜的敌人后，提高" + K("addAttack").value.P().T();
            s += "冰霜伤害。（当前消灭" + task + "，提高" + (K("addAttack").value * task).P().T() + "冰霜伤害）\n\n";

            s += "奖励：消灭";
            s += K("count1").value.T() + "个" + (task >= K("count1").value ? "（完成）" : "") + "，";
            s += "对带有冰霜的敌人造成伤害提高" + K("roleAttack").value.P().T() + "\n\n";

            s += "奖励：消灭";
            s += K("count2").value.T() + "个" + (task >= K("count2").value ? "（完成）" : "") + "，";
            s += "冰霜伤害提高" + K("attack").value.P().T();

            return s;
        }
    }

    protected override void PropertyHandle()
    {
        // At level 5 each kill adds 0.005. At 2000 kills that totals 10, and at 5000 kills, with
        // task2 set, the call below passes 0.005 * 5000 + 10 = 35.
        K("addAttack").baseValue = level * 0.001f;
        // Thresholds and reward sizes are constants reset on every call; only addAttack depends on
        // level.
        K("count1").baseValue = 2000;
        K("count2").baseValue = 5000;
        K("roleAttack").baseValue = 5;
        K("attack").baseValue = 10;
        // Once task2 is set, the flat attack reward is added on top of the per-kill growth, and
        // both parts are rewritten together on every call.
        if (task2)
        {
            SetRoleProperty("iceAttack", K("addAttack").value * task + K("attack").value);
        }
        else
        {
            SetRoleProperty("iceAttack", K("addAttack").value * task);
        }
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        // Requires both the first reward and Frost on the target. The result of M replaces
        // data.attack for this hit only.
        if (task1 && Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Frost))
        {
            data.attack = data.attack.M(K("roleAttack").value);
        }
    }

    protected override void OnKillEnemy(HurtData data)
    {
        // Kills of targets without Frost leave task unchanged.
        if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Frost))
        {
            task++;
            // Each equality check fires once, on the kill that reaches the count. Since count1 is
            // below count2, task1 turns on before task2.
            if (task == K("count1").value)
            {
                task1 = true;
            }

            if (task == K("count2").value)
            {
                task2 = true;
            }
        }
    }
}
public class Skill_R00002 : Skill
{
    private bool task1 = false;
    private bool task2 = false;
    public static new string Name
    {
        get
        {
            return "烈焰之击";
        }
    }

    public override string valueTips
    {
        get
        {
            string s = "";

            s += "任务：消灭带有燃烧的敌人后，提高" + K("addAttack").value.P().T() + hurtElement.E;
            s += "伤害。（当前消灭" + task + "，提高" + (K("addAttack").value * task).P().T() + "火焰伤害）\n\n";

            s += "奖励：消灭";
            s += K("count1").value.T() + "个" + (task >= K("count1").value ? "（完成）" : "") + "，";
            s += "对带有燃烧的敌人造成伤害提高" + K("roleAttack").value.P().T() + "\n\n";

            s += "奖励：消灭";
            s += K("count2").value.T() + "个" + (task >= K("count2").value ? "（完成）" : "") + "，";
            s += "火焰伤害提高" + K("attack").value.P().T();

            return s;
        }
    }

    protected override void PropertyHandle()
    {
        // Sets the inherited fire field to 1 before the values are rebuilt; R00003 and R00004 do
        // the same with thunder and physical.
        fire = 1;
        // Same per-kill scaling as R00001, written to fireAttack instead of iceAttack.
        K("addAttack").baseValue = level*0.001f;
        K("count1").baseValue = 2000;
        K("count2").baseValue = 5000;
        K("roleAttack").baseValue = 5;
        K("attack").baseValue = 10;
        if (task2)
        {
            SetRoleProperty("fireAttack", K("addAttack").value * task+K("attack").value);
        }
        else
        {
            SetRoleProperty("fireAttack", K("addAttack").value * task);
        }
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        // Burning plays the role that Frost has in R00001.
        if (task1 && Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Burning))
        {
            data.attack = data.attack.M(K("roleAttack").value);
        }
    }

    protected override void OnKillEnemy(HurtData data)
    {
        // Only kills of Burning targets advance task.
        if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Burning))
        {
            task++;
            if (task == K("count1").value)
            {
                task1 = true;
            }

            if (task == K("count2").value)
            {
                task2 = true;
            }
        }
    }
}
public class Skill_R00003 : Skill
{
    private bool task1 = false;
    private bool task2 = false;
    public static new string Name
    {
        get
        {
            return "闪电之击";
        }
    }

    public override string valueTips
    {
        get
        {
            string s = "";

            s += "任务：消灭带有麻痹的敌人后，提高" + K("addAttack").value.P().T() + hurtElement.E;
            s += "伤害。（当前消灭" + task + "，提高" + (K("addAttack").value * task).P().T() + "闪电伤害）\n\n";

            s += "奖励：消灭";
            s += K("count1").value.T() + "个" + (task >= K("count1").value ? "（完成）" : "") + "，";
            s += "对带有麻痹的敌人造成伤害提高" + K("roleAttack").value.P().T() + "\n\n";

            s += "奖励：消灭";
            s += K("count2").value.T() + "个" + (task >= K("count2").value ? "（完成）" : "") + "，";
            s += "闪电伤害提高" + K("attack").value.P().T();

            return s;
        }
    }

    protected override void PropertyHandle()
    {
        thunder = 1;
        // Same per-kill scaling, applied to thunderAttack.
        K("addAttack").baseValue = level*0.001f;
        K("count1").baseValue = 2000;
        K("count2").baseValue = 5000;
        K("roleAttack").baseValue = 5;
        K("attack").baseValue = 10;
        if (task2)
        {
            SetRoleProperty("thunderAttack", K("addAttack").value * task+K("attack").value);
        }
        else
        {
            SetRoleProperty("thunderAttack", K("addAttack").value * task);
        }
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        // Palsy gates the hit bonus, and OnKillEnemy below counts only Palsy targets.
        if (task1 && Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Palsy))
        {
            data.attack = data.attack.M(K("roleAttack").value);
        }
    }

    protected override void OnKillEnemy(HurtData data)
    {
        if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Palsy))
        {
            task++;
            if (task == K("count1").value)
            {
                task1 = true;
            }

            if (task == K("count2").value)
            {
                task2 = true;
            }
        }
    }
}
public class Skill_R00004 : Skill
{
    private bool task1 = false;
    private bool task2 = false;
    public static new string Name
    {
        get
        {
            return "大地之击";
        }
    }

    public override string valueTips
    {
        get
        {
            string s = "";

            s += "任务：消灭带有眩晕的敌人后，提高" + K("addAttack").value.P().T() + hurtElement.E;
            s += "伤害。（当前消灭" + task + "，提高" + (K("addAttack").value * task).P().T() + "物理伤害）\n\n";

            s += "奖励：消灭";
            s += K("count1").value.T() + "个" + (task >= K("count1").value ? "（完成）" : "") + "，";
            s += "对带有眩晕的敌人造成伤害提高" + K("roleAttack").value.P().T() + "\n\n";

            s += "奖励：消灭";
            s += K("count2").value.T() + "个" + (task >= K("count2").value ? "（完成）" : "") + "，";
            s += "物理伤害提高" + K("attack").value.P().T();

            return s;
        }
    }

    protected override void PropertyHandle()
    {
        physical = 1;
        // Same per-kill scaling, applied to physicalAttack.
        K("addAttack").baseValue = level*0.001f;
        K("count1").baseValue = 2000;
        K("count2").baseValue = 5000;
        K("roleAttack").baseValue = 5;
        K("attack").baseValue = 10;
        if (task2)
        {
            SetRoleProperty("physicalAttack", K("addAttack").value * task +K("attack").value);
        }
        else
        {
            SetRoleProperty("physicalAttack", K("addAttack").value * task);
        }
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        // Stun gates the hit bonus once task1 is set.
        if (task1 && Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Stun))
        {
            data.attack = data.attack.M(K("roleAttack").value);
        }
    }

    protected override void OnKillEnemy(HurtData data)
    {
        // Kills count only when the target has Stun, which is the same condition as the hit
        // bonus above.
        if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Stun))
        {
            task++;
            if (task == K("count1").value)
            {
                task1 = true;
            }

            if (task == K("count2").value)
            {
                task2 = true;
            }
        }
    }
}

public class Skill_R01000 : Skill {
    /// <summary>
    /// Fields cached by PropertyHandle for OnPerfectBlockSelf: yr is the strike chance built from
    /// yishanRate, pr the perfect-block rate and atk the strike damage.
    /// </summary>
    float yr, pr, atk;
    public static new string Name
    {
        get
        {
            return "一闪";
        }
    }

    public override string valueTips
    {
        get
        {
            string s = "";
            s += "被动：完美格挡概率提高" + K("rateBlock").value.P().T();
            s += "，完美格挡有" + K("yishanRate").value.P().T();
            s += "的概率对敌人造成" + K("attack").value.P().T() + "伤害";
            // Progress counts strike kills, reported by OnPerfectBlockSelf.
            s += "任务：使用一闪消灭敌人，一闪伤害提高" + K("addAttack").value.P().T() + "。";
            s += "（当前提高" + (K("addAttack").value * task).P().T() + "）\n\n";

            s += "奖励：消灭";
            s += K("count1").value.T() + "个" + (task >= K("count1").value ? "（完成）" : "") + "，";
            s += "一闪概率提高" + K("yishanRate1").value.P().T() + "\n\n";

            s += "奖励：消灭";
            s += K("count2").value.T() + "个" + (task >= K("count2").value ? "（完成）" : "") + "，";
            s += "一闪概率提高" + K("yishanRate2").value.P().T() + "\n\n";

            s += "奖励：消灭";
            s += K("count3").value.T() + "个" + (task >= K("count3").value ? "（完成）" : "") + "，";
            s += "完美格挡概率提高" + K("rateBlock3").value.P().T() + "\n\n";

            s += "奖励：消灭";
            s += K("count4").value.T() + "个" + (task >= K("count4").value ? "（完成）" : "") + "，";
            s += "一闪伤害提高" + K("addAttack4").value.P().T();

            return s;
        }
    }

    protected override void PropertyHandle()
    {
        physical = 1;
        K("rateBlock").baseValue = 0.3f;
        K("yishanRate").baseValue = 0.5f;
        K("attack").baseValue = 5;
        K("addAttack").baseValue = 0.01f;
        K("count1").baseValue = 60;
        K("count2").baseValue = 180;
        K("count3").baseValue = 360;
        K("count4").baseValue = 720;
        K("yishanRate1").baseValue = 0.2f;
        K("yishanRate2").baseValue = 0.3f;
        K("rateBlock3").baseValue = 0.2f;
        K("addAttack4").baseValue = 20;
        // Starts from the base values, then adds each reward whose count task has reached.
        yr = K("yishanRate").value;
        pr = K("rateBlock").value;
        // atk grows by 0.01 per strike kill: at task 200 it is 5 + 2 = 7.
        atk = K("attack").value + K("addAttack").value * task;
        // Thresholds use >= and are rechecked on every call. At task 720, yr is 0.5 + 0.2 + 0.3 =
        // 1.0, pr is 0.3 + 0.2 = 0.5 and atk is 5 + 7.2 + 20 = 32.2.
        if (task >= K("count1").value) {
            yr += K("yishanRate1").value;
        }
        if (task >= K("count2").value) {
            yr += K("yishanRate2").value;
        }
        if (task >= K("count3").value) {
            pr += K("rateBlock3").value;
        }
        if (task >= K("count4").value) {
            atk += K("addAttack4").value;
        }

        // Only pr goes to a role property; yr and atk stay in fields for the block hook.
        SetRoleProperty("perfectBlockRate", pr);
    }

    protected override void OnPerfectBlockSelf(HurtData data)
    {
        // The && keeps Hurt from running when yr.R() is false. task rises only when the strike on
        // the attacker's mainBody reports dead.
        if (yr.R() && Hurt(data.attackRole.mainBody, atk).dead)
        {
            task++;
        }
    }
}
public class Skill_R02001 : Skill {
    /// <summary>
    /// Fields cached by PropertyHandle: rate for the hit trigger, suffer for the ice resistance
    /// change and attack for the bonus on frozen targets.
    /// </summary>
    float rate = 0;
    float suffer = 0;
    float attack = 0;
    public static new string Name {
        get {
            return "造成冰冻";
        }
    }

    public override string valueTips {
        get {
            string s = "";
            s += "被动：小球碰撞有" + K("rate").value.P().T();
            s += "的概率造成" + K("time").value + "秒冰冻";
            s += "任务：造成冰冻，对被冰冻的目标伤害提高" + K("addAttack").value.P().T() + "。";
            s += "（当前提高" + (K("addAttack").value * task).P().T() + "）\n\n";

            s += "奖励：消灭";
            s += K("count1").value.T() + "个" + (task >= K("count1").value ? "（完成）" : "") + "，";
            s += "冰冻概率提高" + K("rate1").value.P().T() + "\n\n";

            s += "奖励：消灭";
            s += K("count2").value.T() + "个" + (task >= K("count2").value ? "（完成）" : "") + "，";
            s += "对冰冻造成伤害提高" + K("addAttack2").value.P().T() + "\n\n";

            s += "奖励：消灭";
            s += K("count3").value.T() + "个" + (task >= K("count3").value ? "（完成）" : "") + "，";
            s += "冰冻使其冰抗降低" + K("suffer3").value.T() + "\n\n";

            s += "奖励：消灭";
            s += K("count4").value.T() + "个" + (task >= K("count4").value ? "（完成）" : "") + "，";
            s += "对冰冻造成伤害提高" + K("addAttack4").value.P().T();

            return s;
        }
    }

    protected override void PropertyHandle()
    {
        K("rate").baseValue = 0.05f;
        K("time").baseValue = 2.0f;
        K("addAttack").baseValue = 0.01f;
        K("count1").baseValue = 200;
        K("count2").baseValue = 400;
        K("count3").baseValue = 800;
        K("count4").baseValue = 1600;
        K("rate1").baseValue = 0.05f;
        K("addAttack2").baseValue = 5;
        K("suffer3").baseValue = -1000;
        K("addAttack4").baseValue = 10;
        // Recomputed from scratch on each call. Task 500 gives rate 0.05 + 0.05 = 0.10, attack
        // 0.01 * 500 + 5 = 10 and suffer 0.
        rate = K("rate").value;
        // suffer is reset to 0 on each call, so the resistance change stays absent until task
        // reaches count3 at 800.
        suffer = 0;
        attack = K("addAttack").value * task;
        if (task >= K("count1").value) {
            rate += K("rate1").value;
        }
        if (task >= K("count2").value) {
            attack += K("addAttack2").value;
        }
        if (task >= K("count3").value) {
            suffer += K("suffer3").value;
        }
        if (task >= K("count4").value) {
            attack += K("addAttack4").value;
        }

        // The trigger chance goes to K under the inherited K_AttackHitPR key rather than into a
        // role property.
        K(K_AttackHitPR).baseValue = rate;
    }

    protected override void OnAttackHit(HurtData data) {
        // Creates a new Buff lasting K("time").value, 2 by default, with this skill passed as its
        // first argument.
        Buff buff = new Buff(this, K("time").value);
        buff.SetFrozen();
        // The resistance change is added only when suffer is nonzero, that is, after count3.
        if (suffer != 0) {
            buff.SetIceResistance(suffer);
        }
        data.sufferBody.buffController.AddBuff(buff);
    }

    protected override void OnUseBuffFrozen(Buff buff) {
        // Progress counts each OnUseBuffFrozen call, not kills.
        task++;
    }

    protected override void OnHurtEnemy(HurtData data) {
        // Adds data.attack.M(attack) to the existing attack, whereas the R0000x skills replace
        // data.attack with their M result.
        if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Froze)) {
            data.attack += data.attack.M(attack);
        }
    }
}

using UnityEngine;

/// <summary>
/// Sets maxLevel to 20 and isOnly, then attaches -0.3 per level under K_Cooldown, so level 10 gives
/// -3.
/// </summary>
public class Skill_U511004 : Skill {
    public override string valueTips {
        get {
            return ("冷却时间减少" + this.K(K_Cooldown).value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.maxLevel = 20;
        this.SetAttachSkillProperty(K_Cooldown, (float) (-(float) this.level) * 0.3f, false);
    }
}

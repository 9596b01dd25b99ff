/*
 * Sets maxLevel to 20 and isOnly, then attaches -0.2 per level under K_Cooldown, so level 20 gives
 * -4.
 */
using UnityEngine;

public class Skill_U016001 : Skill {
    public override string valueTips {
        get {
            return ("冷却时间减少" + this.K(K_Cooldown).value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.maxLevel = 20;
        this.SetAttachSkillProperty(K_Cooldown, (float) (-(float) this.level) * 0.2f, false);
    }
}

using UnityEngine;

/// <summary>
/// Sets maxLevel to 20 and isOnly, then attaches a positive level × 0.01 under "ms", so level 20
/// gives 0.2.
/// </summary>
public class Skill_U026002 : Skill {
    public override string valueTips {
        get {
            return ("伤害降低" + this.K("ms").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.maxLevel = 20;
        this.SetAttachSkillProperty("ms", (float) this.level * 0.01f, false);
    }
}

using UnityEngine;

/// <summary>
/// Sets maxLevel to 20 and isOnly, then attaches level × 0.005 under "pr", so level 20 gives 0.1.
/// </summary>
public class Skill_U026001 : Skill {
    public override string valueTips {
        get {
            return ("概率提高" + this.K("pr").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.maxLevel = 20;
        this.SetAttachSkillProperty("pr", (float) this.level * 0.005f, false);
    }
}

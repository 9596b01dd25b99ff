using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.5 under "continueTime1", so level 3 gives 1.5; valueTips uses
/// that key.
/// </summary>
public class Skill_U023003 : Skill {
    public override string valueTips {
        get {
            return ("持续时间提高" + this.K("continueTime1").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("continueTime1", (float) this.level * 0.5f, false);
    }
}

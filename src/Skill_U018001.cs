using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.3 under "ContinueTime", so level 5 gives 1.5; valueTips uses
/// that key.
/// </summary>
public class Skill_U018001 : Skill {
    public override string valueTips {
        get {
            return ("持续时间提高" + this.K("ContinueTime").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("ContinueTime", (float) this.level * 0.3f, false);
    }
}

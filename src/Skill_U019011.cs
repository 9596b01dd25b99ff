using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.05 under "ContinueTime", so level 10 gives 0.5; valueTips
/// uses that key.
/// </summary>
public class Skill_U019011 : Skill {
    public override string valueTips {
        get {
            return ("持续时间提高" + this.K("ContinueTime").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("ContinueTime", (float) this.level * 0.05f, false);
    }
}

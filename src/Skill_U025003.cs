using UnityEngine;

/// <summary>
/// Attaches level × 0.005 under "blockValue", so level 20 gives 0.1; valueTips uses that key with
/// levelTips.
/// </summary>
public class Skill_U025003 : Skill {
    public override string valueTips {
        get {
            return ("格挡值增加" + this.K("blockValue").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("blockValue", (float) this.level * 0.005f, false);
    }
}

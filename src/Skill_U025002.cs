using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.0005 under "blockRate", so level 20 gives 0.01; valueTips
/// uses that key.
/// </summary>
public class Skill_U025002 : Skill {
    public override string valueTips {
        get {
            return ("格挡率增加" + this.K("blockRate").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("blockRate", (float) this.level * 0.0005f, false);
    }
}

using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.001 under "dodge", so level 10 gives 0.01; valueTips uses
/// that key.
/// </summary>
public class Skill_U025005 : Skill {
    public override string valueTips {
        get {
            return ("闪避额外提高" + this.K("dodge").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("dodge", (float) this.level * 0.001f, false);
    }
}

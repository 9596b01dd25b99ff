using UnityEngine;

/// <summary>
/// Sets isOnly and attaches the level itself under "count", so level 3 gives 3; valueTips uses that
/// key.
/// </summary>
public class Skill_U022003 : Skill {
    public override string valueTips {
        get {
            return ("冲击次数提高" + this.K("count").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("count", (float) this.level, false);
    }
}

using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.5 under "radius1", so level 4 gives 2; valueTips uses that
/// key.
/// </summary>
public class Skill_U023001 : Skill {
    public override string valueTips {
        get {
            return ("范围提高" + this.K("radius1").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("radius1", (float) this.level * 0.5f, false);
    }
}

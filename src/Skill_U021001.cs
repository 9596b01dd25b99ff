using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.5 under "radius", so level 4 gives 2; valueTips uses that
/// key.
/// </summary>
public class Skill_U021001 : Skill {
    public override string valueTips {
        get {
            return ("范围提高" + this.K("radius").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("radius", (float) this.level * 0.5f, false);
    }
}

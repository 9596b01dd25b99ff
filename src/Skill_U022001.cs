using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.5 under "Stuntime", so level 2 gives 1; valueTips uses that
/// key.
/// </summary>
public class Skill_U022001 : Skill {
    public override string valueTips {
        get {
            return ("眩晕时间提高" + this.K("Stuntime").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("Stuntime", (float) this.level * 0.5f, false);
    }
}

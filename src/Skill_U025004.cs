using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.002 under "injuryFree", so level 5 gives 0.01; valueTips uses
/// that key.
/// </summary>
public class Skill_U025004 : Skill {
    public override string valueTips {
        get {
            return ("免伤额外提高" + this.K("injuryFree").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("injuryFree", (float) this.level * 0.002f, false);
    }
}

using UnityEngine;

/// <summary>
/// Attaches a negative value, level × -20, under "defense", so level 2 gives -40; valueTips shows
/// it.
/// </summary>
public class Skill_U021005 : Skill {
    public override string valueTips {
        get {
            return ("额外防御降低" + this.K("defense").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("defense", (float) (-(float) this.level) * 20f, false);
    }
}

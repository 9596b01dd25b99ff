using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.5 under "boomRadius", so level 3 gives 1.5; valueTips uses
/// that key.
/// </summary>
public class Skill_U021004 : Skill {
    public override string valueTips {
        get {
            return ("伤害范围提高" + this.K("boomRadius").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("boomRadius", (float) this.level * 0.5f, false);
    }
}

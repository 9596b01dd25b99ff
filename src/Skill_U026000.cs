using UnityEngine;

/// <summary>
/// Attaches level × 10 under "defense", so level 3 gives 30; valueTips uses the same key in its
/// text.
/// </summary>
public class Skill_U026000 : Skill {
    public override string valueTips {
        get {
            return ("防御力额外提高" + this.K("defense").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("defense", (float) this.level * 10f, false);
    }
}

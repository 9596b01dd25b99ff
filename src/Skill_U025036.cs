using UnityEngine;

/// <summary>
/// Attaches level × 0.3 under "hp", so level 10 gives 3; valueTips uses the same key in its text.
/// </summary>
public class Skill_U025036 : Skill {
    public override string valueTips {
        get {
            return ("最大生命值额外提高" + this.K("hp").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("hp", (float) this.level * 0.3f, false);
    }
}

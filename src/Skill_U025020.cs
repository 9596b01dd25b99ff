using UnityEngine;

/// <summary>
/// Attaches level × 0.02 under "attack", so level 5 gives 0.1; valueTips uses the same key in its
/// text.
/// </summary>
public class Skill_U025020 : Skill {
    public override string valueTips {
        get {
            return ("攻击额外提高" + this.K("attack").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("attack", (float) this.level * 0.02f, false);
    }
}

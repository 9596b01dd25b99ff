using UnityEngine;

/// <summary>
/// Attaches level × 0.01 under "i", so level 5 gives 0.05; valueTips uses the same key in its text.
/// </summary>
public class Skill_U025011 : Skill {
    public override string valueTips {
        get {
            return ("冰霜伤害额外提高" + this.K("i").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("i", (float) this.level * 0.01f, false);
    }
}

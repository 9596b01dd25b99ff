using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.02 under "criticalChance", so level 10 gives 0.2; valueTips
/// uses the same key.
/// </summary>
public class Skill_U016003 : Skill {
    public override string valueTips {
        get {
            return ("暴击率提高" + this.K("criticalChance").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("criticalChance", (float) this.level * 0.02f, false);
    }
}

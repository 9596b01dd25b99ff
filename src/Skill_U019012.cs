using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.01 under "SufferCriticalChance", so level 10 gives 0.1;
/// valueTips uses the same key.
/// </summary>
public class Skill_U019012 : Skill {
    public override string valueTips {
        get {
            return ("受到暴击率提高" + this.K("SufferCriticalChance").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("SufferCriticalChance", (float) this.level * 0.01f, false);
    }
}

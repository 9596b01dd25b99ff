using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.005 under "CriticalChance", so level 10 gives 0.05; valueTips
/// uses that key.
/// </summary>
public class Skill_U018003 : Skill {
    public override string valueTips {
        get {
            return ("暴击提高" + this.K("CriticalChance").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("CriticalChance", (float) this.level * 0.005f, false);
    }
}

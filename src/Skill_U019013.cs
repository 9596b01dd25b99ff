using UnityEngine;

/// <summary>
/// Attaches level × 0.3 under "SuperposeCriticalDamage", so level 10 gives 3; valueTips uses the
/// same key with levelTips.
/// </summary>
public class Skill_U019013 : Skill {
    public override string valueTips {
        get {
            return ("受到暴击伤害提高" + this.K("SuperposeCriticalDamage").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("SuperposeCriticalDamage", (float) this.level * 0.3f, false);
    }
}

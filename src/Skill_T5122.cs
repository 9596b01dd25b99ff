/// <summary>
/// Equipment skill that subscribes to the role's onUseMp event. Each mp use adds an attack buff
/// lasting K("time") worth |value| / K("mp") * K("r"). Each buff has its own guid id, so several
/// can run at once.
/// </summary>
public class Skill_T5122 : EquipSkill
{
    public static string Name {
        get { return "魔力喷涌"; }
    }

    public override string valueTips
    {
        get
        {
            return "消耗魔法时提升消耗法力值百分比" + K("r").value.P().T() + "的攻击力，持续" + K("time").value.T() + "秒";
        }
    }

    public override void Init()
    {
        // Removing before adding keeps a repeated Init from registering OnMp twice.
        role.mpController.onUseMp.RemoveListener(OnMp);
        role.mpController.onUseMp.AddListener(OnMp);
    }

    /// <summary>
    /// Removes the listener when the item comes off.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();
        role.mpController.onUseMp.RemoveListener(OnMp);
    }

    private void OnMp(float value)
    {
        Buff buff = new Buff(this, K("time").value);
        buff.id = NumberUtils.GetGuid();
        // Abs handles the reported amount whether it arrives positive or negative. Example: 250 mp
        // at level 1 gives 250 / 100 * 1.1 = 2.75.
        buff.SetAttack(UnityEngine.Mathf.Abs(value) / K("mp").value * K("r").value);
        role.buffController.AddBuff(buff);
    }

    protected override void PropertyHandle()
    {
        index = 3;
        // Example: level 1 gives r = 1.1.
        K("r").baseValue = 0.1f * level + 1;
        K("mp").baseValue = 100;
        K("time").baseValue = 10;
    }
}

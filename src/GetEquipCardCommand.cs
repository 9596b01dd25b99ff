using UnityEngine;

/// <summary>
/// Gives count new equips of the given grade, of a random part, at the role's level.
/// </summary>
public class GetEquipCardCommand : CardCommand
{
    int grade;
    int count;

    public GetEquipCardCommand(int grade, int count)
    {
        this.grade = grade;
        this.count = count;
    }

    public override void Execute(Player role)
    {
        for (int i = 0; i < count; i++)
        {
            Singleton<PlayerManager>.Instance.AddEquip(EquipUtils.CreateEquip(grade, Random.Range(1, 4), role.level));
        }
    }
}

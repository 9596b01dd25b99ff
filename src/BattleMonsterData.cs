using System.Numerics;

/// <summary>
/// Stats of one monster id in the current mission, scaled by level and difficulty
/// (SceneController.CreateBattleMonsterData) and copied onto each monster it spawns.
/// </summary>
public class BattleMonsterData
{
    public BigInteger attack;
    public BigInteger maxHp;
    public BigInteger provideExp;
}

/// <summary>
/// A role's stats. Every stat is a public PropertyVO field named like the string keys that skills,
/// buffs and equipment pass to SetRoleProperty, because they reach it by reflection.
/// </summary>
public class Property
{
    /// <summary>
    /// Unlike every stat below, level is a plain int, with no separate base and current value.
    /// </summary>
    public int level;

    /// <summary>
    /// Each stat is created inline, so a new Property never holds a null stat; these five use their
    /// own VO types, and the tests read attack as a BigInteger through bigValue.
    /// </summary>
    public AttackVO attack = new AttackVO();
    public MaxHPVO maxHP = new MaxHPVO();
    public AttackSpeedVO attackSpeed = new AttackSpeedVO();
    /// <summary>
    /// Frost in the tests lowers moveSpeed.value below its baseValue, so baseValue is the figure
    /// before buffs.
    /// </summary>
    public MoveSpeedVO moveSpeed = new MoveSpeedVO();
    public DodgeVO dodge = new DodgeVO();
    // Reductions stack multiplicatively when set as a rate; value is the total reduction.
    public DecrementPropertyVO reducesCooldown = new DecrementPropertyVO();
    public DecrementPropertyVO reducesMPConsume = new DecrementPropertyVO();

    public PropertyVO maxMP = new PropertyVO();
    public PropertyVO cureMP = new PropertyVO();
    public PropertyVO suckMP = new PropertyVO();
    public PropertyVO cureHP = new PropertyVO();
    public PropertyVO cureRateHP = new PropertyVO();
    public PropertyVO suckHP = new PropertyVO();
    public PropertyVO criticalChance = new PropertyVO();
    public PropertyVO criticalDamage = new PropertyVO();
    public PropertyVO ballLife = new PropertyVO();
    public PropertyVO multiplyAttack = new PropertyVO();
    public PropertyVO physicalAttack = new PropertyVO();
    public PropertyVO fireAttack = new PropertyVO();
    public PropertyVO iceAttack = new PropertyVO();
    public PropertyVO thunderAttack = new PropertyVO();
    public PropertyVO defense = new PropertyVO();
    public PropertyVO physicalResistance = new PropertyVO();
    public PropertyVO fireResistance = new PropertyVO();
    public PropertyVO iceResistance = new PropertyVO();
    public PropertyVO thunderResistance = new PropertyVO();
    public PropertyVO darkResistance = new PropertyVO();
    public PropertyVO lightResistance = new PropertyVO();
    /// <summary>
    /// In the tests, blockRate and blockValue both set to 1 bring a blow of 100 down to 0 damage.
    /// </summary>
    public PropertyVO blockRate = new PropertyVO();
    public PropertyVO blockValue = new PropertyVO();
    public PropertyVO perfectBlockRate = new PropertyVO();
    /// <summary>
    /// In the tests, setting toughnessCriticalChance leaves the damage of a landed crit unchanged;
    /// only the chance is meant to drop.
    /// </summary>
    public PropertyVO toughnessCriticalChance = new PropertyVO();
    public PropertyVO toughnessCriticalDamage = new PropertyVO();
    public PropertyVO sufferCriticalChance = new PropertyVO();
    public PropertyVO sufferCriticalDamage = new PropertyVO();
    public PropertyVO sufferAttack = new PropertyVO();
    public PropertyVO injuryFree = new PropertyVO();
    public PropertyVO injuryShieldMax = new PropertyVO();
    public PropertyVO beAttackedCount = new PropertyVO();
    public PropertyVO missAttack = new PropertyVO();
    /// <summary>
    /// beCure scales the healing a role receives: the tests expect a value of -0.8 when a floor
    /// skill cuts healing by 80 %.
    /// </summary>
    public PropertyVO beCure = new PropertyVO();
    public PropertyVO addCure = new PropertyVO();
    public PropertyVO gainExp = new PropertyVO();
    public PropertyVO equipSkillLevel = new PropertyVO();
}

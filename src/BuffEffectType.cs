/// <summary>
/// Kinds of buff effect (burning, palsy, frost, frozen, stun, repel, recovery, shield).
/// </summary>
public enum BuffEffectType
{
    Burning,
    Palsy,
    Frost,
    Froze,
    Stun,
    Repel,
    Recovery,
    Shield
}

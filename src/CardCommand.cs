/// <summary>
/// What a card does when dressed (Execute) and how it is taken back when undressed (Undo).
/// </summary>
public abstract class CardCommand
{
    public Card card;

    public abstract void Execute(Player role);

    /// <summary>
    /// Gifts (pets, equipment) stay with the player, so by default nothing is taken back.
    /// </summary>
    public virtual void Undo(Player role)
    {
    }
}

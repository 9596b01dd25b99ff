using System.Collections.Generic;

/// <summary>
/// A card (Card_&lt;id&gt;, made by CardManager.CreateCard). Setting level runs PropertyHandle, where a
/// card sets its texts and its commands; Dress puts the card on role's card controller and runs the
/// commands, Undress takes them back.
/// </summary>
public abstract class Card
{
    public string id;
    public string name = "";
    public string explain = "";
    /// <summary>
    /// A repeatable card can be owned more than once.
    /// </summary>
    public bool repeat;
    public int grade = 1;
    public int maxLevel = 1;
    public Player role;

    List<CardCommand> commandList = new List<CardCommand>();

    int m_Level;
    public int level
    {
        get { return m_Level; }
        set
        {
            m_Level = value;
            PropertyHandle();
        }
    }

    protected abstract void PropertyHandle();

    /// <summary>
    /// Saved form; CardManager.CreateCard(Code) builds the card again.
    /// </summary>
    public virtual string Code { get { return id; } }

    public void SetCardCommand(CardCommand command)
    {
        command.card = this;
        commandList.Add(command);
    }

    public void Dress()
    {
        role.cardController.AddCard(this);
        foreach (var command in commandList)
        {
            command.Execute(role);
            role.cardController.effectList.Add(command);
        }
    }

    public void Undress()
    {
        foreach (var command in commandList)
        {
            command.Undo(role);
            role.cardController.effectList.Remove(command);
        }
        role.cardController.RemoveCard(this);
    }
}

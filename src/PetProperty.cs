/// <summary>
/// Pet stats; PetModel links most of them to the player's *Pet stats.
/// </summary>
public class PetProperty : Property
{
    public PropertyVO reviveTime = new PropertyVO();
    public PropertyVO skillCount = new PropertyVO();
    public PropertyVO attackRange = new PropertyVO();
}

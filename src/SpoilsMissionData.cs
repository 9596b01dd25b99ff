using System.Collections.Generic;

/// <summary>
/// Rewards of a won secret stage, shown in SpoilsPanel and then given to the player.
/// </summary>
public class SpoilsMissionData
{
    public List<Equip> equips = new List<Equip>();
    public List<Pet> pets = new List<Pet>();
}

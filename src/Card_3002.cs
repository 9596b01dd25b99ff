/// <summary>
/// A repeatable card that grants one random 2-star pet, passed as GetPetCardCommand(2, 1).
/// </summary>
public class Card_3002 : Card
{
    protected override void PropertyHandle()
    {
        repeat = true;

        name = "获得宠物";
        explain = "随机获得1个两星宠物";

        SetCardCommand(new GetPetCardCommand(2,1));
    }
}

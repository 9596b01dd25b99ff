/// <summary>
/// A repeatable card that grants one random 3-star pet, passed as GetPetCardCommand(3, 1).
/// </summary>
public class Card_3003 : Card
{
    protected override void PropertyHandle()
    {
        repeat = true;

        name = "获得宠物";
        explain = "随机获得1个三星宠物";

        SetCardCommand(new GetPetCardCommand(3, 1));
    }
}

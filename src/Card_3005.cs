/// <summary>
/// A repeatable card that grants one random 5-star pet, passed as GetPetCardCommand(5, 1).
/// </summary>
public class Card_3005 : Card
{
    protected override void PropertyHandle()
    {
        repeat = true;

        name = "获得宠物";
        explain = "随机获得1个五星宠物";

        SetCardCommand(new GetPetCardCommand(5, 1));
    }
}

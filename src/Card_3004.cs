/// <summary>
/// A repeatable card that grants two random 4-star pets, passed as GetPetCardCommand(4, 2).
/// </summary>
public class Card_3004 : Card
{
    protected override void PropertyHandle()
    {
        repeat = true;

        name = "获得宠物";
        explain = "随机获得2个四星宠物";

        SetCardCommand(new GetPetCardCommand(4, 2));
    }
}

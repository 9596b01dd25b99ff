/// <summary>
/// Gives count random pets of the given grade (stars).
/// </summary>
public class GetPetCardCommand : CardCommand
{
    int grade;
    int count;

    public GetPetCardCommand(int grade, int count)
    {
        this.grade = grade;
        this.count = count;
    }

    public override void Execute(Player role)
    {
        for (int i = 0; i < count; i++)
        {
            string id = PetManager.GetRandomPet(grade);
            if (id != null) Singleton<PlayerManager>.Instance.AddPet(id, 1);
        }
    }
}

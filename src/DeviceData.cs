/// <summary>
/// Chance of each draw grade 1 to 5 at a device level (DeviceManager.GetData); they sum to 1.
/// </summary>
public class DeviceData
{
    public float rateGrade1;
    public float rateGrade2;
    public float rateGrade3;
    public float rateGrade4;
    public float rateGrade5;
}

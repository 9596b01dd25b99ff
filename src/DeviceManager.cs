/// <summary>
/// Computes the chance of each of five grades for a level and a type. GetData stores per-grade step
/// sizes and type-specific level thresholds in static fields, then UpdateData turns them into
/// rates. grade1 and add1 are never assigned, so they stay 0. Lower types have higher thresholds,
/// so higher grades unlock later. An unrecognised type keeps the thresholds from the previous call,
/// or zeros on the first call.
/// </summary>
public class DeviceManager
{
    static int grade1;
    static int grade2;
    static int grade3;
    static int grade4;
    static int grade5;

    static float add1;
    static float add2;
    static float add3;
    static float add4;
    static float add5;

    public static DeviceData GetData(int level, int type)
    {
        DeviceData deviceData = new DeviceData();

        add2 = 0.004f;
        add3 = 0.003f;
        add4 = 0.002f;
        // The grade-5 step grows with the player's arrowAddGradeRate5 value; a value of 0.5 makes
        // it 0.0015 per level.
        add5 = 0.001f * (1 + Singleton<PlayerManager>.Instance.player.property.arrowAddGradeRate5.value);

        switch (type)
        {
            case 0:

                grade2 = 100;
                grade3 = 150;
                grade4 = 190;

                break;
            case 1:

                grade2 = 90;
                grade3 = 140;
                grade4 = 180;

                break;
            case 2:

                grade2 = 80;
                grade3 = 130;
                grade4 = 170;

                break;
            case 3:

                grade2 = 70;
                grade3 = 120;
                grade4 = 160;

                break;
            default:
                break;
        }

        UpdateData(deviceData, level);

        return deviceData;
    }

    static void UpdateData(DeviceData data, int level)
    {
        // Each band past a threshold adds one more grade. For example, type 0 at level 120 gives
        // rateGrade2 = 119*0.004 = 0.476 and rateGrade3 = 19*0.003 = 0.057, so rateGrade1 = 0.467.
        if (level > grade1 && level <= grade2)
        {
            data.rateGrade2 = level * add2;
        }
        if(level > grade2 && level <= grade3)
        {

            data.rateGrade2 = (level - (grade1 + 1)) * add2;
            data.rateGrade3 = (level - (grade2 + 1)) * add3;
        }
        if (level > grade3 && level <= grade4)
        {
            data.rateGrade2 = (level - (grade1 + 1)) * add2;
            data.rateGrade3 = (level - (grade2 + 1)) * add3;
            data.rateGrade4 = (level - (grade3 + 1)) * add4;
        }
        if (level > grade4)
        {
            data.rateGrade2 = (level - (grade1 + 1)) * add2;
            data.rateGrade3 = (level - (grade2 + 1)) * add3;
            data.rateGrade4 = (level - (grade3 + 1)) * add4;
            data.rateGrade5 = (level - (grade4 + 1)) * add5;
        }

        data.rateGrade1 = 1 - (data.rateGrade2 + data.rateGrade3 + data.rateGrade4 + data.rateGrade5);

        // When the higher grades add up to more than 1, the lower grades are zeroed one at a time,
        // and the next grade takes whatever remains. For example, type 0 at level 250 sums to
        // about 1.7, so rateGrade1 becomes 0 and rateGrade2 = 1 - (0.447 + 0.198 + 0.059) = 0.296.
        if(data.rateGrade1 < 0)
        {
            data.rateGrade1 = 0;
            data.rateGrade2 = 1 - (data.rateGrade3 + data.rateGrade4 + data.rateGrade5);
        }
        if (data.rateGrade2 < 0)
        {
            data.rateGrade1 = 0;
            data.rateGrade2 = 0;
            data.rateGrade3 = 1 - (data.rateGrade4 + data.rateGrade5);
        }
        if (data.rateGrade3 < 0)
        {
            data.rateGrade1 = 0;
            data.rateGrade2 = 0;
            data.rateGrade3 = 0;
            data.rateGrade4 = 1 - data.rateGrade5;
        }
    }
}

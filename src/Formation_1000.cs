/// <summary>
/// A formation with id "1000" and skill "F1000" whose layout is a 15-entry list of 0s and 1s, built
/// afresh on every read. Read as three rows of five, the 1s form a plus shape centred on index 7.
/// Because each read returns a new list, a caller can change the result without altering the
/// formation.
/// </summary>
public class Formation_1000 : FormationData
{
    public override System.Collections.Generic.List<int> formation
    {
        get
        {
            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();

            //题型布阵节约数据
            list.Add(0);
            list.Add(0);
            list.Add(1);
            list.Add(0);
            list.Add(0);

            list.Add(0);
            list.Add(1);
            list.Add(1);
            list.Add(1);
            list.Add(0);

            list.Add(0);
            list.Add(0);
            list.Add(1);
            list.Add(0);
            list.Add(0);

            return list;
        }
    }

    public Formation_1000()
    {
        this.id = "1000";
        this.name = "十字阵";

        this.skill = "F1000";
    }
}

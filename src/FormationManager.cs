/*
 * A singleton holding formation definitions; its constructor registers Formation_1000, the only
 * one defined here. The base formation property returns a new empty list on every read, and
 * subclasses override it.
 */
using System.Collections.Generic;

public class FormationManager : Singleton<FormationManager>
{
    public List<FormationData> formationDataList { get; private set; }

    public FormationManager()
    {
        formationDataList = new List<FormationData>();

        //有关卡相关的阵型
        formationDataList.Add(new Formation_1000());
    }
}

public class FormationData
{
    public string id;
    public string name;
    public string skill;
    public virtual System.Collections.Generic.List<int> formation { get => new System.Collections.Generic.List<int>(); }
}

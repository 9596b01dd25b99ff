using System.Collections.Generic;
using System.Numerics;
using UnityEngine.Events;

/// <summary>
/// Holds one group of a role's skills (or, with a null role, a scene's mission skills), ticks them
/// and relays their events. Code is the group's save string.
/// </summary>
public class SkillController : BaseController
{
    public class SkillControllerEvent : UnityEvent<Skill> { }
    public class SkillControllerUpdateEvent : UnityEvent<string> { }
    /// <summary>
    /// A skill was added, removed or levelled; the argument is its id.
    /// </summary>
    public SkillControllerUpdateEvent onUpdate { get; set; } = new SkillControllerUpdateEvent();
    public SkillControllerEvent onAdd { get; set; } = new SkillControllerEvent();
    public SkillControllerEvent onRemove { get; set; } = new SkillControllerEvent();
    public SkillControllerEvent onUse { get; set; } = new SkillControllerEvent();
    public SkillControllerEvent onCooling { get; set; } = new SkillControllerEvent();
    public SkillControllerEvent onNoMp { get; set; } = new SkillControllerEvent();

    public List<Skill> skillList = new List<Skill>();

    public List<Skill> activeSkillList { get { return skillList.FindAll(s => s.isActive); } }

    public List<Skill> passiveSkillList { get { return skillList.FindAll(s => !s.isActive); } }

    public SkillController(Role role) : base(role)
    {
    }

    private bool m_EnabledSkill = true;
    /// <summary>
    /// Switches every held skill on or off (fight start and end); skills added later take the
    /// current value.
    /// </summary>
    public bool enabledSkill
    {
        get { return m_EnabledSkill; }
        set
        {
            m_EnabledSkill = value;
            foreach (Skill skill in skillList.ToArray())
            {
                skill.enabled = value;
            }
        }
    }

    public Skill AddSkill(string id, int level = 1, int index = -1, BigInteger exp = default(BigInteger))
    {
        Skill skill = SkillManager.CreateSkill(id, level);
        if (index != -1)
        {
            skill.index = index;
        }
        skill.AddExp(exp);
        return AddSkill(skill);
    }

    /// <summary>
    /// A disposable skill is used once as it is added and does not stay.
    /// </summary>
    public Skill AddSkill(Skill skill)
    {
        skillList.Add(skill);
        skill.AddToController(this);
        onAdd.Invoke(skill);
        onUpdate.Invoke(skill.id);
        if (skill.disposable)
        {
            skill.Use();
            RemoveSkill(skill);
        }
        return skill;
    }

    /// <summary>
    /// Raises the level of the held skill with this id, or adds it at that level. With limit the
    /// level stops at maxLevel.
    /// </summary>
    public Skill AddSkillLevel(string id, int level = 1, bool limit = true)
    {
        List<Skill> skills = GetSkills(id);
        if (skills.Count == 0)
        {
            return AddSkill(id, level);
        }
        Skill skill = skills[0];
        int l = skill.levelOriginal + level;
        if (limit && l > skill.maxLevel)
        {
            l = skill.maxLevel;
        }
        skill.levelOriginal = l;
        onUpdate.Invoke(id);
        return skill;
    }

    public void RemoveSkill(Skill skill)
    {
        if (!skillList.Remove(skill))
        {
            return;
        }
        skill.RemoveFromController();
        onRemove.Invoke(skill);
        onUpdate.Invoke(skill.id);
    }

    public void Clear()
    {
        foreach (Skill skill in skillList.ToArray())
        {
            RemoveSkill(skill);
        }
    }

    public List<Skill> GetSkills(string id)
    {
        return skillList.FindAll(s => s.id == id);
    }

    public Skill GetSkillByUniqueID(string uniqueID)
    {
        return skillList.Find(s => s.uniqueID == uniqueID);
    }

    public bool ContainsRootSkill(string rootId)
    {
        return skillList.Exists(s => s.rootId == rootId);
    }

    /// <summary>
    /// The held skills as SkillVO JSON joined by ';'. Setting it replaces the held skills.
    /// </summary>
    public string Code
    {
        get
        {
            List<string> codes = new List<string>();
            foreach (Skill skill in skillList)
            {
                codes.Add(SkillVO.Parse(skill));
            }
            return string.Join(";", codes);
        }
        set
        {
            Clear();
            foreach (string code in value.Split(';'))
            {
                if (code != "")
                {
                    AddSkill(SkillManager.CreateSkill(SkillVO.Parse(code)));
                }
            }
        }
    }

    /// <summary>
    /// Ticks every skill; skills may remove themselves while ticking.
    /// </summary>
    public override void Update()
    {
        if (!enabled)
        {
            return;
        }
        foreach (Skill skill in skillList.ToArray())
        {
            skill.Update();
        }
    }
}

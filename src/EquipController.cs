/*
 * Manages equipment slots kept as the fields parts1 to parts5 and reached by reflection from a
 * slot number. DressEquip swaps an item into its slot and raises onDress and onUnDress. The Update
 * methods walk the slots and refresh the talent, skill properties or skill handles on each worn
 * item. Setting talentAmount pushes the new amount to the worn items through UpdateTalent.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;

public class EquipController : BaseController
{
    public class EquipControllerEvent : UnityEvent<Equip> { }
    public EquipControllerEvent onDress { get; set; } = new EquipControllerEvent();
    public EquipControllerEvent onUnDress { get; set; } = new EquipControllerEvent();
    public List<string> effectList;
    int m_TalentAmount;
    public int talentAmount
    {
        get { return m_TalentAmount; }
        set { m_TalentAmount = value; UpdateTalent(); }
    }

    public void UpdateTalent()
    {
        // partList always holds five entries, so i runs from 1 to 4 and reads the fields parts1 to
        // parts4 by name.
        for (int i = 1; i < partList.Count; i++)
        {
            var field = GetEquip(i);
            var ins = field.GetValue(this) as Equip;
            if (ins != null)
            {
                // The talent is removed before the amount changes and applied again after, so the
                // item never keeps a bonus computed from the old amount.
                ins.UndressTalent();
                ins.talentAmount = m_TalentAmount;
                ins.DressTalent();
            }
        }
    }
    public void UpdateSkillProperty()
    {
        for (int i = 1; i < partList.Count; i++)
        {
            var field = GetEquip(i);
            var ins = field.GetValue(this) as Equip;
            if (ins != null)
            {
                ins.UpdateSkillProperty();
            }
        }
    }

    public List<Equip> partList = new List<Equip>();
    public Equip parts1;
    public Equip parts2;
    public Equip parts3;
    public Equip parts4;
    public Equip parts5;
    public EquipController(Role role) : base(role)
    {
        effectList = new List<string>();
        // The slot fields are still null here, so partList starts as five null entries and only
        // its count is used.
        partList.Add(parts1);
        partList.Add(parts2);
        partList.Add(parts3);
        partList.Add(parts4);
        partList.Add(parts5);
    }

    public FieldInfo GetEquip(int value)
    {
        // Looks the field up by the name "parts" plus the number; a number with no matching field
        // returns null.
        var s = this.GetType().GetField($"parts{value}");
        return s;
    }

    public Equip DressEquip(Equip e)
    {
        Equip last = null;

        var field = GetEquip(e.parts);
        var equip = field.GetValue(this) as Equip;
        if (equip != null)
        {
            equip.Undress();
            last = equip;
            field.SetValue(this, null);
        }
        // The check compares against the item that was in the slot. Dressing a different item
        // swaps it in, while dressing the item already worn only takes it off and returns it.
        if (equip != e)
        {
            field.SetValue(this, e);
            e.Dress();
            onDress.Invoke(e);
        }
        if (last != null)
        {
            onUnDress.Invoke(last);
        }
        return last;
    }
    public void UnloadEquip(int parts)
    {
        var field = GetEquip(parts);
        var equip = field.GetValue(this) as Equip;
        if (equip != null)
        {
            equip.Undress();
            field.SetValue(this, null);
        }
    }
    public void UpdateEquip()
    {
        for (int i = 1; i < partList.Count; i++)
        {
            var field = GetEquip(i);
            var ins = field.GetValue(this) as Equip;
            if (ins != null)
            {
                ins.RefreshSkillHandle(true);
            }
        }
    }
    public void ClearEquip()
    {
        UnloadEquip(1);
        UnloadEquip(2);
        UnloadEquip(3);
    }
}

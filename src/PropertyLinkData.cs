/*
 * Holds a device's property values by name, as floats and as BigIntegers, and adds them to or
 * removes them from a role's property object. SetRoleProperty records the values, and SetRole must
 * come before RefreshRolePropertyHandle. That method looks each name up by reflection as a
 * PropertyVO field and calls Change or ChangeBigEquip with the add flag.
 */
using System;
using System.Collections.Generic;
using System.Numerics;

public class PropertyLinkData
{
    public Device item;

    Role role;

    /// <summary>
    /// Keys are "True^name" or "False^name"; m_PD mirrors the same value under name or name+"Rate".
    /// </summary>
    protected Dictionary<string, float> m_RPD = new Dictionary<string, float>();

    protected Dictionary<string, float> m_PD = new Dictionary<string, float>();

    protected Dictionary<string, BigInteger> m_RPDBig = new Dictionary<string, BigInteger>();

    protected Dictionary<string, BigInteger> m_PDBig = new Dictionary<string, BigInteger>();

    public int propertyAmount;

    int propertyCurrentAmount;

    public PropertyLinkData(Device item)
    {
        this.item = item;
    }
    public void SetRole(Role role)
    {
        this.role = role;
    }

    public float GetProperty(string value)
    {
        // Throws KeyNotFoundException for a name never set; rate values are stored under
        // name+"Rate".
        return m_PD[value];
    }

    public void ClearProperty()
    {
        // Makes new instances, so dictionaries already handed out by the properties keep their old
        // contents.
        m_RPD = new Dictionary<string, float>();
        m_PD = new Dictionary<string, float>();
        m_RPDBig = new Dictionary<string, BigInteger>();
        m_PDBig = new Dictionary<string, BigInteger>();
    }

    public Dictionary<string, float> propertyDictionary
    {
        get { return m_PD; }
    }

    public void SetRoleProperty(string str, float value, bool rate = false)
    {
        // Example: ("attack", 0.1f, true) stores m_RPD["True^attack"] and m_PD["attackRate"], both
        // 0.1.
        if (m_RPD.ContainsKey(rate + "^" + str))
        {
            m_RPD[rate + "^" + str] = value;
            m_PD[str + (rate ? "Rate" : "")] = value;
        }
        else
        {
            m_RPD.Add(rate + "^" + str, value);
            m_PD.Add(str + (rate ? "Rate" : ""), value);
        }
    }

    public Dictionary<string, BigInteger> propertyDictionaryBig
    {
        get { return m_PDBig; }
    }
    public void SetRoleProperty(string str, BigInteger value)
    {
        if (m_RPDBig.ContainsKey(str))
        {
            m_RPDBig[str] = value;
            m_PDBig[str] = value;
        }
        else
        {
            m_RPDBig.Add(str, value);
            m_PDBig.Add(str, value);
        }
    }

    public void RefreshRolePropertyHandle(bool add)
    {
        propertyCurrentAmount = 0;

        Type t = role.property.GetType();

        foreach (var data in m_RPD)
        {
            // At most propertyAmount float entries are applied, taken in dictionary enumeration
            // order, and 0 applies none; the BigInteger entries below have no cap.
            if (propertyCurrentAmount >= propertyAmount)
            {
                break;
            }

            // The name after '^' must match a public field on role.property that holds a
            // PropertyVO, otherwise GetField or the cast yields null and the call throws.
            string str = data.Key.Split('^')[1];

            bool rate = data.Key.Split('^')[0] == "True";

            (t.GetField(str).GetValue(role.property) as PropertyVO).Change("equip", data.Value, rate, add);

            propertyCurrentAmount++;
        }

        foreach (var data in m_RPDBig)
        {
            string str = data.Key;

            (t.GetField(str).GetValue(role.property) as PropertyVO).ChangeBigEquip("bigEquip", data.Value, add);
        }

    }

}

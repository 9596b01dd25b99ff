using System.Collections.Generic;
using System.Numerics;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Property VO
/// </summary>
public class PropertyVO
{
    /// <summary>
    /// Get/set id
    /// </summary>
    public string id;

    /// <summary>
    /// Get/set player rate property VO
    /// </summary>
    public PropertyVO playerRatePropertyVO;

    /// <summary>
    /// Get/set player property VO
    /// </summary>
    public PropertyVO playerPropertyVO;

    /// <summary>
    /// Get/set basics
    /// </summary>
    public virtual float basics { get { return baseValue + fixedValue; } }

    /// <summary>
    /// Get/set equip
    /// </summary>
    public float equip = 0;

    /// <summary>
    /// Get/set equip rate
    /// </summary>
    public float equipRate = 0;

    /// <summary>
    /// Get/set buff
    /// </summary>
    public float buff = 0;

    /// <summary>
    /// Get/set buff rate
    /// </summary>
    public float buffRate = 0;

    /// <summary>
    /// Get/set skill
    /// </summary>
    public float skill = 0;

    /// <summary>
    /// Get/set skill rate
    /// </summary>
    public float skillRate = 0;

    /// <summary>
    /// Get/set player rate
    /// </summary>
    public float playerRate
    {
        get
        {
            if (playerRatePropertyVO == null)
                return 0;
            return playerRatePropertyVO.value;
        }
    }

    /// <summary>
    /// Get/set player
    /// </summary>
    public float player
    {
        get
        {
            if (playerPropertyVO == null)
                return 0;
            return playerPropertyVO.value;
        }
    }

    /// <summary>
    /// add listener
    /// </summary>
    public PropertyVOEvent onUpdate { get; set; } = new PropertyVOEvent();

    /// <summary>
    /// description
    /// </summary>
    /// <param name="baseValue"></param>
    public PropertyVO(float baseValue = 0)
    {
        this.baseValue = baseValue;
    }

    /// <summary>
    /// Get/set level
    /// </summary>
    public int level { get; set; } = 1;

    /// <summary>
    /// Get/set maxLevel
    /// </summary>
    public int maxLevel { get; private set; } = 1000;

    /// <summary>
    /// Get/set bigbasics
    /// </summary>
    public BigInteger bigBasics = BigInteger.Parse("0");

    /// <summary>
    /// Get/set bigEquip
    /// </summary>
    public BigInteger bigEquip = 0;

    /// <summary>
    /// Get/set bigBuff
    /// </summary>
    public BigInteger bigBuff = 0;

    /// <summary>
    /// Get/set bigSkill
    /// </summary>
    public BigInteger bigSkill = 0;

    /// <summary>
    /// Get/set modulus
    /// </summary>
    public float modulus = 1;

    /// <summary>
    /// Change
    /// </summary>
    /// <param name="p"></param>
    /// <param name="v"></param>
    /// <param name="add"></param>
    public virtual void Change(string p, float v, bool rate, bool add)
    {
        // Reflection resolves the field by name, or by name plus "Rate". An unknown name makes m
        // null, and the call throws. The field must be a float, or the cast fails.
        FieldInfo m = this.GetType().GetField(p + (rate ? "Rate" : ""), BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
        float n = (float)m.GetValue(this);
        // Subtraction is expressed as adding a negated v, so removing a modifier reverses an
        // earlier add with the same v.
        m.SetValue(this, (float)(v * (add ? 1 : -1) + n));
        onUpdate.Invoke();

    }

    /// <summary>
    /// Change
    /// </summary>
    /// <param name="p"></param>
    /// <param name="v"></param>
    /// <param name="add"></param>
    public virtual void ChangeBigSkill( string p, BigInteger v, bool add)
    {
        bigSkill = v * (add ? 1 : -1) + bigSkill;
        onUpdate.Invoke();
    }

    /// <summary>
    /// Change
    /// </summary>
    /// <param name="p"></param>
    /// <param name="v"></param>
    /// <param name="add"></param>
    public virtual void ChangeBigEquip(string p, BigInteger v, bool add)
    {
        bigEquip = v * (add ? 1 : -1) + bigEquip;
        onUpdate.Invoke();
    }

    /// <summary>
    /// base value level list
    /// </summary>
    public List<float> baseValueLevelList = new List<float>();

    /// <summary>
    /// base value
    /// </summary>
    private float m_baseValue;

    /// <summary>
    /// base value max
    /// </summary>
    public float baseValueMax = float.MaxValue;

    /// <summary>
    /// base value min
    /// </summary>
    public float baseValueMin = float.MinValue;

	/// <summary>
	/// base value
	/// </summary>
	public float baseValue
    {
        get
        {
            // Clamping here writes back into the stored value, so a read can change state. This
            // happens silently and without an onUpdate event.
            if(m_baseValue > baseValueMax)
                m_baseValue = baseValueMax;
            if (m_baseValue < baseValueMin)
                m_baseValue = baseValueMin;
            if (baseValueLevelList.Count == 0)
                return m_baseValue;
            // level is 1-based. Levels beyond the table use the last entry, so with 3 entries,
            // levels 3 and up both read index 2. A level of 0 or less would index out of range.
            if (level >= baseValueLevelList.Count)
            {
                m_baseValue = baseValueLevelList[baseValueLevelList.Count - 1];
            }
            else
            {
                m_baseValue = baseValueLevelList[level - 1];
            }
            return m_baseValue;
        }
        set
        {
            m_baseValue = value;
            onUpdate.Invoke();
        }
    }

    /// <summary>
    /// Basic integer
    /// </summary>
    public BigInteger bigFixedValue = 0;

    /// <summary>
    /// fixed value
    /// </summary>
    public float fixedValue = 0;

    /// <summary>
    /// value
    /// </summary>
    public virtual float value
    {
        get {
            // Rate bonuses add together before equipRate multiplies the whole total. For example,
            // basics 100, buffRate 0.2 and equip 10 give (120 + 10) × 1 = 130.
            float v = (basics * (1 + buffRate + skillRate + playerRate) + equip + buff + skill + player) * (1 + equipRate);
            if (v > baseValueMax)
                return baseValueMax;
            if (v < baseValueMin)
                return baseValueMin;
            return v;
        }
    }

	/// <summary>
	/// value
	/// </summary>
	public virtual BigInteger bigValue
    {
        get { return bigBasics; }
    }

    /// <summary>
    /// Get/set gold
    /// </summary>
    public int gold
    {
        // This is simply the current level.
        get
        {
            return level;
        }
    }

    /// <summary>
    /// Property VO event
    /// </summary>
    public class PropertyVOEvent : UnityEvent { }
}

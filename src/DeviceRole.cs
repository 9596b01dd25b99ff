/*
 * Tracks a device's level and BigInteger experience for one player, carrying surplus experience
 * into further levels. Setting level reloads deviceData from DeviceManager using the new level and
 * the player's arrowGrade, then raises onLevelChange; setting exp raises onExpChange. GetNeedExp
 * sets each level's requirement from the player's arrowGoldReduce, and needExp, expRate and
 * cumulationExp are all derived from it on every read.
 */
using System.Numerics;
using UnityEngine;

public class DeviceRole : IExperience
{
    public class DeviceRoleEvent : UnityEngine.Events.UnityEvent { }

    public DeviceRoleEvent onExpChange { get; set; } = new DeviceRoleEvent();

    public DeviceRoleEvent onLevelChange { get; set; } = new DeviceRoleEvent(); 

    private BigInteger m_Exp = 0;

    private Player player;

    public DeviceRole(Player p) {
        player = p;
    }
      
    private int m_level;

    public DeviceData deviceData;//武器链接属性，攻速，多重击

    public virtual int level
    {
        set
        {
            m_level = value;
            UpdateLevel();
            onLevelChange.Invoke();
        }
        get
        {
            return m_level;
        }
    }

    public void UpdateLevel() {
        deviceData = DeviceManager.GetData(level, (int)player.property.arrowGrade.value);
    }

    /// <summary>
    /// 获取当前等级所需经验
    /// </summary>
    public virtual BigInteger GetNeedExp(int value)
    {
        // value / 100 is integer division, so the multiplier steps up every 100 levels, and the
        // float product is truncated to int. Example: value 250 with arrowGoldReduce 0.2 gives 250
        // * 3 * 1.2 = 900. Level 0 always needs 0.
        return (int)(value * (value / 100 + 1) * (1f + player.property.arrowGoldReduce.value));
    }

    /// <summary>
    /// 需求经验
    /// </summary>
    /// <value>The need exp.</value>
    public BigInteger needExp
    {
        get
        {
            return GetNeedExp(level);
        }
        set
        {
        }
    }

    /// <summary>
    /// 经验值比率
    /// </summary>
    /// <value>The exp rate.</value>
    public float expRate
    {
        get
        {
            return BigIntegerUtils.Ratio(exp, GetNeedExp(level));
        }
    }

    /// <summary>
    /// 获取本身的经验总和
    /// </summary>
    /// <value>The cumulation exp.</value>
    public BigInteger cumulationExp
    {
        get
        {
            BigInteger e = 0;

            // Sums the requirements of levels 0 to level - 1, then adds the progress made within
            // the current level.
            for (int i = 0; i < level; i++)
            {
                e += GetNeedExp(i);
            }
            e += exp;		

            return e;
        }
    }

    /// <summary>
    /// 提供的经验值
    /// </summary>
    /// <value>The provide exp.</value>
    public BigInteger provideExp
    {
        get
        {
            return cumulationExp;
        }
        set
        {
        }
    }

    /// <summary>
    /// 等级经验值
    /// </summary>
    /// <value>The exp.</value>
    public BigInteger exp
    {
        get
        {
            return m_Exp;
        }
        set
        {
            m_Exp = value;
          
            onExpChange.Invoke();
        }
    }

    /// <summary>
    /// 添加经验
    /// </summary>
    public virtual void AddExp(BigInteger value)
    {
        exp += value;
        if (exp >= needExp)
        {
            // The surplus is taken before level++, so it is measured against the old level's
            // requirement. Example: need 10 and exp 7; adding 25 gives 32, the level rises, and 22
            // is added again at the new level.
            BigInteger lv = exp - needExp;
            level++;
            // Written through the field, so no onExpChange fires for the reset; the recursive call
            // raises it when the surplus is added.
            m_Exp = 0;
            AddExp(lv);
        }
    }
}

/// <summary>
/// 伤害类型
/// </summary>
public class HurtElement
{
	/// <summary>
	/// 物理
	/// </summary>
	public int physical;
	/// <summary>
	/// 火焰
	/// </summary>
	public int fire;
	/// <summary>
	/// 冰霜
	/// </summary>
	public int ice;
	/// <summary>
	/// 闪电
	/// </summary>
	public int thunder;
	/// <summary>
	/// 暗
	/// </summary>
	public int dark;
	/// <summary>
	/// 光
	/// </summary>
	public int light;


    /// <summary>
    /// Parameters run physical, fire, ice, thunder, dark, light, which is not the order of the
    /// assignments below; callers that pass four values leave dark and light at 0.
    /// </summary>
    public HurtElement( int p = 0 , int f = 0 , int  i = 0   , int t = 0 , int d = 0 , int l = 0 )
    {
        fire = f;
        ice = i;
        thunder = t;
        physical = p;
        dark = d;
        light = l;
    }


    /// <summary>
    /// 总和
    /// </summary>
    public int sum
     {
        get
        {int v = physical + fire + ice + thunder + dark + light;
            // An all-zero element reports 1 instead of 0, e.g. new HurtElement() gives sum 1.
            if (v == 0) v = 1;
            return v;
        }
    }


    /// <summary>
    /// Scratch value rewritten on every read of type; it carries nothing between reads.
    /// </summary>
    int max;

    /// <summary>
    /// 返回最大数量的属性类型
    /// </summary>
    public HurtType type
    {
        get
        {
            // Elements are compared in the order fire, ice, thunder, physical, dark, light with a
            // strict greater-than, so on a tie the earlier one wins: fire 2 and physical 2 gives
            // FIRE. With no positive value the result stays PHYSICAL.
            HurtType v = HurtType.PHYSICAL;
            max = 0;

            if (fire > max)
            {
                max = fire;
                v = HurtType.FIRE;
            }

            if (ice > max)
            {
                max = ice;
                v = HurtType.ICE;
            }

            if (thunder > max)
            {
                max = thunder;
                v = HurtType.THUNDER;
            }

            if (physical > max)
            {
                max = physical;
                v = HurtType.PHYSICAL;
            }
            if (dark > max)
            {
                max = dark;
                v = HurtType.DARK;
            }
            if (light > max)
            {
                max = light;
                v = HurtType.LIGHT;
            }
            return v;
        }
    }

    /// <summary>
    /// 元素字符串
    /// </summary>
    public string E
    {
        get
        {
            return SE(type);
        }
    }

    /// <summary>
    /// 静态属性字符串
    /// </summary>
    /// <param name="type">伤害类型</param>
    public static string SE(HurtType type)
    {
        // Each known type becomes its Chinese name inside a rich-text color tag built from EC; a
        // type with no branch returns an empty string.
        if (type == HurtType.PHYSICAL)
        {
            return "<color=#"+EC(type) + ">物理</color>";
        }
        if (type == HurtType.FIRE)
        {
            return "<color=#"+EC(type) + ">火焰</color>";
        }
        if (type == HurtType.ICE)
        {
            return "<color=#"+EC(type) +">冰霜</color>";
        }
        if (type == HurtType.THUNDER)
        {
            return "<color=#"+EC(type) +">闪电</color>";
        }
        if (type == HurtType.DARK)
        {
            return "<color=#" + EC(type) + ">暗</color>";
        }
        if (type == HurtType.LIGHT)
        {
            return "<color=#" + EC(type) + ">光</color>";
        }
        if (type == HurtType.NATURAL)
        {
            return "<color=#" + EC(type) + ">自然</color>";
        }

        return "";

    }
    /// <summary>
    /// 元素颜色
    /// </summary>
    public static string EC(HurtType type)
    {
        // Colors are six hex digits without '#', which callers prepend; any unlisted type gets
        // white.
        switch (type)
        {
            case HurtType.PHYSICAL:return "B0670B";
            case HurtType.FIRE: return "FF0E00";
            case HurtType.ICE: return "003EFF";
            case HurtType.THUNDER: return "7500FF";
            case HurtType.DARK: return "2C1F3A";
            case HurtType.LIGHT: return "FFE500";
            case HurtType.NATURAL: return "34B920";
        }

        return "ffffff";
    }
}

public static class HurtDataExtension
{
    /// <summary>
    /// Linear scan; an empty array returns false.
    /// </summary>
    public static bool Has(this HurtType[] value, HurtType t)
    {
        foreach (HurtType item in value)
        {
            if (item == t) return true;
        }

        return false;
    }

    /// <summary>
    /// Wraps any text in the same color tag that SE uses for the given type.
    /// </summary>
    public static string EC(this string value, HurtType type)
    {
        return "<color=#" + HurtElement.EC(type) + ">"+value+"</color>";
    }
}

/*
 * Models a stat whose reductions stack multiplicatively. The equipRate, buffRate and skillRate
 * fields start at 1 and each holds the fraction left after reductions. Change scales a rate by (1
 * - v) to add an effect and divides by the same factor to remove it. value multiplies these
 * fractions with the remaining fractions of baseValue and playerRate, then returns one minus the
 * product plus the flat equip, skill and buff bonuses.
 */
using UnityEngine;
using System.Reflection;

/// <summary>
/// decrement PropertyVO
/// </summary>
public class DecrementPropertyVO : PropertyVO
{
    /// <summary>
    /// Get/set equipRate
    /// </summary>
    public float equipRate = 1f;

    /// <summary>
    /// Get/set buffRate
    /// </summary>
    public float buffRate = 1f;

    /// <summary>
    /// Get/set skillRate
    /// </summary>
    public float skillRate = 1f;

    /// <summary>
    /// description
    /// </summary>
    public DecrementPropertyVO() : base(0) { }

    /// <summary>
    /// value
    /// </summary>
    public override float value
    {
        get {
            float er = equipRate < 0.001f && equipRate > 0 ? 0.001f : equipRate;
            float br = buffRate < 0.001f && buffRate > 0 ? 0.001f : buffRate;
            float sr = skillRate < 0.001f && skillRate > 0 ? 0.001f : skillRate;
            float bv = 1 - baseValue < 0.001f && 1 - baseValue > 0 ? 0.001f : 1 - baseValue;
            float pr = 1 - playerRate < 0.001f && 1 - playerRate > 0 ? 0.001f : 1 - playerRate;
            // The product of the remaining fractions has a floor of 0.001. For example, equipRate
            // 0.8 and baseValue 0.1, with the other rates at 1 and playerRate 0, give 0.8 * 0.9 =
            // 0.72, so value is 0.28 plus the flat bonuses.
            float bs = er * br * sr * bv * pr;
            if (bs < 0.001f)
                bs = 0.001f;
            return 1f - bs + equip + skill + buff;
        }
    }

    /// <summary>
    /// Change
    /// </summary>
    /// <param name="p"></param>
    /// <param name="v"></param>
    /// <param name="add"></param>
    public override void Change(string p, float v, bool rate, bool add)
    {
        FieldInfo m = null;
        if (rate)
        {
            m = this.GetType().GetField(p + "Rate");
            float o = (float)m.GetValue(this);
            // Adding multiplies the fraction, so two adds of 0.2 leave 0.64. Removing divides by
            // the same factor, which undoes one add.
            if(@add)
                m.SetValue(this, (float)(o * (1 - v)));
            else
                m.SetValue(this, (float)(o / (1 - v)));
            return;
        }
        // Non-rate names are looked up among public and non-public instance fields, then shifted
        // by plus or minus v.
        m = this.GetType().GetField(p, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
        float n = (float)m.GetValue(this);
        m.SetValue(this, (float)(v * (add ? 1 : -1) + n));
    }
}

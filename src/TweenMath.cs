/// <summary>
/// Tween curves: t is the step, b the start value, c the change and d the number of steps.
/// </summary>
public static class TweenMath
{
    /// <summary>
    /// b + c * t / d: level 9 of 9 from 0.05 by 0.7 gives 0.75.
    /// </summary>
    public static float Linear(float t, float b, float c, float d)
    {
        return c * t / d + b;
    }
}

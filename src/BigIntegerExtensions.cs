using System.Numerics;

/// <summary>
/// Static forms of Extension.Counting and Extension.M (no extension methods here, so x.M() stays
/// unambiguous).
/// </summary>
public static class BigIntegerExtensions
{
    public static string Counting(BigInteger v)
    {
        return BigIntegerUtils.Counting(v);
    }

    public static BigInteger M(BigInteger v, float f)
    {
        return BigIntegerUtils.Multiply(v, f);
    }
}

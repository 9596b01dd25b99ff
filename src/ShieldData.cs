/*
 * Holds a shield amount, its id and a duration that defaults to int.MaxValue.
 */
using System.Numerics;
public class ShieldData {
    public BigInteger shield;
    public string id = "";
    public float time = 2147483647;//default value
}

/*
 * Plain data record for a ball's life, attack, critical, bounciness and buff values, plus text
 * fields.
 */
using System.Numerics;

public class BallData
{
    public int life;
    public float attack;
    public float criticalChance;
    public float criticalDamage;
    public float bounciness;
    public BuffData buffData;
    public string id = "";
    public string name = "";
    public string notes = "";
}

/*
 * Carries an attack amount as a BigInteger together with its HurtType.
 */
using System.Numerics;
using UnityEngine;

public class Attack
{
    public BigInteger attack;
    public HurtType type;
}

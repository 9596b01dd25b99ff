/*
 * A GameProp with a destructible flag; its Start and FixedUpdate do nothing.
 */
using UnityEngine;

public class Obstacle : GameProp
{
    public bool destructible;
    protected override void Start() { }
    protected override void FixedUpdate() { }
}

/*
 * Shared base for movement: Update runs MoveLoop each frame only while enabled, and UpdateMove is
 * a placement hook for subclasses.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class MoveController : BaseController
{
    public MoveController(Role role) : base(role)
    {
    }
    public MoveController(Body body) : base(body)
    {
    }
    public virtual void UpdateMove()
    {

    }
    public override void Update()
    {
        if (!enabled)
        {
            return;
        }
        MoveLoop();
    }
    protected virtual void MoveLoop()
    {
    }
}

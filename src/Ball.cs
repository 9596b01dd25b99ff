/*
 * A BaseBall whose Start gives a downward 55-unit impulse only when its physics material has zero
 * friction; enabling resets isDestroy.
 */
using UnityEngine;

public class Ball : BaseBall
{
    protected override void Start()
    {
        base.Start();

        if(rigidbody.sharedMaterial.friction == 0)
        {
            AddForce(new Vector2(0, -55), ForceMode2D.Impulse);
        }
    }

    void OnEnable()
    {
        isDestroy = false;
    }

    public void Pause()
    {
    }

    public void Play()
    {
    }
}

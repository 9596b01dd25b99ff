/*
 * Scatters four ice debris bodies: each gets the forcePoint-to-deadPoint vector times force per
 * component, keeping only its vertical part (top, down) or horizontal part (left, right) with its
 * own factor.
 */
using UnityEngine;

public class CorpseIce : MonoBehaviour
{
    public Rigidbody2D debrisTop;
    public Rigidbody2D debrisDown;
    public Rigidbody2D debrisLeft;
    public Rigidbody2D debrisRight;

    public void Force(Vector3 deadPoint, Vector3 forcePoint, Vector2 force) {
        debrisTop.AddForce((Vector2)(deadPoint - forcePoint) * force * new Vector2(0, 1.3f));
        debrisDown.AddForce((Vector2)(deadPoint - forcePoint) * force * new Vector2(0, 0.8f));
        debrisLeft.AddForce((Vector2)(deadPoint - forcePoint) * force * new Vector2(1.1f, 0));
        debrisRight.AddForce((Vector2)(deadPoint - forcePoint) * force * new Vector2(0.8f, 0));
    }
}

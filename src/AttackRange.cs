/*
 * Passes the role of any Body whose collider enters this object's 2D trigger to onTrigger
 * listeners; colliders without a Body component are ignored.
 */
using UnityEngine;
using UnityEngine.Events;

public class AttackRange : MonoBehaviour
{
    public class AttackRangeEvent : UnityEvent<Role> { }
    public AttackRangeEvent onTrigger { get; set; } = new AttackRangeEvent();

    public CircleCollider2D circleCollider;
    public Rigidbody2D rigidbody2;
    private void OnTriggerEnter2D(Collider2D collision) {
        Body body = collision.GetComponent<Body>();
        if (body != null) {
            onTrigger.Invoke(body.role);
        }
    }
}

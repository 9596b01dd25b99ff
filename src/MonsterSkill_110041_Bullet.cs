using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// One bullet of the boss's bullet rain (Skill_M110041, prefab Skill_1004_Bullet): reports every
/// body that touches it; the skill decides whom it hurts.
/// </summary>
public class MonsterSkill_110041_Bullet : MonoBehaviour
{
    public class BulletEvent : UnityEvent<Body> { }
    public BulletEvent onHit { get; set; } = new BulletEvent();

    void OnTriggerEnter2D(Collider2D collider)
    {
        Body body = collider.GetComponent<Body>();
        if (body != null)
        {
            onHit.Invoke(body);
        }
    }
}

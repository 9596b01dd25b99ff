using UnityEngine;
using LanlaVan.Utils;

/// <summary>
/// Homing shot: flies straight at trackRole's main body, turning after it, instead of using
/// physics. It dies on reaching the body or when the target is gone.
/// </summary>
public class TrackBullet : BaseBall
{
    public float speed = 50;
    public Role trackRole;

    protected override void FixedUpdate()
    {
        if (trackRole == null || trackRole.isDead)
        {
            Kill();
            return;
        }
        // The target is taken into the bullet's parent space, where localPosition moves.
        Vector3 target = transform.parent.InverseTransformPoint(trackRole.mainBody.transform.position);
        transform.localPosition = Vector3.MoveTowards(transform.localPosition, target, speed * Time.deltaTime);
        // Plus 90 degrees turns the sprite's up axis to face along the flight direction.
        transform.localEulerAngles = new Vector3(0, 0, PlaneUtils.Angle(transform.localPosition, target, false) + 90);
        if (Vector3.Distance(transform.localPosition, target) <= 1)
        {
            Kill();
        }
    }
}

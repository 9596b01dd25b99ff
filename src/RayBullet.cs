/*
 * Bullet that flies in a straight line from its anchored position to a target point and is pooled
 * once it comes within 1 unit of the target or the player.
 */
using UnityEngine;
using LanlaVan.Utils;

public class RayBullet : BaseBall
{
    public float speed = 50;
    public Vector2 startPoint;
    public Vector2 endPoint;
    private RectTransform recttransform;
    /// <summary>
    /// Must run before the first FixedUpdate, because the cached RectTransform is only assigned
    /// here.
    /// </summary>
    public void InitPoint(Vector2 value) {
        recttransform = transform.GetComponent<RectTransform>();
        startPoint = recttransform.anchoredPosition;
        endPoint = value;
        recttransform.eulerAngles = new Vector3(0, 0, PlaneUtils.Angle(startPoint, endPoint, false) + 90);
    }
    /// <summary>
    /// Overrides BaseBall's physics step, so the lifetime, fall and sleep checks do not run for
    /// this bullet.
    /// </summary>
    protected override void FixedUpdate() {
        // Moves at most speed times the step: 50 units per second with a 0.02 s step gives 1 unit
        // per step.
        recttransform.localPosition = Vector3.MoveTowards(transform.GetComponent<RectTransform>().anchoredPosition, endPoint, speed * Time.deltaTime);
        if (Vector3.Distance(transform.GetComponent<RectTransform>().anchoredPosition, Singleton<PlayerManager>.Instance.player.transform.position) <= 1 ||
            (Vector3.Distance(transform.GetComponent<RectTransform>().anchoredPosition, endPoint) <= 1)) {
            Kill();
        }
    }

}

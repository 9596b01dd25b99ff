/*
 * Aims and fires a boss projectile. UseHandle picks a random target and computes angle r and point
 * dv, which lies 1000 units out, then shows a LineRenderer toward dv. Loop counts aiming time, and
 * once ShootTime (0.5) passes it spawns a ball at the line, rotated to r and moving toward dv.
 * That ball hurts bodies it touches for AttackRate (6). A looping cycle (cycleTime 6, cycleCount
 * 10) lowers the cooldown.
 */
using UnityEngine;
using LanlaVan.Utils;

[SkillInfo(SkillPartType.Boss, "b1003", "b1003_0", 1)]
public class Skill_M110032 : Skill
{
    public static string Name { get { return "瞄准射击"; } }

    public override string valueTips { get { return "瞄准射击"; } }

    LineRenderer lineRender;

    protected override void PropertyHandle()
    {
        autoUse = true;
        dark = 1;
        K("AttackRate").baseValue = 6;

        K(K_Cooldown).baseValue = 1f;

        K("ShootTime").baseValue = 0.5f;

        isAim = false;
        // The line comes from a role child named Skill_M110032. Without it, Loop returns early and
        // no ball is ever fired.
        if (lineRender == null && role != null && role.transform.Find("Skill_M110032") != null)
        {
            lineRender = role.transform.Find("Skill_M110032").GetComponent<LineRenderer>();
        }

        cycleCount = 10;
        cycleTime = 6;
        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        // Each cycle takes 0.01 from the base cooldown, so 1 becomes 0.99.
        K(K_Cooldown).baseValue -= 0.01f;
    }

    private void OnPropTriggerEnter(GameProp prop, Collider2D collider)
    {
        var body = collider.GetComponent<Body>();
        // Only bodies that pass IsAttackLayer take damage.
        if (body && IsAttackLayer(body.gameObject))
        {
            Hurt(body, K("AttackRate").value, 0, 0);
        }
    }

    bool isAim;
    Vector2 dv;
    protected override void UseHandle()
    {
        isAim = true;
        shootTime = 0;

        // x is random across the middle half of the screen width, so a 1920 width gives
        // [-480,479]. y is half the screen height.
        var v = new Vector2(Random.Range(-Screen.width / 4, Screen.width / 4), Screen.height / 2);
        var origin = (Vector2)role.transform.parent.TransformPoint(role.transform.localPosition);
        r = PlaneUtils.Angle(origin, v);
        // The line and the ball both aim at dv.
        dv = PlaneUtils.AngleDistanceGetPoint(origin, r, 1000);

        if (lineRender == null)
        {
            return;
        }

        lineRender.enabled = true;
        lineRender.SetPosition(0, Vector3.zero);
        lineRender.SetPosition(1, dv);
    }

    GameObject ball;
    Vector2 dv1;
    float shootTime;
    protected override void Loop()
    {
        if (lineRender == null)
        {
            return;
        }

        // This mirrors the line when the role is flipped, which shows as a negative x scale.
        lineRender.transform.localScale = new Vector3(role.transform.localScale.x < 0 ? -1 : 1, 1, 1);

        if (isAim)
        {
            shootTime += Time.deltaTime;
        }

        // shootTime only grows while isAim is set, so each UseHandle fires one ball and then
        // resets both.
        if (shootTime >= K("ShootTime").value)
        {
            ball = ObjectProp.Instantiate("Effect/Skill/Boss/b1003/b1003_2/B1003_2", skillRect, "");
            var prop = ball.AddComponent<GameProp>();
            prop.onTriggerEnter.AddListener(OnPropTriggerEnter);
            prop.StartContinueTime(8f);
            lineRender.enabled = false;
            // The ball starts at the line's world position, converted into skillRect's local
            // space.
            ball.transform.localPosition = skillRect.InverseTransformPoint(lineRender.transform.position);

            ball.transform.eulerAngles = new Vector3(0, 0, r);
            dv1 = skillRect.InverseTransformPoint(dv);
            ball.AddComponent<Move_Skill_M110032>().v = dv1;

            shootTime = 0;
            isAim = false;
        }
    }

    float r;
    class Move_Skill_M110032 : MonoBehaviour
    {
        public Vector2 v;
        private void Update()
        {
            // The ball moves up to 10 units per frame toward v, so its speed follows the frame
            // rate.
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, v, 10f);
        }
    }
}

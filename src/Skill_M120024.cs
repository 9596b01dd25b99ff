/*
 * Gives the boss shooting tentacles. PropertyHandle attaches an FSM12002_11 (interval 2–4 s) to
 * each ShootPart under Body2/Tentacle. Each controller, once a random interval in [min,max]
 * passes, fires a ray from its part's world position through the skill role's
 * ShootBulletController. It then draws a new interval. Skill_M120026 does the same for Body3 with
 * 1–3 s intervals.
 */
using UnityEngine;

[SkillInfo(SkillPartType.Boss, "b2002", "b2002_5", 2, "b2002_5_1")]
public class Skill_M120024 : Skill
{
    Transform[] list;

    public static string Name { get { return "发射"; } }

    public override string valueTips { get { return "发射"; } }

    protected override void PropertyHandle()
    {
        // Without a role there are no tentacles to search, so setup is skipped.
        if (role == null)
        {
            return;
        }

        list = role.transform.Find("Body2/Tentacle").GetComponentsInChildren<Transform>();
        foreach (var i in list)
        {
            // Checking for an existing controller keeps repeated PropertyHandle calls from
            // stacking two controllers on one part.
            if (i.name == "ShootPart" && i.gameObject.GetComponent<FSM12002_11>() == null)
            {
                var fsm = i.gameObject.AddComponent<FSM12002_11>();
                fsm.min = 2f;
                fsm.max = 4f;
                fsm.skill = this;
                fsm.part = i;
            }
        }
    }
}

/// <summary>
/// A per-part shot timer. The creator must set skill, part, min and max right after AddComponent,
/// as both skill classes do.
/// </summary>
public class FSM12002_11 : MonoBehaviour
    {
        public Transform part;

        public float min;
        public float max;

        public Skill skill;

        private float shoottime = 0;
        private float ctime = 0;

        private void Update()
        {
            if (skill == null)
            {
                return;
            }

            // A shoottime of 0 means no interval has been drawn yet.
            if (shoottime == 0)
            {
                shoottime = UnityEngine.Random.Range(min, max);
            }
            ctime += Time.deltaTime;
            if (ctime > shoottime)
            {
                Shoot();
            }
        }

        private void Shoot()
        {
            ctime = 0;
            shoottime = UnityEngine.Random.Range(min, max);
            // The shot starts from the part's world position, worked out through its parent.
            Vector3 worldPos = part.transform.parent.TransformPoint(part.transform.localPosition);
            (skill.role.attackController as ShootBulletController).ShootRayHandle(Singleton<PlayerManager>.Instance.player.mainBody.effectPoint + new Vector3(UnityEngine.Random.Range(-50, 50), 230, 0), worldPos, 600);
        }

        private void OnDestroy()
        {
            Destroy(this);
        }

        /// <summary>
        /// Disabling the part, as happens when M120025 hides Body2, destroys this controller so it
        /// stops firing.
        /// </summary>
        private void OnDisable()
        {
            Destroy(this);
        }
    }

[SkillInfo(SkillPartType.Boss, "b2002", "b2002_5", 2, "b2002_5_1")]
public class Skill_M120026 : Skill_M120024
{
    Transform[] list;
    protected override void PropertyHandle()
    {
        if (role == null)
        {
            return;
        }

        // This version uses the Body3 path and faster 1–3 second intervals, and each controller
        // points at this subclass instance.
        list = role.transform.Find("Body3/Tentacle").GetComponentsInChildren<Transform>();
        foreach (var i in list)
        {
            if (i.name == "ShootPart" && i.gameObject.GetComponent<FSM12002_11>() == null)
            {
                var fsm = i.gameObject.AddComponent<FSM12002_11>();
                fsm.min = 1f;
                fsm.max = 3f;
                fsm.skill = this;
                fsm.part = i;
            }
        }
    }
}

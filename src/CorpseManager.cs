/*
 * Spawns corpse and blood objects under the scene's corpse box when monsters die. Init loads three
 * blood prefabs and subscribes to the mission's monster-death and boss-death events, so it must
 * run before deaths occur. Every Create method sets monster.isCorpse first, and both death
 * handlers skip a monster that is already flagged, so a monster gets at most one corpse from these
 * handlers. Each spawned object copies the monster's position and scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class CorpseManager
{
    static Object blood0;
    static Object blood;
    static Object blood2;

    public static void Init()
    {
        blood0 = Resources.Load("Stage/Role/Monster/Corpse/Blood/Blood0");
        blood = Resources.Load("Stage/Role/Monster/Corpse/Blood/Blood");
        blood2 = Resources.Load("Stage/Role/Monster/Corpse/Blood/Blood2");

        MonoSingleton<MissionManager>.Instance.onMonsterDead.AddListener((data) =>
        {
            Monster monster = data.sufferBody.role as Monster;

            // Bosses are left to the skull effect below.
            if (!monster.isCorpse && monster.type != MonsterType.BOSS)
            {
                // When 0.05f.R() is true the spraying-blood prefab is used; otherwise the
                // blood-clump prefab is used.
                if (0.05f.R())
                {
                    CreateCorpseBlood(monster,blood);//尸体-喷血
                }
                else
                {
                    CreateCorpseBlood(monster, blood0);//尸体-血块
                }
            }
        });

        MonoSingleton<MissionManager>.Instance.onBossDead.AddListener((data) =>
        {
            Monster monster = data.sufferBody.role as Monster;

            if (!monster.isCorpse)
            {
                CreateCorpseBlood(monster, blood2);//尸体-头骨
            }
        });
    }

    public static void CreateCorpse(Monster monster)
    {
        monster.isCorpse = true;

        // Unlike the blood prefabs cached by Init, this prefab is loaded through Resources.Load on
        // every call.
        GameObject corpse = Object.Instantiate(Resources.Load("Effect/Role/Dead/Dead3"), MonoSingleton<SceneManager>.Instance.corpseBox) as GameObject;
        corpse.transform.position = monster.transform.position;
        corpse.transform.localScale = monster.transform.localScale;
    }

    public static void CreateCorpseBlood(Monster monster, Object o)
    {
        monster.isCorpse = true;

        // Instantiate with a parent places the copy under corpseBox. Position and scale are then
        // overwritten to match the monster, including any mirroring by negative scale.
        GameObject corpse = Object.Instantiate(o, MonoSingleton<SceneManager>.Instance.corpseBox) as GameObject;
        corpse.transform.position = monster.transform.position;
        corpse.transform.localScale = monster.transform.localScale;
    }

    public static void CreateCorpseThunder(Monster monster, Vector3 point, Vector2 force)
    {
        monster.isCorpse = true;

        GameObject corpse = Object.Instantiate(Resources.Load("Stage/Role/Monster/Corpse/Thunder/ThunderCorpse"), MonoSingleton<SceneManager>.Instance.corpseBox) as GameObject;
        corpse.transform.position = monster.transform.position;
        corpse.transform.localScale = monster.transform.localScale;

        // Copies the monster's current sprite, so the corpse shows the frame the monster had when
        // it died.
        corpse.GetComponent<SpriteRenderer>().sprite = monster.mainBody.spriteRenderer.sprite;
        // The force is the vector from the hit point to the monster, converted to Vector2 and
        // multiplied component-wise by force. For example, a monster at (2,0), a point at (0,0)
        // and a force of (3,5) give (6,0): the push is away from the hit point and stronger the
        // farther away the monster was.
        corpse.GetComponent<Rigidbody2D>().AddForce((monster.transform.position - point) * force);
    }

    public static void CreateCorpseFire(Monster monster, Vector3 point, Vector2 force)
    {
        // Same steps as the thunder corpse, but with the fire prefab.
        monster.isCorpse = true;
        GameObject corpse = Object.Instantiate(Resources.Load("Stage/Role/Monster/Corpse/Fire/FireCorpse"), MonoSingleton<SceneManager>.Instance.corpseBox) as GameObject;
        corpse.transform.position = monster.transform.position;
        corpse.transform.localScale = monster.transform.localScale;

        corpse.GetComponent<SpriteRenderer>().sprite = monster.mainBody.spriteRenderer.sprite;
        corpse.GetComponent<Rigidbody2D>().AddForce((monster.transform.position - point) * force);
    }

    public static void CreateCorpseIce(Monster monster, Vector3 point, Vector2 force)
    {
        monster.isCorpse = true;

        GameObject corpse = Object.Instantiate(Resources.Load("Stage/Role/Monster/Corpse/Ice/IceCorpse"), MonoSingleton<SceneManager>.Instance.corpseBox) as GameObject;
        corpse.transform.position = monster.transform.position;
        corpse.transform.localScale = monster.transform.localScale;

        // The ice corpse is handed the raw position, hit point and force and moves through its own
        // CorpseIce component instead of a direct AddForce.
        corpse.GetComponent<CorpseIce>().Force(monster.transform.position, point, force);
    }
}

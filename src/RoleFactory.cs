/*
 * Builds monsters and pets from resource paths. Monster and boss prefabs are loaded from
 * folder/id/id paths, optionally under a parent transform, and initialised with a model from
 * MonsterManager.CreateMonsterModel. A pet is a copy of one base prefab placed under the scene's
 * pet box and initialised with a model from PetManager. It then gets a fresh guid id, the model id
 * as its name, and the requested level.
 */
using UnityEngine;

/// <summary>
/// Role factory
/// </summary>
public class RoleFactory
{
    /// <summary>
    /// Get monster
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static Monster GetMonster(string id, Transform t =null)
    {
        string path = "Stage/Role/Monster/Common/" + id + "/" + id;
        Monster monster;
        // The Unity object truth test is false for both a null and a destroyed transform, so
        // either case takes the overload without a parent.
        if (t)
        {
            monster = ObjectProp.Instantiate(path, t, "Monster").GetComponent<Monster>();
        }
        else
        {
            monster = ObjectProp.Instantiate(path, "Monster").GetComponent<Monster>();
        }
        monster.Init(MonsterManager.CreateMonsterModel(id));
        return monster;
    }

    /// <summary>
    /// Get boss
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static Monster GetBoss(string id, Transform t = null)
    {
        // This matches GetMonster except that the prefab comes from the Boss folder. The model
        // still comes from CreateMonsterModel with the same id.
        string path = "Stage/Role/Monster/Boss/" + id + "/" + id;
        Monster monster;
        if (t)
        {
            monster = ObjectProp.Instantiate(path, t, "Monster").GetComponent<Monster>();
        }
        else
        {
            monster = ObjectProp.Instantiate(path, "Monster").GetComponent<Monster>();
        }
        monster.Init(MonsterManager.CreateMonsterModel(id));
        return monster;
    }

    /// <summary>
    /// Get pet
    /// </summary>
    /// <returns></returns>
    public static Pet GetPet(string id, int level=1)
    {
        PetModel petModel = PetManager.CreatePetModel(id);
        Pet pet = GameObject.Instantiate(Resources.Load<Pet>("Stage/Role/Pet/BasePet"), MonoSingleton<SceneManager>.Instance.petRandomBox);

        // Both checks only log an error and do not return, so the lines below still run.
        if (petModel == null)
        {
            Debug.LogError("nullPetModel " + id);
        }

        if (pet == null)
        {
            Debug.LogError("nullpet " + id);
        }
        // The object name is taken from the model id while id gets a new guid, so pets of one type
        // share a name but not an id.
        pet.id = NumberUtils.GetGuid();
        pet.name = petModel.id;
        pet.Init(petModel);
        // level is assigned after Init runs.
        pet.level = level;
        return pet;
    }
}

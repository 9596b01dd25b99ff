using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start scene that the game's Unity project loads: the scene objects and the serialized
/// references its scripts read (shared/gaps/jobs.md §1.1). Nothing of the game's own start is done
/// here; SceneManager.Start does that in the first frame.
/// </summary>
public static class StartScene
{
    /// <summary>
    /// The managers the scripts reach as MonoSingletons, each on a scene object of its own.
    /// </summary>
    static readonly Type[] managers = { typeof(GameManager), typeof(MissionManager), typeof(SetupManager), typeof(GuideManager), typeof(MapManager), typeof(CardManager), typeof(SpoilsManager) };

    /// <summary>
    /// Builds the scene and activates it (Awake/OnEnable run; Start runs in the first frame).
    /// Every root is built inactive and filled first, so each Awake sees its references.
    /// </summary>
    public static SceneManager Build()
    {
        SceneFiller.prefabSkip = Skip;
        SceneFiller.fillPrefabs = true;
        var roots = new List<GameObject>();

        // SceneManager: the stage (mission scenes go to Scene/Stage), the player with its main body,
        // the loading box with its caption, and the level tables.
        GameObject root = Root("SceneManager", roots);
        SceneManager scene = root.AddComponent<SceneManager>();
        GameObject field = Child(root, "Scene");
        Child(field, "Stage");
        scene.scene = (RectTransform)field.transform;
        GameObject hero = Child(field, "Player");
        hero.layer = LayerMask.NameToLayer("Player");
        GameObject body = Child(hero, "Body");
        body.layer = hero.layer;
        body.AddComponent<Body>().main = true;
        body.AddComponent<BoxCollider2D>();
        scene.player = hero.AddComponent<Player>();
        scene.loadBox = Child(root, "loadBox");
        scene.loadText = Child(scene.loadBox, "loadText").AddComponent<UnityEngine.UI.Text>();
        scene.playerDataCode = Resources.Load<TextAsset>("Config/PlayerData");
        scene.petDataCode = Resources.Load<TextAsset>("Config/PetData");
        SceneFiller.Fill(root, Skip);

        // UIManager: every panel is a child named after its type (OpenPanel finds panels among the
        // children); panels start hidden, the guide holder stays with its guides hidden.
        root = Root("UIManager", roots);
        UIManager ui = root.AddComponent<UIManager>();
        foreach (FieldInfo f in typeof(UIManager).GetFields())
            if (typeof(Component).IsAssignableFrom(f.FieldType))
                f.SetValue(ui, Child(root, f.FieldType.Name).AddComponent(f.FieldType));
        SceneFiller.Fill(root, Skip);
        foreach (FieldInfo f in typeof(UIManager).GetFields())
            if (f.GetValue(ui) is Component panel && !(panel is GuidePanel)) panel.gameObject.SetActive(false);
        foreach (FieldInfo f in typeof(GuidePanel).GetFields())
            if (f.GetValue(ui.guidePanel) is GameObject guide) guide.SetActive(false);

        foreach (Type t in managers) Root(t.Name, roots).AddComponent(t);
        foreach (GameObject go in roots) go.SetActive(true);
        return scene;
    }

    /// <summary>
    /// Fields the scripts assign themselves at runtime, which the scene leaves empty: roles and
    /// bodies, mission scenes and their controllers, the chosen treasure item, the singletons, and
    /// the ad component SceneManager adds itself.
    /// </summary>
    public static bool Skip(FieldInfo f)
    {
        Type t = f.FieldType;
        if (typeof(GameProp).IsAssignableFrom(t) || typeof(Body).IsAssignableFrom(t) || typeof(Scene).IsAssignableFrom(t)
            || typeof(SceneController).IsAssignableFrom(t) || t == typeof(TreasureItem)) return true;
        for (Type b = t.BaseType; b != null; b = b.BaseType)
            if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(MonoSingleton<>)) return true;
        return f.DeclaringType == typeof(SceneManager) && f.Name == "chuanShanJiaScript";
    }

    static GameObject Root(string name, List<GameObject> roots)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        roots.Add(go);
        return go;
    }

    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }
}

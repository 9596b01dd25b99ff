using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start scene that the game's Unity project loads: the scene objects and the serialized
/// references its scripts read. Nothing of the game's own start is done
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
        // The hero is its own main body: death hides the hero (Role.Dead), and Player.Revive, which
        // shows the bodies again (Body.Refresh), brings it back.
        GameObject hero = Child(field, "Player");
        hero.layer = LayerMask.NameToLayer("Player");
        hero.AddComponent<Body>().main = true;
        hero.AddComponent<BoxCollider2D>();
        scene.player = hero.AddComponent<Player>();
        scene.loadBox = Child(root, "loadBox");
        scene.loadText = Child(scene.loadBox, "loadText").AddComponent<UnityEngine.UI.Text>();
        scene.playerDataCode = Resources.Load<TextAsset>("Config/PlayerData");
        scene.petDataCode = Resources.Load<TextAsset>("Config/PetData");
        PetRows(scene);
        SceneFiller.Fill(root, Skip);
        Battlefield(scene);

        // UIManager: every panel is a child named after its type (OpenPanel finds panels among the
        // children); panels start hidden but the battle HUD, the guide holder stays with its guides hidden.
        root = Root("UIManager", roots);
        UIManager ui = root.AddComponent<UIManager>();
        foreach (FieldInfo f in typeof(UIManager).GetFields())
            if (typeof(Component).IsAssignableFrom(f.FieldType))
                f.SetValue(ui, Child(root, f.FieldType.Name).AddComponent(f.FieldType));
        DifficultyBoxes(ui.difficultyPanel);
        PetBattleRows(ui.petBattlePanel);
        BattleHud(ui.battleUIPanel);
        SceneFiller.Fill(root, Skip);
        foreach (PetPropertyBox box in root.GetComponentsInChildren<PetPropertyBox>(true)) box.petSkillImageObject = Resources.Load("UI/Hero/PetSkillImage");
        NodeItems(ui);
        MapButtons(ui.mapPanel);
        Spoils(ui);
        SkillBags(ui, scene.player);
        Store(ui);
        SetupAndGuides(ui);
        foreach (FieldInfo f in typeof(UIManager).GetFields())
            if (f.GetValue(ui) is Component panel && !(panel is GuidePanel) && !(panel is BattleUIPanel)) panel.gameObject.SetActive(false);
        foreach (FieldInfo f in typeof(GuidePanel).GetFields())
            if (f.GetValue(ui.guidePanel) is GameObject guide) guide.SetActive(false);
        HeroPanelScene(ui.heroPanel);

        foreach (Type t in managers) Root(t.Name, roots).AddComponent(t);
        foreach (GameObject go in roots) go.SetActive(true);
        return scene;
    }

    /// <summary>
    /// Fields the scripts assign themselves at runtime, which the scene leaves empty: roles and
    /// bodies, mission scenes and their controllers, the chosen treasure item, the current talent
    /// and pet, the singletons, and the ad component SceneManager adds itself.
    /// </summary>
    public static bool Skip(FieldInfo f)
    {
        Type t = f.FieldType;
        if (typeof(GameProp).IsAssignableFrom(t) || typeof(Body).IsAssignableFrom(t) || typeof(Scene).IsAssignableFrom(t)
            || typeof(SceneController).IsAssignableFrom(t) || t == typeof(TreasureItem)) return true;
        for (Type b = t.BaseType; b != null; b = b.BaseType)
            if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(MonoSingleton<>)) return true;
        if (f.Name == "currentTalentImage" || f.Name == "currentPetImage") return true;
        return f.DeclaringType == typeof(SceneManager) && f.Name == "chuanShanJiaScript";
    }

    /// <summary>
    /// The skill bags (SkillSpoilsPanel's, the synthesis plane's and InheritSkillPanel's) hold as many
    /// active and passive slots as the bag can reach (PlayerModel's maxima 4 and 26). The player has 2
    /// and 10 open; each further slot opens at an arrow (device) level the Player holds in its lists.
    /// </summary>
    static void SkillBags(UIManager ui, Player player)
    {
        player.deviceLevelActiveList = new List<int> { 50, 100 };
        player.deviceLevelPassiveList = Enumerable.Range(1, 16).Select(i => i * 10).ToList();
        foreach (SkillSpoilsBox box in new[] { ui.skillSpoilsPanel.skillBagBox, ui.skillSynthesisPanel.synthesisPlane.skillBagBox, ui.inheritSkillPanel.skillSpoilsBox })
        {
            for (int i = 0; i < 4; i++) box.activeSkillList.Add(SkillSlot(box));
            for (int i = 0; i < 26; i++) box.passiveSkillList.Add(SkillSlot(box));
        }
    }

    static SkillSelectImage SkillSlot(SkillSpoilsBox box)
    {
        return UnityEngine.Object.Instantiate(Resources.Load<GameObject>("UI/Image/SkillSelectImage"), box.transform).GetComponent<SkillSelectImage>();
    }

    /// <summary>
    /// The after-battle panels: PostwarPanel's win animation ends with the WinAnimeOverEvent event,
    /// which shows its exit button; the artifact choice's item prefab; SkillSpoilsPanel's recast
    /// window (the slot's skill, its price and the recast buttons), which its recastIntoBtn opens;
    /// the pool's cards and refresh button in poolBox and the todo cards in todoBox (the open list's
    /// box shows); the synthesis formulas' skill tip, shown when a skill is clicked.
    /// </summary>
    static void Spoils(UIManager ui)
    {
        ui.postwarPanel.winTimeline.gameObject.AddComponent<AnimationEnd>().method = "WinAnimeOverEvent";
        ui.selectSkillPanel.selectTreasurePlane.itemObject = Resources.Load("UI/Store/TreasureItem");
        SkillSpoilsPanel spoils = ui.skillSpoilsPanel;
        foreach (Component c in new Component[] { spoils.recastExitBtn, spoils.recastGoldBtn, spoils.recastAdsBtn, spoils.recastGoldText, spoils.recastSkillCard })
            c.transform.SetParent(spoils.recastBox.transform, false);
        spoils.recastBox.SetActive(false);
        foreach (Component c in new Component[] { spoils.poolSkillBox, spoils.changeBtn, spoils.changeText }) c.transform.SetParent(spoils.poolBox.transform, false);
        spoils.todoSkillBox.SetParent(spoils.todoBox.transform, false);
        ui.skillSynthesisPanel.formulaPlane.skillTipPlane.gameObject.SetActive(false);
    }

    /// <summary>
    /// DifficultyPanel's boxes: box1..box9 (difficulties 1..DifficultyData.maxLevel, in child order)
    /// and "free", the box that takes the value set with the arrows. Each box is a button.
    /// </summary>
    static void DifficultyBoxes(DifficultyPanel panel)
    {
        for (int i = 1; i <= DifficultyData.maxLevel + 1; i++)
        {
            GameObject box = Child(panel.gameObject, i > DifficultyData.maxLevel ? "free" : "box" + i);
            box.AddComponent<UnityEngine.UI.Button>();
            box.AddComponent<DifficultyBox>();
        }
    }

    /// <summary>
    /// The pets' field (petBox, hidden until a mission shows it; HidePet hides it again): the top, middle and bottom rows, each with slots
    /// named "1".."PetSlots" that PetMoveController finds by a pet's (slot, row) position. The random
    /// box, where new and resting pets stand, is outside it: a pet made while the field is hidden
    /// (a new run's starter pets after the main menu) must be active for Role.Init to find its image.
    /// </summary>
    const int PetSlots = 5;
    static void PetRows(SceneManager scene)
    {
        GameObject box = Child(scene.gameObject, "petBox");
        scene.petBox = (RectTransform)box.transform;
        scene.petRandomBox = (RectTransform)Child(scene.gameObject, "petRandomBox").transform;
        scene.petTopRect = (RectTransform)Child(box, "petTopRect").transform;
        scene.petMiddleRect = (RectTransform)Child(box, "petMiddleRect").transform;
        scene.petBottomRect = (RectTransform)Child(box, "petBottomRect").transform;
        foreach (RectTransform row in new[] { scene.petTopRect, scene.petMiddleRect, scene.petBottomRect })
            for (int i = 1; i <= PetSlots; i++) Child(row.gameObject, i.ToString());
        box.SetActive(false);
    }

    /// <summary>
    /// The battlefield, in the pixels of a 1080 x 1920 screen (origin at the centre, y up) on a canvas
    /// of 100 pixels a world unit (the code's ranges, speeds and forces are world units): the stage the
    /// mission scenes fill; the player at the top over the pets' rows (slots 200 apart), which stand
    /// over the attack line where the climbing monsters stop; petUpBox, the player's patrol. The
    /// player's balls go through neither the player nor the pets, monsters' bullets not through monsters.
    /// </summary>
    static void Battlefield(SceneManager scene)
    {
        var screen = new Vector2(1080, 1920);
        ((RectTransform)scene.transform).sizeDelta = screen;
        scene.transform.localScale = new Vector3(0.01f, 0.01f, 1);
        scene.scene.sizeDelta = screen;
        ((RectTransform)scene.scene.Find("Stage")).sizeDelta = screen;
        scene.player.rectTransform.sizeDelta = new Vector2(100, 150);
        scene.player.transform.localPosition = new Vector3(0, 760, 0);
        scene.player.GetComponent<BoxCollider2D>().size = new Vector2(100, 150);
        scene.petUpBox.sizeDelta = new Vector2(1000, 150);
        scene.petUpBox.localPosition = new Vector3(0, 760, 0);
        RectTransform[] rows = { scene.petTopRect, scene.petMiddleRect, scene.petBottomRect };
        for (int r = 0; r < rows.Length; r++)
        {
            rows[r].sizeDelta = new Vector2(1000, 120);
            rows[r].localPosition = new Vector3(0, 580 - 150 * r, 0);
            foreach (RectTransform slot in rows[r])
            {
                slot.sizeDelta = new Vector2(160, 100);
                slot.localPosition = new Vector3(200 * (int.Parse(slot.name) - 3), 0, 0);
            }
        }
        scene.attackLine.localPosition = new Vector3(0, 150, 0);
        int player = LayerMask.NameToLayer("Player"), pet = LayerMask.NameToLayer("Pet"), monster = LayerMask.NameToLayer("Monster");
        Physics2D.IgnoreLayerCollision(player, player);
        Physics2D.IgnoreLayerCollision(player, pet);
        Physics2D.IgnoreLayerCollision(pet, pet);
        Physics2D.IgnoreLayerCollision(monster, monster);
    }

    /// <summary>
    /// The battle screen (BattleUIPanel) is the scene's own HUD, shown from the start (nothing opens
    /// it); its skill bar holds the four active skill slots, and the auto battle button sits on the
    /// auto plane, which the game shows above level Constant.autoBattleLevel.
    /// </summary>
    static void BattleHud(BattleUIPanel panel)
    {
        GameObject box = Child(panel.gameObject, "skillBox");
        for (int i = 1; i <= 4; i++) Child(box, "skill" + i).AddComponent<PlayerSkillImage>();
        GameObject plane = Child(panel.gameObject, "autoPlane");
        panel.autoBtn = Child(plane, "autoBtn").AddComponent<UnityEngine.UI.Button>();
        plane.SetActive(false);
    }

    /// <summary>
    /// PetBattlePanel's rows 1..3 (top, middle, bottom), each with PetSlots pet frames; PetBattleRow
    /// names them "1".. in child order. The bag's scroll view is a GameImage too (a drop on it rests the pet).
    /// </summary>
    static void PetBattleRows(PetBattlePanel panel)
    {
        Child(panel.gameObject, "scrollRect").AddComponent<UnityEngine.UI.ScrollRect>().gameObject.AddComponent<GameImage>();
        foreach (string name in new[] { "petBattleRow1", "petBattleRow2", "petBattleRow3" })
        {
            GameObject row = Child(panel.gameObject, name);
            row.AddComponent<PetBattleRow>();
            for (int i = 1; i <= PetSlots; i++)
                UnityEngine.Object.Instantiate(Resources.Load<GameObject>(Constant.PetImageFrame), row.transform).name = i.ToString();
        }
    }

    /// <summary>
    /// MapPanel's node buttons: one template per kind, named after its field, in a hidden holder; the
    /// factor battle's button has the "Factor" text that lists the factors.
    /// </summary>
    static void MapButtons(MapPanel panel)
    {
        GameObject holder = Child(panel.gameObject, "buttons");
        holder.SetActive(false);
        foreach (FieldInfo f in typeof(MapPanel).GetFields())
            if (f.FieldType == typeof(UnityEngine.Object))
            {
                GameObject button = Child(holder, f.Name);
                button.AddComponent<UnityEngine.UI.Button>();
                if (f.Name == "battleSceneFactorBtn") Child(button, "Factor").AddComponent<UnityEngine.UI.Text>();
                f.SetValue(panel, button);
            }
    }

    /// <summary>
    /// The item prefabs of the map nodes' panels: EyesPanel's option buttons, ShopPanel's slots and
    /// the secret stage buttons of both AdventurePlanes (HeroPanel's and AdventurePanel's).
    /// </summary>
    static void NodeItems(UIManager ui)
    {
        ui.eyesPanel.btnObject = Resources.Load("UI/Map/TextButton");
        ui.shopPanel.itemObject = Resources.Load("UI/Map/ShopItem");
        ui.heroPanel.adventurePlane.objBtn = ui.adventurePanel.adventurePlane.objBtn = Resources.Load("UI/Map/TextButton");
    }

    /// <summary>
    /// The soul-stone store (StorePanel) and the hero's chest tab (HeroPanel.luckDrawPlane): both
    /// chest boxes are chest "1"; the list item prefabs; each category box two levels below the view
    /// its toggle shows; the chest's catalogue inside its window; the windows that open on demand
    /// and the chest's buy/cancel buttons (shown once the box is selected) hidden; the store's and the
    /// handbooks' tabs.
    /// </summary>
    static void Store(UIManager ui)
    {
        StorePanel store = ui.storePanel;
        StorePlane heroChest = ui.heroPanel.luckDrawPlane;
        UnityEngine.Object item = Resources.Load("UI/Store/TreasureItem");
        foreach (StorePlane plane in new[] { store.storePlane, heroChest })
        {
            plane.box1.id = "1";
            foreach (UnityEngine.UI.Button b in new[] { plane.box1.enterBtn, plane.box1.oneenterBtn, plane.box1.cancelBtn }) b.gameObject.SetActive(false);
            TreasurePlane t = plane.treasurePlane;
            foreach (Transform box in new[] { t.boxAbility, t.boxArtifact, t.boxEyes, t.boxCard, t.boxPet }) Nest(box);
            plane.handbookBox.transform.SetParent(plane.handbookPlane.transform, false);
            plane.handbookExitBtn.transform.SetParent(plane.handbookPlane.transform, false);
            plane.buyTreasurePlane.itemObject = item;
            foreach (GameObject w in new[] { t.gameObject, plane.handbookPlane, plane.buyTreasurePlane.gameObject }) w.SetActive(false);
        }
        StoreSkillPlane s = store.storeSkillPlane;
        s.dataObject = Resources.Load("UI/Store/StoreSkillDataBox");
        foreach (GameObject box in new[] { s.boxAttack, s.boxDefense, s.boxAdventure, s.boxAbility, s.boxPet }) Nest(box.transform);
        Tabs(s.toggleAttack, s.toggleDefense, s.toggleAdventure, s.toggleAbility, s.togglePet);
        foreach (HandbookBox b in new[] { store.storePlane.handbookBox, heroChest.handbookBox, ui.handbookPanel.handbookBox })
            Tabs(b.toggleAbility, b.toggleArtifact, b.toggleEyes, b.toggleCard, b.togglePet, b.toggleFactor);
        s.buyTreasurePlane.itemObject = item;
        s.buyTreasurePlane.gameObject.SetActive(false);
    }

    /// <summary>
    /// SetupPlane's language dropdown (LanguageManager types 0 and 1; a GameImage takes its clicks),
    /// and each tutorial guide's close button, which hides the guide and resumes the game
    /// (GuidePanel.ClickExit).
    /// </summary>
    static void SetupAndGuides(UIManager ui)
    {
        UnityEngine.UI.Dropdown language = ui.heroPanel.setupPlane.dropdown;
        language.gameObject.AddComponent<GameImage>();
        language.options.Add(new UnityEngine.UI.Dropdown.OptionData("简体中文"));
        language.options.Add(new UnityEngine.UI.Dropdown.OptionData("English"));
        language.RefreshShownValue();
        foreach (FieldInfo f in typeof(GuidePanel).GetFields())
            if (f.GetValue(ui.guidePanel) is GameObject guide)
                Child(guide, "exitBtn").AddComponent<UnityEngine.UI.Button>().onClick.AddListener(() => { guide.SetActive(false); ui.guidePanel.ClickExit(); });
    }

    /// <summary>
    /// Tab toggles: one on at a time (a ToggleGroup on their parent).
    /// </summary>
    static void Tabs(params UnityEngine.UI.Toggle[] toggles)
    {
        var group = toggles[0].transform.parent.gameObject.AddComponent<UnityEngine.UI.ToggleGroup>();
        foreach (UnityEngine.UI.Toggle t in toggles) t.group = group;
    }

    /// <summary>
    /// Puts a list box into a view of its own (NAMEView/Viewport/box), as a scroll view holds it.
    /// </summary>
    static void Nest(Transform box)
    {
        GameObject view = Child(box.parent.gameObject, box.name + "View");
        box.SetParent(Child(view, "Viewport").transform, false);
    }

    /// <summary>
    /// HeroPanel shows one plane at a time, so its planes and background start hidden (the tab bar
    /// shows until a tab is on), as do the pet tips that pop up on a click; its tabs are in its
    /// toggle group. The pet tab's box toggles (property, compose, battle), the equip slot toggles
    /// and the forge's grade and slot toggles sit in their ButtonGroups, one on at a time; each pet
    /// box toggle shows its box (the property box at first); the property box's pet detail, with the
    /// lock buttons, shows once a pet is chosen; each equip slot toggle shows the box holding that
    /// slot's list; the forge line has three points; the slot and forge icons and the talent tabs
    /// show their sprite in an Image of their own; the list items are prefab files (UI/Hero); each
    /// talent tree holds one node per talent, tree N the ids L{N}xxxx.
    /// </summary>
    static void HeroPanelScene(HeroPanel hero)
    {
        foreach (FieldInfo f in typeof(HeroPanel).GetFields())
        {
            if (f.Name.EndsWith("Plane") && f.GetValue(hero) is Component plane) plane.gameObject.SetActive(false);
            if (f.Name.EndsWith("Btn") && f.GetValue(hero) is UnityEngine.UI.Toggle tab) tab.group = hero.toggleGroup;
        }
        hero.bgBox.SetActive(false);
        PetPlane pets = hero.petPlane;
        PetPropertyBox pet = pets.propertyBox;
        foreach (GameObject tip in new[] { hero.petSkillPlane.skillTipPlane.gameObject, pet.tipBox, pet.petSkillTipBox }) tip.SetActive(false);
        Group(pets.petGroup, pets.propertyToggleBtn, pets.composeToggleBtn, pets.battleToggleBtn);
        pets.propertyToggleBtn.isOn = true;
        pets.propertyToggleBtn.onValueChanged.AddListener(pet.gameObject.SetActive);
        pets.composeToggleBtn.onValueChanged.AddListener(pets.composeBox.gameObject.SetActive);
        pets.battleToggleBtn.onValueChanged.AddListener(pets.battleBox.gameObject.SetActive);
        pets.composeBox.gameObject.SetActive(false);
        pets.battleBox.gameObject.SetActive(false);
        pet.lockBtn.transform.SetParent(pet.petBox.transform, false);
        pet.unlockBtn.transform.SetParent(pet.petBox.transform, false);
        pet.petBox.SetActive(false);
        EquipPlane equip = hero.equipPlane;
        ForgePlane forge = hero.forgePlane;
        Group(equip.group, equip.parts1Btn, equip.parts2Btn, equip.parts3Btn);
        equip.parts1Box.transform.SetParent(equip.box1.transform, false);
        equip.parts2Box.transform.SetParent(equip.box2.transform, false);
        equip.parts3Box.transform.SetParent(equip.box3.transform, false);
        Group(forge.gradeGroup, forge.grade2Btn, forge.grade3Btn, forge.grade4Btn, forge.grade5Btn, forge.grade6Btn);
        Group(forge.equipGroup, forge.wuqiBtn, forge.yifuBtn, forge.shipinBtn);
        forge.line.positionCount = 3;
        TalentPlane talents = hero.talentPlane;
        foreach (Component c in new Component[] { equip.parts1Data, equip.parts2Data, equip.parts3Data, forge.equipImage,
            talents.talent1Btn, talents.talent2Btn, talents.talent3Btn, talents.talent4Btn })
            c.gameObject.AddComponent<UnityEngine.UI.Image>();
        equip.equipPlaneData = Resources.Load("UI/Hero/EquipPlaneData");
        hero.petSkillPlane.petSkillDataObject = Resources.Load("UI/Hero/PetSkillDataBox");
        pets.fragmenPlane.fragmentUIObject = Resources.Load("UI/Hero/PetFragmentUI");
        hero.propertyPlane.playerSkillDataPreb = Resources.Load("UI/Hero/PlayerSkillData");
        GameObject[] trees = { talents.talent1Box, talents.talent2Box, talents.talent3Box, talents.talent4Box };
        foreach (Type t in typeof(Skill).Assembly.GetTypes().Where(t => t.Name.StartsWith("Skill_L")).OrderBy(t => t.Name))
        {
            GameObject node = Child(trees[t.Name[7] - '1'], t.Name.Substring(6));
            TalentImage talent = node.AddComponent<TalentImage>();
            talent.id = node.name;
            talent.image = node.AddComponent<UnityEngine.UI.Image>();
            SceneFiller.Fill(node, Skip);
        }
    }

    static void Group(ButtonGroup group, params UnityEngine.UI.Toggle[] toggles)
    {
        var exclusive = group.gameObject.AddComponent<UnityEngine.UI.ToggleGroup>();
        foreach (UnityEngine.UI.Toggle t in toggles)
        {
            t.transform.SetParent(group.transform, false);
            t.group = exclusive;
        }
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

/*
 * A Role that fights for the player: Init builds a melee or ranged PetAttackController and a
 * PetMoveController from the PetModel, sets the animation, equips three fixed skills and adds the
 * model's starting skills. Fight and SetBattlePosition put the pet in or out of battle, with
 * Vector2.zero standing for out of battle. Random skills come from SkillManager.petList:
 * HasSkillData first confirms that some entry passes CanRandomSkill, then GetSkillData is retried
 * until a draw is accepted. SetRandomSkill and RandomSkill both follow this pattern. AddExp stops
 * at the player's level and grants at most one level per call.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.Events;
using System.Linq;

public class Pet : Role
{
    public bool activation;

    public bool isLock = false;

    /// <summary>
    /// 战斗入口
    /// </summary>
    public void Fight(bool value,Vector2 point) {
        // battlePosition is set before the base Fight call and cleared after it when leaving
        // battle, so UpdatePlace always sees zero for a pet out of battle.
        battlePosition = point;
        Fight(value);
        if (value == false) {
            battlePosition = Vector2.zero;
        }
        (moveController as PetMoveController).UpdatePlace();
    }

    /// <summary>
    /// 更新宠物身上技能等级
    /// </summary>
    public void UpdateSkillLevel()
    {
        foreach (Skill skill in skillController.skillList) {
            // Any exception from the lookup is swallowed, so that skill keeps its current
            // levelOriginal.
            try { 
                skill.levelOriginal = Singleton<PlayerManager>.Instance.GetPetSkill(skill.id).level;
            } catch(System.Exception e) {
            }
        }
    }

    /// <summary>
    /// 给宠物添加随机技能
    /// </summary>
    public void SetRandomSkill(List<string> list) {
        foreach (string value in list) {
            //如果是章节奖励则需要取随机
            if (SkillManager.skillDictionary[value].chest == 1)
            {
                // When no pet skill can be drawn, this chest entry is skipped rather than retried.
                if (!HasSkillData()) continue;
                // Empty loop body: GetSkillData is called again until it accepts a skill and
                // stores it in randomSkillId.
                do { } while (!GetSkillData());

                skills.Add(randomSkillId);
                skillController.AddSkill(randomSkillId);
            }
            else {
                skills.Add(value);
                skillController.AddSkill(value);
            }
        }
        //刷新技能
        UpdateSkillLevel();
    }

    /// <summary>
    /// 出战宠物固定的坐标
    /// </summary>
    public void SetBattlePosition(Vector2 point) {
        // A point at the origin always takes the pet out of battle, so it cannot be used as a
        // battle position.
        if (point == Vector2.zero) {
            Fight(false, Vector2.zero);
        } else {
            Fight(true, point);
        }
    }

    /// <summary>
    /// 出战位置
    /// </summary>
    /// <value>The battle position.</value>
    public Vector2 battlePosition {
        get;
        private set;
    }

    public new PetProperty property {
        get
        {
            // Yields null when the base property is not a PetProperty.
            return base.property as PetProperty;
        }
    }

    /// <summary>
    /// 我方层级
    /// </summary>
    /// <value>The ally.</value>
    public override int ally 
    {
        get 
        {
            // The Player and Pet bits together, the mirror of Monster's enemy mask.
            return 1 << LayerMask.NameToLayer ("Player") | 1 << LayerMask.NameToLayer ("Pet");
        }
    }

    /// <summary>
    /// 对方层级
    /// </summary>
    /// <value>The enemy.</value>
    public override int enemy
    {
        get 
        {
            return 1 << LayerMask.NameToLayer("Monster");
        }
    }

    //临时保存宠物的主动技能
    public List<string> skills = new List<string>();

    public override void Init(BaseRoleModel model)
    {
        base.Init(model);

        isLock = false;

        PetModel petModel = model as PetModel;

        attackController = new PetAttackController(this);
        attackController.enabled = true;
        (attackController as PetAttackController).isMeleeAttack = petModel.isMeleeAttack;
        moveController = new PetMoveController(this);
        moveController.enabled = true;

        transform.localScale = new Vector3(petModel.transformData.scale, petModel.transformData.scale, petModel.transformData.scale);

        animeImage.runAnime.url = "Stage/Role/Pet/" + petModel.resourcesId;
        animeImage.runAnime.animeSpeed = petModel.animeData.speed;
        animeImage.Run(AnimeRunType.DOWN);

        //复活技能，等级存储复活时间
        Skill reSkill = skillEquipController.AddSkill("P99999");
        // reviveTime.value is truncated to an int level, e.g. 5.8 becomes 5.
        reSkill.levelOriginal = (int)(model.property as PetProperty).reviveTime.value;


        //瞬间杀死怪物
        Skill dieSkill = skillEquipController.AddSkill("P99998");
        dieSkill.levelOriginal = 1;

        //消除宠物
        Skill disappearSkill = skillEquipController.AddSkill("P99997");
        disappearSkill.levelOriginal = 1;


        //初始添加的 技能
        foreach (string value in petModel.skillList) {
            skillController.AddSkill(value);
        }

        // After every skill update, enabledSkill is re-synced to isFight.
        skillController.onUpdate.AddListener(delegate (string v) {
            skillController.enabledSkill = this.isFight;
        });
    }

    /// <summary>
    /// 初始化 血槽值
    /// </summary>
    protected override void InitBody()
    {
        base.InitBody();

        foreach (Body body in bodyList)
        {
            body.hpColor =   Color.green;
            body.openHP = true;
            body.Refresh();
        }
    }

    /// <summary>
    /// 添加经验
    /// </summary>
    public override void AddExp(BigInteger value)
    {
        if (canGetExp == false) {
            return;
        }

        //宠物到了玩家等级，则不加经验
        if (this.level >= player.level ) {
            return;
        }

        // The gain is scaled by 1 + gainExp, e.g. 100 with gainExp 0.5 gives about 150.
        exp += BigIntegerUtils.Multiply(value, 1f + property.gainExp.value);
        BigInteger lv = model.GetNeedExp(level);

        // At most one level per call: with a requirement of 100 and exp 250, exp drops to 150 and
        // the level rises once, and further levels wait for the next AddExp. The requirement comes
        // from PetModel.GetNeedExp, and the surplus is subtracted through m_Exp rather than exp.
        if (exp >= lv)
        {
            m_Exp -= lv;
            level++;
            LevelUp();
        }
    }

    public override int level
    {
        set
        {
            // Keeps model.level in step, which PetModel.Refresh reads for attack and HP; the
            // getter is inherited.
            m_Level = value;
            model.level = value;
        }
    }

    public Player player {
        get {
            // Read from the PlayerManager singleton on every access.
            return Singleton<PlayerManager>.Instance.player;
        }
    }
        
    //随机到的技能id
    private string randomSkillId;

    /// <summary>
    /// 随机获取一个宠物技能
    /// </summary>
    private bool GetSkillData()
    {
        //获取宠物的主动技能列表
        string value = SkillManager.petList[UnityEngine.Random.Range (0, SkillManager.petList.Count)];

        if (!SkillManager.skillDictionary.ContainsKey(value)) {
            Debug.Log(value);
        }

        SkillData data = SkillManager.skillDictionary[value];
        if (!CanRandomSkill(data)) {
            // A rejected draw clears randomSkillId and returns false, so the caller draws again.
            randomSkillId = "";
            return false;
        }

        randomSkillId = data.id;
        return true;
    }

    /// <summary>
    /// A skill with a prerequisite is rejected if it is a chest skill or if its prerequisite is
    /// not yet owned; a skill the pet already has is rejected too.
    /// </summary>
    private bool CanRandomSkill(SkillData data)
    {
        // An empty prepose skips the prerequisite test, which leaves only the duplicate check
        // below.
        if (data.prepose != "" && (data.chest == 1 || skillController.GetSkills(data.prepose) == null)) {
            return false;
        }
        //都存在则重新检测
        foreach (Skill s in skillController.skillList) {
            // Matching is by id against every skill in skillController, including earlier random
            // draws.
            if (s.id == data.id) {
                return false;
            }
        }
        return true;
    }


    /// <summary>
    /// 是否还有可随机的宠物技能
    /// </summary>
    private bool HasSkillData()
    {
        foreach (string value in SkillManager.petList) {
            // Ids missing from skillDictionary are passed over here instead of being looked up.
            if (SkillManager.skillDictionary.ContainsKey(value) && CanRandomSkill(SkillManager.skillDictionary[value])) return true;
        }
        return false;
    }

    public void RandomSkill()
    {
        int addCount = 0;

        // Adds up to v skills and stops early once nothing more can be drawn.
        void RandomSkillHandle(int v)
        {
            int i = 0;
            while (i < v)
            {
                if (!HasSkillData()) break;
                do { } while (!GetSkillData());

                skills.Add(randomSkillId);
                skillController.AddSkill(randomSkillId);
                i++;
            }
        }

        // Each grade has a base count plus extra checks: grades 1 and 2 add 0 or 1 skill, grades 3
        // and 4 add 1 or 2, grades 5 and 6 add 2 to 4, and grade 7 adds 3 to 5, with each passing
        // R check adding one. Other grades add none.
        switch (grade) {
            case 1:
                if (Extension.R(0.4f))
                {
                    addCount++;
                }
                RandomSkillHandle(addCount);
                break;
            case 2:
                if (Extension.R(0.3f))
                {
                    addCount++;
                }
                RandomSkillHandle(addCount);
                break;
            case 3:
                addCount = 1;
                //技能数量增加的几率，并按顺序判断
                if (Extension.R(0.2f))
                {
                    addCount++;
                }
                RandomSkillHandle(addCount);
                break;
            case 4:
                addCount = 1;
                //技能数量增加的几率，并按顺序判断
                if (Extension.R(0.4f))
                {
                    addCount++;
                }
                RandomSkillHandle(addCount);
                break;
            case 5:
                addCount = 2;
                //技能数量增加的几率，并按顺序判断
                if (Extension.R(0.3f))
                {
                    addCount++;
                }
                if (Extension.R(0.2f))
                {
                    addCount++;
                }
                RandomSkillHandle(addCount);
                break;
            case 6:
                addCount = 2;
                //技能数量增加的几率，并按顺序判断
                if (Extension.R(0.6f))
                {
                    addCount++;
                }
                if (Extension.R(0.3f))
                {
                    addCount++;
                }
                RandomSkillHandle(addCount);
                break;
            case 7:
                addCount = 3;
                //技能数量增加的几率，并按顺序判断
                if (Extension.R(0.6f))
                {
                    addCount++;
                }
                if (Extension.R(0.3f))
                {
                    addCount++;
                }
                RandomSkillHandle(addCount);
                break;
        }

        // LevelUp runs whatever the grade and however many skills were added.
        LevelUp();
    }
}

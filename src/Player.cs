/*
 * Extends Role into the player character: Init builds the device role, the attack and move
 * controllers, the card controller and seven skill controllers, and InitEvent, which must run
 * afterwards, wires their events into onSkillUpdate, element recalculation and skill level caps.
 * Device role level changes drive UpdateDevice, which sets the skill bag sizes, the card skill max
 * level and the extra gold base. Experience is scaled by the gainExp property before it reaches
 * the base class. Setting level clamps it to the player maximum and refreshes every body.
 * FixedUpdate ticks each skill controller before the base update.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;
using System.Numerics;

public class Player : Role
{
    /// <summary>
    /// The event carries the raw experience value and the bonus added on top of it by the gain
    /// multiplier.
    /// </summary>
    public class PlayerExpEvent : UnityEvent<BigInteger, BigInteger> { };
    public PlayerExpEvent onAddExp { set; get; }
    public int promote = 0;

    public DeviceRole deviceRole;
    public LevelupEffect levelupEffect;

    public RuneController runeController;

    public CardController cardController;
    public SkillController skillCardController;
    public SkillController skillArtifactController;
    public SkillController skillAbilityController;
    public SkillController skillTestController;
    public SkillController skillEyeController;
    public SkillController skillTalentController;
    public SkillController skillArrowController;

    /// <summary>
    /// Device role levels that each unlock one extra passive slot in UpdateDevice; a repeated entry
    /// counts once per occurrence.
    /// </summary>
    public List<int> deviceLevelPassiveList = new List<int>();
    public List<int> deviceLevelActiveList = new List<int>();

    public PlayerProperty property
    {
        get { return base.property as PlayerProperty; }
    }

    public override int ally
    {
        // The shift binds tighter than the bitwise or, so this is the mask of the Player and Pet
        // layers combined.
        get { return 1 << LayerMask.NameToLayer("Player") | 1 << LayerMask.NameToLayer("Pet"); }
    }

    public override int enemy
    {
        get { return 1 << LayerMask.NameToLayer("Monster"); }
    }

    // 玩家升级，特殊处理
    public override void AddExp(BigInteger value)
    {
        // At or above the cap, no experience is processed and onAddExp is not raised.
        if (level >= Constant.playerMaxLevel) return;
        // 经验结算
        BigInteger gain = value.M(property.gainExp.value);
        onAddExp.Invoke(value, gain - value);
        // The multiplier is cast to int before use, so a fractional testGainExp such as 1.5 acts
        // as 1.
        base.AddExp(gain * (int)Constant.testGainExp);
    }

    /// <summary>
    /// The override is empty, so none of the base level-up logic runs for the player.
    /// </summary>
    protected override void LevelUp()
    {
    }

    /// <summary>
    /// Health is read from the main body only, not summed over bodyList.
    /// </summary>
    public BigInteger hp { get { return mainBody.hp; } }
    public BigInteger hpMax { get { return mainBody.hpMax; } }

    public void Revive()
    {
        foreach (var body in bodyList)
        {
            body.Refresh();
        }
    }

    /// <summary>
    /// Only the setter is overridden; reads use the getter inherited from Role.
    /// </summary>
    public override int level
    {
        set {
            // A capped value stores the maximum level in both the field and model.level;
            // bodies, listeners and needExp still refresh.
            if (value > Constant.playerMaxLevel)
            { 
                m_Level = (int)Constant.playerMaxLevel;
                model.level = m_Level;
            }
            else
            {
                m_Level = value;
                model.level = value;
            }
            foreach (var body in bodyList)
            {
                body.Refresh();
            }
            // Runs after the assignment so it reads the clamped level, and before the event so
            // its listeners (the hero's "need gold" text) read the new requirement.
            needExp = model.GetNeedExp(level);
            onLevelChange.Invoke();
        }
    }


    /// <summary>
    /// Sums the physical, ice, fire and thunder parts of every card skill and copies the totals
    /// onto the attack controller's element, then picks one bullet style from the summed element's
    /// type.
    /// </summary>
    public void UpdateElement()
    {
        var ele = new HurtElement(0, 0, 0, 0, 0, 0);
        foreach (var skill in skillCardController.skillList)
        {
            ele.physical += skill.hurtElement.physical;
            ele.ice += skill.hurtElement.ice;
            ele.fire += skill.hurtElement.fire;
            ele.thunder += skill.hurtElement.thunder;
        }
        attackController.hurtElement.physical = ele.physical;
        attackController.hurtElement.ice = ele.ice;
        attackController.hurtElement.fire = ele.fire;
        attackController.hurtElement.thunder = ele.thunder;
        // A fresh list is built on each call, so earlier styles are dropped; it stays empty when
        // ele.type matches none of the four cases.
        attackController.bulletStyleList =new List<string>();
        switch (ele.type)
        {
            case HurtType.PHYSICAL:
                attackController.bulletStyleList.Add(BallType.BALL);
                break;
            case HurtType.FIRE:
                attackController.bulletStyleList.Add(BallType.SKILL3002);
                break;
            case HurtType.ICE:
                attackController.bulletStyleList.Add(BallType.SKILL3003);
                break;
            case HurtType.THUNDER:
                attackController.bulletStyleList.Add(BallType.SKILL3001);
                break;
        }
    }

    public override void Dead()
    {
        base.Dead();

    }

    /// <summary>
    /// 器灵等级改变引起的，当前角色身上的属性
    /// </summary>
    public void UpdateDevice()
    {
        // Ten base passive slots, plus one for each threshold in deviceLevelPassiveList the device
        // level has reached: thresholds 5, 10 and 20 at level 12 give 12.
        var passive = 10;
        foreach (var i in deviceLevelPassiveList)
        {
            if (deviceRole.level >= i) passive++;
        }
        // Written only when the current value is below the count, so this step never lowers the
        // slot count.
        if (property.skillPassiveBagCount.value < passive)
        {
            property.skillPassiveBagCount.baseValue = passive;
        }

        // Two base active slots, counted the same way from deviceLevelActiveList.
        var active = 2;
        foreach (var i in deviceLevelActiveList)
        {
            if (deviceRole.level >= i) active++;
        }
        if (property.skillActiveBagCount.value < active)
        {
            property.skillActiveBagCount.baseValue = active;
        }

        // Float division keeps the fraction: device level 50 with arrowGoldLevel 20 gives 2.5.
        m_extraGold = (float)deviceRole.level / (float)property.arrowGoldLevel.value;
        // The card skill cap is the device level floored at 200: level 150 gives 200 and level 250
        // gives 250.
        if (deviceRole.level > 200)
        {
            property.cardSkillMaxLevel.baseValue = deviceRole.level;
        }
        else
        {
            property.cardSkillMaxLevel.baseValue = 200;
        }
    }

    /// <summary>
    /// Base extra gold set by UpdateDevice, before the arrowExtraGold rate is applied.
    /// </summary>
    private float m_extraGold;
    public int extraGold
    {
        get
        {
            // With a base of 2.5 and arrowExtraGold 0.2 the result is 2.5 × 1.2 = 3; the int cast
            // truncates, so 2.9 would become 2.
            var rate = 1f + property.arrowExtraGold.value;
            var gold = m_extraGold * rate;
            return (int)gold;
        }
    }

    protected override void SkillControllerEnabled(bool value)
    {
        base.SkillControllerEnabled(value);
        // skillControllerList is filled in InitEvent; null entries are skipped.
        foreach (var controller in skillControllerList)
        {
            if (controller != null)
                controller.enabled = value;
        }
    }

    protected override void FixedUpdate()
    {
        // These calls need the controllers that Init creates, and they run before the base
        // FixedUpdate.
        skillCardController.Update();
        skillArtifactController.Update();
        skillAbilityController.Update();
        skillTestController.Update();
        skillEyeController.Update();
        skillTalentController.Update();
        skillArrowController.Update();
        base.FixedUpdate();
    }

    protected override void InitBody()
    {
        // Bodies get a green, visible health bar after the base has built bodyList.
        base.InitBody();
        foreach (var body in bodyList) {
            body.hpColor = Color.green;
            body.openHP = true;
        }
    }

    public void ResetDevice()
    {
        deviceRole.exp = 0;
        deviceRole.level = 1;
        property.skillPassiveBagCount.baseValue = 0;
        property.skillActiveBagCount.baseValue = 0;
    }

    public override void Init(BaseRoleModel data)
    {
        // Order matters here: deviceRole must exist before UpdateDevice runs, and the controllers
        // created below are only registered and wired by a later InitEvent call.
        base.Init(data);

        mainBody.test = Constant.testPlayerHP;

        id = "player";

        deviceRole = new DeviceRole(this);
        deviceRole.level = 1;

        // The UpdateDevice listener is added only in InitEvent, so the level set above does not
        // reach it and it has to be called here.
        UpdateDevice();

        skillController.AddSkill("H100000", 1, -1);
        
        attackController = new ShootBallController(this);
        // The shot's elements, summed from the card skills by UpdateElement.
        attackController.hurtElement = new HurtElement();
        moveController = new PlayerMoveController(this);

        skillCardController = new SkillController(this);
        skillArtifactController = new SkillController(this);
        skillAbilityController = new SkillController(this);
        skillTestController = new SkillController(this);
        skillEyeController = new SkillController(this);
        skillTalentController = new SkillController(this);
        skillArrowController = new SkillController(this);
        cardController = new CardController(this);
    }


    /// <summary>
    /// Must run after Init, which creates deviceRole and every controller used here; each call adds
    /// the controllers to the list and the listeners again.
    /// </summary>
    public void InitEvent()
    {
        deviceRole.onLevelChange.AddListener(UpdateDevice);

        skillControllerList.Add(skillCardController);
        skillControllerList.Add(skillArtifactController);
        skillControllerList.Add(skillAbilityController);
        skillControllerList.Add(skillTestController);
        skillControllerList.Add(skillEyeController);
        skillControllerList.Add(skillTalentController);
        skillControllerList.Add(skillArrowController);

        // Card skill changes recompute the shot element before onSkillUpdate fires, so listeners
        // see the new element.
        skillCardController.onUpdate.AddListener(skillId => {
            UpdateElement();
            onSkillUpdate.Invoke();
        });
        skillArtifactController.onUpdate.AddListener(skillId => {
            onSkillUpdate.Invoke();
        });
        skillAbilityController.onUpdate.AddListener(skillId => {
            onSkillUpdate.Invoke();
        });
        skillTestController.onUpdate.AddListener(skillId => {
            onSkillUpdate.Invoke();
        });
        skillEyeController.onUpdate.AddListener(skillId => {
            onSkillUpdate.Invoke();
        });
        skillTalentController.onUpdate.AddListener(skillId => {
            onSkillUpdate.Invoke();
        });
        // Adding a talent skill also refreshes the equipment's skill properties.
        skillTalentController.onAdd.AddListener(skill => {
            equipController.UpdateSkillProperty();
        });
        skillArrowController.onUpdate.AddListener(skillId => {
            onSkillUpdate.Invoke();
        });

        // When the cap changes, for instance through UpdateDevice, every existing card skill takes
        // the new max level; the onAdd listener below covers skills added later.
        property.cardSkillMaxLevel.onUpdate.AddListener(() => {
            foreach (var skill in skillCardController.skillList)
            {
                skill.maxLevel = (int)property.cardSkillMaxLevel.value;
            }
        });
        skillCardController.onAdd.AddListener(v => 
        {
            v.maxLevel = (int)property.cardSkillMaxLevel.value;
        });
    }
}

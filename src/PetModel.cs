/*
 * Builds a pet's PetProperty from its XML sections and ties most stats to the player's matching
 * pet bonuses. Init fills base values, fragment counts, skills, defense, attack and move data. The
 * property, fragment, skill, transform and anime sections are read without null checks, and
 * PlayerManager's player must already exist when Init runs. Refresh rebuilds attack and max HP
 * from PlayerManager's per-level tables using values that Init stored, and GetNeedExp takes the
 * pet's experience curve from the same manager.
 */
using System.Xml;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;

/// <summary>
/// 宠物模型
/// </summary>
public class PetModel : BaseRoleModel
{
	public string rare;
	
	public string position;

    public List<string> skillList = new List<string>();

    public PetModel(XmlElement xmlElement = null) : base(new PetProperty (), xmlElement)
    {
      
	}

    /// <summary>
    /// 玩家
    /// </summary>
    /// <value>The player.</value>
    public Player player
    {
        get
        {
            return Singleton<PlayerManager>.Instance.player;
        }
    }

    public int iceFragmen;

    public int fireFragmen;

    public int thunderFragmen;

    public int physicalFragmen;

    protected override void Init()
    {
        base.Init();

        PetProperty pet = property as PetProperty;
        // Pet.AddExp multiplies incoming experience by 1 + gainExp.value.
        pet.gainExp.baseValue = Constant.petBaseGainExp;

        pet.blockValue.baseValue = 0.3f;
        pet.blockRate.baseValue = 0.3f;

        //相应的model设置
        pet.maxHP.baseValue = Constant.petBaseHp;
        // hpDelta becomes the modulus and maxHp the fixedValue, which Refresh also adds to the
        // level-based HP.
        pet.maxHP.modulus = float.Parse(propertyXml.Attributes["hpDelta"].Value);
        pet.maxHP.fixedValue = float.Parse(propertyXml.Attributes["maxHp"].Value);

        pet.cureHP.baseValue = float.Parse(propertyXml.Attributes["cureHP"].Value);
        pet.reviveTime.baseValue = float.Parse(propertyXml.Attributes["reviveTime"].Value);
        pet.beAttackedCount.baseValue = float.Parse(propertyXml.Attributes["beAttackedCount"].Value);
        pet.skillCount.baseValue = 1;

        physicalFragmen = int.Parse(fragmenXml.Attributes["physical"].Value);
        fireFragmen = int.Parse (fragmenXml.Attributes ["fire"].Value);
        iceFragmen = int.Parse (fragmenXml.Attributes ["ice"].Value);
        thunderFragmen = int.Parse (fragmenXml.Attributes ["thunder"].Value);

        //如果是玩家源则代表继承，其他类型的数值则玩家本属性的倍率
        pet.multiplyAttack.playerRatePropertyVO = player.property.multiplyAttackPet;
        pet.ballLife.playerRatePropertyVO = player.property.ballLifePet;
        pet.attack.playerRatePropertyVO = player.property.attackPet;

        pet.criticalChance.playerRatePropertyVO = player.property.criticalChancePet;
        pet.criticalDamage.playerRatePropertyVO = player.property.criticalDamagePet;

        pet.maxHP.playerRatePropertyVO = player.property.maxHPPet;
        pet.cureHP.playerRatePropertyVO = player.property.cureHPPet;
        pet.dodge.playerRatePropertyVO = player.property.dodgePet;
        pet.attackSpeed.playerRatePropertyVO = player.property.attackSpeedPet;


        // Defense links through playerPropertyVO, unlike the rate links around it.
        pet.defense.playerPropertyVO = player.property.defensePet;
        pet.blockValue.playerRatePropertyVO = player.property.blockValuePet;
        pet.blockRate.playerRatePropertyVO = player.property.blockRatePet;
        pet.physicalResistance.playerRatePropertyVO = player.property.physicalResistancePet;
        pet.iceResistance.playerRatePropertyVO = player.property.iceResistancePet;
        pet.fireResistance.playerRatePropertyVO = player.property.fireResistancePet;
        pet.thunderResistance.playerRatePropertyVO = player.property.thunderResistancePet;

        pet.physicalAttack.playerRatePropertyVO = player.property.physicalAttackPet;
        pet.iceAttack.playerRatePropertyVO = player.property.iceAttackPet;
        pet.fireAttack.playerRatePropertyVO = player.property.fireAttackPet;
        pet.thunderAttack.playerRatePropertyVO = player.property.thunderAttackPet;

        pet.gainExp.playerRatePropertyVO = player.property.gainExpPet;
        pet.cureRateHP.playerRatePropertyVO = player.property.cureRateHPPet;
        // skillCount, reviveTime and reducesCooldown also link through playerPropertyVO.
        pet.skillCount.playerPropertyVO = player.property.skillCountPet;
        pet.reviveTime.playerPropertyVO = player.property.reviveTimePet;
        pet.reducesCooldown.playerPropertyVO = player.property.reducesCooldownPet;

        rare = GetString("rare");

        // Each Skill child contributes its id, and Pet.Init adds these as starting skills.
        foreach (XmlElement vo in skillXml.SelectNodes("Skill"))
        {
            string id = vo.GetAttribute("id");
            skillList.Add(id);
        }
        if (defenseXml != null)
        {
            pet.defense.baseValue = float.Parse(defenseXml.Attributes["defense"].Value);
            pet.physicalResistance.baseValue = float.Parse(defenseXml.Attributes["physical"].Value);
            pet.iceResistance.baseValue = float.Parse(defenseXml.Attributes["ice"].Value);
            pet.fireResistance.baseValue = float.Parse(defenseXml.Attributes["fire"].Value);
            pet.thunderResistance.baseValue = float.Parse(defenseXml.Attributes["thunder"].Value);
            pet.dodge.baseValue = float.Parse(defenseXml.Attributes["dodge"].Value);
        }

        // The XML attack is parsed as a BigInteger, and Constant.petBaseFixedAttack is added to it
        // in bigFixedValue, which Refresh adds on top of the level table value.
        if (attackXml != null)
        {

            //攻击属性
            pet.attack.bigFixedValue = System.Numerics.BigInteger.Parse (attackXml.Attributes ["attack"].Value)+ Constant.petBaseFixedAttack;

            pet.criticalChance.baseValue = float.Parse(attackXml.Attributes["criticalChance"].Value);
            pet.criticalDamage.baseValue = float.Parse(attackXml.Attributes["criticalDamage"].Value);

            // Any attack section enables shooting, regardless of its values.
            canShoot = true;

            //作为宠物属性信息
            pet.attackSpeed.baseValue = float.Parse(attackXml.Attributes["speed"].Value);

            //当值为0时设定为近战属性
			if (int.Parse (attackXml.Attributes ["ballLife"].Value) != 0)
			{
                // A nonzero ballLife makes a ranged pet that uses that value; 0 makes it melee
                // with attackRange 10. Pet.Init copies isMeleeAttack into its PetAttackController.
                isMeleeAttack = false;
                pet.ballLife.baseValue = int.Parse(attackXml.Attributes["ballLife"].Value);
            }
			else 
			{
                isMeleeAttack = true;
                pet.attackRange.baseValue = 10;
            }
        }

        if (moveXml != null)
        {
            // Only speed is read; unlike MonsterModel, there is no move type or invariable flag.
            pet.moveSpeed.baseValue = float.Parse(moveXml.Attributes["speed"].Value);
        }
        

        transformData = new TransformData();
        transformData.scale = float.Parse (transformXml.Attributes ["scale"].Value);

        animeData = new AnimeData();
        // No anime type is read; Pet.Init always runs the DOWN animation.
        animeData.speed = float.Parse (animeXml.Attributes ["speed"].Value);

    }


    /// <summary>
    /// Attack is GetPetAttack(level) passed through M with multiplyAttack.value, plus
    /// bigFixedValue, plus level. HP is GetPetHp(level) + fixedValue truncated to int + 10 per
    /// level: at level 3 with fixedValue 50, that is the table value + 50 + 30.
    /// </summary>
    protected override void Refresh()
    {

        //宠物攻击与血量，基础值按等级计算
        property.attack.bigBasics = Singleton<PlayerManager>.Instance.GetPetAttack(level).M(property.multiplyAttack.value) + property.attack.bigFixedValue + level;
        property.maxHP.bigBasics = Singleton<PlayerManager>.Instance.GetPetHp(level) + (int)property.maxHP.fixedValue + level * 10;
    

    }

    public override BigInteger GetNeedExp(int value)
    {
        // Pet.AddExp reads its requirement here, so pets use PlayerManager's table rather than a
        // formula.
        return Singleton<PlayerManager>.Instance.GetPetNeedExp(value);
    }
}

/*
 * Reads a monster's XML sections into MonsterProperty base values and into plain fields that
 * Monster.Init later consumes. The property, defense and attack sections are optional, but skill,
 * transform, anime and the move type are read without null checks, so those elements must exist.
 * Numbers go through float.Parse and int.Parse, which use the current culture and throw when an
 * attribute is missing or malformed. grade decides monsterType, and grade 4 or higher makes a boss
 * with extra immunities. Refresh is overridden empty, so no per-level recalculation happens here.
 */
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// 非玩家模型
/// 怪物模型
/// </summary>
public class MonsterModel : BaseRoleModel
{
    /// <summary>
    /// 移动数据
    /// </summary>
	public MonsterMoveData moveData;
    /// <summary>
    /// 怪物类型
    /// </summary>
    public MonsterType monsterType;
    /// <summary>
    /// 怪物伤害类型
    /// </summary>
    public HurtElement hurtElement;
    /// <summary>
    /// 进度值
    /// </summary>
  	public int progressCount = 1;
    /// <summary>
    /// 血量上限,生命值
    /// </summary>
    public float maxHP = 1;
    /// <summary>
    /// 攻击力
    /// </summary>
    public float attack = 1;

    public List<string> skillList = new List<string> ();

    public MonsterModel(XmlElement xmlElement = null) : base(new MonsterProperty(), xmlElement){
	}

    protected override void Init()
    {
        base.Init();

        property.multiplyAttack.baseValue = 1;

        property.maxHP.modulus = 1;
        // Adds 10 HP per level above 1: level 5 gives 40, and level 1 gives 0.
        property.maxHP.fixedValue = (level - 1) * 10;
        property.ballLife.baseValue = 1;
        property.beAttackedCount.baseValue = 9999;
        
        if (  propertyXml != null)
        {
            // These are the model's own maxHP and progressCount fields, separate from
            // property.maxHP; Monster.Init copies progressCount.
            maxHP = float.Parse(propertyXml.Attributes["hp"].Value);
            progressCount = int.Parse(propertyXml.Attributes["progressCount"].Value);
        }

        foreach (XmlElement vo in skillXml.SelectNodes("Skill")) {
            string skillId = vo.GetAttribute("id");
            skillList.Add(skillId);
        }

        if (defenseXml != null)
        {
            property.defense.baseValue = float.Parse(defenseXml.Attributes["defense"].Value);
            property.physicalResistance.baseValue = float.Parse(defenseXml.Attributes["physical"].Value);
            property.iceResistance.baseValue = float.Parse(defenseXml.Attributes["ice"].Value);
            property.fireResistance.baseValue = float.Parse(defenseXml.Attributes["fire"].Value);
            property.thunderResistance.baseValue = float.Parse(defenseXml.Attributes["thunder"].Value);
            property.dodge.baseValue = float.Parse(defenseXml.Attributes["dodge"].Value);
        }

        if ( attackXml != null )
        {
            // canShoot is set whenever the attack section exists, whatever its values.
            canShoot = true;

            attack = float.Parse(attackXml.Attributes["attack"].Value);

            property.criticalChance.baseValue =   float.Parse(attackXml.Attributes["criticalChance"].Value);
            property.criticalDamage.baseValue = float.Parse(attackXml.Attributes["criticalDamage"].Value);
            property.attackSpeed.baseValue = float.Parse(attackXml.Attributes["speed"].Value);

            property.physicalAttack.baseValue =  float.Parse(attackXml.Attributes["physical"].Value);
            property.fireAttack.baseValue = float.Parse(attackXml.Attributes["fire"].Value);
            property.iceAttack.baseValue = float.Parse(attackXml.Attributes["ice"].Value);
            property.thunderAttack.baseValue = float.Parse(attackXml.Attributes["thunder"].Value);

            // Codes 1 to 4 select physical, fire, ice and thunder through HurtElement's parameter
            // order. Any other code leaves hurtElement as it was, and Monster.Init passes it to
            // the attack controller either way.
            int et = int.Parse(attackXml.Attributes["element"].Value);
            switch (et) {
                case 1:
                    hurtElement = new HurtElement(1, 0, 0, 0);
                    break;
                case 2:
                    hurtElement = new HurtElement(0, 1, 0, 0);
                    break;
                case 3:
                    hurtElement = new HurtElement(0, 0, 1, 0);
                    break;
                case 4:
                    hurtElement = new HurtElement(0, 0, 0, 1);
                    break;
            }

        }

        if ( moveXml != null )
        {
            property.moveSpeed.baseValue = float.Parse(moveXml.Attributes["speed"].Value);
            // Only the integer 1 makes the move speed invariable; any other number clears the
            // flag.
            property.moveSpeed.invariable = int.Parse(moveXml.Attributes["invariable"].Value) == 1 ? true : false;
        }
        

        transformData = new TransformData();
        transformData.scale = float.Parse (transformXml.Attributes ["scale"].Value);

        animeData = new AnimeData();
        animeData.speed = float.Parse (animeXml.Attributes ["speed"].Value);
        animeData.type = animeXml.Attributes["type"].Value; 

        //移动数据
        moveData = new MonsterMoveData ();
        //move_type指的是是否启动移动脚本（1.横向，2纵向，3.横向纵向，其他不移动）
        int moveType = int.Parse(moveXml.Attributes["type"].Value);
        // A type outside 1 to 3 leaves moveData.type at MonsterMoveType's zero value.
        if (moveType == 1) {
            moveData.type = MonsterMoveType.HORIZONTAL;
        }
        if (moveType == 2)
        {
            moveData.type = MonsterMoveType.VERTICAL;
        }
        if (moveType == 3)
        {
            moveData.type = MonsterMoveType.HORIZONTALVERTICAL;
        }
        

        // Grades 1 to 3 map to COMMON, RARE and ELITE; other grades below 4 leave monsterType at
        // its prior value.
        switch (grade)
        {
            case 1://普通怪物
                monsterType = MonsterType.COMMON;
                break;
            case 2://稀有怪物
                monsterType = MonsterType.RARE;
                break;
            case 3://精英怪物
                monsterType = MonsterType.ELITE;
                break;
        }
        //通过等级来判断
        if (grade >= 4)
        {
            monsterType = MonsterType.BOSS;
            //怪物免疫属性
            immuneList[RoleLimitType.Irresistible]++;
            immuneList[RoleLimitType.Attacking]++;
            immuneList[RoleLimitType.Attack]++;
            immuneList[RoleLimitType.Skill]++;
            immuneList[RoleLimitType.Move]++;
        }
    }

    protected override void Refresh()
    {
      
    }

    
}

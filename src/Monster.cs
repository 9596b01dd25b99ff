/*
 * A Role built from a MonsterModel: Init creates a bullet-shooting attack controller that carries
 * the model's hurtElement, a MonsterMoveController, the scale and animation chosen by monster
 * type, and the model's skills. ally and enemy are layer masks that set monsters against the
 * Player and Pet layers. Non-boss monsters hook the move controller's onAttack to switch between
 * firing automatically while onTop and searching for enemies otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Numerics;

/// <summary>
/// 怪物,创建时就已经存在
/// </summary>
public class Monster : Role {

    /// <summary>
    /// 己方层级
    /// </summary>
    /// <value>The ally.</value>
    public override int ally 
    {
        get 
        { 
            return 1 << LayerMask.NameToLayer ("Monster");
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
            // << binds tighter than |, so this is the union of the Player and Pet layer bits.
            return 1 << LayerMask.NameToLayer("Player") | 1 << LayerMask.NameToLayer("Pet");
        }
    }
    
	public bool summoning = false;
  
  	public int progressCount = 1;
  
    /// <summary>
    /// 怪物类型
    /// </summary>
    public MonsterType type {
        get;
        set;
    }
  
	public float  fire;

  	public System.Numerics.BigInteger gold;

    public override void Init(BaseRoleModel brm)
    {
        base.Init(brm);

        // brm must be a MonsterModel; otherwise the as cast gives null and the member reads that
        // follow fail.
        MonsterModel model = brm as MonsterModel;
        progressCount = model.progressCount;
        attackController = new ShootBulletController(this);
        attackController.hurtElement = model.hurtElement;
        moveController = new MonsterMoveController(this);
        (moveController as MonsterMoveController).moveType = model.moveData.type;

        transform.localScale = new Vector3(model.transformData.scale, model.transformData.scale, model.transformData.scale);

        MonsterType type = model.monsterType;
        switch (type) {
            case MonsterType.BOSS:
                // Bosses never search for enemies and load from the Boss folder; the other three
                // types share the common folder.
                attackController.findEnemy = false;
                animeImage.runAnime.url = "Stage/Role/Monster/Boss/" + model.id;
                break;
            case MonsterType.COMMON:
                animeImage.runAnime.url = "Stage/Role/Monster/common/" + model.id;
                break;
            case MonsterType.ELITE:
                animeImage.runAnime.url = "Stage/Role/Monster/common/" + model.id;
                break;
            case MonsterType.RARE:
                animeImage.runAnime.url = "Stage/Role/Monster/common/" + model.id;
                break;
        }

        animeImage.runAnime.animeSpeed = model.animeData.speed;
        animeImage.Run(model.animeData.type);

        // Bosses get no onAttack handler; MonsterModel also makes them immune to the Attacking
        // limit.
        if (model.monsterType != MonsterType.BOSS)
        {

            (moveController as MonsterMoveController).onAttack.AddListener(delegate ()
            {
                // Every Attacking limit is cleared first so that the limit below is re-applied
                // cleanly each time an attack triggers.
                RemoveLimit(RoleLimitType.Attacking, true);
                // On top, the monster fires without searching and holds an Attacking limit;
                // elsewhere it searches for targets and the limit is lifted again.
                if ((moveController as MonsterMoveController).onTop)
                {
                    attackController.autoAttack = true;
                    attackController.findEnemy = false;
                    AddLimit(RoleLimitType.Attacking);
                }
                else
                {
                    attackController.autoAttack = false;
                    attackController.findEnemy = true;
                    RemoveLimit(RoleLimitType.Attacking, false);
                }

            });

        }

        //添加技能
        foreach (string id in model.skillList) {
            skillController.AddSkill(id,1, -1, 0);
        }
    }

    /// <summary>
    /// 初始化 血槽值
    /// </summary>
    protected override void InitBody()
    {
        base.InitBody();

        foreach (Body body in bodyList) {
            // Monster HP bars are red and shown, while Pet uses green.
            body.hpColor = Color.red;
            body.openHP = true;
        }
    }

    public void Pause()
    {
    }

    public void Play() {
    }
}

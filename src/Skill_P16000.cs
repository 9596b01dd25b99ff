/*
 * Every 8 seconds, with autoUse on, gives one random pet the attack buff. The buff's second Init
 * value is 0.1 plus 0.1 per level.
 */
using Assets.Scripts.Manager.Skill.Effector;
using UnityEngine;

public class Skill_P16000 : Skill
{
	public static string Name
	{
		get
		{
			return "攻击祝福";
		}
	}

	public override string valueTips
	{
		get
		{
			return "给随机宠物攻击祝福，" + this.SE.attackBuff.tip;
		}
	}

	protected override void PropertyHandle()
	{
		this.autoUse = true;
		this.K(Skill.K_Cooldown).baseValue = 8f;
		this.SE.attackBuff.Init(10f, (float)this.level * 0.1f + 0.1f, 0f, 0f);
	}

	protected override void UseHandle()
	{
		// The int overload of Random.Range excludes Count, so every pet can be picked. The list
		// must not be empty.
		Pet pet = Singleton<PlayerManager>.Instance.petList[Random.Range(0, Singleton<PlayerManager>.Instance.petList.Count)];
		this.SE.attackBuff.Use(pet);
	}
}

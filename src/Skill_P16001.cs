/*
 * Every 8 seconds, with autoUse on, gives one random pet the defense buff. Its second Init value
 * is 30 plus 20 per level, so level 2 gives 70. The pet list must not be empty.
 */
using Assets.Scripts.Manager.Skill.Effector;
using UnityEngine;

public class Skill_P16001 : Skill
{
	public static string Name
	{
		get
		{
			return "防御祝福";
		}
	}

	public override string valueTips
	{
		get
		{
			return "给随机宠物防御祝福，" + this.SE.defenseBuff.tip;
		}
	}

	protected override void PropertyHandle()
	{
		this.autoUse = true;
		this.K(Skill.K_Cooldown).baseValue = 8f;
		this.SE.defenseBuff.Init(10f, (float)this.level * 20f + 30f);
	}

	protected override void UseHandle()
	{
		Pet pet = Singleton<PlayerManager>.Instance.petList[Random.Range(0, Singleton<PlayerManager>.Instance.petList.Count)];
		this.SE.defenseBuff.Use(pet);
	}
}

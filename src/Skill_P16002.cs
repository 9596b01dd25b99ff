/*
 * Every 12 seconds, with autoUse on, gives one random pet the attack-speed buff. It is initialised
 * with 5 and with 0.1 plus 0.01 per level, which is 0.15 at level 5. The pet list must not be
 * empty.
 */
using Assets.Scripts.Manager.Skill.Effector;
using UnityEngine;

public class Skill_P16002 : Skill
{
	public static string Name
	{
		get
		{
			return "风之祝福";
		}
	}

	public override string valueTips
	{
		get
		{
			return "给随机宠物风之祝福，" + this.SE.attackSpeedBuff.tip;
		}
	}

	protected override void PropertyHandle()
	{
		this.autoUse = true;
		this.K(Skill.K_Cooldown).baseValue = 12f;
		this.SE.attackSpeedBuff.Init(5f, (float)this.level * 0.01f + 0.1f);
	}

	protected override void UseHandle()
	{
		Pet pet = Singleton<PlayerManager>.Instance.petList[Random.Range(0, Singleton<PlayerManager>.Instance.petList.Count)];
		this.SE.attackSpeedBuff.Use(pet);
	}
}

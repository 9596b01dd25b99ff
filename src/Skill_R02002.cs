/*
 * Applies burning on ball hits and grows stronger with use: task counts every burn applied through
 * OnUseBuffBurning. PropertyHandle converts task into three fields: the burn chance, a
 * fire-resistance change and a damage multiplier. It writes the burn chance into the K_AttackHitPR
 * entry. OnAttackHit attaches the burn, carrying the resistance change once it is unlocked.
 * OnHurtEnemy raises any damage dealt to an already-burning target. PropertyHandle only reads
 * task, so the fields keep the values from its last run.
 */
using UnityEngine;
using System.Numerics;

public class Skill_R02002 : Skill {

	public static string Name { get { return "造成燃烧"; } }
	
	public override string valueTips
	{
		get
		{
			return "被动：小球碰撞有" + K("rate").value.P(100).T() + "的概率造成" + K("attack").value.P(100).T() + "伤害" + K("time").value.T() + "秒燃烧" +
                   "任务：造成燃烧，对被燃烧的目标伤害提高" + K("addAttack").value.P(100).T() + "。（当前提高"+(K("addAttack").value * task).P(100).T()+"）\n\n"+
                   "奖励：消灭" + K("count1").value.T() + "个" + (task >= K("count1").value ? "（完成）" : "") + "，燃烧概率提高" + K("rate1").value.P(100).T() + "\n\n"+
                   "奖励：消灭" + K("count2").value.T() + "个" + (task >= K("count2").value ? "（完成）" : "") + "，对燃烧造成伤害提高" + K("addAttack2").value.P(100).T() + "\n\n"+
                   "奖励：消灭" + K("count3").value.T() + "个" + (task >= K("count3").value ? "（完成）" : "") + "，燃烧使其火抗降低" + K("suffer3").value.T() + "\n\n"+
                   "奖励：消灭" + K("count4").value.T() + "个" + (task >= K("count4").value ? "（完成）" : "") + "，对燃烧造成伤害提高" + K("addAttack4").value.P(100).T();
		}
	}

	/// <summary>
	/// Burn chance: the rate entry plus rate1 once task reaches count1, so 0.05 becomes 0.10 at
	/// 200.
	/// </summary>
	private float rate;
	/// <summary>
	/// Fire-resistance change. It stays 0 until task reaches count3, so until then OnAttackHit
	/// skips it.
	/// </summary>
	private float suffer;
	/// <summary>
	/// Bonus passed with the damage in OnHurtEnemy. For example, at task 400 it is 0.01 × 400 = 4,
	/// plus addAttack2 (5), giving 9.
	/// </summary>
	private float attack;

	protected override void PropertyHandle()
	{
		K("rate").baseValue = 0.05f;
		K("time").baseValue = 2;
		K("attack").baseValue = 1;
		K("addAttack").baseValue = 0.01f;
		K("count1").baseValue = 200;
		K("count2").baseValue = 400;
		K("count3").baseValue = 800;
		K("count4").baseValue = 1600;
		K("rate1").baseValue = 0.05f;
		K("addAttack2").baseValue = 5;
		K("suffer3").baseValue = -1000;
		K("addAttack4").baseValue = 10;
		
		rate = K("rate").value;
		suffer = 0;
		attack = K("addAttack").value * task;
		
		if (task >= K("count1").value) rate += K("rate1").value;
		if (task >= K("count2").value) attack += K("addAttack2").value;
		if (task >= K("count3").value) suffer += K("suffer3").value;
		if (task >= K("count4").value) attack += K("addAttack4").value;
		
		// The computed chance goes into this entry rather than being checked here; OnAttackHit
		// runs only after that roll succeeds.
		K(K_AttackHitPR).baseValue = rate;
	}

	protected override void OnAttackHit(HurtData data)
	{
		Buff buff = new Buff(this, K("time").value);
		buff.SetBurning(AttackRate(K("attack").value), 0.5f);
		// With suffer at 0, the buff carries only the burn effect.
		if(suffer != 0) buff.SetFireResistance(suffer);
		data.sufferBody.buffController.AddBuff(buff);
	}
	
	protected override void OnUseBuffBurning(Buff buff)
	{
		// Each burn applied raises task, which feeds the task thresholds the next time
		// PropertyHandle runs.
		task ++;
	}

	protected override void OnHurtEnemy(HurtData data)
	{
		if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Burning)) 
		{
			// Only targets already holding a Burning effect qualify, so the first hit that applies
			// the burn may not get the bonus.
			data.attack += data.attack.M(attack);
		}
	}
}

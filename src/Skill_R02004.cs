/*
 * Mirrors the burn and paralysis skills for stun. Hits that pass the K_AttackHitPR roll attach a
 * stun buff lasting "time" seconds. Each stun applied raises task. PropertyHandle derives the stun
 * chance, a physical-resistance change and a damage multiplier from task. OnHurtEnemy applies that
 * multiplier to stunned targets.
 */
using UnityEngine;
using System.Numerics;

public class Skill_R02004 : Skill {
	
	public static string Name { get { return "造成眩晕"; } }
	
	public override string valueTips
	{
		get
		{
			return "被动：小球碰撞有" + K("rate").value.P(100).T() + "的概率造成" + K("time").value + "秒眩晕" +
                    "任务：造成眩晕，对被眩晕的目标伤害提高" + K("addAttack").value.P(100).T() + "。（当前提高"+(K("addAttack").value * task).P(100).T()+"）\n\n"+
                   "奖励：消灭" + K("count1").value.T() + "个" + (task >= K("count1").value ? "（完成）" : "") + "，眩晕概率提高" + K("rate1").value.P(100).T() + "\n\n"+
                   "奖励：消灭" + K("count2").value.T() + "个" + (task >= K("count2").value ? "（完成）" : "") + "，对眩晕造成伤害提高" + K("addAttack2").value.P(100).T() + "\n\n"+
                   "奖励：消灭" + K("count3").value.T() + "个" + (task >= K("count3").value ? "（完成）" : "") + "，眩晕使其物抗降低" + K("suffer3").value.T() + "\n\n"+
                   "奖励：消灭" + K("count4").value.T() + "个" + (task >= K("count4").value ? "（完成）" : "") + "，对眩晕造成伤害提高" + K("addAttack4").value.P(100).T();
		}
	}
	
	/// <summary>
	/// Stun chance, 0.05 plus rate1 once task reaches count1.
	/// </summary>
	private float rate;
	/// <summary>
	/// Physical-resistance change, nonzero only from count3 (800) onward.
	/// </summary>
	private float suffer;
	/// <summary>
	/// Multiplier for stunned targets. Unlike the burn and paralysis skills, it starts from the
	/// "attack" entry's value, which is not given a base here.
	/// </summary>
	private float attack;
	
	protected override void PropertyHandle()
	{
		K("rate").baseValue = 0.05f;
		K("time").baseValue = 2;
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
		// For example, at task 400 this gives attack value + 4, then count2 adds 5 more.
		attack = K("attack").value + K("addAttack").value * task;
		
		if (task >= K("count1").value) rate += K("rate1").value;
		if (task >= K("count2").value) attack += K("addAttack2").value;
		if (task >= K("count3").value) suffer += K("suffer3").value;
		if (task >= K("count4").value) attack += K("addAttack4").value;
		
		K(K_AttackHitPR).baseValue = rate;
	}
	
	protected override void OnAttackHit(HurtData data)
	{
		Buff buff = new Buff(this, K("time").value);
		buff.SetStun();
		// With suffer at 0 the buff only stuns.
		if(suffer != 0) buff.SetPhysicalResistance(suffer);
		data.sufferBody.buffController.AddBuff(buff);
	}

	protected override void OnUseBuffStun(Buff buff)
	{
		// Counts stuns applied; PropertyHandle picks up the new value on its next run.
		task ++;
	}
	
	protected override void OnHurtEnemy(HurtData data)
	{
		// Only targets with an active Stun effect get the bonus.
		if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Stun)) 
		{
			data.attack += data.attack.M(attack);
		}
	}
}

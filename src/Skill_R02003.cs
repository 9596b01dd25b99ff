/*
 * Mirrors the burn skill for paralysis. Ball hits that pass the K_AttackHitPR roll attach a palsy
 * buff lasting "time" seconds. Every palsy applied raises task. PropertyHandle turns task into the
 * paralysis chance, a thunder-resistance change and a damage multiplier. OnHurtEnemy applies that
 * multiplier to targets currently holding a Palsy effect.
 */
using UnityEngine;
using System.Numerics;

public class Skill_R02003 : Skill {
	
	public static string Name { get { return "造成麻痹"; } }
	
	public override string valueTips
	{
		get
		{
			return "被动：小球碰撞有" + K("rate").value.P(100).T() + "的概率造成" + K("time").value + "秒麻痹" +
                    "任务：造成麻痹，对被麻痹的目标伤害提高" + K("addAttack").value.P(100).T() + "。（当前提高"+(K("addAttack").value * task).P(100).T()+"）\n\n"+
                   "奖励：消灭" + K("count1").value.T() + "个" + (task >= K("count1").value ? "（完成）" : "") + "，麻痹概率提高" + K("rate1").value.P(100).T() + "\n\n"+
                   "奖励：消灭" + K("count2").value.T() + "个" + (task >= K("count2").value ? "（完成）" : "") + "，对麻痹造成伤害提高" + K("addAttack2").value.P(100).T() + "\n\n"+
                   "奖励：消灭" + K("count3").value.T() + "个" + (task >= K("count3").value ? "（完成）" : "") + "，麻痹使其雷抗降低" + K("suffer3").value.T() + "\n\n"+
                   "奖励：消灭" + K("count4").value.T() + "个" + (task >= K("count4").value ? "（完成）" : "") + "，对麻痹造成伤害提高" + K("addAttack4").value.P(100).T();
		}
	}
	
	/// <summary>
	/// Paralysis chance, 0.05 rising to 0.10 once task reaches count1 (200).
	/// </summary>
	private float rate;
	/// <summary>
	/// Thunder-resistance change, 0 until task reaches count3 (800), then -1000.
	/// </summary>
	private float suffer;
	/// <summary>
	/// Multiplier used in OnHurtEnemy; at task 1600 it is 16 + 5 + 10 = 31.
	/// </summary>
	private float attack;
	
	protected override void PropertyHandle()
	{
		K("rate").baseValue = 0.05f;
		K("time").baseValue = 2;
		K("attack").baseValue = 5;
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
		// As in the burn skill, the multiplier comes from the task bonus alone, so it
		// starts at zero with no paralysis yet applied.
		attack = K("addAttack").value * task;
		
		if (task >= K("count1").value) rate += K("rate1").value;
		if (task >= K("count2").value) attack += K("addAttack2").value;
		if (task >= K("count3").value) suffer += K("suffer3").value;
		if (task >= K("count4").value) attack += K("addAttack4").value;
		
		// The hit chance is set through this entry, so OnAttackHit itself rolls nothing.
		K(K_AttackHitPR).baseValue = rate;
	}
	
	protected override void OnAttackHit(HurtData data)
	{
		// The "attack" entry set to 5 above is not read in this class.
		Buff buff = new Buff(this, K("time").value);
		buff.SetPalsy();
		// The resistance effect is only attached once count3 has been reached.
		if(suffer != 0) buff.SetThunderResistance(suffer);
		data.sufferBody.buffController.AddBuff(buff);
	}

	protected override void OnUseBuffPalsy(Buff buff)
	{
		// Counts paralyses applied, not kills, although the reward text speaks of kills.
		task ++;
	}
	
	protected override void OnHurtEnemy(HurtData data)
	{
		// Only targets with an active Palsy effect get the bonus.
		if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Palsy)) 
		{
			data.attack += data.attack.M(attack);
		}
	}
}

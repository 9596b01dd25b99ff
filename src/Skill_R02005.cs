/*
 * Extends every burn and counts each tick of burn damage in task. Reaching burn-count thresholds
 * unlocks stronger burns. OnUseBuffBurning lengthens each burn buff as it is used. OnBurnBuffHurt
 * raises task on each tick and can attach a short debuff that scales with the tick's count.
 * PropertyHandle turns task into role properties and the fire-resistance and defense values that
 * OnBurnBuffHurt uses.
 */
using UnityEngine;
using System.Numerics;

public class Skill_R02005 : Skill {
	
	public static string Name { get { return "燃烧时间"; } }
	
	public override string valueTips
	{
		get
		{
			return "被动：燃烧时间永久提高" + K("time").value + "秒" +
                   "任务：燃烧每跳使燃烧伤害永久提高" + K("addAttack").value.P(100).T() + "。（当前提高"+(K("addAttack").value * task).P(100).T()+"）\n\n"+
                   "奖励：燃烧" + K("count1").value.T() + "次" + (task >= K("count1").value ? "（完成）" : "") + "，燃烧每一跳降低目标" + K("resistance1").value.T() + "火抗\n\n"+
                   "奖励：燃烧" + K("count2").value.T() + "次" + (task >= K("count2").value ? "（完成）" : "") + "，燃烧每一跳降低目标" + K("defense2").value.T() + "防御\n\n"+
                   "奖励：燃烧" + K("count3").value.T() + "次" + (task >= K("count3").value ? "（完成）" : "") + "，燃烧伤害提高" + K("attack3").value.P(100).T() + "\n\n"+
                   "奖励：燃烧" + K("count4").value.T() + "次" + (task >= K("count4").value ? "（完成）" : "") + "，燃烧伤害间隔缩短" + K("time4").value.P(100).T();
		}
	}
	
	/// <summary>
	/// Fire resistance removed per tick, per count: 0 until count1 (2000), then -50.
	/// </summary>
	private float resistance;
	/// <summary>
	/// Defense removed per tick, per count: 0 until count2 (4000), then -15.
	/// </summary>
	private float defense;
	/// <summary>
	/// Burn damage bonus. At task 8000 it is 0.001 × 8000 = 8, plus attack3 (10), giving 18.
	/// </summary>
	private float attack;
	/// <summary>
	/// Burn interval change, -0.2 once count4 (16000) is reached.
	/// </summary>
	private float time;

	protected override void PropertyHandle()
	{
		K("time").baseValue = 2;
		K("addAttack").baseValue = 0.001f;
		K("count1").baseValue = 2000;
		K("count2").baseValue = 4000;
		K("count3").baseValue = 8000;
		K("count4").baseValue = 16000;
		K("resistance1").baseValue = -50;
		K("defense2").baseValue = -15;
		K("attack3").baseValue = 10;
		K("time4").baseValue = -0.2f;
		
		resistance = 0;
		defense = 0;
		attack = K("addAttack").value * task;
		time = 0;
		
		if (task >= K("count1").value) resistance += K("resistance1").value;
		if (task >= K("count2").value) defense += K("defense2").value;
		if (task >= K("count3").value) attack += K("attack3").value;
		if (task >= K("count4").value) time += K("time4").value;
		
		// Properties are only set when nonzero, so the role keeps its own burn values until task
		// has grown.
		if(attack != 0) SetRoleProperty("burnAttack", attack);
		if(time != 0) SetRoleProperty("burnInterval", time);
	}

	protected override void OnUseBuffBurning(Buff buff)
	{
		// durationTime and currentTime both get the same extra seconds.
		buff.durationTime += K("time").value;
		buff.currentTime += K("time").value;
	}

	protected override void OnBurnBuffHurt(Buff b, int count)
	{
		task ++;
		Buff buff = new Buff(this, 1);
		// With count 3 after count1, this is -50 × 3 = -150 fire resistance.
		if(resistance != 0) buff.SetFireResistance(resistance * count);
		if(defense != 0) buff.SetDefense(defense * count);
		// Before count1 no effect is set, so no empty buff is added.
		if(buff.effectList.Count > 0)
			b.sufferBody.buffController.AddBuff(buff);
	}
}

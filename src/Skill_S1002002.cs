/*
 * On every hit, grows the hitting ball's own attack by an amount based on 0.2 × level.
 */
using UnityEngine;
using System.Numerics;

public class Skill_S1002002 : Skill 
{

	public static string Name { get { return "篮球"; } }
	
	public override string valueTips {
		get{
			return "球的每弹一次怪物伤害提高" + SN(K("attack").value.P (100));
		}
	}
	
	#region 属性处理
	protected override void PropertyHandle ()
	{
		K("attack").baseValue = 0.2f * level;
	}
	#endregion
	
	#region 对敌伤害处理
	protected override void OnAttackHit(HurtData data)
	{
		if(!data.ball) return;
		
		// The increase is stored on the ball, so it builds up over that ball's later bounces.
		data.ball.attack += data.ball.attack.M(K("attack").value);
	}
	#endregion
}

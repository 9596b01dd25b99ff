/*
 * When a monster's body enters the role's trigger and the skill is not cooling, plays a burst on
 * that body. It then hurts bodyList at an AttackRate of 3 × level and starts cooling.
 */
using UnityEngine;
using System.Numerics;
public class Skill_S1003003 : Skill
{
	public static string Name { get { return "稻草人"; } }

	public override string valueTips {
		get{
			return "当有敌人接近你时，释放一道冲击波，对所有敌人造成" + SN(K("AttackRate").value.P (100))+hurtElement.E+"伤害，"+cooldownTip;
		}
	}

	#region 属性处理
	protected override void PropertyHandle ()
	{
		K("AttackRate").baseValue = 3 * level;
		K("Cooldown").baseValue = 60;
	}

	#endregion
	
	#region 监听处理
	protected override void OnTriggerEnterSelf(GameProp p, Collider2D c)
	{
		// While isCooling is true, entering monsters are ignored.
		if (!isCooling)
		{
			Body body = c.GetComponent<Body> ();
			if (body && body.role is Monster) 
			{
				CreateEffect(Effect.Boom3, body.effectPoint, 0.5f).transform.localScale = new Vector3(30,30,30);
				// The damage targets bodyList, not just the body that entered.
				Hurt(bodyList, K("AttackRate").value);
				isCooling = true;
			}
		}
	}
	#endregion
}

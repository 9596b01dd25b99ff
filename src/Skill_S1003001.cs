/*
 * Prevents death: when the role's main body is dying, OnDyingSelf stores the hurt data and calls
 * Use. UseHandle then cancels that damage, restores health and clears the dying flag. K_Cooldown
 * is set to 120.
 */
using UnityEngine;
using System.Numerics;
public class Skill_S1003001 : Skill 
{
	
	public static string Name { get { return "速效救心丸"; } }

	public override string valueTips {
		get{
			return "当受到致命攻击时避免死亡并回复至" + SN(K("life").value.P (100))+"最大生命值，"+cooldownTip;
		}
	}

	#region 属性处理
	protected override void PropertyHandle ()
	{
		K("life").baseValue = 1;
		K(K_Cooldown).baseValue = 120;
	}
	#endregion
	
	/// <summary>
	/// Set by OnDyingSelf just before Use; UseHandle reads it, so UseHandle relies on that order.
	/// </summary>
	private HurtData data;
	#region 自身受到致命伤害处理
	protected override void OnDyingSelf(HurtData data)
	{
		if (!role.mainBody.dying) return;
		this.data = data;
		Use();
	}
	#endregion

	#region 使用处理
	protected override void UseHandle ()
	{
		data.attack = 0;
		Buff buff = new Buff(this, 2);
		buff.SetInvincibility();
		role.mainBody.buffController.AddBuff(buff);
		role.mainBody.SetHP(role.mainBody.hpMax.M(K("life").value));
		// Clearing dying after SetHP keeps the body alive after the lethal hit.
		role.mainBody.dying = false;
	}
	#endregion
}

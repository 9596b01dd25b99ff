/*
 * Grants 0.25 dodge with the true flag, whatever the level.
 */
using UnityEngine;

public class Skill_S1003004 : Skill
{
	public static string Name { get { return "闪避护符"; } }
	
	public override string valueTips {
		get{
			return  SN(K("dodge").value.P(100)) + "闪避";
		}
	}
	
	#region 属性处理
	protected override void PropertyHandle ()
	{
		SetRoleProperty("dodge", 0.25f, true);
	}
	#endregion
}

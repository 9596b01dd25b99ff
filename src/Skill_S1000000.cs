/*
 * Raises the role's attack by 0.05 per level (0.15 at level 3), passing true to SetRoleProperty.
 */
using UnityEngine;
using System.Numerics;
public class Skill_S1000000 : Skill
{
	public static string Name { get { return "小苹果"; } }

	public override string valueTips {
		get{
			return "攻击力提高" + SN(K("attack").value.P (100));
		}
	}

	protected override void PropertyHandle ()
	{
		SetRoleProperty ("attack", level * 0.05f, true);
	}
}

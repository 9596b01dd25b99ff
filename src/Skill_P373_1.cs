/*
 * Each attack hit calls Use. It teleports the pet to a point from its move controller and fires a
 * sword slash at the midpoint between the old and new positions.
 */
using UnityEngine;

public class Skill_P373_1 : Skill
{
	private Vector2 wv;

	private Vector2 dv;

	public static string Name => "黑暗爪击";

	public override string valueTips => "随机移动" + SE.drawSword.tip + "，" + cooldownTip;

	protected override void PropertyHandle()
	{
		dark = 1;
		K(K_AttackHitPR).baseValue = 0.6f;
		K(K_MonsterDeadPR).baseValue = 1f;
		K(K_Cooldown).baseValue = 1f;
		SE.drawSword.Init((float)level * 0.3f + 0.5f, 0.4f);
	}

	protected override void OnAttackHit(HurtData data)
	{
		Use();
	}

	protected override void UseHandle()
	{
		Vector2 point = ((role as Pet).moveController as PetMoveController).GetPoint();
		// The midpoint is taken before the move, because it blends the new point with the old
		// position.
		dv = Vector2.Lerp(point, role.rectTransform.anchoredPosition, 0.5f);
		role.rectTransform.anchoredPosition = point;
		wv = role.rectTransform.parent.TransformPoint(dv);
		// Converts the midpoint from the parent's space through world space into the skill rect's
		// local space.
		dv = skillRect.transform.InverseTransformPoint(wv);
		SE.drawSword.Use(dv);
	}
}

/*
 * On a ball hit that passes the K_AttackHitPR roll, spawns a dark burst at the ball's position,
 * scaled by Radius. It then gathers every Monster-layer collider within 6 × Radius. Each eligible
 * monster's role gets a nested MonoBehaviour that shrinks it to zero, moves it through the scene
 * controller's RandomBottom and grows it back. Radius is 1 × level, so at level 2 the burst is
 * scaled 2 and reaches 12 units.
 */
using UnityEngine;
using System.Numerics;
using DG.Tweening;
public class Skill_S1002000 : Skill 
{

	public static string Name { get { return "黑暗魔法球"; } }
	
	public override string valueTips {
		get{
			return "每次碰撞有" + SN(K(K_AttackHitPR).value.P(100)) + "的概率释放一个黑洞将敌人传送到底部";
		}
	}

	#region 属性处理
	protected override void PropertyHandle ()
	{
		K(K_AttackHitPR).baseValue = 0.1f;
		K("Radius").baseValue = 1f * level;
	}
	#endregion

	#region 对敌伤害处理
	protected override void OnAttackHit(HurtData data)
	{
		// Hits without a ball have no position to spawn the burst at.
		if(!data.ball) return;
		
		var go = ObjectProp.Instantiate(Effect.DarkBoom, SceneManager.Instance.effectBox, "");
		go.transform.position = data.ball.transform.position;
		go.transform.localScale = new Vector3(K("Radius").value,K("Radius").value,K("Radius").value);
		go.AddComponent<ParticleAutoDestruction>();
		// The layer mask limits the search to the Monster layer.
		Collider2D[] cols =	Physics2D.OverlapCircleAll(go.transform.position, 6f * K("Radius").value, 1 << LayerMask.NameToLayer("Monster"));
		foreach (var item in cols)
		{
			OnTriggerMonsterEnter(item);
		}
	}
	#endregion
	
	#region 触发处理
	void OnTriggerMonsterEnter (Collider2D collider)
	{
		Body body = collider.GetComponent<Body>();
		
		// Skipping roles that already carry the component keeps a second burst from restarting a
		// move that is still running.
		if (body && !body.role.gameObject.GetComponent<Skill_S100007_Effect>() && IsAttackLayer(body.gameObject) && !body.role.HasImmune(RoleLimitType.Irresistible))
		{
			body.role.gameObject.AddComponent<Skill_S100007_Effect>();
		}
	}
	#endregion
	/// <summary>
	/// Runs once per added instance and then destroys itself, leaving the role's scale as it was.
	/// </summary>
	class Skill_S100007_Effect : MonoBehaviour
	{
		Vector3 temp;
		void Start()
		{
			// The starting scale is saved so the role can grow back to it after shrinking to zero.
			temp = transform.localScale;
			transform.DOScale(Vector3.zero, 0.5f).OnComplete(()=>{
				transform.DOScale (temp, 0.5f).OnComplete (()=>{
					Destroy (this);
				});
				// The move is made while the role is at zero scale, right after the grow-back
				// tween is started.
				MonoSingleton<MissionManager>.Instance.currentScene.sceneController.RandomBottom (transform);
			});
		}
	}
}

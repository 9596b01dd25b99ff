/*
 * Keeps the Resources paths of skill, buff and hit effect prefabs, and spawns effects through
 * ObjectProp's pool. Each CreateEffect reuses a hidden pooled object of the same path, or else
 * loads and instantiates the prefab. It then places the effect either at a local point in the
 * scene's effect box or at a parent's origin. A spawned effect goes back to the pool only when
 * DestroyToPools is called on it.
 */
using UnityEngine;

/// <summary>
/// Effect prefab paths (under Resources) and the way to show one. Not static, so that Skill can
/// reach the same members as Skill.Effect through a nested subclass.
/// </summary>
public class Effect
{
    /// <summary>
    /// Each path is both the Resources.Load path and the pool key, because ObjectProp names new
    /// objects after their path; a path with no prefab makes Resources.Load return null, so
    /// spawning fails at runtime.
    /// </summary>
    public const string FireBoom1 = "Effect/Skill/Fire/FireBoom1";
    public const string FireBoom4 = "Effect/Skill/Fire/FireBoom4";
    public const string FireBoom5_1 = "Effect/Skill/Fire/FireBoom5_1";
    public const string FireBoom5_2 = "Effect/Skill/Fire/FireBoom5_2";
    public const string FireSea = "Effect/Skill/Fire/FireSea";
    public const string FireBall = "Effect/Skill/Fire/FireBall";
    public const string SprayFire = "Effect/Skill/Fire/SprayFire";
    /// <summary>
    /// Buff effects live under Effect/Buff, and the fire, ice, thunder, natural and gold shields
    /// share the Shield folder.
    /// </summary>
    public const string FireBuff1 = "Effect/Buff/Fire/FireBuff1";
    public const string FireBuff2 = "Effect/Buff/Fire/FireBuff2";
    public const string MapBoomFire = "Effect/Skill/MapBoom/MapBoomFire";
    public const string MapBoomThunder = "Effect/Skill/MapBoom/MapBoomThunder";
    public const string MapBoomIce = "Effect/Skill/MapBoom/MapBoomIce";
    public const string ThunderGravitation = "Effect/Skill/Thunder/ThunderGravitation";
    public const string ThunderCircle1 = "Effect/Skill/Thunder/ThunderCircle1";
    public const string ThunderShock = "Effect/Skill/Thunder/ThunderShock";
    public const string ThunderLine = "Effect/Skill/Thunder/ThunderLine";
    public const string ThunderBlast = "Effect/Skill/Thunder/ThunderBlast";
    public const string Lightning = "Effect/Skill/Thunder/Lightning";
    public const string ThunderShield1 = "Effect/Buff/Shield/ThunderShield1";
    public const string IceBigBall = "Effect/Skill/Ice/IceBigBall";
    public const string IceBoom1 = "Effect/Skill/Ice/IceBoom1";
    public const string IceBoom3 = "Effect/Skill/Ice/IceBoom3";
    public const string IceBlast_1 = "Effect/Skill/Ice/IceBlast_1";
    public const string IceBlast_2 = "Effect/Skill/Ice/IceBlast_2";
    public const string IceRadiation = "Effect/Skill/Ice/IceRadiation";
    public const string IceFog = "Effect/Skill/Ice/IceFog";
    public const string IceGravitation = "Effect/Skill/Ice/IceGravitation";
    public const string IceBuff1 = "Effect/Buff/Ice/IceBuff1";
    public const string IceShield1 = "Effect/Buff/Shield/IceShield1";
    public const string EarthQuake = "Effect/Skill/Earth/EarthQuake";
    public const string EarthBoom = "Effect/Skill/Earth/EarthBoom";
    public const string EarthBoom1 = "Effect/Skill/Earth/EarthBoom1";
    public const string DarkCircle = "Effect/Skill/Dark/DarkCircle";
    public const string DarkBoom = "Effect/Skill/Dark/DarkBoom";
    public const string Bat1 = "Effect/Skill/Dark/Bat1";
    public const string Skull = "Effect/Skill/Dark/Skull";
    public const string Recovery = "Effect/Skill/Recovery/Recovery";
    public const string Recovery3 = "Effect/Skill/Recovery/Recovery3";
    public const string Recovery4 = "Effect/Skill/Recovery/Recovery4";
    public const string Revive = "Effect/Skill/Recovery/Revive";
    public const string NaturalShield1 = "Effect/Buff/Shield/NaturalShield1";
    public const string GoldShield = "Effect/Buff/Shield/GoldShield";
    public const string Invincible = "Effect/Buff/Invincible";
    public const string Roar = "Effect/Skill/Roar";
    public const string Boxing = "Effect/Skill/Boxing";
    public const string Boom3 = "Effect/Skill/Boom/Boom3";
    public const string Hit1 = "Effect/Hit/Hit1";
    public const string Hit2 = "Effect/Hit/Hit2";

    /// <summary>
    /// The effect of url in the scene's effect box, at point (local to the box).
    /// </summary>
    public static GameObject CreateEffect(string url, Vector3 point)
    {
        // If no SceneManager is registered or found in the scene, Instance creates one on a new
        // GameObject.
        GameObject effect = ObjectProp.Instantiate(url, MonoSingleton<SceneManager>.Instance.effectBox);
        // This is set after spawning because a reused object is first reset to the prefab's own
        // local position, so point is relative to the effect box, not world space.
        effect.transform.localPosition = point;
        // Renaming the returned object stops its reuse, because DestroyToPools files it under its
        // name and Instantiate looks it up by path.
        return effect;
    }

    /// <summary>
    /// The effect of url on parent, at its origin.
    /// </summary>
    public static GameObject CreateEffect(string url, GameObject parent)
    {
        // A null parent throws here, before anything is spawned.
        GameObject effect = ObjectProp.Instantiate(url, parent.transform);
        // This puts the effect on the parent's pivot, whatever offset the prefab was saved with.
        effect.transform.localPosition = Vector3.zero;
        return effect;
    }
}

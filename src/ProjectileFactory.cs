/*
 * Creates projectiles through ObjectProp.Instantiate, takes the Ball or BaseBall component from
 * the new object or its children, and stamps it with its url and owning role. A ball is parented
 * to the current scene's ballBox and registered with that scene at the given point when a scene
 * exists. A bullet needs a current scene and is positioned directly through its rectTransform.
 */
using STICKGAME;
using UnityEngine;

/// <summary>
/// Projectile factory
/// </summary>
public class ProjectileFactory
{
    /// <summary>
    /// Create ball
    /// </summary>
    /// <param name="url"></param>
    /// <param name="role"></param>
    /// <param name="point"></param>
    /// <param name="dir"></param>
    /// <param name="speed"></param>
    /// <returns></returns>
    public static Ball CreateBall(string url, Role role, Vector3 point)
    {
        // A null or empty url falls back to BallType.BALL, and the resolved url is the one stored
        // on the ball.
        if (string.IsNullOrEmpty(url))
        {
            url = BallType.BALL;
        }
        // With no current scene the parent is null and AddBall is skipped, so point has no effect.
        Ball ball = ObjectProp.Instantiate(url, Vector3.zero, Quaternion.identity,
            MonoSingleton<MissionManager>.Instance.currentScene != null ? MonoSingleton<MissionManager>.Instance.currentScene.ballBox : null, "Ball")
            .GetComponentInChildren<Ball>();
        ball.url = url;
        ball.role = role;
        if(MonoSingleton<MissionManager>.Instance.currentScene != null)
        {
            MonoSingleton<MissionManager>.Instance.currentScene.AddBall(ball, point);
        }
        
        return ball;
    }

    /// <summary>
    /// Create bullet
    /// </summary>
    /// <param name="url"></param>
    /// <param name="role"></param>
    /// <param name="point"></param>
    /// <returns></returns>
    public static BaseBall CreateBullet(string url, Role role, Vector3 point)
    {
        BaseBall ball = ObjectProp.Instantiate(url, Vector3.zero, Quaternion.identity,
            MonoSingleton<MissionManager>.Instance.currentScene.bulletBox, "Bullet")
            .GetComponentInChildren<BaseBall>();
        // Only x and y of point are used, and z is set to 0.
        ball.rectTransform.anchoredPosition3D = new Vector3(point.x, point.y, 0);
        ball.url = url;
        ball.role = role;
        return ball;
    }
}

using UnityEngine;

/// <summary>
/// Shakes the main camera around its resting place; the shake fades out over a short time.
/// </summary>
public class ShakeCamera : MonoBehaviour
{
    const float duration = 0.3f;
    float strength;
    float time;
    Vector3 origin;

    /// <summary>
    /// strength is the largest offset, in the camera's local units.
    /// </summary>
    public static void Shake(float strength)
    {
        Camera camera = Camera.main;
        if (camera == null) return;
        ShakeCamera shake = camera.GetComponent<ShakeCamera>();
        if (shake == null) shake = camera.gameObject.AddComponent<ShakeCamera>();
        if (shake.time <= 0)
        {
            shake.origin = shake.transform.localPosition;
            shake.strength = 0;
        }
        shake.strength = Mathf.Max(shake.strength, strength);
        shake.time = duration;
    }

    void Update()
    {
        if (time <= 0) return;
        time -= Time.deltaTime;
        float s = time > 0 ? strength * time / duration : 0;
        transform.localPosition = origin + new Vector3(Random.Range(-s, s), Random.Range(-s, s), 0);
    }
}

using UnityEngine;

/// <summary>
/// Destroys its object once every particle system in it has finished playing.
/// </summary>
public class ParticleAutoDestruction : MonoBehaviour
{
    ParticleSystem[] m_ParticleSystems;

    void Start()
    {
        m_ParticleSystems = GetComponentsInChildren<ParticleSystem>();
    }

    void Update()
    {
        foreach (ParticleSystem particleSystem in m_ParticleSystems)
        {
            if (particleSystem.IsAlive())
            {
                return;
            }
        }
        Destroy(gameObject);
    }
}

using UnityEngine;

/// <summary>
/// Plays one random clip from sounds on start and destroys itself three seconds later.
/// </summary>
public class Corpse : MonoBehaviour
{
    public AudioClip[] sounds;
    public AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        if (audioSource != null) {
            // sounds must hold at least one clip whenever an AudioSource is present.
            audioSource.clip = sounds[Random.Range(0, sounds.Length)];
            audioSource.Play();
        }

        this.Invoke("Dead", 3);
    }

    void Dead() {
        GameObject.Destroy(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

/*
 * Plays a frame animation from sprites loaded from a Resources path, writing the current frame to
 * a SpriteRenderer, a UI Image or both. Init loads and sorts the sprites once. PlayOnStart derives
 * the frame interval from speed and starts playback, and Update advances frames while playing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MovieClip : MonoBehaviour {
	public SpriteRenderer spriteRenderer;
    public Image image;
    private bool m_Play;

    public float speed = 40;

    private float m_AnimeTimer = 0f;

    private float m_AnimeTimeInterval;

    private int m_FrameIndex;

    private int m_AnimeLength;

    public bool wake = false;
    private bool m_Init = false;

    public string url;

    private List<Sprite> spriteList;

    // Use this for initialization
    void Awake(){
        if(wake){
            PlayOnStart();
        }
    }

    
    /// <summary>
    /// The m_Init guard loads the sprites only once. ResetImage clears it, so the next PlayOnStart
    /// reloads them from url.
    /// </summary>
    private void Init(){
        if(m_Init){
            return;
        }
        m_Init = true;
        if(spriteRenderer==null){
            spriteRenderer = GetComponent<SpriteRenderer>();
        }
		spriteList=new List<Sprite>(Resources.LoadAll<Sprite>(url));
		spriteList.Sort(new NaturalComparer());
	}

    public void ResetImage()
    {
        m_Init = false;
    }

    public void PlayOnStart(){
        Init();
        // speed is in frames per second, so 40 gives an interval of 0.025 s.
        m_AnimeTimeInterval = 1f/speed;
		m_AnimeLength = spriteList.Count;
        m_FrameIndex = 0;
        // With no sprites, playback never starts.
        if (m_AnimeLength > 0)
        {
            Play();
        }
    }

    public void Play()
    {
        if (m_Play)
        {
            return;
        }
        m_Play = true;
        this.gameObject.SetActive(true);
    }

    public void Pause()
    {
        m_Play = false;
    }
    void Update()
    {
        if (!m_Play)
            return;
        m_AnimeTimer += Time.deltaTime;

        if (m_AnimeTimer > m_AnimeTimeInterval)
        {
            // Subtracting instead of zeroing keeps leftover time, but at most one frame advances
            // per Update. The index increments before the sprite is drawn, so the first frame
            // shown is index 1, or index 0 with a single sprite.
            m_AnimeTimer -= m_AnimeTimeInterval;
            m_FrameIndex++;
            if(m_AnimeLength==0){
                return;
            }
            m_FrameIndex = m_FrameIndex % (m_AnimeLength);
            if (spriteRenderer)
            {
                spriteRenderer.sprite=this.spriteList[m_FrameIndex];
            }
            
            if (image)
            {
                image.sprite=this.spriteList[m_FrameIndex];
            }
        }
    }
}

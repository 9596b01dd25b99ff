/*
 * Plays frame-by-frame sprite animation on a SpriteRenderer and/or UI Image, switching among
 * attack, run and stand clips. Init loads each clip's sprites once from Resources and sorts them
 * with NaturalComparer. Stand, Attack and Run choose the current clip and call PlayOnStart, which
 * works out the frame interval and rewinds to frame 0. Update then advances frames over time. At a
 * clip's end it destroys the object, hides it, pauses, or goes back to stand, depending on the
 * clip's type.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;

public class AnimeImage : MonoBehaviour
{

    public SpriteRenderer spriteRenderer;
    public Image image;

    [System.Serializable]
    public class AnimeData
    {
        public AnimImageType type;
        public string url = "";
        public float animeSpeed = 40f; // 速度。
        [HideInInspector]
        public List<Sprite> spriteList = new List<Sprite>();
    }

    /// <summary>
    /// Clip started in Awake: "stand", "attack" or "run" (run faces up). Any other value starts
    /// nothing.
    /// </summary>
    public string wake = "";

    bool m_Play = false;
    float m_AnimeTimer = 0f;
    float m_AnimeTimeInterval = 0.1f;
    int m_FrameIndex = 0;                   // 当前帧索引。
    int m_AnimeLength = 0;



    public AnimeData attackAnime;
    public AnimeData runAnime;
    public AnimeData standAnime;

    AnimeData m_CurrentAnime;
    string runType = AnimeRunType.UP;
    bool m_Init = false;

    private void Awake()
    {
        switch(wake)
        {
            case "stand":
                Stand();
                break;
            case "attack":
                Attack();
                break;
            case "run":
                Run(AnimeRunType.UP);
                break;
        }
    }

    void Init()
    {
        // Loading happens once, until ResetImage clears the flag. runType is read only here, so
        // after loading, a Run with a new direction keeps the old direction's frames unless
        // ResetImage is called first.
        if (m_Init)
            return;

        m_Init = true;
        if (spriteRenderer == null)
            spriteRenderer = GetComponent<SpriteRenderer>();
        if (runAnime.url == "Effect/Skill/Boss/b1004/fire")
            Debug.Log(1);
        if(attackAnime.url != "")
        {
            attackAnime.spriteList = new List<Sprite>(Resources.LoadAll<Sprite>(attackAnime.url));
            attackAnime.spriteList.Sort(new NaturalComparer()); // 以文件名对图片排序。
        }
        if(runAnime.url != "")
        {
            // Run frames come from a subfolder per direction, named by AnimeRunType.
            runAnime.spriteList = new List<Sprite>(Resources.LoadAll<Sprite>(runAnime.url + "/" + runType));
            runAnime.spriteList.Sort(new NaturalComparer());
        }
        if(standAnime.url != "")
        {
            standAnime.spriteList = new List<Sprite>(Resources.LoadAll<Sprite>(standAnime.url));
            standAnime.spriteList.Sort(new NaturalComparer());
        }

        m_CurrentAnime = standAnime;

    }
    // 重编图片。
    public void ResetImage()
    {
        m_Init = false;
    }

    // 切换到站立动画。
    public void Stand()
    {
        Init();
        if (string.IsNullOrEmpty( standAnime.url))
            return;
        m_CurrentAnime = standAnime;

        PlayOnStart();
    }

    // 切换到攻击动画。
    public void Attack()
    {
        Init();
        if(string.IsNullOrEmpty(attackAnime.url))
            return;
        m_CurrentAnime = attackAnime;
        PlayOnStart();
    }

    // 切换到跑动动画。
    public void Run(string type)
    {
        runType = type;
        Init();
        if (runAnime.url == "")
            return;
        m_CurrentAnime = runAnime;
        PlayOnStart();
    }


    // 播放。
    public void PlayOnStart()
    {
        Init();
        // Speed is in frames per second: the default 40 gives 1/40 = 0.025 s per frame. A speed of
        // 0 gives an infinite interval, so frames never advance.
        m_AnimeTimeInterval = 1f / m_CurrentAnime.animeSpeed; // 动画的间隔时间。
        m_AnimeLength = m_CurrentAnime.spriteList.Count;
        m_FrameIndex = 0; // 当前播放的是第几帧。

        // A clip with no loaded frames does not start playback here.
        if (m_AnimeLength > 0)
            Play();
    }

    public void Play()
    {
        if (m_Play)
            return;

        m_Play = true;
        gameObject.SetActive(true);
    }

    // 暂停动画。
    public void Pause()
    {
        m_Play = false;
    }



    // Update is called once per frame
    void Update()
    {
        if (!m_Play)
            return;

        if (m_CurrentAnime == null)
            return;

        m_AnimeTimer += Time.deltaTime; // 计算累计帧。

        // At most one frame advances per Update, and leftover time carries over. At 0.025 s: the
        // timer reads 0.016, then 0.032, which advances a frame and keeps 0.007.
        if (m_AnimeTimer > m_AnimeTimeInterval)
        {
            m_AnimeTimer -= m_AnimeTimeInterval; // 播完的话再减去一个动画，
            m_FrameIndex++;
            // End of clip: DELETION and HIDDEN end this Update. STOP pauses with the last shown
            // frame left in place. ONEC rewinds and switches to stand. Any other type falls
            // through and wraps to frame 0 below.
            if(m_FrameIndex >= m_AnimeLength)
            {
                if(m_CurrentAnime.type == AnimImageType.DELETION)
                {
                    Destroy(gameObject);
                    return;
                }
                else if (m_CurrentAnime.type == AnimImageType.HIDDEN)
                {
                    gameObject.SetActive(false);
                    return;
                }
                else if (m_CurrentAnime.type == AnimImageType.STOP)
                {
                    Pause();
                    return;
                }
                else if (m_CurrentAnime.type == AnimImageType.ONEC)
                {
                    Pause();
                    m_FrameIndex = 0;
                    // Stand restarts playback on the stand clip, so the code below then shows its
                    // first frame. Without a stand clip, the one-shot stays paused on its own
                    // first frame.
                    if(m_CurrentAnime != standAnime && string.IsNullOrEmpty(standAnime.url) == false)
                    {
                        Stand();
                    }
                }
            
            }
            // Guards the modulo below against a zero length.
            if (m_AnimeLength == 0)
                return;
            m_FrameIndex %= m_AnimeLength; // 恢复成0（0-X）--》循环。
            if (spriteRenderer)
                spriteRenderer.sprite = m_CurrentAnime.spriteList[m_FrameIndex]; // 图片放入图片控件中。
            if(image)
            {
                image.sprite = m_CurrentAnime.spriteList[m_FrameIndex];
            }
        }
    }
}

public class AnimeRunType
{
    public static string UP = "up";
    public static string DOWN = "down";
    public static string LEFT = "left";
    public static string RIGHT = "right";
}

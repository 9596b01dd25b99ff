/*
 * Holds four display and sound settings and pushes the sound ones straight into
 * AudioListener.volume. Every property change raises onChange. The code property turns the
 * settings to and from a SetupVO string for saving.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 设置管理器
/// </summary>
public class SetupManager : MonoSingleton<SetupManager>
{
    // 音量
    private float m_volume;
    // 开启背景音乐
    private bool m_isOpenVolume;
    // 开启伤害文字显示
    private bool m_isOpenHurtText;
    // 开启头血条
    private bool m_isOpenBloodbar;
    /// <summary>
    /// Raised after any setting changes through its property.
    /// </summary>
    public SetupManagerEvent onChange { get; set; } = new SetupManagerEvent();
    public SetupManagerEvent onBloodbarChange { get; set; } = new SetupManagerEvent();
    public float volume
    {
        get { return m_volume; }
        set
        {
            // The stored volume is applied only while sound is on; when it is off, the listener
            // stays at 0 until isOpenVolume is set true.
            m_volume = value;
            if (isOpenVolume) {
                AudioListener.volume = value;
            }
            onChange.Invoke();
        }
    }

    public bool isOpenVolume
    {
        get { return m_isOpenVolume; }
        set
        {
            m_isOpenVolume = value;
            if (isOpenVolume) {
                AudioListener.volume = volume;
            } else {
                AudioListener.volume = 0;
            }
            onChange.Invoke();
        }
    }

    public bool isOpenHurtText
    {
        get { return m_isOpenHurtText; }
        set
        {
            m_isOpenHurtText = value;
            onChange.Invoke();
        }
    }

    public bool isOpenBloodbar
    {
        get { return m_isOpenBloodbar; }
        set
        {
            m_isOpenBloodbar = value;
            onChange.Invoke();
            // Only the bloodbar switch raises this second event, after the general one.
            onBloodbarChange.Invoke();
        }
    }

    public string code
    {
        get
        {
            SetupVO setupVO = new SetupVO();
            setupVO.volume = volume;
            setupVO.isOpenVolume = isOpenVolume;
            setupVO.isOpenHurtText = isOpenHurtText;
            setupVO.isOpenBloodbar = isOpenBloodbar;
            return SetupVO.Parse(setupVO);
        }
        set
        {
            // Restores the backing fields directly, so loading a saved string fires no onChange or
            // onBloodbarChange, though the listener volume is still applied.
            SetupVO setupVO = SetupVO.Parse(value);
            m_volume = setupVO.volume;
            m_isOpenVolume = setupVO.isOpenVolume;
            m_isOpenHurtText = setupVO.isOpenHurtText;
            m_isOpenBloodbar = setupVO.isOpenBloodbar;
            if (isOpenVolume) {
                AudioListener.volume = setupVO.volume;
            } else {
                AudioListener.volume = 0;
            }
        }
    }

    public class SetupManagerEvent : UnityEvent
    {

    }
}

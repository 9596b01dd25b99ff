// Stand-in for the Unity engine (Renderer, SpriteRenderer, LineRenderer, ParticleSystem): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System;

namespace UnityEngine
{
    // Nothing is drawn: renderers keep what the game sets.
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        Vector2? m_Size;
        public Sprite sprite { get; set; }
        // The sprite's size in world units, unless a size was set.
        public Vector2 size
        {
            get { return m_Size ?? (sprite != null ? sprite.rect.size / sprite.pixelsPerUnit : Vector2.zero); }
            set { m_Size = value; }
        }
    }

    public class LineRenderer : Renderer
    {
        Vector3[] m_Positions = new Vector3[2];

        public int positionCount
        {
            get { return m_Positions.Length; }
            set { Array.Resize(ref m_Positions, Math.Max(0, value)); }
        }
        public void SetPosition(int index, Vector3 position) { m_Positions[index] = position; }
    }

    // Nothing is emitted: the system keeps its settings and its timeline (plays on awake, emits for duration
    // seconds unless it loops, and its particles live startLifetime seconds more).
    public class ParticleSystem : Component
    {
        bool m_Loop = true, m_PlayOnAwake = true;
        float m_Duration = 5f, m_StartLifetime = 5f;
        Color m_StartColor = Color.white;
        // NaN: not started yet (play on awake starts it once its object is active).
        [NonSerialized] float m_PlayTime = float.NaN, m_StopTime = float.PositiveInfinity;

        void Begin()
        {
            if (float.IsNaN(m_PlayTime) && m_PlayOnAwake && go.activeInHierarchy) m_PlayTime = Time.time;
        }
        float EmissionEnd { get { return Math.Min(m_StopTime, m_Loop ? float.PositiveInfinity : m_PlayTime + m_Duration); } }

        public bool isPlaying { get { Begin(); return !float.IsNaN(m_PlayTime) && Time.time < EmissionEnd; } }
        public bool IsAlive(bool withChildren = true)
        {
            Begin();
            if (!float.IsNaN(m_PlayTime) && Time.time < EmissionEnd + m_StartLifetime) return true;
            if (withChildren)
                foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
                    if (p != this && p.IsAlive(false)) return true;
            return false;
        }
        public void Play(bool withChildren = true)
        {
            foreach (ParticleSystem p in withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this })
            {
                p.m_PlayTime = Time.time;
                p.m_StopTime = float.PositiveInfinity;
            }
        }
        public void Stop(bool withChildren = true)
        {
            foreach (ParticleSystem p in withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this })
                if (p.isPlaying) p.m_StopTime = Time.time;
        }
        public MainModule main { get { return new MainModule(this); } }

        // A view on the system's settings, as in Unity (set through a copy: var m = ps.main; m.loop = true).
        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            public bool loop { get { return system.m_Loop; } set { system.m_Loop = value; } }
            public MinMaxGradient startColor { get { return system.m_StartColor; } set { system.m_StartColor = value.color; } }
        }

        public struct MinMaxGradient
        {
            public Color color;
            public MinMaxGradient(Color color) { this.color = color; }
            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
        }
    }
}

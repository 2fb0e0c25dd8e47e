// Stands in for the Unity engine: audio, animation and particles (AudioSource, AudioClip, Animator, AnimationClip,
// Animation, ParticleSystem) as plain state holders: values set read back, nothing is played. AnimationCurve evaluates for real.
// GUI/GUIStyle/GUIContent/TextEditor: immediate-mode GUI is never drawn; OnGUI is called once a frame with Event.current holding the key pressed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        internal AudioClip() { }
    }

    public class AudioSource : Behaviour
    {
        bool m_Playing;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying => m_Playing && isActiveAndEnabled;
        /// <summary>
        /// Sets a flag that stays on until Stop, so isPlaying never turns false by itself, unlike
        /// Unity, where a non-looping source stops when its clip ends.
        /// </summary>
        public void Play() { m_Playing = true; }
        public void Stop() { m_Playing = false; }
        /// <summary>
        /// Does nothing, so no sound plays and the playing flag is not touched; Unity plays the
        /// clip once alongside whatever the source is playing.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    [Serializable]
    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = 0f; outTangent = 0f; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    [Serializable]
    public class AnimationCurve
    {
        List<Keyframe> m_Keys = new List<Keyframe>();
        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        public Keyframe[] keys
        {
            get => m_Keys.ToArray();
            set { m_Keys = new List<Keyframe>(value ?? new Keyframe[0]); m_Keys.Sort((a, b) => a.time.CompareTo(b.time)); }
        }
        public int length => m_Keys.Count;
        public Keyframe this[int index] => m_Keys[index];
        /// <summary>Hermite interpolation between the keys by their tangents, as Unity; clamped outside the keys.</summary>
        public float Evaluate(float time)
        {
            int n = m_Keys.Count;
            if (n == 0) return 0f;
            if (n == 1) return m_Keys[0].value;
            if (time <= m_Keys[0].time) return m_Keys[0].value;
            if (time >= m_Keys[n - 1].time) return m_Keys[n - 1].value;
            int i = 0;
            while (i < n - 2 && time > m_Keys[i + 1].time) i++;
            Keyframe k0 = m_Keys[i], k1 = m_Keys[i + 1];
            float dt = k1.time - k0.time;
            if (dt <= 0f) return k1.value;
            if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent)) return k0.value;
            float t = (time - k0.time) / dt, t2 = t * t, t3 = t2 * t;
            float h00 = 2f * t3 - 3f * t2 + 1f, h10 = t3 - 2f * t2 + t, h01 = -2f * t3 + 3f * t2, h11 = t3 - t2;
            return h00 * k0.value + h10 * dt * k0.outTangent + h01 * k1.value + h11 * dt * k1.inTangent;
        }
    }

    public sealed class AnimationEvent
    {
        public string functionName { get; set; } = "";
        public float time { get; set; }
    }

    public class AnimationClip : Object
    {
        readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();
        public AnimationEvent[] events { get => m_Events.ToArray(); set { m_Events.Clear(); m_Events.AddRange(value); } }
        public void AddEvent(AnimationEvent evt) => m_Events.Add(evt);
        public float length { get; set; }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    // Nothing is animated; the first clip of the controller runs on the clock only so that its AnimationEvents reach
    // the object (SendMessage) at their times, once per play from Rebind.
    public class Animator : Behaviour
    {
        static readonly List<Animator> s_All = new List<Animator>();
        readonly Dictionary<int, object> m_Params = new Dictionary<int, object>();
        float m_ClipTime = -1f;
        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public Animator() { s_All.Add(this); }

        internal static void TickAll(float dt)
        {
            s_All.RemoveAll(a => a.m_Destroyed);
            foreach (Animator a in s_All.ToArray()) if (a.isActiveAndEnabled) a.Tick(dt);
        }

        void Tick(float dt)
        {
            AnimationClip[] clips = runtimeAnimatorController?.animationClips;
            if (clips == null || clips.Length == 0 || clips[0] == null) return;
            float from = m_ClipTime;
            m_ClipTime = Mathf.Max(0f, m_ClipTime) + dt * speed;
            foreach (AnimationEvent e in clips[0].events)
                if (e.time > from && e.time <= m_ClipTime && isActiveAndEnabled)
                    gameObject.SendMessage(e.functionName, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>Unity's name hash (a deterministic string hash here).</summary>
        public static int StringToHash(string name)
        {
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in name ?? "") h = (h ^ c) * 16777619;
                return h;
            }
        }

        public void SetBool(string name, bool value) => m_Params[StringToHash(name)] = value;
        public void SetBool(int id, bool value) => m_Params[id] = value;
        public void SetInteger(string name, int value) => m_Params[StringToHash(name)] = value;
        public int GetInteger(string name) => m_Params.TryGetValue(StringToHash(name), out object v) && v is int i ? i : 0;
        public void Rebind() { m_Params.Clear(); m_ClipTime = -1f; }
    }

    // legacy animation component: Play marks it playing, nothing moves
    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Always returns true, even when there is no clip, unlike Unity, which returns false when
        /// the animation cannot be played.
        /// </summary>
        public bool Play() { isPlaying = true; return true; }
    }

    public struct MinMaxCurve
    {
        public float constantMax { get; set; }
        public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve { constantMax = constant };
    }

    public class ParticleSystem : Component
    {
        bool m_Playing;
        readonly MainModule m_Main = new MainModule();

        public sealed class MainModule
        {
            public float duration { get; set; } = 5f;
            public MinMaxCurve startLifetime { get; set; } = 5f;
        }

        public MainModule main => m_Main;
        /// <summary>
        /// Changed only by Play, which resets it to zero, and by Simulate; Unity moves it forward
        /// every frame while the system plays.
        /// </summary>
        public float time { get; set; }
        public bool isPlaying => m_Playing;
        public void Play() => Play(true);
        public void Play(bool withChildren) { m_Playing = true; time = 0f; if (withChildren) ForChildren(p => p.Play(false)); }
        public void Stop() => Stop(true);
        public void Stop(bool withChildren) { m_Playing = false; if (withChildren) ForChildren(p => p.Stop(false)); }
        /// <summary>
        /// Only moves time and leaves the playing flag as it was, whereas Unity pauses the system
        /// after simulating.
        /// </summary>
        public void Simulate(float t, bool withChildren, bool restart)
        {
            time = restart ? t : time + t;
            if (withChildren) ForChildren(p => p.Simulate(t, false, restart));
        }
        void ForChildren(Action<ParticleSystem> a)
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) a(p);
        }
    }

    public class GUIStyle
    {
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
    }

    public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8 }

    // the GUI event of this frame's OnGUI call: the key pressed in this frame, else a repaint
    public class Event
    {
        internal static Event s_Current;
        public static Event current => s_Current;
        public EventType type { get; set; } = EventType.Repaint;
        public KeyCode keyCode { get; set; }
        public bool isKey => type == EventType.KeyDown || type == EventType.KeyUp;
    }

    public class GUIContent
    {
        public string text { get; set; }
        public GUIContent(string text) { this.text = text; }
    }

    // the system clipboard is not reached: Copy keeps the text in the process
    public class TextEditor
    {
        internal static string s_Clipboard = "";
        public GUIContent content { get; set; } = new GUIContent("");
        public void OnFocus() { }
        public void Copy() { s_Clipboard = content?.text ?? ""; }
    }

    public static class GUI
    {
        /// <summary>
        /// Always false because no click reaches it; in Unity it returns true in the frame the
        /// button is clicked.
        /// </summary>
        public static bool Button(Rect position, string text) => false;
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
    }
}

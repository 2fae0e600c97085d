// Stand-in for Unity's built-in components. Plain: nothing is drawn or heard. A Renderer keeps its
// material, an AudioSource its clip and whether it plays, a ParticleSystem whether it plays. The Animator
// has no clips; the scene gives it the clip events to send (SendMessage) after their delays, for a
// trigger or for the state it plays when its object becomes active.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material materialValue;
        public bool enabled = true;
        public Material material
        {
            get { return materialValue ?? (materialValue = new Material { name = "Default-Material" }); }
            set { materialValue = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        internal float startSizeValue = 1f;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public MainModule main { get { return new MainModule(this); } }

        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            public float startSize { get { return system.startSizeValue; } set { system.startSizeValue = value; } }
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        /// <summary>No audio device: the spectrum is silence.</summary>
        public void GetSpectrumData(float[] samples, int channel, FFTWindow window) { System.Array.Clear(samples, 0, samples.Length); }
    }

    public class Animator : Behaviour
    {
        internal readonly List<(string trigger, float delay, string function)> clipEvents = new List<(string, float, string)>();
        readonly List<Host.Timer> pending = new List<Host.Timer>();

        /// <summary>Host side: the clip behind trigger (null: the state played on activation) calls function after delay.</summary>
        public void AddClipEvent(string trigger, float delay, string function) { clipEvents.Add((trigger, delay, function)); }

        /// <summary>No clip plays on a bool here.</summary>
        public void SetBool(string name, bool value) { }
        public void SetTrigger(string name) { Play(name); }

        internal void Play(string trigger)
        {
            if (!gameObject.activeInHierarchy) return;
            foreach (var e in clipEvents)
                if (e.trigger == trigger)
                    pending.Add(Host.After(e.delay, true, () => { if (this) gameObject.SendMessage(e.function); }));
        }

        internal void StopClips()
        {
            foreach (var timer in pending) timer.cancelled = true;
            pending.Clear();
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public static class GUI
    {
        /// <summary>Recorded for the frame: the host shows the labels of the last frame.</summary>
        public static void Label(Rect position, string text, GUIStyle style) { Host.labels.Add(text); }
    }
}

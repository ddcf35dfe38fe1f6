// Stand-in for the Unity engine (UnityEngine): animation, sound, camera and textures. Nothing is
// drawn or heard: animations keep which clips play, audio sources record what they played, and
// Resources.Load reads the PNG files shipped in a Resources folder beside the program.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public sealed class AnimationClip : Object
    {
        public float length = 1;
    }

    public sealed class AnimationState
    {
        public string name;
        public WrapMode wrapMode;
        public int layer;
        public float length;
        internal bool playing;

        internal AnimationState Copy() => (AnimationState)MemberwiseClone();
    }

    /// <summary>Holds the clips added to it by name and which of them play; it lists their
    /// states, as in Unity.</summary>
    public sealed class Animation : Behaviour, IEnumerable
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public void AddClip(AnimationClip clip, string newName) =>
            states[newName] = new AnimationState { name = newName, length = clip.length };

        /// <summary>Null for a clip it lacks, as in Unity.</summary>
        public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : null;

        public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);

        public bool Play(string animation, PlayMode mode)
        {
            var state = this[animation];
            if (state == null)
            {
                Debug.Log($"The animation state {animation} could not be played because it couldn't be found!");
                return false;
            }
            foreach (var other in states.Values)
                if (mode == PlayMode.StopAll || other.layer == state.layer) other.playing = false;
            return state.playing = true;
        }

        public void CrossFade(string animation) => Play(animation);

        public void Stop(string name)
        {
            if (this[name] != null) this[name].playing = false;
        }

        public bool IsPlaying(string name) => this[name]?.playing == true;

        public IEnumerator GetEnumerator() => states.Values.GetEnumerator();

        internal override void Cloned() => states = states.ToDictionary(s => s.Key, s => s.Value.Copy());
    }

    public sealed class AudioClip : Object
    {
        public float length = 1;
    }

    /// <summary>Records each clip it plays with its volume; nothing is heard.</summary>
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float minDistance = 1;
        public bool mute;
        public List<(AudioClip clip, float volume)> played = new List<(AudioClip, float)>();

        public void Play() => played.Add((clip, volume));
        public void PlayOneShot(AudioClip clip, float volumeScale = 1) => played.Add((clip, volumeScale));

        internal override void Cloned() => played = new List<(AudioClip, float)>();
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public static class Resources
    {
        /// <summary>The texture Resources/path.png beside the program, or null where there is none.</summary>
        public static Object Load(string path)
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(file)) return null;
            var png = File.ReadAllBytes(file);
            return new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))) { name = path };
        }
    }
}

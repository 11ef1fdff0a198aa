// Stand-in of the Unity engine: sound, animation, particles, sprites, materials, canvases and the
// Android bridge. Nothing is drawn or heard: each records what it was asked to do.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        internal readonly List<AudioClip> played = new List<AudioClip>();
        public void Play() { PlayOneShot(null); }
        public void PlayOneShot(AudioClip clip) { if (isActiveAndEnabled) played.Add(clip); }
    }

    public class Animator : Behaviour
    {
        internal readonly List<string> triggers = new List<string>();
        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class ParticleSystem : Component
    {
        internal bool playing;
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public class Material : Object
    {
        internal readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public class Canvas : Behaviour { }

    /// <summary>
    /// The Android Java bridge of a device: a method call is recorded on the object, a call with a
    /// result hands back the object itself, and a call with none is what the device carries out.
    /// </summary>
    public class AndroidJavaObject
    {
        internal static string carriedOut;
        internal readonly string className;
        readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public T Call<T>(string methodName, params object[] args)
        {
            calls.Add(Describe(methodName, args));
            return this is T self ? self : default(T);
        }

        public void Call(string methodName, params object[] args)
        {
            carriedOut = className + "." + Describe(methodName, args);
            Console.WriteLine(carriedOut);
        }

        static string Describe(string methodName, object[] args)
        {
            return methodName + "(" + string.Join(", ", args.Select(a => a is AndroidJavaObject o ? o.className + " {" + string.Join(", ", o.calls) + "}" : a)) + ")";
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        /// <summary>A static field: a string reads as its own full name, an object as a new one of that name.</summary>
        public T GetStatic<T>(string fieldName)
        {
            string full = className + "." + fieldName;
            return typeof(T) == typeof(string) ? (T)(object)full : (T)(object)new AndroidJavaObject(full);
        }
    }
}

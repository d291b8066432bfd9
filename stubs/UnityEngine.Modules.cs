// Stand-in for the Unity engine's modules that the scripts import (UI, scene management, video,
// audio mixer, event system, social platforms): not Unity, only the members the scripts call.
using UnityEngine;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
        public string name { get; }
        public int buildIndex { get; }
    }

    // A load happens at the end of the frame, as in Unity.
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadLater(sceneName);
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadLater(sceneBuildIndex);
        public static Scene GetActiveScene() => Engine.scene;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string shown = "";

        public string text
        {
            get => shown;
            set
            {
                if (shown == value) return;
                shown = value;
                Engine.Print("text", name + ": " + value);
            }
        }
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class RawImage : Behaviour
    {
        public Texture texture;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        /// <summary>
        /// Always returns true here, even for a name the mixer does not expose; Unity's SetFloat
        /// returns false when the exposed parameter is not found.
        /// </summary>
        public bool SetFloat(string name, float value)
        {
            Engine.Print("mixer", name + " = " + value);
            return true;
        }
    }
}

namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip, Url }

    public enum VideoAudioOutputMode { None, AudioSource }

    public class VideoClip : Object
    {
        public double length { get; internal set; } = Engine.BlankSeconds;
    }

    // Prepares on a later frame, then plays its clip's length of real time.
    public class VideoPlayer : Behaviour
    {
        public bool playOnAwake = true;
        public VideoSource source;
        public VideoAudioOutputMode audioOutputMode;
        public VideoClip clip;
        int preparedAfter = int.MaxValue;
        float startedAt = -1f;
        Texture frames;

        /// <summary>
        /// Both do nothing in this stub, so no video sound reaches an AudioSource; in Unity they
        /// enable the track and route it to the given source.
        /// </summary>
        public void EnableAudioTrack(ushort trackIndex, bool enabled) { }
        public void SetTargetAudioSource(ushort trackIndex, AudioSource source) { }
        public void Prepare() => preparedAfter = Engine.frame;
        public bool isPrepared => Engine.frame > preparedAfter;
        public Texture texture => !isPrepared ? null : frames ?? (frames = new Texture { name = clip?.name });
        public double time => startedAt < 0f ? 0.0 : Engine.realtime - startedAt;
        public bool isPlaying => startedAt >= 0f && clip != null && time < clip.length;

        public void Play()
        {
            startedAt = Engine.realtime;
            Engine.Print("video", clip?.name);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
    }
}

namespace UnityEngine.SocialPlatforms
{
    public enum TimeScope { Today, Week, AllTime }
}

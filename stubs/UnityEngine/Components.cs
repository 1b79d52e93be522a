// Stand-in for the Unity engine: the built-in components and assets the scripts use. Art is a blank
// placeholder: clips and textures are named objects, and an animation clip is a name and a length.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AnimationState
    {
        public string name;
        public float length = 1;
        public float speed = 1;
        internal float startTime;
    }

    /// <summary>
    /// Plays one clip at a time: a clip plays for its length divided by its speed, and starting
    /// one stops the others. Playing a clip that is already playing lets it go on.
    /// </summary>
    public class Animation : Component
    {
        readonly List<AnimationState> states = new List<AnimationState>();
        AnimationState playing;

        /// <summary>
        /// Unity's AddClip takes an AnimationClip and a name; this stub takes only a name and a
        /// length, so a clip here is nothing but those two values.
        /// </summary>
        public void AddClip(string clipName, float length = 1) => states.Add(new AnimationState { name = clipName, length = length });

        public AnimationState this[string clipName] => states.FirstOrDefault(s => s.name == clipName);

        public void Play()
        {
            // Unity's Play() starts the default clip set on the component; this stub starts
            // whichever clip was added first, and does nothing when none was added.
            if (states.Count > 0) Play(states[0].name);
        }

        public void Play(string clipName)
        {
            AnimationState state = this[clipName];
            if (state == null)
                Host.Error($"{name}: the animation state {clipName} could not be played because it couldn't be found!");
            else if (!IsPlaying(clipName))
            {
                playing = state;
                state.startTime = Time.time;
                Host.Say($"{name}: animation {clipName}");
            }
        }

        /// <summary>
        /// There is no blend here: fadeLength is ignored and the clip starts at once, as Play does,
        /// while Unity fades it in over fadeLength seconds.
        /// </summary>
        public void CrossFade(string clipName, float fadeLength) => Play(clipName);

        public void Stop() => playing = null;

        /// <summary>
        /// Clips here have no wrap mode, so each stops counting as playing once length / speed
        /// seconds have passed; for example, a 1-second clip at speed 2 started at time 3 is
        /// playing only while time &lt; 3.4999. In Unity a looping clip goes on playing.
        /// </summary>
        public bool IsPlaying(string clipName) =>
            playing != null && playing.name == clipName && Time.time < playing.startTime + playing.length / playing.speed - 0.0001f;

        internal override string Describe() =>
            "playing " + (states.FirstOrDefault(s => IsPlaying(s.name))?.name ?? "nothing");
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Host.Say($"{name}: sound {Host.Format(clip)} plays");
        }

        public void Pause()
        {
            isPlaying = false;
            Host.Say($"{name}: sound {Host.Format(clip)} paused");
        }

        public void PlayOneShot(AudioClip oneShot) => Host.Say($"{name}: sound {Host.Format(oneShot)} plays once");

        internal override string Describe() =>
            $"clip {Host.Format(clip)}, {(isPlaying ? "playing" : "not playing")}, volume {Host.Format(volume)}";
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class GUISkin : Object
    {
    }

    public class Material : Object
    {
        readonly SortedDictionary<string, object> properties = new SortedDictionary<string, object>();

        public Color color = new Color(1, 1, 1, 1);

        public void SetTextureOffset(string propertyName, Vector2 offset) => properties[propertyName + " offset"] = offset;

        public void SetTextureScale(string propertyName, Vector2 scale) => properties[propertyName + " scale"] = scale;

        public Vector4 GetVector(string propertyName) =>
            properties.TryGetValue(propertyName, out object value) ? (Vector4)value : new Vector4(0, 0, 0, 0);

        public void SetVector(string propertyName, Vector4 vector) => properties[propertyName] = vector;

        internal string Describe() => string.Concat(properties.Select(p => $", {p.Key} {p.Value}"));
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();

        internal override string Describe() => $"enabled {Host.Format(enabled)}, color {material.color}{material.Describe()}";
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;

        internal override string Describe() => $"center {center}";
    }

    [Flags]
    public enum CollisionFlags
    {
        None = 0,
        Sides = 1,
        Above = 2,
        Below = 4
    }

    /// <summary>
    /// The only physics is a floor at y = 0: a downward move that reaches it stops there.
    /// </summary>
    public class CharacterController : Collider
    {
        public Vector3 center;
        public bool isGrounded { get; private set; }

        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 target = transform.position + motion;
            CollisionFlags flags = CollisionFlags.None;
            if (motion.y < 0 && target.y <= 0)
            {
                target.y = 0;
                flags = CollisionFlags.Below;
            }
            transform.position = target;
            isGrounded = flags == CollisionFlags.Below;
            return flags;
        }

        internal override string Describe() => $"center {center}, grounded {Host.Format(isGrounded)}";
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        internal override string Describe() => $"enabled {Host.Format(enabled)}";
    }
}

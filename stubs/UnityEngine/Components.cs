// Stand-in for Unity's built-in components, not Unity itself: AudioSource (no clips: a sound plays
// until stopped), Animator (records the state played, over a blank placeholder controller), Camera,
// Rigidbody, ParticleSystem, CharacterController (moves over a ground plane at y = 0) and Sprite.
// Each one's ToString is what `show` prints of it.
using System;

namespace UnityEngine
{
    public class AudioSource : Component
    {
        bool playing, paused;

        public void Play()
        {
            if (!playing || paused)
                Engine.Print("sound " + name + " plays");
            playing = true;
            paused = false;
        }

        public void Stop()
        {
            if (playing)
                Engine.Print("sound " + name + " stops");
            playing = paused = false;
        }

        public void Pause()
        {
            if (playing && !paused)
                Engine.Print("sound " + name + " paused");
            paused = playing;
        }

        public void UnPause()
        {
            if (paused)
                Engine.Print("sound " + name + " resumes");
            paused = false;
        }

        public override string ToString() => paused ? "sound paused" : playing ? "sound playing" : "";
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips;
    }

    public class Animator : Component
    {
        /// <summary>Blank placeholder: one clip of six seconds.</summary>
        public RuntimeAnimatorController runtimeAnimatorController = new RuntimeAnimatorController
        {
            name = "placeholder",
            animationClips = new[] { new AnimationClip { name = "placeholder", length = 6f } }
        };

        string state;

        public void Play(string stateName)
        {
            if (state != stateName)
                Engine.Print(name + " plays " + stateName);
            state = stateName;
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            Engine.Print(FormattableString.Invariant($"{name} plays {stateName} from {normalizedTime:0.00}"));
            state = stateName;
        }

        public override string ToString() => state == null ? "" : "animation " + state;
    }

    public class Camera : Component
    {
        public float fieldOfView = 60f;

        public override string ToString() => FormattableString.Invariant($"fov {fieldOfView:0.#}");
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public override string ToString() => velocity.Equals(Vector3.zero) ? "" : "velocity " + velocity;
    }

    public class ParticleSystem : Component
    {
        bool playing;

        public void Play()
        {
            if (!playing)
                Engine.Print("particles " + name + " play");
            playing = true;
        }

        public override string ToString() => playing ? "particles playing" : "";
    }

    public class CharacterController : Component
    {
        public bool isGrounded { get; private set; }

        /// <summary>Moves the transform, stopping on the ground plane at y = 0.</summary>
        public void Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            isGrounded = p.y <= 0f;
            if (isGrounded)
                p.y = 0f;
            transform.position = p;
        }
    }

    public class Sprite : Object
    {
        public override string ToString() => name;
    }
}

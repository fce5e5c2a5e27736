// Stand-in for the Unity engine: physics, animation and audio components, plain code without rendering.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Behaviour { }

    public sealed class BoxCollider : Collider { }

    public sealed class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
        const float Tolerance = 0.01f;

        /// <summary>Moves each body, lands or pushes it out of the fixed boxes it overlaps, and reports new contacts.</summary>
        internal static void Step()
        {
            var colliders = Engine.Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();
            var fixedOnes = colliders.Where(c => !c.GetComponentInParent<Rigidbody>()).ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var rb in Engine.Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
            {
                // Runs once per frame on Time.deltaTime and pushes bodies only out of axis-aligned
                // boxes without a Rigidbody, whereas Unity steps on a fixed timestep and also
                // collides bodies with each other.
                rb.velocity += gravity * Time.deltaTime;
                rb.transform.position += rb.velocity * Time.deltaTime;
                foreach (var mine in colliders.Where(c => c.GetComponentInParent<Rigidbody>() == rb))
                    foreach (var other in fixedOnes)
                    {
                        Vector3 a = mine.transform.position, b = other.transform.position;
                        Vector3 reach = (mine.transform.localScale + other.transform.localScale) / 2f;
                        var overlap = new[] { 0, 1, 2 }.Select(i => reach[i] - Mathf.Abs(a[i] - b[i])).ToArray();
                        if (overlap.Min() < -Tolerance) continue;
                        now.Add((mine, other));
                        int axis = System.Array.IndexOf(overlap, overlap.Min());
                        if (overlap[axis] <= 0f) continue;
                        var p = rb.transform.position;
                        p[axis] += a[axis] < b[axis] ? -overlap[axis] : overlap[axis];
                        rb.transform.position = p;
                        rb.velocity[axis] = 0f;
                    }
            }
            Engine.UpdateContacts(now);
        }
    }

    /// <summary>Named placeholder clips of one second each; queued clips follow the current one in order.</summary>
    public sealed class Animation : Behaviour
    {
        readonly Queue<string> queue = new Queue<string>();
        float played;
        public string Playing { get; private set; }
        public int Queued => queue.Count;

        public void CrossFade(string animation, float fadeLength = 0.3f)
        {
            // fadeLength is ignored, the switch is instant and every clip lasts one second, unlike
            // Unity's blended fade and real clip lengths.
            Playing = animation;
            played = 0f;
        }

        public void CrossFadeQueued(string animation)
        {
            if (Playing == null) CrossFade(animation);
            else queue.Enqueue(animation);
        }

        public bool IsPlaying(string animation) => Playing == animation;

        void Update()
        {
            if (Playing == null || (played += Time.deltaTime) < 1f) return;
            played = 0f;
            Playing = queue.Count > 0 ? queue.Dequeue() : null;
        }
    }

    public sealed class Animator : Behaviour
    {
        internal readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => flags[name] = value;
        public bool GetBool(string name) => flags.TryGetValue(name, out var v) && v;
    }

    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            // Logs the clip name instead of playing it, and volumeScale is ignored.
            if (enabled && gameObject.activeInHierarchy) Debug.Log("[Audio] " + gameObject.name + " plays " + clip.name);
        }
    }
}

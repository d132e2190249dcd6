// Stands in for the Unity engine: the loaded scene and the frame loop, which the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        const float Gravity = 9.81f;

        // The host builds each scene by name; the objects it makes go into the loaded scene.
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static List<GameObject> objects = new List<GameObject>();
        public static string scene;
        public static string pending;

        static float time;
        static List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        static HashSet<(Component, Component)> touching = new HashSet<(Component, Component)>();
        static HashSet<(Component, Component)> touching3D = new HashSet<(Component, Component)>();

        // One frame: the pending scene switch, Start, physics, Update, the coroutines, then the clock.
        public static void Frame(IEnumerable<KeyCode> held, bool pressed)
        {
            if (pending != null)
            {
                objects.Clear();
                routines.Clear();
                touching.Clear();
                touching3D.Clear();
                scene = pending;
                pending = null;
                scenes[scene]();
            }
            Input.held = new HashSet<KeyCode>(held);
            Input.down = pressed ? new HashSet<KeyCode>(held) : new HashSet<KeyCode>();

            // Start here goes to every script, and the loop below sends Update too, even when
            // enabled is false. Unity calls both only on enabled scripts.
            foreach (MonoBehaviour behaviour in All<MonoBehaviour>().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            Physics();
            foreach (MonoBehaviour behaviour in All<MonoBehaviour>())
            {
                if (objects.Contains(behaviour.gameObject))
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (var step in routines.ToArray())
            {
                if (step.wake <= time + Time.deltaTime / 2)
                {
                    routines.Remove(step);
                    if (objects.Contains(step.owner.gameObject))
                    {
                        Resume(step.owner, step.routine);
                    }
                }
            }
            foreach (AudioSource source in All<AudioSource>().Where(a => a.isPlaying))
            {
                source.time += Time.deltaTime;
                if (source.time >= source.clip.length)
                {
                    source.time = 0;
                    source.isPlaying = false;
                }
            }
            time += Time.deltaTime;
        }

        internal static List<T> All<T>()
        {
            return objects.SelectMany(o => o.GetComponents<T>()).ToList();
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }

        // Calls the component's method of that name, private ones too; false when it has none.
        internal static bool Call(Component component, string methodName, object value = null)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
            return method != null;
        }

        // An object and its children are one body.
        static Transform Body(Component component)
        {
            Transform body = component.transform;
            while (body.parent != null)
            {
                body = body.parent;
            }
            return body;
        }

        static bool Overlap(Component a, Component b)
        {
            Vector3 d = a.transform.position - b.transform.position;
            Vector3 sa = a.transform.localScale;
            Vector3 sb = b.transform.localScale;
            return Math.Abs(d.x) < (sa.x + sb.x) / 2 && Math.Abs(d.y) < (sa.y + sb.y) / 2;
        }

        static void Physics()
        {
            List<Collider2D> colliders = All<Collider2D>().Where(c => c.enabled).ToList();
            // A body moves by its velocity and falls until it rests on a collider of no body.
            foreach (Rigidbody2D body in All<Rigidbody2D>())
            {
                Collider2D own = body.GetComponent<Collider2D>();
                float bottom = body.transform.position.y - body.transform.localScale.y / 2;
                body.velocity.y -= Gravity * Time.deltaTime;
                body.transform.position += new Vector3(body.velocity.x, body.velocity.y) * Time.deltaTime;
                // Only colliders of bodies without a Rigidbody2D stop a fall, so two bodies pass
                // through each other, unlike Unity, where dynamic bodies collide.
                foreach (Collider2D ground in colliders.Where(c => Body(c).GetComponent<Rigidbody2D>() == null))
                {
                    Vector3 top = ground.transform.position + ground.transform.localScale * 0.5f;
                    if (body.velocity.y <= 0 && bottom >= top.y - 0.01f && Overlap(own, ground))
                    {
                        Vector3 position = body.transform.position;
                        position.y = top.y + body.transform.localScale.y / 2;
                        body.transform.position = position;
                        body.velocity.y = 0;
                    }
                }
            }
            touching = Meet(colliders, touching, "OnCollisionEnter2D", c => new Collision2D { gameObject = c.gameObject });
            // Any two enabled 3D colliders of different bodies get OnTriggerEnter here. Unity
            // sends it only when a collider is a trigger and a Rigidbody is involved.
            touching3D = Meet(All<Collider>().Where(c => c.enabled).ToList(), touching3D, "OnTriggerEnter", c => c);
        }

        // Two colliders of two bodies whose boxes begin to overlap each get the message about the other.
        static HashSet<(Component, Component)> Meet<T>(List<T> colliders, HashSet<(Component, Component)> before, string message, Func<T, object> about) where T : Component
        {
            HashSet<(Component, Component)> now = new HashSet<(Component, Component)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    T a = colliders[i];
                    T b = colliders[j];
                    if (Body(a) != Body(b) && Overlap(a, b))
                    {
                        now.Add((a, b));
                        if (!before.Contains((a, b)))
                        {
                            a.gameObject.Send(message, about(b));
                            b.gameObject.Send(message, about(a));
                        }
                    }
                }
            }
            return now;
        }
    }
}

// A plain stand-in for Unity's engine objects, components and frame loop
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class ScriptableObject : Object { }

    public class Texture2D : Object { }

    public class Sprite : Object { }

    public class GameObject : Object
    {
        private List<Component> components = new List<Component>();

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// SetActive here only sets the flag that activeSelf reads, unlike Unity, where the scripts
        /// on an inactive object get no Update calls; RunFrame still runs every behaviour.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        private static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private HashSet<string> sent = new HashSet<string>();

        /// <summary>
        /// Awake waits for the next RunFrame here, unlike Unity, which calls Awake inside
        /// AddComponent on an active object.
        /// </summary>
        public MonoBehaviour() => behaviours.Add(this);

        // Runs a frame: Awake, then Start, once per behaviour; then FixedUpdate, Update and LateUpdate
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (string message in new[] { "Awake", "Start", "FixedUpdate", "Update", "LateUpdate" })
            {
                foreach (MonoBehaviour behaviour in behaviours.ToArray())
                {
                    if (message.EndsWith("Update") || behaviour.sent.Add(message))
                    {
                        behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
                    }
                }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class Transform : Component
    {
        private List<Transform> children = new List<Transform>();

        // World values: a child does not move or turn with its parent here
        public Vector3 position;
        public Quaternion rotation;
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
        public Vector3 forward => rotation * new Vector3(0, 0, 1);
        public int childCount => children.Count;

        /// <summary>
        /// SetParent only adds to the new parent's list and never removes from an old one, unlike
        /// Unity, where a transform has one parent.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
        public Transform GetChild(int index) => children[index];
    }

    public class RectTransform : Transform { }

    public class Rigidbody : MonoBehaviour
    {
        public Vector3 velocity;

        public Vector3 position => transform.position;

        public void MovePosition(Vector3 value) => transform.position = value;

        // Gravity pulls the body down to the ground at y = 0
        void FixedUpdate()
        {
            velocity.y = position.y > 0 ? velocity.y - 9.81f * Time.deltaTime : 0;
            transform.position.y = Math.Max(0, position.y + velocity.y * Time.deltaTime);
        }
    }

    public class Animator : Component
    {
        private Dictionary<int, float> weights = new Dictionary<int, float>();
        private Dictionary<string, bool> bools = new Dictionary<string, bool>();

        // The layers that the animator controller gives it
        public string[] layers = { };

        public int GetLayerIndex(string layerName) => Array.IndexOf(layers, layerName);
        public float GetLayerWeight(int layerIndex) => weights.GetValueOrDefault(layerIndex);
        public void SetLayerWeight(int layerIndex, float weight) => weights[layerIndex] = weight;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}

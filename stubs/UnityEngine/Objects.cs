// Stand-in for the Unity engine (UnityEngine), which cannot be had here. It holds the members the
// game's scripts call and runs them plainly: a tree of GameObjects, components and their message
// methods, driven frame by frame by the console player (Player.cs). Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Destruction takes effect at once here, and a GameObject is detached from its parent
        /// straight away; Unity carries out Destroy only after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj) {
            if ((object)obj == null || obj.destroyed) return;
            if (obj is GameObject go) {
                go.transform.SetParent(null);
                go.MarkDestroyed();
            } else {
                obj.destroyed = true;
            }
        }

        // A destroyed object compares equal to null, as the scripts' "!= null" checks expect.
        public static bool operator ==(Object a, Object b) {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Behaviour : Component {
    }

    public sealed class Coroutine {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
    }

    public class MonoBehaviour : Behaviour {
        internal bool started;

        public void Invoke(string methodName, float time) {
            Player.Schedule(this, methodName, time);
        }

        public void CancelInvoke(string methodName) {
            Player.Unschedule(this, methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine) {
            return Player.StartCoroutine(this, routine);
        }
    }

    public sealed class GameObject : Object {
        private readonly List<Component> components = new List<Component>();
        private bool activeSelf = true;

        public Transform transform { get; private set; }
        public int layer { get; set; }

        public GameObject(string name) {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Player.roots.Add(this);
        }

        public bool activeInHierarchy {
            get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component {
            T component = (T)Activator.CreateInstance(typeof(T));
            component.gameObject = this;
            if (component is Transform t) {
                // A RectTransform takes the place of the plain Transform, keeping its place in the tree.
                t.CopyFrom(transform);
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            if (component is MonoBehaviour mb) {
                Player.behaviours.Add(mb);
                // Awake runs here as soon as the component is added, even on an inactive
                // GameObject; Unity waits until the object is active.
                Player.SendMessage(mb, "Awake");
            }
            return component;
        }

        // Used by the console player to read what a GameObject shows.
        internal T Find<T>() where T : Component {
            foreach (Component c in components) if (c is T found) return found;
            return null;
        }

        internal void MarkDestroyed() {
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.MarkDestroyed();
        }
    }

    public class Transform : Component {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles { get; set; }

        /// <summary>
        /// The local position, scale and angles are kept as they are here; Unity's SetParent keeps
        /// the world position by default, so it changes the local values.
        /// </summary>
        public void SetParent(Transform newParent) {
            if (parent != null) parent.children.Remove(this);
            else Player.roots.Remove(gameObject);
            parent = newParent;
            if (parent != null) parent.children.Add(this);
            else if (!gameObject.destroyed) Player.roots.Add(gameObject);
        }

        internal void CopyFrom(Transform other) {
            parent = other.parent;
            children.AddRange(other.children);
            foreach (Transform child in children) child.parent = this;
            if (parent != null) parent.children[parent.children.IndexOf(other)] = this;
            localPosition = other.localPosition;
            localScale = other.localScale;
            localEulerAngles = other.localEulerAngles;
        }
    }

    public class RectTransform : Transform {
        public Vector2 sizeDelta { get; set; }
    }
}

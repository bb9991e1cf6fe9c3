// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform and RectTransform, with coroutines. Plain C#, only the members that
// the game's scripts and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in the engine, a destroyed object (or one whose scene was unloaded) equals null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return other is Object o ? this == o : other == null && destroyed;
		}

		public override int GetHashCode() {
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		/// <summary>
		/// Unity destroys a component as well as a GameObject, after the current frame's Update;
		/// this stub removes only GameObjects, with their children, at once, and ignores any other
		/// object.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is GameObject go) go.Kill();
		}

		/// <summary>Copies a GameObject with its children and components; references inside the copy point at the copy's own parts.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			var map = new Dictionary<Object, Object>();
			var copy = Copy(original as GameObject, null, map);
			foreach (var part in map.Values) if (part is Component c && !(c is Transform)) Remap(c, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			Engine.Awaken(copy);
			return copy as T;
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map) {
			var go = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			go.tag = source.tag;
			go.active = source.active;
			go.transform.SetParent(parent);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localScale = source.transform.localScale;
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (var c in source.components) {
				if (c is Transform) continue;
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = go;
				if (clone is MonoBehaviour b) b.awoken = b.started = false;
				go.components.Add(clone);
				Engine.Added(clone);
				map[c] = clone;
			}
			foreach (var child in source.transform.children) Copy(child.gameObject, go.transform, map);
			return go;
		}

		static void Remap(Component c, Dictionary<Object, Object> map) {
			for (var type = c.GetType(); type != typeof(Component); type = type.BaseType) {
				foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly)) {
					var value = field.GetValue(c);
					if (value is Object o && map.TryGetValue(o, out var mapped)) {
						field.SetValue(c, mapped);
					} else if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) {
						var copy = (Array)array.Clone();
						for (int i = 0; i < copy.Length; i++) {
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var m)) copy.SetValue(m, i);
						}
						field.SetValue(c, copy);
					}
				}
			}
		}

		/// <summary>The components of type T on the scene's active objects.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object {
			if (typeof(T) == typeof(GameObject)) return Engine.objects.Where(go => go.activeInHierarchy).Cast<T>().ToArray();
			return Engine.FindAll<T>().ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object {
			return FindObjectsOfType<T>().FirstOrDefault();
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, new Type[0]) {
		}

		public GameObject(string name, params Type[] components) {
			this.name = name;
			transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			this.components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			active = value;
			if (value) Engine.Awaken(this);
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		/// <summary>Calls the named method on every script of this object, as an animation event does.</summary>
		public void SendMessage(string methodName) {
			foreach (var c in components.ToArray()) if (c is MonoBehaviour b) Engine.Call(b, methodName);
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(go => go.activeInHierarchy && go.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.objects.Where(go => go.activeInHierarchy && go.tag == tag).ToArray();
		}

		internal void Kill() {
			foreach (var child in transform.children.ToArray()) child.gameObject.Kill();
			destroyed = true;
			foreach (var c in components) c.destroyed = true;
			Engine.objects.Remove(this);
			foreach (var c in components) if (c is MonoBehaviour b) Engine.behaviours.Remove(b);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		/// <summary>Runs the routine to its first yield at once; the engine resumes it after Update.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) {
			var coroutine = new Coroutine { owner = this, routine = routine };
			if (coroutine.Step()) Engine.coroutines.Add(coroutine);
			return coroutine;
		}
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int resumeFrame;
		internal double resumeAt;

		/// <summary>Runs to the next yield; false once the routine has ended.</summary>
		internal bool Step() {
			if (!routine.MoveNext()) return false;
			resumeFrame = Engine.frameCount + 1;
			resumeAt = routine.Current is WaitForSeconds wait ? Engine.time + wait.seconds - 1e-6 : 0;
			return true;
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentTransform; } }

		/// <summary>Moves this transform under parent, keeping its local position.</summary>
		public void SetParent(Transform parent) {
			parentTransform?.children.Remove(this);
			parentTransform = parent;
			parent?.children.Add(this);
		}

		public Vector3 lossyScale {
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		/// <summary>
		/// Unlike Unity, no rotation enters the world position here, only the parents' positions
		/// and scales.
		/// </summary>
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
			set {
				if (parent == null) {
					localPosition = value;
				} else {
					Vector3 scale = parent.lossyScale, offset = value - parent.position;
					localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
				}
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) {
			return children[index];
		}
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta;

		public Vector2 anchoredPosition {
			get { return new Vector2(localPosition.x, localPosition.y); }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}
	}
}

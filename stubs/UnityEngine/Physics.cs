// Stand-in for the Unity engine's cameras and physics: orthographic cameras looking along +z,
// rays from screen points, box colliders, renderers that are only switched on or off, and
// Physics.Raycast, which gives the nearest enabled collider of an active object.
using System;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float orthographicSize = 5f;

		/// <summary>The enabled camera tagged MainCamera.</summary>
		public static Camera main {
			get { return Array.Find(FindObjectsOfType<Camera>(), c => c.enabled && c.tag == "MainCamera"); }
		}

		float HalfWidth { get { return orthographicSize * Engine.ScreenWidth / Engine.ScreenHeight; } }

		public Ray ScreenPointToRay(Vector3 point) {
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (point.x / Engine.ScreenWidth * 2f - 1f) * HalfWidth, c.y + (point.y / Engine.ScreenHeight * 2f - 1f) * orthographicSize, c.z), Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 point) {
			Vector3 c = transform.position;
			return new Vector3(((point.x - c.x) / HalfWidth + 1f) / 2f * Engine.ScreenWidth, ((point.y - c.y) / orthographicSize + 1f) / 2f * Engine.ScreenHeight, point.z - c.z);
		}

		/// <summary>Whether the point lies in this camera's view.</summary>
		public bool Shows(Vector3 point) {
			Vector3 s = WorldToScreenPoint(point);
			return s.z > 0f && s.x >= 0f && s.x <= Engine.ScreenWidth && s.y >= 0f && s.y <= Engine.ScreenHeight;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public class Collider : Component {
		public bool enabled = true;

		/// <summary>Whether the ray meets this collider alone within maxDistance; a disabled one is never met.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			if (!enabled || !gameObject.activeInHierarchy || !Meets(ray, out float distance) || distance > maxDistance) return false;
			hitInfo = new RaycastHit { collider = this, distance = distance };
			return true;
		}

		internal virtual bool Meets(Ray ray, out float distance) {
			distance = 0f;
			return false;
		}
	}

	/// <summary>A box of size around its transform's position, scaled with it.</summary>
	public class BoxCollider : Collider {
		public Vector3 size = Vector3.one;

		internal override bool Meets(Ray ray, out float distance) {
			Vector3 mid = transform.position, half = Vector3.Scale(transform.lossyScale, size) * 0.5f;
			float near = 0f, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { mid.x - Math.Abs(half.x), mid.y - Math.Abs(half.y), mid.z - Math.Abs(half.z) };
			float[] hi = { mid.x + Math.Abs(half.x), mid.y + Math.Abs(half.y), mid.z + Math.Abs(half.z) };
			distance = 0f;
			for (int i = 0; i < 3; i++) {
				if (d[i] == 0f) {
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (var collider in Engine.FindAll<Collider>()) {
				if (collider.Raycast(ray, out RaycastHit hit, maxDistance) && (!found || hit.distance < hitInfo.distance)) {
					hitInfo = hit;
					found = true;
				}
			}
			return found;
		}
	}
}

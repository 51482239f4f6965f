// Stand-in for the engine's 2D physics (UnityEngine): box colliders, bodies that fall and come to
// rest on solid colliders, the trigger messages and Linecast. No more than that.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Collider2D : Component {
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;

		internal bool Overlaps(Collider2D other) {
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
		}

		// Whether the segment from start to end crosses this box.
		internal bool Crosses(Vector2 start, Vector2 end) {
			Vector3 center = transform.position;
			float from = 0, to = 1;
			return Clip(start.x, end.x - start.x, center.x, size.x, ref from, ref to)
				&& Clip(start.y, end.y - start.y, center.y, size.y, ref from, ref to);
		}

		static bool Clip(float start, float delta, float center, float size, ref float from, ref float to) {
			float low = center - size / 2, high = center + size / 2;
			if (delta == 0) return start >= low && start <= high;
			float a = (low - start) / delta, b = (high - start) / delta;
			from = Math.Max(from, Math.Min(a, b));
			to = Math.Min(to, Math.Max(a, b));
			return from <= to;
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1;
		internal HashSet<Collider2D> touching = new HashSet<Collider2D>();

		public void AddForce(Vector2 force) { velocity = velocity + force * (Time.deltaTime / mass); }
	}

	public struct RaycastHit2D {
		public Collider2D collider;

		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class LayerMask {
		// The project's layer names, set by the host.
		public static readonly string[] layerNames = new string[32];

		public static int NameToLayer(string layerName) { return Array.IndexOf(layerNames, layerName); }
	}

	public static class Physics2D {
		const float gravity = -9.81f;

		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask) {
			RaycastHit2D hit = new RaycastHit2D();
			foreach (Collider2D collider in Engine.All<Collider2D>(true)) {
				if ((layerMask & 1 << collider.gameObject.layer) != 0 && collider.Crosses(start, end)) hit.collider = collider;
			}
			return hit;
		}

		// One frame: gravity pulls each body, it moves, it rests on the top of a solid collider
		// that it comes down onto, then it is told of the triggers that it enters and leaves.
		internal static void Step() {
			foreach (Rigidbody2D body in Engine.All<Rigidbody2D>(true)) {
				Collider2D own = body.GetComponent<Collider2D>();
				body.velocity.y += gravity * Time.deltaTime;
				Vector3 position = body.transform.position;
				float bottom = position.y - own.size.y / 2;
				position = position + (Vector3)(body.velocity * Time.deltaTime);
				foreach (Collider2D solid in Engine.All<Collider2D>(true)) {
					float top = solid.transform.position.y + solid.size.y / 2;
					if (!solid.isTrigger && solid != own && body.velocity.y <= 0 && bottom >= top - 0.001f && position.y - own.size.y / 2 < top
						&& Math.Abs(position.x - solid.transform.position.x) < (own.size.x + solid.size.x) / 2) {
						position.y = top + own.size.y / 2;
						body.velocity.y = 0;
					}
				}
				body.transform.position = position;
				// The contacts of this step are found first: what a message changes shows on the next step.
				List<Collider2D> inside = Engine.All<Collider2D>(true).FindAll(c => c.isTrigger && c.Overlaps(own));
				foreach (Collider2D trigger in Engine.All<Collider2D>(false)) {
					if (inside.Contains(trigger) && body.touching.Add(trigger)) Engine.Send(body.gameObject, "OnTriggerEnter2D", trigger);
					if (!inside.Contains(trigger) && body.touching.Remove(trigger)) Engine.Send(body.gameObject, "OnTriggerExit2D", trigger);
				}
			}
		}
	}
}

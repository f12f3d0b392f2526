// Stands in for the Unity engine: 2D colliders, bodies and queries, and renderers.
using System.Linq;

namespace UnityEngine
{
    public abstract class Collider2D : Component
    {
        internal abstract Vector2 Extent();

        internal bool Holds(Vector2 point)
        {
            Vector2 half = Extent() * 0.5f;
            Vector3 centre = transform.position;
            return System.Math.Abs(point.x - centre.x) <= half.x && System.Math.Abs(point.y - centre.y) <= half.y;
        }

        internal bool Overlaps(Collider2D other)
        {
            Vector2 half = (Extent() + other.Extent()) * 0.5f;
            Vector3 a = transform.position;
            Vector3 b = other.transform.position;
            return System.Math.Abs(a.x - b.x) < half.x && System.Math.Abs(a.y - b.y) < half.y;
        }
    }

    // A box centred on its object.
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size;

        internal override Vector2 Extent()
        {
            return size;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public Vector2 velocity;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);

        // Only the zero-length cast the scripts make: the collider that holds the point.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            return new RaycastHit2D { collider = OverlapPoint(origin) };
        }

        // The active collider whose box holds the point, null where none.
        public static Collider2D OverlapPoint(Vector2 point)
        {
            return Engine.Live<Collider2D>().FirstOrDefault(c => c.Holds(point));
        }
    }
}

// Stands in for the Unity engine: bodies, colliders and what they send when they meet.
namespace UnityEngine
{
    // The engine moves it by its velocity and lets it fall onto the ground.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    // Its box is the object's position with half its scale each way, on x and y.
    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public struct RaycastHit
    {
    }

    public static class Physics2D
    {
        // The first enabled collider on the mask's layers that the circle touches, or null.
        public static Collider2D OverlapCircle(Vector2 point, float radius, LayerMask layerMask)
        {
            foreach (Collider2D collider in Engine.All<Collider2D>())
            {
                Vector3 centre = collider.transform.position;
                Vector3 size = collider.transform.localScale;
                float dx = point.x - System.Math.Clamp(point.x, centre.x - size.x / 2, centre.x + size.x / 2);
                float dy = point.y - System.Math.Clamp(point.y, centre.y - size.y / 2, centre.y + size.y / 2);
                if (collider.enabled && (layerMask.value & 1 << collider.gameObject.layer) != 0 && dx * dx + dy * dy <= radius * radius)
                {
                    return collider;
                }
            }
            return null;
        }
    }
}

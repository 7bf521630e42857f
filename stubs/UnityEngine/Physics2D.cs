// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// Casts 2D rays against the boxes of the active objects.
/// </summary>
public static class Physics2D
{
    /// <summary>
    /// The nearest box the ray meets (one holding the origin at once); of equally near ones, the
    /// one nearest the camera (lowest z).
    /// </summary>
    public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
    {
        var hit = new RaycastHit2D();

        float best = float.PositiveInfinity, bestZ = float.PositiveInfinity;

        foreach (var o in GameObject.all)
        {
            if (!o.activeSelf || !(o.GetComponent(typeof(BoxCollider2D)) is BoxCollider2D box))
            {
                continue;
            }

            var p = o.transform.position;

            float near = 0, far = float.PositiveInfinity;

            if (Physics2D.Slab(origin.x, direction.x, p.x, box.size.x / 2, ref near, ref far) && Physics2D.Slab(origin.y, direction.y, p.y, box.size.y / 2, ref near, ref far) && (near < best || (near == best && p.z < bestZ)))
            {
                best = near;

                bestZ = p.z;

                hit.transform = o.transform;
            }
        }

        return hit;
    }

    /// <summary>
    /// Narrows near..far to where the ray lies within centre +- half on one axis.
    /// </summary>
    private static bool Slab(float origin, float direction, float centre, float half, ref float near, ref float far)
    {
        if (direction == 0)
        {
            return System.Math.Abs(origin - centre) <= half;
        }

        var t1 = (centre - half - origin) / direction;

        var t2 = (centre + half - origin) / direction;

        near = System.Math.Max(near, System.Math.Min(t1, t2));

        far = System.Math.Min(far, System.Math.Max(t1, t2));

        return near <= far;
    }
}

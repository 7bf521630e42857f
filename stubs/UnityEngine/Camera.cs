// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// An orthographic camera looking along +z: orthographicSize is half the world height on screen.
/// </summary>
public class Camera : Component
{
    public float orthographicSize;

    /// <summary>
    /// The first camera of the active objects.
    /// </summary>
    public static Camera main
    {
        get
        {
            foreach (var o in GameObject.all)
            {
                if (o.activeSelf && o.GetComponent(typeof(Camera)) is Camera camera)
                {
                    return camera;
                }
            }

            return null;
        }
    }

    private float UnitsPerPixel
    {
        get { return 2 * this.orthographicSize / Screen.height; }
    }

    public Vector3 WorldToScreenPoint(Vector3 p)
    {
        var c = this.transform.position;

        return new Vector3((p.x - c.x) / this.UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / this.UnitsPerPixel + Screen.height / 2f, p.z - c.z);
    }

    public Vector3 ScreenToWorldPoint(Vector3 p)
    {
        var c = this.transform.position;

        return new Vector3((p.x - Screen.width / 2f) * this.UnitsPerPixel + c.x, (p.y - Screen.height / 2f) * this.UnitsPerPixel + c.y, p.z + c.z);
    }

    public Ray ScreenPointToRay(Vector3 p)
    {
        return new Ray(this.ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), new Vector3(0, 0, 1));
    }
}

// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// A transform matrix; only the rows for x and y are kept, as the GUI draws on the screen plane.
/// </summary>
public struct Matrix4x4
{
    public static readonly Matrix4x4 identity = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

    public float m00, m01, m03, m10, m11, m13;

    public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
    {
        return new Matrix4x4
        {
            m00 = (1 - 2 * (q.y * q.y + q.z * q.z)) * s.x,
            m01 = 2 * (q.x * q.y - q.z * q.w) * s.y,
            m03 = pos.x,
            m10 = 2 * (q.x * q.y + q.z * q.w) * s.x,
            m11 = (1 - 2 * (q.x * q.x + q.z * q.z)) * s.y,
            m13 = pos.y,
        };
    }

    public Matrix4x4 inverse
    {
        get
        {
            var det = this.m00 * this.m11 - this.m01 * this.m10;

            var m = new Matrix4x4 { m00 = this.m11 / det, m01 = -this.m01 / det, m10 = -this.m10 / det, m11 = this.m00 / det };

            m.m03 = -(m.m00 * this.m03 + m.m01 * this.m13);

            m.m13 = -(m.m10 * this.m03 + m.m11 * this.m13);

            return m;
        }
    }

    public Vector3 MultiplyPoint3x4(Vector3 p)
    {
        return new Vector3(this.m00 * p.x + this.m01 * p.y + this.m03, this.m10 * p.x + this.m11 * p.y + this.m13, p.z);
    }
}

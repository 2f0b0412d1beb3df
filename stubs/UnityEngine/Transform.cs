// Stands in for Unity's engine: the transform, with parents and children and real rotation math.
// Parents are neither rotated nor scaled in this scene, so a position is the parent's plus the
// local one, and a rotation is the same locally and in the world.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Rotation rotation = new Rotation { w = 1 };

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>Setting the parent keeps the world position, as the engine does.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                position = world;
            }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value + Negate(parentTransform.position); }
        }

        /// <summary>Read back in 0..360, in the engine's order: z, then x, then y.</summary>
        public Vector3 eulerAngles
        {
            get { return rotation.ToEuler(); }
            set { rotation = Rotation.Euler(value); }
        }

        /// <summary>Moves in the object's own axes.</summary>
        public void Translate(Vector3 translation)
        {
            position = position + rotation.Apply(translation);
        }

        /// <summary>Turns about the object's own axes.</summary>
        public void Rotate(Vector3 eulers)
        {
            rotation = rotation.Then(Rotation.Euler(eulers));
        }

        /// <summary>Turns about a world axis through point, moving both position and rotation.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Rotation turn = Rotation.AngleAxis(angle, axis);
            position = point + turn.Apply(position + Negate(point));
            rotation = turn.Then(rotation);
        }

        internal void CopyPose(Transform other)
        {
            rotation = other.rotation;
            localScale = other.localScale;
        }

        static Vector3 Negate(Vector3 v)
        {
            return new Vector3(-v.x, -v.y, -v.z);
        }

        /// <summary>A unit quaternion.</summary>
        struct Rotation
        {
            public double x, y, z, w;

            public static Rotation AngleAxis(double degrees, Vector3 axis)
            {
                double length = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
                double half = degrees * Math.PI / 360.0;
                double s = Math.Sin(half) / length;
                return new Rotation { x = axis.x * s, y = axis.y * s, z = axis.z * s, w = Math.Cos(half) };
            }

            public static Rotation Euler(Vector3 e)
            {
                return AngleAxis(e.y, new Vector3(0, 1, 0)).Then(AngleAxis(e.x, new Vector3(1, 0, 0))).Then(AngleAxis(e.z, new Vector3(0, 0, 1)));
            }

            /// <summary>This rotation followed, in its own axes, by b.</summary>
            public Rotation Then(Rotation b)
            {
                Rotation r = new Rotation
                {
                    w = w * b.w - x * b.x - y * b.y - z * b.z,
                    x = w * b.x + x * b.w + y * b.z - z * b.y,
                    y = w * b.y - x * b.z + y * b.w + z * b.x,
                    z = w * b.z + x * b.y - y * b.x + z * b.w,
                };
                double n = Math.Sqrt(r.x * r.x + r.y * r.y + r.z * r.z + r.w * r.w);
                return new Rotation { x = r.x / n, y = r.y / n, z = r.z / n, w = r.w / n };
            }

            public Vector3 Apply(Vector3 v)
            {
                // v + 2w(q x v) + 2 q x (q x v)
                double cx = y * v.z - z * v.y, cy = z * v.x - x * v.z, cz = x * v.y - y * v.x;
                return new Vector3(
                    (float)(v.x + 2 * (w * cx + y * cz - z * cy)),
                    (float)(v.y + 2 * (w * cy + z * cx - x * cz)),
                    (float)(v.z + 2 * (w * cz + x * cy - y * cx)));
            }

            public Vector3 ToEuler()
            {
                double m00 = 1 - 2 * (y * y + z * z), m02 = 2 * (x * z + w * y), m10 = 2 * (x * y + w * z);
                double m11 = 1 - 2 * (x * x + z * z), m12 = 2 * (y * z - w * x), m20 = 2 * (x * z - w * y), m22 = 1 - 2 * (x * x + y * y);
                double ex = Math.Asin(Math.Max(-1, Math.Min(1, -m12))), ey, ez;
                if (Math.Abs(m12) < 0.99999)
                {
                    ey = Math.Atan2(m02, m22);
                    ez = Math.Atan2(m10, m11);
                }
                else
                {
                    ey = Math.Atan2(-m20, m00);
                    ez = 0;
                }
                return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
            }

            static float Degrees(double radians)
            {
                double d = radians * 180.0 / Math.PI % 360.0;
                d = d < 0 ? d + 360.0 : d;
                return (float)(d >= 359.9995 ? 0 : d);
            }
        }
    }
}

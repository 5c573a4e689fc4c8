// Stand-in for Unity's Transform and its math (UnityEngine.Vector3, Vector2, Quaternion), computed as
// Unity defines them: left-handed, y up, z forward, Euler angles applied z, then x, then y.
using System;
using System.Collections.Generic;
using System.Globalization;
using Num = System.Numerics;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();

        /// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
        public Transform parent
        {
            get => parentT;
            set
            {
                // Unlike Unity, which also adjusts localScale so the world scale stays as near as
                // it can, this stub keeps only world position and rotation; localScale is left as
                // it was, so an object put under a scaled parent changes its world size.
                var p = position;
                var r = rotation;
                parentT?.children.Remove(this);
                parentT = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Vector3 position
        {
            get => parentT == null ? localPosition : parentT.TransformPoint(localPosition);
            set => localPosition = parentT == null ? value : parentT.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentT == null ? localRotation : parentT.rotation * localRotation;
            set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }

        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        Vector3 TransformPoint(Vector3 p)
        {
            var inParent = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentT == null ? inParent : parentT.TransformPoint(inParent);
        }

        Vector3 InverseTransformPoint(Vector3 p)
        {
            var local = Quaternion.Inverse(localRotation) * ((parentT == null ? p : parentT.InverseTransformPoint(p)) - localPosition);
            return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

        /// <summary>Turns about the object's own axes, by Euler angles in degrees.</summary>
        public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);

        public void LookAt(Transform target)
        {
            var direction = target.position - position;
            if (direction.magnitude > 0) rotation = Quaternion.LookRotation(direction);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        internal Vector3(Num.Vector3 v) : this(v.X, v.Y, v.Z) { }
        internal Num.Vector3 n => new Num.Vector3(x, y, z);

        public float magnitude => n.Length();

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.n + b.n);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.n - b.n);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.n * d);

        public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.n * b.n);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var distance = Distance(current, target);
            return distance <= maxDistanceDelta || distance == 0 ? target : current + (target - current) * (maxDistanceDelta / distance);
        }

        /// <summary>Turns current toward target by at most maxRadiansDelta; its length moves by at most maxMagnitudeDelta.</summary>
        public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
        {
            float from = current.magnitude, to = target.magnitude;
            if (from == 0 || to == 0) return MoveTowards(current, target, maxMagnitudeDelta);
            var a = current.n / from;
            var b = target.n / to;
            var angle = MathF.Acos(Math.Clamp(Num.Vector3.Dot(a, b), -1f, 1f));
            var direction = b;
            if (angle > maxRadiansDelta)
            {
                var axis = Num.Vector3.Cross(a, b);
                if (axis.Length() < 1e-6f) axis = Num.Vector3.Cross(a, MathF.Abs(a.Y) < 0.9f ? Num.Vector3.UnitY : Num.Vector3.UnitX);
                direction = Num.Vector3.Transform(a, Num.Quaternion.CreateFromAxisAngle(Num.Vector3.Normalize(axis), maxRadiansDelta));
            }
            var length = to > from ? Math.Min(to, from + maxMagnitudeDelta) : Math.Max(to, from - maxMagnitudeDelta);
            return new Vector3(direction * length);
        }

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
    }

    public struct Quaternion
    {
        internal Num.Quaternion q;

        Quaternion(Num.Quaternion q) { this.q = q; }

        public static Quaternion identity => new Quaternion(Num.Quaternion.Identity);

        const float Deg2Rad = MathF.PI / 180f;

        /// <summary>Turns z degrees about z, then x about x, then y about y.</summary>
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion(Num.Quaternion.CreateFromYawPitchRoll(y * Deg2Rad, x * Deg2Rad, z * Deg2Rad));

        /// <summary>The rotation whose forward is the given direction and whose up is as near y as it can be.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            var f = Num.Vector3.Normalize(forward.n);
            var right = Num.Vector3.Cross(Num.Vector3.UnitY, f);
            if (right.Length() < 1e-6f) right = Num.Vector3.UnitX;
            right = Num.Vector3.Normalize(right);
            var up = Num.Vector3.Cross(f, right);
            var m = new Num.Matrix4x4(right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
            return new Quaternion(Num.Quaternion.Normalize(Num.Quaternion.CreateFromRotationMatrix(m)));
        }

        public static Quaternion Inverse(Quaternion r) => new Quaternion(Num.Quaternion.Inverse(r.q));

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
        public static Vector3 operator *(Quaternion r, Vector3 v) => new Vector3(Num.Vector3.Transform(v.n, r.q));

        /// <summary>The Euler angles, each in degrees from 0 to 360, that give this rotation.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                float m02 = 2 * (q.X * q.Z + q.W * q.Y), m22 = 1 - 2 * (q.X * q.X + q.Y * q.Y);
                float m12 = 2 * (q.Y * q.Z - q.W * q.X), m10 = 2 * (q.X * q.Y + q.W * q.Z), m11 = 1 - 2 * (q.X * q.X + q.Z * q.Z);
                float Deg(float radians) => (radians / Deg2Rad % 360 + 360) % 360;
                return new Vector3(Deg(MathF.Asin(Math.Clamp(-m12, -1f, 1f))), Deg(MathF.Atan2(m02, m22)), Deg(MathF.Atan2(m10, m11)));
            }
        }

        /// <summary>
        /// Unlike Unity, whose Quaternion.ToString prints the four components x, y, z, w, this stub
        /// prints the Euler angles in degrees with two decimals.
        /// </summary>
        public override string ToString() => eulerAngles.ToString();
    }
}

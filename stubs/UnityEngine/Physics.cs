// Stand-in for the Unity engine (UnityEngine): rigidbodies, colliders, raycasts and a flat terrain.
// Colliders are axis-aligned: a box (center, size) or an upright capsule (center, radius, height)
// around the transform's position; rotation is not taken into account.
using System;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public sealed class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
        public bool useGravity = true;

        public Vector3 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        /// <summary>Moves to the position on every axis that the constraints leave free.</summary>
        public void MovePosition(Vector3 target)
        {
            var now = transform.position;
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) target.x = now.x;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) target.y = now.y;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) target.z = now.z;
            transform.position = target;
        }
    }

    public abstract class Collider : Component
    {
        public bool isTrigger;
        public Vector3 center;

        /// <summary>The collider is every point within Radius of the box Middle ± Half.</summary>
        internal abstract Vector3 Half { get; }
        internal abstract float Radius { get; }
        internal Vector3 Middle => transform.position + center;

        static Vector3 Gap(Vector3 offset, Vector3 half) => new Vector3(
            Math.Max(0, Math.Abs(offset.x) - half.x), Math.Max(0, Math.Abs(offset.y) - half.y), Math.Max(0, Math.Abs(offset.z) - half.z));

        /// <summary>How far the point is from the surface; zero or less inside.</summary>
        internal float Distance(Vector3 point) => Gap(point - Middle, Half).magnitude - Radius;

        internal static bool Overlaps(Collider a, Collider b) =>
            Gap(a.Middle - b.Middle, a.Half + b.Half).magnitude <= a.Radius + b.Radius;

        internal Vector3 Normal(Vector3 point)
        {
            var offset = point - Middle;
            var inside = new Vector3(Math.Clamp(offset.x, -Half.x, Half.x), Math.Clamp(offset.y, -Half.y, Half.y), Math.Clamp(offset.z, -Half.z, Half.z));
            return (offset - inside).normalized;
        }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
        internal override Vector3 Half => size / 2;
        internal override float Radius => 0;
    }

    public sealed class CapsuleCollider : Collider
    {
        public float radius = 0.5f;
        public float height = 2;
        internal override Vector3 Half => new Vector3(0, Math.Max(0, height / 2 - radius), 0);
        internal override float Radius => radius;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Vector3 normal;
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>The nearest collider that the ray enters (one that holds the origin is passed
        /// over), found by stepping along the ray by each collider's distance.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.MaxValue;
            var step = direction.normalized;
            foreach (var collider in Host.Colliders())
            {
                if (collider.Distance(origin) <= 0) continue;
                float along = 0;
                for (int i = 0; i < 1000 && along < Math.Min(nearest, 1000); i++)
                {
                    var point = origin + step * along;
                    float left = collider.Distance(point);
                    if (left > 0.001f) { along += left; continue; }
                    nearest = along;
                    hitInfo = new RaycastHit { point = point, normal = collider.Normal(point), collider = collider };
                    break;
                }
            }
            return hitInfo.collider != null;
        }
    }

    /// <summary>A flat terrain: its height is the same everywhere.</summary>
    public sealed class Terrain : Component
    {
        public static Terrain activeTerrain;
        public float height;

        public Terrain() { activeTerrain = this; }

        public float SampleHeight(Vector3 worldPosition) => height;
    }
}

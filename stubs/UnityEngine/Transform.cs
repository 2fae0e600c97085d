// Stand-in for Unity's Transform: the hierarchy (children in order, Find by path, parent) and position,
// rotation and scale, local and through the parents.
using System.Collections;
using System.Collections.Generic;
using M = System.Numerics;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentValue;
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentValue; }
            set { SetParent(value, true); }
        }

        /// <summary>
        /// When worldPositionStays is true this stub keeps only world position and rotation, unlike
        /// Unity, which also adjusts localScale so the world scale stays the same.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 position = this.position;
            Quaternion rotation = this.rotation;
            bool wasActive = gameObject.activeInHierarchy;
            if (parentValue != null) parentValue.children.Remove(this);
            parentValue = newParent;
            if (newParent != null) newParent.children.Add(this);
            if (worldPositionStays)
            {
                this.position = position;
                this.rotation = rotation;
            }
            if (wasActive != gameObject.activeInHierarchy) Host.ActivationChanged(gameObject, !wasActive);
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }

        /// <summary>Finds a child by name, or a descendant by a path such as "A/B".</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (var part in path.Split('/'))
            {
                Transform next = null;
                foreach (var child in current.children)
                    if (child.name == part) { next = child; break; }
                if (next == null) return null;
                current = next;
            }
            return current;
        }

        internal M.Matrix4x4 LocalMatrix()
        {
            return M.Matrix4x4.CreateScale(localScale.ToNumerics())
                 * M.Matrix4x4.CreateFromQuaternion(localRotation.ToNumerics())
                 * M.Matrix4x4.CreateTranslation(localPosition.ToNumerics());
        }

        internal M.Matrix4x4 WorldMatrix()
        {
            return parentValue == null ? LocalMatrix() : LocalMatrix() * parentValue.WorldMatrix();
        }

        public Vector3 position
        {
            get { return parentValue == null ? localPosition : Vector3.FromNumerics(M.Vector3.Transform(localPosition.ToNumerics(), parentValue.WorldMatrix())); }
            set
            {
                if (parentValue == null) { localPosition = value; return; }
                M.Matrix4x4.Invert(parentValue.WorldMatrix(), out var inverse);
                localPosition = Vector3.FromNumerics(M.Vector3.Transform(value.ToNumerics(), inverse));
            }
        }

        public Quaternion rotation
        {
            get { return parentValue == null ? localRotation : parentValue.rotation * localRotation; }
            set { localRotation = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            // This stub multiplies the scales component by component and ignores rotation, unlike
            // Unity, whose lossyScale comes from the world matrix and differs under a rotated
            // parent with non-uniform scale.
            get { return parentValue == null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale); }
        }

        /// <summary>Turns the transform by angle degrees about an axis through point.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }
}

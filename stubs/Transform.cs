/*
 * Rotation is kept as three Euler angles added per axis, not as Unity's quaternion, so Rotate
 * about more than one axis at once can give other angles than Unity's.
 */
using System.Collections.Generic;

// Stand-in for Unity's Transform: parent, children and rotation, read back in 0 to 360 degrees.
namespace UnityEngine {
    public class Transform : Component {
        internal readonly List<Transform> children = new List<Transform>();

        Vector3 angles;

        public Transform parent { get; private set; }

        public Vector3 localEulerAngles {
            get { return new Vector3(Repeat(angles.x), Repeat(angles.y), Repeat(angles.z)); }
            set { angles = value; }
        }

        /// <summary>
        /// A null parent throws here, while Unity's SetParent(null) moves the object to the scene
        /// root.
        /// </summary>
        public void SetParent(Transform parent) {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent.children.Add(this);
        }

        public void Rotate(float x, float y, float z) {
            angles = new Vector3(angles.x + x, angles.y + y, angles.z + z);
        }

        static float Repeat(float degrees) => (degrees % 360 + 360) % 360;
    }
}

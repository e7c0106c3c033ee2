// Stands in for Unity's Vector3.
using System;

namespace UnityEngine {
    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        // the angle in degrees between two directions
        public static float Angle(Vector3 from, Vector3 to) {
            double lengths = Math.Sqrt((from.x * from.x + from.y * from.y + from.z * from.z) * (to.x * to.x + to.y * to.y + to.z * to.z));
            double dot = from.x * to.x + from.y * to.y + from.z * to.z;
            return lengths == 0 ? 0 : (float)(Math.Acos(Math.Clamp(dot / lengths, -1, 1)) * 180 / Math.PI);
        }
    }
}

/*
 * Carries one bullet impact's target, point, force and surface normal.
 */
using UnityEngine;

namespace AnimFollow {
    public class BulletHitInfo_AF {
        public Transform hitTransform;
        public Vector3 hitPoint;
        public Vector3 bulletForce;
        public Vector3 hitNormal;
    }
}

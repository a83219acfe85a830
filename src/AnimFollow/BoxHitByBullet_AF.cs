/*
 * Pushes a struck rigidbody by applying the bullet's force at the hit point.
 */
using UnityEngine;

namespace AnimFollow {
    public class BoxHitByBullet_AF : MonoBehaviour {
        void HitByBullet(BulletHitInfo_AF bulletHitInfo) {
            bulletHitInfo.hitTransform.rigidbody.AddForceAtPosition(bulletHitInfo.bulletForce, bulletHitInfo.hitPoint);
        }
    }
}

// Stand-in for the first-person weapon kit's components: the scripts only switch them on and off.
// The kit's raycast hit is played by the host, which sends HitByBullet (or AnimateHit) to the
// object that was hit. Its enums are in src/Weapon_Control.cs.
using UnityEngine;

public class WeaponSystem : MonoBehaviour
{
}

public class Weapon : MonoBehaviour
{
}

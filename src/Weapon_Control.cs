/*
 * Declares the enums for fire modes, damage, projectile and weapon types, and bullet-hole lookup
 * methods.
 */
using UnityEngine;

#region Enums

public enum Auto {Full, Semi}
public enum DamageType {Direct, Explosion}
public enum ProjectileType {Standard, Seeker, ClusterBomb}
public enum WeaponType {Projectile, Raycast, Beam}
public enum BulletHoleSystem {Tag, Material, Physic_Material}

#endregion

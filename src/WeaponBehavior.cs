using UnityEngine;

/// <summary>
/// One weapon of the player. bulletsLeft is what its magazine holds; the statics count the
/// mission's zombies.
/// </summary>
public class WeaponBehavior : MonoBehaviour
{
    public int bulletsLeft;

    public static int zombieIndex;
    public static int HeadShots;
    public static int ZombiesLeftCounter;
    public static int lv3layerzombieIndex;
}

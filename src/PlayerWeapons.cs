using UnityEngine;

/// <summary>
/// The player's weapons in order; childNum is the index of the one in hand.
/// </summary>
public class PlayerWeapons : MonoBehaviour
{
    public GameObject[] weaponOrder;
    public int childNum;
}

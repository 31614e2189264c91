using UnityEngine;

/// <summary>
/// The first-person player; zoomButton is set while the scope zoom is on.
/// </summary>
public class FPSPlayer : MonoBehaviour
{
    public bool zoomButton;
}

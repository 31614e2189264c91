using UnityEngine;

/// <summary>
/// The screen fade that the HUD enables at a mission's end; duration is its length in seconds.
/// </summary>
public class FadingBehaviour : MonoBehaviour
{
    public float duration = 4f;
}

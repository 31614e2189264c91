using UnityEngine;

/// <summary>
/// The camera rotation of level 2, which the HUD enables.
/// </summary>
public class camRotateScript : MonoBehaviour
{
}

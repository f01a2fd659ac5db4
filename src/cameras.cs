using UnityEngine;

/// <summary>
/// The camera script on the player's camera; OutOnCollision switches it off when the run ends.
/// </summary>
public class cameras : MonoBehaviour
{
}

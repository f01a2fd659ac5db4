using UnityEngine;

/// <summary>
/// Base of the scripts on the player; holds the player's CharacterController for them.
/// </summary>
public class PlayerMotor : MonoBehaviour
{
    [SerializeField]
    protected CharacterController Player;
}

using UnityEngine;

/// <summary>
/// Tells the scripts whether the game is paused.
/// </summary>
public class IfPoused : MonoBehaviour {

    public bool ifpouse;
}

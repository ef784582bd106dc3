using UnityEngine;

/// <summary>
/// The running game: the seconds on its clock and the score.
/// </summary>
public class Game : MonoBehaviour {

    public int SecondsCounter;
    public static int currentScore;
}

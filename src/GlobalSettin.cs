/// <summary>
/// The game's settings: sound is the volume, from 0 to 1.
/// </summary>
public static class GlobalSettin {

    public static float sound = 1;
}

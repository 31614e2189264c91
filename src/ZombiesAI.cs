/// <summary>
/// The zombies' state that the HUD reads and resets: whether one is attacking, whether the player
/// died or the mission failed, and the decoy and time-slow triggers the power-ups set.
/// </summary>
public class ZombiesAI
{
    public static bool checkattack;
    public static bool isMissionFailed;
    public static bool isPlayerDeathOccured;
    public static int dummyPlayerTriger;
    public static int timeSlowTriger;
}

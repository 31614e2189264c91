/// <summary>
/// The zombie dogs' state that the HUD reads and resets. playerIndex is the attacked player, 0
/// for this one.
/// </summary>
public class ZombiesDogAI
{
    public static bool checkDogAttack;
    public static int playerIndex;
    public static int dummyPlayerTriger;
    public static int timeSlowTriger;
}

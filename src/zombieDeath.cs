/// <summary>
/// Kill counts of the running mission: NumOfZombiesKilled is the number of kills and
/// counterzombiedeath the cash they earned.
/// </summary>
public class zombieDeath
{
    public static int NumOfZombiesKilled;
    public static int counterzombiedeath;
}

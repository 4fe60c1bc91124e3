/// <summary>
/// The game's store of the player's coins and keys, held in memory.
/// </summary>
public class managerdata
{
    public static managerdata manager = new managerdata();
    private int coins;
    private int keys;

    public int Getcoin()
    {
        return coins;
    }

    public int getkey()
    {
        return keys;
    }

    public void savecoin(int amount)
    {
        coins += amount;
    }

    public void savekey(int amount)
    {
        keys += amount;
    }
}

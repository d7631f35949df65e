/// <summary>
/// The game's shared state. The rest of the game fills it and writes Save.bin; the items menu reads
/// and writes the loadout, the bought items and the ash here.
/// </summary>
public static class DataBase
{
    // 0 ENG, 1 ESP.
    public static int selectedLanguage;

    // The item number in each of the three slots.
    public static int itemSlot1;
    public static int itemSlot2;
    public static int itemSlot3;

    // One flag per item number.
    public static bool[] boughtItem;

    public static bool level1Win;

    public static int ash;
}

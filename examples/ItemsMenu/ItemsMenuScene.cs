using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The items menu's scene as Unity would load it: the ItemsController with its fields filled, and the
/// MusicManager object with its AudioSource. Art and sound are blank placeholders named for what they
/// stand for.
/// </summary>
public class ItemsMenuScene
{
    public readonly ItemsController menu;
    public readonly MusicManager musicManager;

    public ItemsMenuScene()
    {
        menu = new GameObject("ItemsController").AddComponent<ItemsController>();
        // Six of each, since InitPrices writes prices[0] to prices[5].
        menu.items = Sprites("item");
        menu.itemsTextENG = Sprites("itemTextENG");
        menu.itemsTextESP = Sprites("itemTextESP");
        menu.imageSlot1 = new GameObject("imageSlot1").AddComponent<Image>();
        menu.imageSlot2 = new GameObject("imageSlot2").AddComponent<Image>();
        menu.imageSlot3 = new GameObject("imageSlot3").AddComponent<Image>();
        menu.itemText = new GameObject("itemText").AddComponent<Image>();
        menu.itemSelec1 = Inactive("itemSelec1");
        menu.itemSelec2 = Inactive("itemSelec2");
        menu.itemSelec3 = Inactive("itemSelec3");
        menu.buyFireBomb = Inactive("buyFireBomb");
        menu.buyDaggers = Inactive("buyDaggers");
        menu.buyPosionFlask = Inactive("buyPosionFlask");
        menu.mItems = new GameObject("mItems");

        musicManager = new GameObject("MusicManager").AddComponent<MusicManager>();
        musicManager.buySound = musicManager.gameObject.AddComponent<AudioSource>();
        musicManager.buySound.clip = new AudioClip { name = "BuyAlly" };
    }

    static Sprite[] Sprites(string name)
    {
        Sprite[] sprites = new Sprite[6];
        for (int i = 0; i < sprites.Length; i++)
        {
            sprites[i] = new Sprite { name = name + i };
        }
        return sprites;
    }

    static GameObject Inactive(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }
}

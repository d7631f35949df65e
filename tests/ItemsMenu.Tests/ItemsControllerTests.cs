/*
 * Each test gets a fresh scene, an empty temporary save folder and reset DataBase fields. It then
 * opens the menu with Open, which calls Start and then one Update, and acts through the menu's
 * click methods. SaveGame decides whether a test plays as a saved game or as a first run. The
 * asserts read the slot numbers, the bought flags and the ash back from DataBase, and check
 * sprites and active flags on the scene objects.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Drives ItemsController in the scene that examples/ItemsMenu builds, with Start and Update called
// through SendMessage as Unity calls them. DataBase is shared static state, so every test sits in
// this one class, and xunit runs them one after another.
public class ItemsControllerTests : IDisposable
{
    /// <summary>
    /// xunit builds a new instance of this class for each test, so every test gets its own folder
    /// and scene.
    /// </summary>
    readonly string folder = Directory.CreateTempSubdirectory().FullName;
    readonly ItemsMenuScene scene = new ItemsMenuScene();
    readonly ItemsController menu;

    public ItemsControllerTests()
    {
        menu = scene.menu;
        // With the path pointed at the new empty folder, Save.bin is absent unless SaveGame writes
        // it, so each test starts as a first run.
        Application.persistentDataPath = folder;
        // Static fields outlive a test, so all of them are reset here; a null boughtItem is the
        // first-run state, in which the menu is expected to create the array.
        DataBase.selectedLanguage = 0;
        DataBase.itemSlot1 = 0;
        DataBase.itemSlot2 = 0;
        DataBase.itemSlot3 = 0;
        DataBase.boughtItem = null;
        DataBase.level1Win = false;
        DataBase.ash = 0;
    }

    public void Dispose()
    {
        // Find only sees active objects, so no later test finds this scene's MusicManager.
        scene.musicManager.gameObject.SetActive(false);
        // The recursive delete also removes any Save.bin that SaveGame wrote.
        Directory.Delete(folder, true);
    }

    [Fact]
    public void OpeningTheMenuOnAFirstRunSetsTheFirstLoadout()
    {
        DataBase.selectedLanguage = 1;
        Open();

        AssertSlots(1, 0, 0);
        Assert.Equal(new[] { true, false, false }, Selectors());
        Assert.Same(menu.itemsTextESP[1], menu.itemText.sprite);
        // With six item sprites this is six false flags, the array the menu is expected to create
        // on a first run.
        Assert.Equal(new bool[menu.items.Length], DataBase.boughtItem);
    }

    [Fact]
    public void OpeningTheMenuOnASaveKeepsItsLoadoutAndDrawsIt()
    {
        SaveGame(0, 1, 3);
        DataBase.level1Win = true;
        bool[] bought = DataBase.boughtItem;
        Open();

        Assert.Equal((0, 1, 3), (DataBase.itemSlot1, DataBase.itemSlot2, DataBase.itemSlot3));
        // Assert.Same checks that the array SaveGame made is kept, not replaced by a new one.
        Assert.Same(bought, DataBase.boughtItem);
        Assert.Same(menu.items[0], menu.imageSlot1.sprite);
        // Slot 2 holds item 1 but shows items[4], because level1Win is set before Open.
        Assert.Same(menu.items[4], menu.imageSlot2.sprite);
        Assert.Same(menu.items[3], menu.imageSlot3.sprite);
        Assert.Equal(new[] { false, false, false }, Selectors());
    }

    [Fact]
    public void SelectingASlotShowsItsSelectorAndItsItemsDescription()
    {
        SaveGame(1, 3, 0);
        Open();
        menu.Item(2);
        menu.ButtonSlot2();
        Frame();

        Assert.Equal(new[] { false, true, false }, Selectors());
        // Slot 2 holds item 3, so the description is itemsTextENG[3], and the offer made by
        // Item(2) is expected to be cleared.
        Assert.Same(menu.itemsTextENG[3], menu.itemText.sprite);
        Assert.Equal(new[] { false, false, false }, BuyButtons());
    }

    [Fact]
    public void ClickingAnItemOffersItUntilBoughtThenEquipsIt()
    {
        Open();
        menu.Item(2);
        menu.Item(3);

        Assert.Same(menu.itemsTextENG[3], menu.itemText.sprite);
        // Item 3 isn't owned, so its button, the second of the three, shows and slot 1 keeps item
        // 1.
        Assert.Equal(new[] { false, true, false }, BuyButtons());
        AssertSlots(1, 0, 0);

        // Setting the flag by hand skips BuyItem, so Item(5) equips item 5 directly.
        DataBase.boughtItem[5] = true;
        menu.Item(5);

        AssertSlots(5, 0, 0);
        Assert.Equal(new[] { false, false, false }, BuyButtons());
    }

    [Fact]
    public void PickingAnItemHeldInAnotherSlotSwapsTheTwo()
    {
        SaveGame(2, 1, 0);
        Open();
        menu.ButtonSlot1();
        menu.Item(1);

        // Slot 1 is selected and item 1 sits in slot 2, so the two trade places: (2,1,0) becomes
        // (1,2,0).
        AssertSlots(1, 2, 0);

        // Once level 1 is won, item 1 swapped out by a bought item keeps the index 4 sprite.
        DataBase.level1Win = true;
        DataBase.boughtItem[2] = true;
        menu.Item(2);

        Assert.Equal((2, 1), (DataBase.itemSlot1, DataBase.itemSlot2));
        Assert.Same(menu.items[2], menu.imageSlot1.sprite);
        Assert.Same(menu.items[4], menu.imageSlot2.sprite);
    }

    [Fact]
    public void BuyingSpendsTheAshEquipsTheItemAndPlaysTheBuySound()
    {
        DataBase.ash = 8000;
        Open();
        menu.Item(2);
        menu.BuyItem(2);

        Assert.Equal(0, DataBase.ash);
        Assert.True(DataBase.boughtItem[2]);
        AssertSlots(2, 0, 0);
        Assert.False(menu.buyFireBomb.activeSelf);
        Assert.True(scene.musicManager.buySound.isPlaying);
    }

    [Fact]
    public void BuyingNeedsTheFullPriceAndAnItemNotYetOwned()
    {
        // One short of the 8000 spent in the test above, so no change is expected.
        DataBase.ash = 7999;
        Open();
        menu.Item(2);
        menu.BuyItem(2);

        Assert.Equal(7999, DataBase.ash);
        Assert.False(DataBase.boughtItem[2]);
        Assert.True(menu.buyFireBomb.activeSelf);

        DataBase.ash = 20000;
        DataBase.boughtItem[3] = true;
        // Item 3 is already owned, so the 20000 ash stays and the buy sound never plays.
        menu.BuyItem(3);

        Assert.Equal(20000, DataBase.ash);
        AssertSlots(1, 0, 0);
        Assert.False(scene.musicManager.buySound.isPlaying);
    }

    [Fact]
    public void AFrameWithTheMenuHiddenResetsTheDescriptionAndBuyButtons()
    {
        Open();
        menu.Item(5);
        menu.mItems.SetActive(false);
        Frame();

        Assert.Same(menu.itemsTextENG[0], menu.itemText.sprite);
        Assert.Equal(new[] { false, false, false }, BuyButtons());
    }

    [Fact]
    public void ALanguageChangeWhileTheMenuIsOpenTakesEffectOnTheNextFrame()
    {
        Open();
        DataBase.selectedLanguage = 1;
        Frame();
        menu.ButtonSlot1();

        Assert.Same(menu.itemsTextESP[1], menu.itemText.sprite);
    }

    void Open()
    {
        menu.gameObject.SendMessage("Start");
        Frame();
    }

    void Frame()
    {
        // Only Update runs; nothing is printed, unlike Program's Frame.
        menu.gameObject.SendMessage("Update");
    }

    // A saved game: Save.bin present and the loadout that the rest of the game loaded into DataBase.
    void SaveGame(int slot1, int slot2, int slot3)
    {
        // Only the file's existence matters to these tests, so it is left empty.
        File.WriteAllBytes(Path.Combine(folder, "Save.bin"), new byte[0]);
        DataBase.itemSlot1 = slot1;
        DataBase.itemSlot2 = slot2;
        DataBase.itemSlot3 = slot3;
        DataBase.boughtItem = new bool[menu.items.Length];
    }

    void AssertSlots(int slot1, int slot2, int slot3)
    {
        Assert.Equal((slot1, slot2, slot3), (DataBase.itemSlot1, DataBase.itemSlot2, DataBase.itemSlot3));
        // These checks assume that each slot draws items[itemNumber], so the level1Win cases check
        // their sprites directly.
        Assert.Same(menu.items[slot1], menu.imageSlot1.sprite);
        Assert.Same(menu.items[slot2], menu.imageSlot2.sprite);
        Assert.Same(menu.items[slot3], menu.imageSlot3.sprite);
    }

    bool[] Selectors()
    {
        return new[] { menu.itemSelec1.activeSelf, menu.itemSelec2.activeSelf, menu.itemSelec3.activeSelf };
    }

    bool[] BuyButtons()
    {
        return new[] { menu.buyFireBomb.activeSelf, menu.buyDaggers.activeSelf, menu.buyPosionFlask.activeSelf };
    }
}

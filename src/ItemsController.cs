/*
 * Drives a three-slot item loadout screen: each slot holds an item index, the player picks a slot
 * and then an item to put in it, and items 2, 3 and 5 can be bought with ash. The chosen indices,
 * owned flags, ash total and language live in static DataBase fields, and the Image and GameObject
 * fields only mirror them on screen. Start picks the text sprites and, when no save file exists,
 * sets up a default loadout; the first Update then draws every slot. UI buttons call
 * ButtonSlot1/2/3 to choose a slot, then Item or BuyItem act on that slot, swapping when the item
 * already sits in another slot. After level1Win, item 1 is drawn with the sprite and text at index
 * 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemsController : MonoBehaviour
{
    /// <summary>
    /// Slot images, one per loadout slot, each showing items[index] for the matching
    /// DataBase.itemSlot value.
    /// </summary>
    public Image imageSlot1;
    public Image imageSlot2;
    public Image imageSlot3;
    /// <summary>
    /// Description panel; it shows an itemsText sprite for the slot or item last chosen, or index 0
    /// while the items menu is hidden.
    /// </summary>
    public Image itemText;

    /// <summary>
    /// Indexed by item number. InitPrices writes indices 0 through 5 into an array of this length,
    /// so it needs at least six entries. Index 0 fills empty default slots and index 4 is drawn in
    /// place of item 1 after level1Win.
    /// </summary>
    public Sprite[] items;
    /// <summary>
    /// Description sprites per language, using the same item-number indexing as items.
    /// </summary>
    public Sprite[] itemsTextENG;
    public Sprite[] itemsTextESP;

    /// <summary>
    /// Selection markers, one per slot; Update turns on only the marker of the selected slot.
    /// </summary>
    public GameObject itemSelec1;
    public GameObject itemSelec2;
    public GameObject itemSelec3;
    /// <summary>
    /// Buy buttons for items 2, 3 and 5. Item shows a button only while its item is unowned, and
    /// every other path hides them.
    /// </summary>
    public GameObject buyFireBomb;
    public GameObject buyDaggers;
    public GameObject buyPosionFlask;
    /// <summary>
    /// When this object is inactive, Update clears the description and hides all buy buttons each
    /// frame.
    /// </summary>
    public GameObject mItems;

    /// <summary>
    /// Selected-slot flags. Start and the ButtonSlot methods leave at most one of them true. When a
    /// save file exists, all three stay false until a slot button is pressed, so until then Item
    /// and BuyItem change no slot.
    /// </summary>
    bool slot1;
    bool slot2;
    bool slot3;
    /// <summary>
    /// Lets Update draw the slot sprites once after Start.
    /// </summary>
    bool justone;

    /// <summary>
    /// Prices by item number, sized to items and filled by InitPrices.
    /// </summary>
    int[] prices;

    /// <summary>
    /// Holds whichever language array was picked. Assigning an array stores a reference to it, not
    /// a copy.
    /// </summary>
    Sprite[] itemsText;

    void Start()
    {
        // If selectedLanguage is neither 0 nor 1, this new array of ENG length stays in use, and
        // all of its entries are null.
        itemsText = new Sprite[itemsTextENG.Length];

        switch (DataBase.selectedLanguage)
        {
            // ENG
            case 0:
                itemsText = itemsTextENG;
                break;
            // ESP
            case 1:
                itemsText = itemsTextESP;
                break;
        }

        // Only the file's existence is checked. If it exists, the DataBase slot indices and
        // boughtItem are left as they are, and Update reads them as found.
        if (!System.IO.File.Exists(Application.persistentDataPath + "/Save.bin"))
        {
            // A new game starts with slot 1 selected, so its marker shows on the first frame.
            slot1 = true;
            slot2 = false;
            slot3 = false;

            // Default loadout: slot 1 holds item 1, slots 2 and 3 hold item 0. The text shows item
            // 1 without the level1Win swap to index 4.
            imageSlot1.sprite = items[1];
            DataBase.itemSlot1 = 1;
            itemText.sprite = itemsText[1];

            imageSlot2.sprite = items[0];
            DataBase.itemSlot2 = 0;

            imageSlot3.sprite = items[0];
            DataBase.itemSlot3 = 0;

            // One owned flag per item. New bool entries start false, and the loop sets indices 2
            // onward to false, so nothing starts owned.
            DataBase.boughtItem = new bool[items.Length];
            for (int i = 2; i < DataBase.boughtItem.Length; i++)
            {
                DataBase.boughtItem[i] = false;
            }
        }

        // prices must be allocated before InitPrices writes into it.
        justone = true;
        prices = new int[items.Length];
        InitPrices();
    }

    // Update is called once per frame
    void Update()
    {
        // The language is re-read every frame, so a change reaches itemsText at once. The
        // description on screen only changes on the next click, or while the menu is hidden.
        switch (DataBase.selectedLanguage)
        {
            // ENG
            case 0:
                itemsText = itemsTextENG;
                break;
            // ESP
            case 1:
                itemsText = itemsTextESP;
                break;
        }

        // The reset repeats every frame while the menu is hidden, so the first click after
        // reopening starts from a blank description with no buy button.
        if (!mItems.activeSelf)
        {
            itemText.sprite = itemsText[0];
            buyFireBomb.SetActive(false);
            buyDaggers.SetActive(false);
            buyPosionFlask.SetActive(false);
        }

        // These checks don't exclude each other, but only one flag is ever true. If none is true,
        // the markers keep their scene state.
        if (slot1)
        {
            itemSelec1.SetActive(true);
            itemSelec2.SetActive(false);
            itemSelec3.SetActive(false);
        }
        if (slot2)
        {
            itemSelec1.SetActive(false);
            itemSelec2.SetActive(true);
            itemSelec3.SetActive(false);
        }
        if (slot3)
        {
            itemSelec1.SetActive(false);
            itemSelec2.SetActive(false);
            itemSelec3.SetActive(true);
        }

        // Runs on the first frame only. After that, Item and BuyItem keep the slot images current.
        if (justone)
        {
            imageSlot1.sprite = items[DataBase.itemSlot1];
            imageSlot2.sprite = items[DataBase.itemSlot2];
            imageSlot3.sprite = items[DataBase.itemSlot3];

            // Item 1 is stored as index 1 even after level1Win and only its sprite changes.
            // Example: itemSlot2 = 1 with level1Win true draws items[4] in slot 2.
            if (DataBase.itemSlot1 == 1 && DataBase.level1Win)
            {
                imageSlot1.sprite = items[4];
            }
            if (DataBase.itemSlot2 == 1 && DataBase.level1Win)
            {
                imageSlot2.sprite = items[4];
            }
            if (DataBase.itemSlot3 == 1 && DataBase.level1Win)
            {
                imageSlot3.sprite = items[4];
            }

            justone = false;
        }

    }

    /// <summary>
    /// Costs by item number. Items 0, 1 and 4 cost 0, and BuyItem has no purchase case for them.
    /// Item 2 costs 8000, item 3 costs 10000 and item 5 costs 12000.
    /// </summary>
    void InitPrices()
    {
        prices[0] = 0;
        prices[1] = 0;
        prices[2] = 8000;
        prices[3] = 10000;
        prices[4] = 0;
        prices[5] = 12000;
    }

    /// <summary>
    /// Selects slot 1 and describes its current item. It hides all buy buttons because no item has
    /// been picked yet.
    /// </summary>
    public void ButtonSlot1()
    {
        slot1 = true;
        slot2 = false;
        slot3 = false;
        // Example: itemSlot1 = 3 shows itemsText[3]. itemSlot1 = 1 with level1Win shows
        // itemsText[4], because the check below overwrites it.
        itemText.sprite = itemsText[DataBase.itemSlot1];
        if (DataBase.level1Win && DataBase.itemSlot1 == 1)
        {
            itemText.sprite = itemsText[4];
        }
        buyFireBomb.SetActive(false);
        buyDaggers.SetActive(false);
        buyPosionFlask.SetActive(false);
    }

    /// <summary>
    /// Same as ButtonSlot1, for slot 2 and DataBase.itemSlot2.
    /// </summary>
    public void ButtonSlot2()
    {
        slot1 = false;
        slot2 = true;
        slot3 = false;
        itemText.sprite = itemsText[DataBase.itemSlot2];
        if (DataBase.level1Win && DataBase.itemSlot2 == 1)
        {
            itemText.sprite = itemsText[4];
        }
        buyFireBomb.SetActive(false);
        buyDaggers.SetActive(false);
        buyPosionFlask.SetActive(false);
    }

    /// <summary>
    /// Same as ButtonSlot1, for slot 3 and DataBase.itemSlot3.
    /// </summary>
    public void ButtonSlot3()
    {
        slot1 = false;
        slot2 = false;
        slot3 = true;
        itemText.sprite = itemsText[DataBase.itemSlot3];
        if (DataBase.level1Win && DataBase.itemSlot3 == 1)
        {
            itemText.sprite = itemsText[4];
        }
        buyFireBomb.SetActive(false);
        buyDaggers.SetActive(false);
        buyPosionFlask.SetActive(false);
    }

    /// <summary>
    /// Puts the chosen item into the selected slot. If the item is in neither other slot, it
    /// replaces the slot's old item, which drops out of the loadout. If it already sits in another
    /// slot, the two slots trade contents, so no index lands in two slots. The ifs run in order and
    /// later ones see earlier writes. Without duplicate indices, at most one of the three checks
    /// for the selected slot fires. Values with no case (4, 6 and above) do nothing.
    /// </summary>
    public void Item(int item)
    {
        int aux;
        switch (item)
        {
            // Item 0 has no description or placement here.
            case 0:
                break;
            // Item 1 needs no purchase, so it is placed without an owned check and shows index 4
            // art and text after level1Win.
            case 1:
                itemText.sprite = itemsText[item];
                if (DataBase.level1Win)
                {
                    itemText.sprite = itemsText[4];
                }
                buyFireBomb.SetActive(false);
                buyDaggers.SetActive(false);
                buyPosionFlask.SetActive(false);
                // Plain placement: the old index in slot 1 is overwritten, not moved anywhere.
                if (slot1 && DataBase.itemSlot2 != item && DataBase.itemSlot3 != item)
                {
                    if (DataBase.level1Win)
                    {
                        imageSlot1.sprite = items[4];
                    }
                    else
                    {
                        imageSlot1.sprite = items[item];
                    }
                    DataBase.itemSlot1 = item;
                }
                // Swap trace: slot 1 selected, itemSlot1 = 3, itemSlot2 = 1, pick 1. Slot 1
                // becomes 1 and slot 2 becomes 3, showing items[3].
                if (slot1 && DataBase.itemSlot2 == item)
                {
                    if (DataBase.level1Win)
                    {
                        imageSlot1.sprite = items[4];
                    }
                    else
                    {
                        imageSlot1.sprite = items[DataBase.itemSlot2];
                    }
                    // aux keeps the selected slot's old index so it can move into the slot that
                    // held the picked item.
                    aux = DataBase.itemSlot1;
                    DataBase.itemSlot1 = DataBase.itemSlot2;
                    imageSlot2.sprite = items[aux];
                    DataBase.itemSlot2 = aux;
                }
                // Same swap with slot 3. The previous check already left slot 2 without item 1, so
                // only one of these fires.
                if (slot1 && DataBase.itemSlot3 == item)
                {
                    if (DataBase.level1Win)
                    {
                        imageSlot1.sprite = items[4];
                    }
                    else
                    {
                        imageSlot1.sprite = items[DataBase.itemSlot3];
                    }
                    aux = DataBase.itemSlot1;
                    DataBase.itemSlot1 = DataBase.itemSlot3;
                    imageSlot3.sprite = items[aux];
                    DataBase.itemSlot3 = aux;
                }

                // Slot 2 selected: the same three cases, checked against slots 1 and 3.
                if (slot2 && DataBase.itemSlot1 != item && DataBase.itemSlot3 != item)
                {
                    if (DataBase.level1Win)
                    {
                        imageSlot2.sprite = items[4];
                    }
                    else
                    {
                        imageSlot2.sprite = items[item];
                    }
                    DataBase.itemSlot2 = item;
                }
                if (slot2 && DataBase.itemSlot1 == item)
                {
                    if (DataBase.level1Win)
                    {
                        imageSlot2.sprite = items[4];
                    }
                    else
                    {
                        imageSlot2.sprite = items[DataBase.itemSlot1];
                    }
                    aux = DataBase.itemSlot2;
                    DataBase.itemSlot2 = DataBase.itemSlot1;
                    imageSlot1.sprite = items[aux];
                    DataBase.itemSlot1 = aux;
                }
                if (slot2 && DataBase.itemSlot3 == item)
                {
                    if (DataBase.level1Win)
                    {
                        imageSlot2.sprite = items[4];
                    }
                    else
                    {
                        imageSlot2.sprite = items[DataBase.itemSlot3];
                    }
                    aux = DataBase.itemSlot2;
                    DataBase.itemSlot2 = DataBase.itemSlot3;
                    imageSlot3.sprite = items[aux];
                    DataBase.itemSlot3 = aux;
                }

                // Slot 3 selected: the same three cases, checked against slots 1 and 2.
                if (slot3 && DataBase.itemSlot1 != item && DataBase.itemSlot2 != item)
                {
                    if (DataBase.level1Win)
                    {
                        imageSlot3.sprite = items[4];
                    }
                    else
                    {
                        imageSlot3.sprite = items[item];
                    }
                    DataBase.itemSlot3 = item;
                }
                if (slot3 && DataBase.itemSlot1 == item)
                {
                    if (DataBase.level1Win)
                    {
                        imageSlot3.sprite = items[4];
                    }
                    else
                    {
                        imageSlot3.sprite = items[DataBase.itemSlot1];
                    }
                    aux = DataBase.itemSlot3;
                    DataBase.itemSlot3 = DataBase.itemSlot1;
                    imageSlot1.sprite = items[aux];
                    DataBase.itemSlot1 = aux;
                }
                if (slot3 && DataBase.itemSlot2 == item)
                {
                    if (DataBase.level1Win)
                    {
                        imageSlot3.sprite = items[4];
                    }
                    else
                    {
                        imageSlot3.sprite = items[DataBase.itemSlot2];
                    }
                    aux = DataBase.itemSlot3;
                    DataBase.itemSlot3 = DataBase.itemSlot2;
                    imageSlot2.sprite = items[aux];
                    DataBase.itemSlot2 = aux;
                }
                break;

            // Shows item 2's description and hides the other two buy buttons. While item 2 is
            // unowned, only its buy button appears and no slot changes.
            case 2:
                itemText.sprite = itemsText[item];
                buyDaggers.SetActive(false);
                buyPosionFlask.SetActive(false);
                // Both owned checks read the flag before anything in this case changes it, so
                // exactly one of them runs.
                if (!DataBase.boughtItem[item])
                {
                    buyFireBomb.SetActive(true);
                }
                if (DataBase.boughtItem[item])
                {
                    // Same placement and swap rule as item 1. Item 1, when swapped out, keeps the
                    // index 4 sprite.
                    if (slot1 && DataBase.itemSlot2 != item && DataBase.itemSlot3 != item)
                    {
                        imageSlot1.sprite = items[item];
                        DataBase.itemSlot1 = item;
                    }
                    if (slot1 && DataBase.itemSlot2 == item)
                    {
                        imageSlot1.sprite = items[DataBase.itemSlot2];
                        aux = DataBase.itemSlot1;
                        DataBase.itemSlot1 = DataBase.itemSlot2;
                        // Example: aux = 1 with level1Win shows items[4] in slot 2, but
                        // DataBase.itemSlot2 still stores 1.
                        imageSlot2.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot2 = aux;
                    }
                    if (slot1 && DataBase.itemSlot3 == item)
                    {
                        imageSlot1.sprite = items[DataBase.itemSlot3];
                        aux = DataBase.itemSlot1;
                        DataBase.itemSlot1 = DataBase.itemSlot3;
                        imageSlot3.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot3 = aux;
                    }

                    if (slot2 && DataBase.itemSlot1 != item && DataBase.itemSlot3 != item)
                    {
                        imageSlot2.sprite = items[item];
                        DataBase.itemSlot2 = item;
                    }
                    if (slot2 && DataBase.itemSlot1 == item)
                    {
                        imageSlot2.sprite = items[DataBase.itemSlot1];
                        aux = DataBase.itemSlot2;
                        DataBase.itemSlot2 = DataBase.itemSlot1;
                        imageSlot1.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot1 = aux;
                    }
                    if (slot2 && DataBase.itemSlot3 == item)
                    {
                        imageSlot2.sprite = items[DataBase.itemSlot3];
                        aux = DataBase.itemSlot2;
                        DataBase.itemSlot2 = DataBase.itemSlot3;
                        imageSlot3.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot3 = aux;
                    }

                    if (slot3 && DataBase.itemSlot1 != item && DataBase.itemSlot2 != item)
                    {
                        imageSlot3.sprite = items[item];
                        DataBase.itemSlot3 = item;
                    }
                    if (slot3 && DataBase.itemSlot1 == item)
                    {
                        imageSlot3.sprite = items[DataBase.itemSlot1];
                        aux = DataBase.itemSlot3;
                        DataBase.itemSlot3 = DataBase.itemSlot1;
                        imageSlot1.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot1 = aux;
                    }
                    if (slot3 && DataBase.itemSlot2 == item)
                    {
                        imageSlot3.sprite = items[DataBase.itemSlot2];
                        aux = DataBase.itemSlot3;
                        DataBase.itemSlot3 = DataBase.itemSlot2;
                        imageSlot2.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot2 = aux;
                    }
                }
                break;

            // Same flow as case 2 for item 3, with the buyDaggers button.
            case 3:
                itemText.sprite = itemsText[item];
                buyFireBomb.SetActive(false);
                buyPosionFlask.SetActive(false);
                if (!DataBase.boughtItem[item])
                {
                    buyDaggers.SetActive(true);
                }
                // Owned: the same placement and swap rules as case 2, including the index 4 sprite
                // for a swapped-out item 1.
                if (DataBase.boughtItem[item])
                {
                    if (slot1 && DataBase.itemSlot2 != item && DataBase.itemSlot3 != item)
                    {
                        imageSlot1.sprite = items[item];
                        DataBase.itemSlot1 = item;
                    }
                    if (slot1 && DataBase.itemSlot2 == item)
                    {
                        imageSlot1.sprite = items[DataBase.itemSlot2];
                        aux = DataBase.itemSlot1;
                        DataBase.itemSlot1 = DataBase.itemSlot2;
                        imageSlot2.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot2 = aux;
                    }
                    if (slot1 && DataBase.itemSlot3 == item)
                    {
                        imageSlot1.sprite = items[DataBase.itemSlot3];
                        aux = DataBase.itemSlot1;
                        DataBase.itemSlot1 = DataBase.itemSlot3;
                        imageSlot3.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot3 = aux;
                    }

                    if (slot2 && DataBase.itemSlot1 != item && DataBase.itemSlot3 != item)
                    {
                        imageSlot2.sprite = items[item];
                        DataBase.itemSlot2 = item;
                    }
                    if (slot2 && DataBase.itemSlot1 == item)
                    {
                        imageSlot2.sprite = items[DataBase.itemSlot1];
                        aux = DataBase.itemSlot2;
                        DataBase.itemSlot2 = DataBase.itemSlot1;
                        imageSlot1.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot1 = aux;
                    }
                    if (slot2 && DataBase.itemSlot3 == item)
                    {
                        imageSlot2.sprite = items[DataBase.itemSlot3];
                        aux = DataBase.itemSlot2;
                        DataBase.itemSlot2 = DataBase.itemSlot3;
                        imageSlot3.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot3 = aux;
                    }

                    if (slot3 && DataBase.itemSlot1 != item && DataBase.itemSlot2 != item)
                    {
                        imageSlot3.sprite = items[item];
                        DataBase.itemSlot3 = item;
                    }
                    if (slot3 && DataBase.itemSlot1 == item)
                    {
                        imageSlot3.sprite = items[DataBase.itemSlot1];
                        aux = DataBase.itemSlot3;
                        DataBase.itemSlot3 = DataBase.itemSlot1;
                        imageSlot1.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot1 = aux;
                    }
                    if (slot3 && DataBase.itemSlot2 == item)
                    {
                        imageSlot3.sprite = items[DataBase.itemSlot2];
                        aux = DataBase.itemSlot3;
                        DataBase.itemSlot3 = DataBase.itemSlot2;
                        imageSlot2.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot2 = aux;
                    }
                }
                break;

            // Same flow as case 2 for item 5, with the buyPosionFlask button.
            case 5:
                itemText.sprite = itemsText[item];
                buyFireBomb.SetActive(false);
                buyDaggers.SetActive(false);
                if (!DataBase.boughtItem[item])
                {
                    buyPosionFlask.SetActive(true);
                }
                // Owned: the same placement and swap rules as case 2.
                if (DataBase.boughtItem[item])
                {
                    if (slot1 && DataBase.itemSlot2 != item && DataBase.itemSlot3 != item)
                    {
                        imageSlot1.sprite = items[item];
                        DataBase.itemSlot1 = item;
                    }
                    if (slot1 && DataBase.itemSlot2 == item)
                    {
                        imageSlot1.sprite = items[DataBase.itemSlot2];
                        aux = DataBase.itemSlot1;
                        DataBase.itemSlot1 = DataBase.itemSlot2;
                        imageSlot2.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot2 = aux;
                    }
                    if (slot1 && DataBase.itemSlot3 == item)
                    {
                        imageSlot1.sprite = items[DataBase.itemSlot3];
                        aux = DataBase.itemSlot1;
                        DataBase.itemSlot1 = DataBase.itemSlot3;
                        imageSlot3.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot3 = aux;
                    }

                    if (slot2 && DataBase.itemSlot1 != item && DataBase.itemSlot3 != item)
                    {
                        imageSlot2.sprite = items[item];
                        DataBase.itemSlot2 = item;
                    }
                    if (slot2 && DataBase.itemSlot1 == item)
                    {
                        imageSlot2.sprite = items[DataBase.itemSlot1];
                        aux = DataBase.itemSlot2;
                        DataBase.itemSlot2 = DataBase.itemSlot1;
                        imageSlot1.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot1 = aux;
                    }
                    if (slot2 && DataBase.itemSlot3 == item)
                    {
                        imageSlot2.sprite = items[DataBase.itemSlot3];
                        aux = DataBase.itemSlot2;
                        DataBase.itemSlot2 = DataBase.itemSlot3;
                        imageSlot3.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot3 = aux;
                    }

                    if (slot3 && DataBase.itemSlot1 != item && DataBase.itemSlot2 != item)
                    {
                        imageSlot3.sprite = items[item];
                        DataBase.itemSlot3 = item;
                    }
                    if (slot3 && DataBase.itemSlot1 == item)
                    {
                        imageSlot3.sprite = items[DataBase.itemSlot1];
                        aux = DataBase.itemSlot3;
                        DataBase.itemSlot3 = DataBase.itemSlot1;
                        imageSlot1.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot1 = aux;
                    }
                    if (slot3 && DataBase.itemSlot2 == item)
                    {
                        imageSlot3.sprite = items[DataBase.itemSlot2];
                        aux = DataBase.itemSlot3;
                        DataBase.itemSlot3 = DataBase.itemSlot2;
                        imageSlot2.sprite = items[aux == 1 && DataBase.level1Win ? 4 : aux];
                        DataBase.itemSlot2 = aux;
                    }
                }
                break;
        }

    }

    /// <summary>
    /// Sells items 2, 3 and 5 and puts the bought item straight into the selected slot. Items 0 and
    /// 1 do nothing, and other values have no case.
    /// </summary>
    public void BuyItem(int item)
    {
        switch (item)
        {
            case 0:
                break;
            case 1:
                break;

            case 2:
                // Example: with 9000 ash, buying item 2 passes (9000 >= 8000) and leaves 1000 ash.
                // With 9000 ash, buying item 3 fails (9000 < 10000), nothing changes and the
                // button stays. An owned item is never charged twice.
                if (DataBase.ash >= prices[item] && !DataBase.boughtItem[item])
                {
                    // The lookup runs before any ash is taken. If no active object named
                    // MusicManager is found, Find returns null, this line throws, and nothing is
                    // bought.
                    GameObject.Find("MusicManager").GetComponent<MusicManager>().BuyAlly();
                    DataBase.ash = DataBase.ash - prices[item];
                    DataBase.boughtItem[item] = true;
                    // Writes into the selected slot without the swap checks Item uses, since Item
                    // never places an unowned item. The slot's previous item leaves the loadout.
                    // If no slot is selected, the item is owned but placed nowhere.
                    if (slot1)
                    {

                        DataBase.itemSlot1 = item;
                        imageSlot1.sprite = items[item];
                    }
                    if (slot2)
                    {
                        DataBase.itemSlot2 = item;
                        imageSlot2.sprite = items[item];
                    }
                    if (slot3)
                    {

                        DataBase.itemSlot3 = item;
                        imageSlot3.sprite = items[item];
                    }
                    // Only the buy button is hidden; the description stays as it was.
                    buyFireBomb.SetActive(false);
                }
                break;

            // Same purchase flow as item 2, at price 10000.
            case 3:
                if (DataBase.ash >= prices[item] && !DataBase.boughtItem[item])
                {
                    GameObject.Find("MusicManager").GetComponent<MusicManager>().BuyAlly();
                    DataBase.ash = DataBase.ash - prices[item];
                    DataBase.boughtItem[item] = true;
                    if (slot1)
                    {

                        DataBase.itemSlot1 = item;
                        imageSlot1.sprite = items[item];
                    }
                    if (slot2)
                    {
                        DataBase.itemSlot2 = item;
                        imageSlot2.sprite = items[item];
                    }
                    if (slot3)
                    {

                        DataBase.itemSlot3 = item;
                        imageSlot3.sprite = items[item];
                    }
                    buyDaggers.SetActive(false);
                }
                break;

            // Same purchase flow as item 2, at price 12000.
            case 5:
                if (DataBase.ash >= prices[item] && !DataBase.boughtItem[item])
                {
                    GameObject.Find("MusicManager").GetComponent<MusicManager>().BuyAlly();
                    DataBase.ash = DataBase.ash - prices[item];
                    DataBase.boughtItem[item] = true;
                    if (slot1)
                    {

                        DataBase.itemSlot1 = item;
                        imageSlot1.sprite = items[item];
                    }
                    if (slot2)
                    {
                        DataBase.itemSlot2 = item;
                        imageSlot2.sprite = items[item];
                    }
                    if (slot3)
                    {

                        DataBase.itemSlot3 = item;
                        imageSlot3.sprite = items[item];
                    }
                    buyPosionFlask.SetActive(false);
                }
                break;
        }
    }
}

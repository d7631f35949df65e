// The start of the items menu. It does Unity's part and no more: sets DataBase from NAME=VALUE
// arguments as the rest of the game would leave it, builds the scene, calls Start and runs a frame
// (Update) after each command read from standard input, and passes on the buttons' clicks.
using System;
using System.Linq;
using UnityEngine;

const string Commands = "commands: slot N | item N | buy N | menu off | menu on | set NAME=VALUE";

foreach (string argument in args)
{
    if (!Set(argument))
    {
        Console.WriteLine("unknown DataBase field: " + argument);
        return 1;
    }
}

ItemsMenuScene scene = new ItemsMenuScene();
ItemsController menu = scene.menu;
menu.gameObject.SendMessage("Start");
Frame();

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', 2, StringSplitOptions.TrimEntries);
    // As in Unity, an exception thrown by a script is printed and the game goes on.
    try
    {
        switch (words[0], words.Length == 2 ? words[1] : "")
        {
            case ("slot", "1"): menu.ButtonSlot1(); break;
            case ("slot", "2"): menu.ButtonSlot2(); break;
            case ("slot", "3"): menu.ButtonSlot3(); break;
            case ("item", string number) when int.TryParse(number, out int item): menu.Item(item); break;
            case ("buy", string number) when int.TryParse(number, out int item): menu.BuyItem(item); break;
            case ("menu", "off"): menu.mItems.SetActive(false); break;
            case ("menu", "on"): menu.mItems.SetActive(true); break;
            case ("set", string assignment) when Set(assignment): break;
            default:
                Console.WriteLine(Commands);
                continue;
        }
        Frame();
    }
    catch (Exception e)
    {
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
}
return 0;

// Runs one frame and prints the menu on one line; * marks the selected slot.
void Frame()
{
    menu.gameObject.SendMessage("Update");
    GameObject[] buttons = { menu.buyFireBomb, menu.buyDaggers, menu.buyPosionFlask };
    string open = string.Join(",", buttons.Where(b => b.activeSelf).Select(b => b.name));
    Console.WriteLine(
        "slots: " + Slot(menu.imageSlot1.sprite, menu.itemSelec1) + " " + Slot(menu.imageSlot2.sprite, menu.itemSelec2) + " " + Slot(menu.imageSlot3.sprite, menu.itemSelec3)
        + " | text: " + Name(menu.itemText.sprite)
        + " | buy: " + (open == "" ? "none" : open)
        + " | ash=" + DataBase.ash + " itemSlot=" + DataBase.itemSlot1 + "," + DataBase.itemSlot2 + "," + DataBase.itemSlot3
        + " boughtItem=" + (DataBase.boughtItem == null ? "none" : string.Join(",", DataBase.boughtItem)));
}

static string Slot(Sprite sprite, GameObject selector) => Name(sprite) + (selector.activeSelf ? "*" : "");

static string Name(Sprite sprite) => sprite == null ? "none" : sprite.name;

// Sets one DataBase field from NAME=VALUE; boughtItem takes a comma list of true/false.
static bool Set(string assignment)
{
    string[] parts = assignment.Split('=', 2);
    System.Reflection.FieldInfo field = parts.Length == 2 ? typeof(DataBase).GetField(parts[0]) : null;
    if (field == null)
    {
        return false;
    }
    field.SetValue(null, field.FieldType == typeof(bool[])
        ? Array.ConvertAll(parts[1].Split(','), bool.Parse)
        : Convert.ChangeType(parts[1], field.FieldType));
    return true;
}

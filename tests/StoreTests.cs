/*
 * Drives a store keeper in a new game from the greeting through buying to the goodbye. OpenStore
 * builds the store panel and places a keeper, then returns it; Greet walks the player in and
 * submits. Choose only selects an answer in the open box, so the next Submit tap acts on it.
 * Message reads the box's current text, which is why checks follow Host.Run waits. The last tests
 * cover a keeper away from the store location and RollStock on its own.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class StoreTests : GameTest
{
    // A new game with 100 gold, a store stocking Shottor Sword (50), Hunter Trident (120) and Lich Knife,
    // and a second store at location 4, away from the store location.
    static GameObject OpenStore(int location = 1)
    {
        NewGame();
        MotherBrain.Money = 100;
        // Weapons 1, 15 and 26 become the stock in this order, matching Stock0 to Stock2.
        MotherBrain.StoreInventory.AddRange(new[] { 1, 15, 26 }.Select(Switchboard.GetWeapon));
        GameObject panel = Program.Child(Find("Canvas"), "Store");
        // The stock slots are made before Info, so GetChild(i) returns Stock i.
        for (int i = 0; i < 3; i++)
        {
            Program.Child(Program.Child(panel, "Stock" + i), "Label").AddComponent<Text>();
            panel.transform.GetChild(i).gameObject.AddComponent<EventTrigger>();
        }
        GameObject info = Program.Child(panel, "Info");
        Program.Child(info, "Text").AddComponent<Text>();
        Program.Child(info, "Cost").AddComponent<Text>();
        // The panel starts hidden; answering Yes at the greeting is expected to show it.
        panel.SetActive(false);

        // The extra keeper at location 4 is made before the tested one.
        StoreAt(4);
        GameObject store = StoreAt(location);
        Host.Frame();
        return store;
    }

    static GameObject StoreAt(int location)
    {
        GameObject store = new GameObject("Courtney");
        store.AddComponent<Store>().locationNumber = location;
        store.AddComponent<BoxCollider>().isTrigger = true;
        // The Armature/Root/Spine chain is where the stock models are hung, as the first test
        // checks.
        Child(Child(Child(store, "Armature"), "Root"), "Spine");
        return store;
    }

    static void Choose(string path) => EventSystem.current.SetSelectedGameObject(Find("Dialogue-Box(Clone)").transform.Find(path).gameObject);

    static string Message => TextOf("Dialogue-Box(Clone)", "Message");

    /// <summary>
    /// The one second after Submit gives the greeting time to show in the box.
    /// </summary>
    static void Greet(GameObject store)
    {
        Enter(store, Find("Player"));
        Host.Tap("Submit");
        Host.Run(1);
    }

    [Fact]
    public void BuyingAStockedWeaponTakesTheMoneyAndAddsIt()
    {
        GameObject store = OpenStore();
        // Each stocked weapon appears as a clone under the keeper's spine, in stock order.
        Assert.Equal(new[] { "Shottor Sword(Clone)", "Hunter Trident(Clone)", "Lich Knife(Clone)" }, store.transform.Find("Armature/Root/Spine").Cast<Transform>().Select(t => t.name));
        Greet(store);
        Assert.Equal("Courtney", TextOf("Dialogue-Box(Clone)", "Name/Label"));
        Assert.Equal(Store.greeting, Message);
        // No is selected first, so a bare Submit declines.
        Assert.Equal("No", EventSystem.current.currentSelectedGameObject.name);

        Choose("Answers/Yes");
        Host.Tap("Submit");
        Assert.True(Find("Canvas").transform.Find("Store").gameObject.activeSelf);
        Assert.Equal("Hunter Trident", TextOf("Stock1", "Label"));
        // Stock0 is selected first, so the info panel shows the Shottor Sword's Broadsword text
        // and its 50$ cost.
        Assert.StartsWith("[Broadsword]\n", TextOf("Info", "Text"));
        Assert.Equal("Cost 50$", TextOf("Info", "Cost"));

        Host.Tap("Submit");
        Host.Run(1);
        // Submitting on a stock item brings up the offer, with only one dialogue box under the
        // Canvas.
        Assert.Single(Find("Canvas").transform.Cast<Transform>(), t => t.name == "Dialogue-Box(Clone)");
        Assert.Equal(Store.offer, Message);
        Choose("Answers/Yes");
        Host.Tap("Submit");
        // Yes pays 50 of the 100 and appends the sword to the equip inventory.
        Assert.Equal(50, MotherBrain.Money);
        Assert.Equal("Shottor Sword", MotherBrain.EquipInventory.Last().GetSafeName());

        Host.Run(1);
        Assert.Equal(Store.pleasedGoodbye, Message);
        Host.Tap("Submit");
        Host.Frame();
        // The last Submit closes both the store panel and the dialogue.
        Assert.Null(Find("Store"));
        Assert.Null(Find("Dialogue-Box(Clone)"));
    }

    [Fact]
    public void BuyingNeedsEnoughMoneyAndDecliningSaysTheAngryGoodbye()
    {
        GameObject store = OpenStore();
        Greet(store);
        Choose("Answers/Yes");
        Host.Tap("Submit");
        // With Stock2 chosen, the purchase is expected to be refused at 100 gold: the money, the
        // single starting weapon and the offer text all stay as they were.
        SubmitOn(Find("Stock2"));
        Host.Run(1);

        Choose("Answers/Yes");
        Host.Tap("Submit");
        Assert.Equal(Store.offer, Message);
        Assert.Equal(100, MotherBrain.Money);
        Assert.Single(MotherBrain.EquipInventory);

        Choose("Answers/No");
        Host.Tap("Submit");
        Host.Run(1);
        Assert.Equal(Store.angryGoodbye, Message);
    }

    [Fact]
    public void NoAtTheGreetingSaysGoodbyeAndGivesMovementBack()
    {
        GameObject store = OpenStore();
        GameObject player = Find("Player");
        Greet(store);
        // With No selected by default, this Submit declines the greeting.
        Host.Tap("Submit");
        Host.Run(1);
        Assert.Equal(Store.pleasedGoodbye, Message);

        Host.SetAxis("Vertical", 1);
        Vector3 start = player.transform.position;
        // Closing the goodbye with Vertical held lets the player move again within three frames.
        Host.Tap("Submit");
        Host.Frames(3);
        Assert.Null(Find("Dialogue-Box(Clone)"));
        Assert.True(player.transform.position.z > start.z);
    }

    [Fact]
    public void AStoreAwayFromTheStoreLocationIsRemoved()
    {
        // Location 2 matches neither keeper, so no Courtney is left at all.
        OpenStore(2);
        Assert.Null(Find("Courtney"));
    }

    [Fact]
    public void RollStockPicksThreeWeaponsNeverAUniqueOne()
    {
        // Two hundred rolls give the random pick many chances to let a unique weapon or item 0 in;
        // each roll must yield exactly three.
        for (int roll = 0; roll < 200; roll++)
        {
            Store.RollStock();
            Assert.Equal(3, MotherBrain.StoreInventory.Count);
            Assert.DoesNotContain(MotherBrain.StoreInventory, w => Store.UNIQUE_WEAPONS.Contains(w.GetItemID()) || w.GetItemID() == 0);
        }
    }
}

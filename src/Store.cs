/*
 * Runs a shopkeeper who sells three weapons from a shared inventory, and it exists only at the
 * matching store location. RollStock fills MotherBrain.StoreInventory with three random weapons.
 * Start copies those into a local stock list, labels the panel's first three buttons and hangs
 * each weapon's model on the character's back. Pressing Submit inside the trigger freezes the
 * player and opens a greeting. Each answer button calls ClearCurrentDialogue with a WaitingTo
 * value, which destroys the box and lets FollowupTask open the panel, buy, say goodbye or leave.
 * currentDialogue, dialogueText, confirmButton, stockIndex and currentMood carry state between
 * these steps, and each new box overwrites the references held in them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Store : MonoBehaviour {
    // Sets the location of this store. The store is removed when it doesn't match MotherBrain's store location.
    public int locationNumber;

    // Weapons that the store never stocks
    public static int[] UNIQUE_WEAPONS = {13, 27, 35, 40, 41};

    // These are the greetings and lines this character has.
    public const string storeName = "Courtney";
    public const string greeting = "Hello again. Care to see what I'm selling today?";
    public const string offer = "Would you like to buy that?";
    public const string angryGoodbye = "Okay then....";
    public const string pleasedGoodbye = "Thank you! Please come again!";

    public enum Moods { Neutral, Pleased, Angry };
    public enum WaitingTo { Nothing, Show, Purchase, SayGoodbye, Leave }

    /// <summary>
    /// Local offset under the Spine bone where LoadWeapon places each stocked weapon's model.
    /// </summary>
    public Vector3 backpackCenter = new Vector3(0.0f, 0.5f, -0.32f);

    /// <summary>
    /// True only while the player is inside this object's trigger collider. BeginInteraction clears
    /// it, so another conversation needs the player to leave the trigger and enter it again.
    /// </summary>
    bool usable;

    /// <summary>
    /// Holds clones of the three MotherBrain.StoreInventory entries, indexed the same way as the
    /// panel's first three buttons.
    /// </summary>
    List<SafeWeapon> stock = new List<SafeWeapon>();

    GameObject canvas;
    GameObject storePanel;
    GameObject currentDialogue;

    Selectable confirmButton;

    Text dialogueText;

    AudioSource bb;

    List<Text> buttonTexts = new List<Text>();
    /// <summary>
    /// Set by PurchaseEquip and never cleared in this class. When it is true, leaving the shop also
    /// sends a gold-count message.
    /// </summary>
    bool completedTransaction;
    /// <summary>
    /// Sibling index of the stock button selected most recently. The accept check and PurchaseEquip
    /// both read it.
    /// </summary>
    int stockIndex;

    Text infoText;
    Text costText;

    /// <summary>
    /// Starts as Neutral and persists between conversations. After a decline it stays Angry until a
    /// later purchase sets Pleased, so even a plain "No thanks" then ends with the angry goodbye.
    /// </summary>
    Moods currentMood;

    void Awake() {
        // Any store whose locationNumber differs from MotherBrain.StoreLocation removes its whole
        // object as it wakes.
        if (MotherBrain.StoreLocation != locationNumber) {
            Destroy(transform.gameObject);
        }
    }

    // Use this for initialization
    void Start () {
        canvas = GameObject.Find("Canvas");
        storePanel = canvas.transform.Find("Store").gameObject;

        // The Store panel's first three children must be the stock buttons, in stock order,
        // because their sibling index later selects the weapon.
        for (int i = 0; i < 3; i++) {
            EventTrigger stockButton = storePanel.transform.GetChild(i).GetComponent<EventTrigger>();
            StockButtonCallback(stockButton);
            buttonTexts.Add(storePanel.transform.GetChild(i).GetChild(0).GetComponent<Text>());
        }
        infoText = storePanel.transform.Find("Info").GetChild(0).GetComponent<Text>();
        costText = storePanel.transform.Find("Info").GetChild(1).GetComponent<Text>();

        // Must run after buttonTexts is filled, because LoadStock writes each weapon name into it.
        LoadStock();

        bb = Boombox.instance.GetComponent<AudioSource>();
    }

    private void OnTriggerEnter(Collider other) {
        if (other.CompareTag("Player")) {
            usable = true;
        }
    }

    private void OnTriggerExit(Collider other) {
        if (other.CompareTag("Player")) {
            usable = false;
        }
    }

    // Update is called once per frame
    void Update() {
        if (Input.GetButtonUp("Submit") && usable && !MotherBrain.Paused) {

            BeginInteraction();
            // DisplayQuestionBox wires handlers by matching this exact string. For the greeting,
            // yes opens the panel and no goes to SayGoodbye.
            DisplayQuestionBox(greeting, "No thanks", "Yes");
        }
    }

    /// <summary>
    /// Draws three weapon ids independently, so the same weapon can be stocked more than once.
    /// Random.Range with int arguments excludes its upper bound, so ids run from 1 to 46.
    /// </summary>
    public static void RollStock() {
        MotherBrain.StoreInventory.Clear();
        for (int i = 0; i < 3; i++) {
            int pick = Random.Range(1, 47);
            for (int k = 0; k < UNIQUE_WEAPONS.Length; k++) {
                if (pick == UNIQUE_WEAPONS[k]) {
                    // A unique roll is shifted down by two: 13 becomes 11, 27 becomes 25, 35
                    // becomes 33, 40 becomes 38 and 41 becomes 39. None of these results is itself
                    // unique.
                    pick -= 2;
                }
            }
            Debug.Log("Store stock pick " + pick);
            SafeWeapon stockPick = Switchboard.GetWeapon(pick);
            if (stockPick != null) {
                MotherBrain.StoreInventory.Add(stockPick);
            } else {
                Debug.LogError("Couldn't get stock pick from Switchboard!");
            }
        }
    }

    /// <summary>
    /// Requires MotherBrain.StoreInventory to hold at least three entries, normally put there by
    /// RollStock; otherwise the indexing throws.
    /// </summary>
    void LoadStock() {
        if (stock == null) {
            stock = new List<SafeWeapon>();
        }
        if (stock.Count != 0) {
            stock.Clear();
        }
        for (int i = 0; i < 3; i++) {
            // The stock list keeps a clone, while the name below is read from the shared entry.
            stock.Add(ObjectCopier.Clone<SafeWeapon>(MotherBrain.StoreInventory[i]));

            string itemName = MotherBrain.StoreInventory[i].GetSafeName();
            // The weapon's name is also its prefab name under Resources/Weapons.
            LoadWeapon(itemName);

            buttonTexts[i].text = itemName;
        }
    }

    /// <summary>
    /// Builds the slot's info text: a bracketed type line, then " * " and the element name before
    /// the description (only when the element is not None), then Damage and Max Sharp lines. The
    /// cost appears as, for example, "Cost 50$".
    /// </summary>
    void InfoDisplayUpdate(int s) {
        infoText.text = "[" + stock[s].GetWpnType().ToString() + "]\n";
        if (stock[s].GetEqpElement() != SafeWorld.Elements.None) {
            infoText.text += " * " + stock[s].GetEqpElement().ToString() + "   ";
        }
        infoText.text += stock[s].GetDescription() + "\n";
        infoText.text += "Damage " + stock[s].GetWpnDamage() + "\n";
        infoText.text += "Max Sharp " + stock[s].GetWpnMaxSharp();

        costText.text = "Cost " + stock[s].GetItemCost() + "$";
    }

    void LoadWeapon(string wpnName) {
        // Hangs the model on this character's Armature/Root/Spine bone, so that hierarchy must
        // exist.
        Transform backpack = transform.Find("Armature").Find("Root").Find("Spine");

        GameObject original = (GameObject)Resources.Load("Weapons/" + wpnName);

        GameObject equippedWeapon = Instantiate(original, backpack);
        equippedWeapon.transform.localPosition = backpackCenter;

        // Each model gets its own random spin about its local z axis, between 1 and 360 degrees.
        float randomRot = Random.Range(1f, 360f);
        Debug.Log("Weapon rotation roll " + randomRot);
        equippedWeapon.transform.Rotate(0, 0, randomRot);

        // The weapon's first child is taken as its hitbox and is deactivated on the displayed
        // model.
        GameObject hitbox = equippedWeapon.transform.GetChild(0).gameObject;
        hitbox.SetActive(false);
    }

    /// <summary>
    /// Clearing usable stops Update from opening a second greeting during this conversation.
    /// Movement stays off until HidePanel.
    /// </summary>
    void BeginInteraction() {
        usable = false;
        GameObject playerObj = SafeWorld.FindPlayer();
        CharacterControl player = playerObj.GetComponent<CharacterControl>();
        player.SetAllowMovement(false);
        player.StopMovement();
    }

    /// <summary>
    /// Opens a one-button message box. Confirm stays non-interactable until AnimateText finishes
    /// typing, and its Submit then goes through DialogueConfirmCallback.
    /// </summary>
    void DisplayDialogueBox(string message) {
        currentDialogue = Instantiate(SafeWorld.DialogueBoxPrefab(), canvas.transform);
        confirmButton = currentDialogue.transform.Find("Confirm").GetComponent<Selectable>();
        confirmButton.interactable = false;
        currentDialogue.transform.Find("Answers").gameObject.SetActive(false);
        currentDialogue.transform.Find("Name").GetChild(0).GetComponent<Text>().text = storeName;
        dialogueText = currentDialogue.transform.Find("Message").GetComponent<Text>();
        dialogueText.text = message;
        StartCoroutine(AnimateText(message));

        EventTrigger dialogueEventTrigger = currentDialogue.transform.Find("Confirm").GetComponent<EventTrigger>();
        DialogueConfirmCallback(dialogueEventTrigger);

        currentDialogue.transform.Find("Confirm").GetComponent<Animator>().SetTrigger("OpacityFade");
        EventSystem.current.SetSelectedGameObject(currentDialogue.transform.Find("Confirm").gameObject);
    }

    void DisplayQuestionBox(string question, string answerNo, string answerYes) {
        currentDialogue = Instantiate(SafeWorld.DialogueBoxPrefab(), canvas.transform);
        confirmButton = currentDialogue.transform.Find("Confirm").GetComponent<Selectable>();
        // With Confirm inactive, AnimateText skips enabling it, so only the two answer buttons
        // respond.
        confirmButton.gameObject.SetActive(false);
        currentDialogue.transform.Find("Name").GetChild(0).GetComponent<Text>().text = storeName;
        dialogueText = currentDialogue.transform.Find("Message").GetComponent<Text>();
        dialogueText.text = string.Empty;
        StartCoroutine(AnimateText(question));

        currentDialogue.transform.Find("Answers").GetChild(0).GetChild(0).GetComponent<Text>().text = answerYes;
        EventTrigger dialogueEventTriggerYes = currentDialogue.transform.Find("Answers").GetChild(0).GetComponent<EventTrigger>();
        // Handlers are chosen by comparing the question with the constants. Any other question
        // gets button labels but no Submit handlers.
        if (question == greeting) {
            QuestionYesCallback(dialogueEventTriggerYes);
        } else if (question == offer) {
            QuestionAcceptCallback(dialogueEventTriggerYes);
        }

        currentDialogue.transform.Find("Answers").GetChild(1).GetChild(0).GetComponent<Text>().text = answerNo;
        EventTrigger dialogueEventTriggerNo = currentDialogue.transform.Find("Answers").GetChild(1).GetComponent<EventTrigger>();
        if (question == greeting) {
            QuestionNoCallback(dialogueEventTriggerNo);
        } else if (question == offer) {
            QuestionDeclineCallback(dialogueEventTriggerNo);
        }

        // Answers child 1 is the no/cancel button, so it is selected by default.
        EventSystem.current.SetSelectedGameObject(currentDialogue.transform.Find("Answers").GetChild(1).gameObject);
    }

    /// <summary>
    /// Stopping coroutines before FollowupTask halts the old typing animation. Without this, it
    /// would keep writing into dialogueText once that points at the next box. The next box's
    /// animation starts afterwards, so it is not stopped.
    /// </summary>
    public void ClearCurrentDialogue(WaitingTo followup) {
        bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.SelectLight), 1.0f);
        Destroy(currentDialogue.gameObject);
        currentDialogue = null;
        StopAllCoroutines();

        FollowupTask(followup);
    }

    void FollowupTask(WaitingTo task) {
        if (task == WaitingTo.Leave) {
            HidePanel(completedTransaction);
        } else if (task == WaitingTo.SayGoodbye) {
            SayGoodbye();
        } else if (task == WaitingTo.Show) {
            ShowPanel();
        } else if (task == WaitingTo.Purchase) {
            PurchaseEquip();
        }
    }

    /// <summary>
    /// Affordability is checked in QuestionAcceptCallback before this runs; this method only
    /// subtracts. The inventory receives the ObjectCopier.Clone result rather than the stock entry,
    /// and the weapon remains in stock.
    /// </summary>
    void PurchaseEquip() {
        int cash = MotherBrain.Money;
        cash -= stock[stockIndex].GetItemCost();
        MotherBrain.Money = cash;
        MessageBrain.PlaceNewOrder(MotherBrain.Money.ToString(), (int)MessageBrain.MessageTypes.GoldCount);

        SafeWeapon added = ObjectCopier.Clone(stock[stockIndex]);
        MotherBrain.EquipInventory.Add(added);
        completedTransaction = true;

        DisplayDialogueBox(pleasedGoodbye);
    }

    void SayGoodbye() {
        if (currentMood == Moods.Angry) {
            DisplayDialogueBox(angryGoodbye);
        } else {
            DisplayDialogueBox(pleasedGoodbye);
        }
    }

    void ShowPanel() {
        storePanel.SetActive(true);
        EventSystem.current.SetSelectedGameObject(storePanel.transform.GetChild(0).gameObject);
    }

    /// <summary>
    /// Restores the movement that BeginInteraction disabled. After a purchase, it sends a GoldCount
    /// message with an empty string.
    /// </summary>
    public void HidePanel(bool coinMessage) {
        storePanel.SetActive(false);
        SafeWorld.FindPlayer().GetComponent<CharacterControl>().SetAllowMovement(true);
        if (coinMessage) {
            MessageBrain.PlaceNewOrder(string.Empty, (int)MessageBrain.MessageTypes.GoldCount);
        }
    }

    /// <summary>
    /// Types msg one character per step, with n running from 0 to msg.Length. A 13-character line
    /// like "Okay then...." therefore takes 14 steps of at least 0.01 seconds each, and the last
    /// step shows the whole line. Only then is Confirm enabled, and only if it is active.
    /// </summary>
    IEnumerator AnimateText(string msg) {
        for (int n = 0; n < msg.Length + 1; n++) {
            dialogueText.text = msg.Substring(0, n);
            yield return new WaitForSeconds(0.01f);
        }
        if (confirmButton.isActiveAndEnabled) {
            confirmButton.interactable = true;
        }
        yield return null;
    }

    /***************/
    /* Callbacks   */

    // DIALOGUE
    void DialogueConfirmCallback(EventTrigger trigger) {
        EventTrigger.Entry Submit = new EventTrigger.Entry();
        Submit.eventID = EventTriggerType.Submit;
        Submit.callback.AddListener((eventData) => {
            // Compares the displayed text, which is complete once Confirm becomes interactable. A
            // goodbye line leads to Leave; any other message leads to SayGoodbye.
            if (currentDialogue.transform.Find("Message").GetComponent<Text>().text == angryGoodbye || currentDialogue.transform.Find("Message").GetComponent<Text>().text == pleasedGoodbye) {
                ClearCurrentDialogue(WaitingTo.Leave);
            } else {
                ClearCurrentDialogue(WaitingTo.SayGoodbye);
            }
        });
        trigger.triggers.Add(Submit);

        EventTrigger.Entry suppress = new EventTrigger.Entry();
        suppress.eventID = EventTriggerType.Select;
        suppress.callback.AddListener((eventData) => { });
        trigger.triggers.Add(suppress);
    }

    void QuestionYesCallback(EventTrigger trigger) {
        EventTrigger.Entry Submit = new EventTrigger.Entry();
        Submit.eventID = EventTriggerType.Submit;
        Submit.callback.AddListener((eventData) => {
            ClearCurrentDialogue(WaitingTo.Show);
        });
        trigger.triggers.Add(Submit);

        EventTrigger.Entry suppress = new EventTrigger.Entry();
        suppress.eventID = EventTriggerType.Select;
        suppress.callback.AddListener((eventData) => { });
        trigger.triggers.Add(suppress);
    }

    void QuestionAcceptCallback(EventTrigger trigger) {
        EventTrigger.Entry Submit = new EventTrigger.Entry();
        Submit.eventID = EventTriggerType.Submit;
        Submit.callback.AddListener((eventData) => {
            // If Money is below the cost, nothing happens and the offer box stays open.
            if (MotherBrain.Money >= stock[stockIndex].GetItemCost()) {
                currentMood = Moods.Pleased;
                ClearCurrentDialogue(WaitingTo.Purchase);
            }
        });
        trigger.triggers.Add(Submit);

        EventTrigger.Entry suppress = new EventTrigger.Entry();
        suppress.eventID = EventTriggerType.Select;
        suppress.callback.AddListener((eventData) => { });
        trigger.triggers.Add(suppress);
    }

    void QuestionNoCallback(EventTrigger trigger) {
        EventTrigger.Entry Submit = new EventTrigger.Entry();
        Submit.eventID = EventTriggerType.Submit;
        Submit.callback.AddListener((eventData) => {
            ClearCurrentDialogue(WaitingTo.SayGoodbye);
        });
        trigger.triggers.Add(Submit);

        EventTrigger.Entry suppress = new EventTrigger.Entry();
        suppress.eventID = EventTriggerType.Select;
        suppress.callback.AddListener((eventData) => { });
        trigger.triggers.Add(suppress);
    }

    void QuestionDeclineCallback(EventTrigger trigger) {
        EventTrigger.Entry Submit = new EventTrigger.Entry();
        Submit.eventID = EventTriggerType.Submit;
        Submit.callback.AddListener((eventData) => {
            // Declining sets Angry, which SayGoodbye turns into the angry goodbye.
            currentMood = Moods.Angry;
            ClearCurrentDialogue(WaitingTo.SayGoodbye);
        });
        trigger.triggers.Add(Submit);

        EventTrigger.Entry suppress = new EventTrigger.Entry();
        suppress.eventID = EventTriggerType.Select;
        suppress.callback.AddListener((eventData) => { });
        trigger.triggers.Add(suppress);
    }

    // STOCK BUTTONS
    void StockButtonCallback(EventTrigger trigger) {
        // Submit opens the offer for the slot already held in stockIndex, since a button is
        // selected before it can be submitted. It also refreshes the gold display.
        EventTrigger.Entry Submit = new EventTrigger.Entry();
        Submit.eventID = EventTriggerType.Submit;
        Submit.callback.AddListener((eventData) => {
            DisplayQuestionBox(offer, "Cancel", "Confirm");
            MessageBrain.PlaceNewOrder(MotherBrain.Money.ToString(), (int)MessageBrain.MessageTypes.GoldCount);
        });
        trigger.triggers.Add(Submit);

        EventTrigger.Entry Select = new EventTrigger.Entry();
        Select.eventID = EventTriggerType.Select;
        Select.callback.AddListener((eventData) => {
            // Sibling index 0, 1 or 2 maps the button directly to its stock slot.
            int s = trigger.transform.GetSiblingIndex();
            InfoDisplayUpdate(s);
            stockIndex = s;
            MessageBrain.PlaceNewOrder(MotherBrain.Money.ToString(), (int)MessageBrain.MessageTypes.GoldCount);
        });
        trigger.triggers.Add(Select);
    }
}

/*
 * Lists the weapons in MotherBrain.EquipInventory as stacked slot objects, shows details of the
 * selected one, and on exit equips it to the lead party member if its weight allows. Start syncs
 * sharpness and builds the list. After that, each slot's Select trigger runs FocusEquip, which
 * sets the shared focusIndex, redraws the info panel and scrolls the container, while Cancel jumps
 * to the exit button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class EquipMenuSimple : MonoBehaviour {

    public Text infoName;
    public Text infoMain;
    public Text infoCarry;
    // These two UI objects represent the container for the slots, holding swords/armor/etc that are brought as equipment
    public GameObject container;
    private RectTransform containerRt;

    /// <summary>
    /// The row pitch used to place and to scroll the slots is the sum of these two, 64 with these
    /// defaults.
    /// </summary>
    [SerializeField] private float menuSlotHeight = 60;
    [SerializeField] private float menuSlotMargin = 4;

    private AudioSource boombox;

    private int focusIndex;

    /// <summary>
    /// Names shown in the slots, indexed the same as EquipInventory and the container's children.
    /// </summary>
    private List<string> menuSlots = new List<string>();

    private void Awake() {
        boombox = Boombox.instance.GetComponent<AudioSource>();
        containerRt = container.GetComponent<RectTransform>();
    }

    private void Start() {
        // The hand holds a clone of an inventory entry, so its sharpness is copied back to the
        // entry at EquipIndex before anything reads it.
        int equippedItemSharpness = MotherBrain.Party[0].CopyHandOne().GetWpnSharp();
        
        MotherBrain.EquipInventory[MotherBrain.EquipIndex].SetSharp(equippedItemSharpness);
        UpdateCarryDisplay();
        RebuildEquipMenu();
    }

    private void Update() {

    }

    private void RebuildEquipMenu() {
        List<string> source = MakeMenuSource();

        if (menuSlots.Count > 0) {
            Debug.Log("Found old menu slots");
            menuSlots.Clear();
        }
        for (int i = 0; i < source.Count; ++i) {
            // The name is added before its slot object is made, because MakeSlotGameObject reads
            // menuSlots[index].
            menuSlots.Add(source[i]);
            MakeSlotGameObject(i);
        }

        // Setup OnClick and OnSelect and other event triggers per slot
        for (int i = 0; i < source.Count; ++i) {
            // Assumes child i of the container is the slot made for entry i, so the container must
            // hold no other children ahead of them.
            EventTrigger trigger = container.transform.GetChild(i).GetComponent<EventTrigger>();
            SetUpSlotEventTrigger(trigger);
        }

        int current = MotherBrain.EquipIndex;
        // This runs after the triggers exist because selecting the slot raises its Select event,
        // which runs FocusEquip for the equipped entry and fills the info panel.
        EventSystem.current.SetSelectedGameObject(container.transform.GetChild(current).gameObject);
    }

    private void MakeSlotGameObject(int index) {
        GameObject obj = Instantiate(GetMenuSlotPrefab(), container.transform);
        obj.name = index.ToString();
        RectTransform rt = obj.GetComponent<RectTransform>();
        rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, menuSlotHeight);
        // Rows stack downward by height plus margin; with 60 and 4, index 3 sits at y = -192.
        Vector2 pos = new Vector2(0, -(index * (rt.rect.height + menuSlotMargin)));
        rt.anchoredPosition = pos;
        Text text = obj.GetComponentInChildren<Text>();
        text.text = menuSlots[index];
    }

    private void FocusEquip(int index) {

        focusIndex = index;
        MotherBrain.EquipIndex = index;

        UpdateInfoPanel();

        // Moves the container up by the focused slot's own offset so that slot lands at the
        // container's anchor; index 3 gives y = 192, cancelling its -192.
        Vector2 newPos = new Vector2(containerRt.anchoredPosition.x, index * (menuSlotHeight + menuSlotMargin));
        containerRt.anchoredPosition = newPos;
        boombox.PlayOneShot(Boombox.SampleBank(Boombox.Samples.SelectLight));
    }

    private void UpdateCarryDisplay() {
        string carryText = "STR " + MotherBrain.Party[0].CopyEntStats()[0].GetStatFinalVal();
        infoCarry.text = carryText;
    }

    private void UpdateInfoPanel() {
        SafeWeapon w = MotherBrain.EquipInventory[focusIndex];
        infoName.text = w.GetSafeName();
        string result = FormatMainInfoText(w);
        infoMain.text = result;
    }

    private string FormatMainInfoText(SafeWeapon equip) {
        string result = "[" + equip.GetWpnType().ToString() + "]";
        if (equip.GetEqpElement() != SafeWorld.Elements.None)
            result += "  * " + equip.GetEqpElement().ToString();
        result += "\nWeight " + equip.GetEqpWeight().ToString();
        result += "\n" + equip.GetDescription();
        result += "\nDamage " + equip.GetWpnDamage().ToString();
        result += "\nSharp " + equip.GetWpnSharp().ToString() + " / " + equip.GetWpnMaxSharp().ToString();
        return result;
    }

    private List<string> MakeMenuSource() {
        List<string> weaponNames = new List<string>();
        foreach (SafeWeapon w in MotherBrain.EquipInventory) {
            weaponNames.Add(w.GetSafeName());
        }
        return weaponNames;
    }

    private GameObject GetMenuSlotPrefab() {
        return Resources.Load("UI/Menu-Slot") as GameObject;
    }

    private void SetUpSlotEventTrigger(EventTrigger trigger) {
        // Cancel moves the selection to the 'ExitButton'
        EventTrigger.Entry cancelEntry = new EventTrigger.Entry();
        cancelEntry.eventID = EventTriggerType.Cancel;
        cancelEntry.callback.AddListener((eventData) => SelectExitButton());
        trigger.triggers.Add(cancelEntry);

        // Assign FocusEquip to menu items based on their location within the container
        EventTrigger.Entry selectEntry = new EventTrigger.Entry();
        selectEntry.eventID = EventTriggerType.Select;
        // The sibling index is read when the event fires, giving the slot's position in the
        // container at that moment.
        selectEntry.callback.AddListener((eventData) =>
        FocusEquip(trigger.transform.GetSiblingIndex()));
        trigger.triggers.Add(selectEntry);
    }

    private void SelectExitButton() {
        boombox.PlayOneShot(Boombox.SampleBank(Boombox.Samples.ConfirmShort));
        EventSystem.current.SetSelectedGameObject(GameObject.Find("ExitButton"));
    }

    public void ExitMenu() {
        // Equips only when weight is at most the first stat, else the menu stays open; the hand
        // gets a clone, not the inventory entry itself.
        if (MotherBrain.EquipInventory[focusIndex].GetEqpWeight() <= MotherBrain.Party[0].CopyEntStats()[0].GetStatFinalVal()) {
            MotherBrain.Party[0].SetHandOne(ObjectCopier.Clone(MotherBrain.EquipInventory[focusIndex]));
            MotherBrain.EquipIndex = focusIndex;
            SceneManager.LoadScene(MotherBrain.PlayerLocation);
        }
        else {
            Debug.Log("Cant equip");
        }
    }

}

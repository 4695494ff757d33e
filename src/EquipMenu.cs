using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class EquipMenu : MonoBehaviour {

    public Text infoName;
    public Text infoMain;
    public Text infoCarry;
    // These two UI objects represent the container for the slots, holding swords/armor/etc that are brought as equipment
    public GameObject container;
    private RectTransform containerRt;

    private ModMenu equipmentMenu;

    private AudioSource boombox;

    private int focusIndex;

    private Rect screenRect;

    private void Awake() {
        boombox = Boombox.instance.GetComponent<AudioSource>();
        screenRect = new Rect(0, 0, Screen.width, Screen.height);
        containerRt = container.GetComponent<RectTransform>();
    }

    private void Start() {
        int equippedItemSharpness = MotherBrain.Party[0].CopyHandOne().GetWpnSharp();
        
        MotherBrain.EquipInventory[MotherBrain.EquipIndex].SetSharp(equippedItemSharpness);
        RedrawCarryDisplay();
        RebuildModMenu();
    }

    // Make the "images(?)" shown in the menu, which is actually not an image but a string list of weapon names.
    private List<string> MakeMenuSource() {
        List<string> weaponNames = new List<string>();

        foreach (SafeWeapon w in MotherBrain.EquipInventory) {
            weaponNames.Add(w.GetSafeName());
        }

        return weaponNames;
    }

    private void RebuildModMenu() {
        // Create mod menu with builder
        ModMenu.Builder myBuilder = ModMenu.makeBuilder();
        myBuilder.setSlotMargin(4);
        ModMenu myMenu = myBuilder.Build();
        // Make source of things to be placed in menu slots
        List<string> source = MakeMenuSource();
        myMenu.fill(source);

        equipmentMenu = myMenu;

        // Setup OnClick and OnSelect and other event triggers per slot
        for (int i = 0; i < source.Count; ++i) {
            EventTrigger trigger = container.transform.GetChild(i).GetComponent<EventTrigger>();
            SetupSlotEventTrigger(trigger);
        }

        int current = MotherBrain.EquipIndex;
        EventSystem.current.SetSelectedGameObject(container.transform.GetChild(current).gameObject);

        // Adjust menu frame upward if it's too low for its own good.
        PosCheck(current);
    }

    private void PosCheck(int index) {
        // Test whether this slot button is outside the canvas, then adjust by a reasonable amount.
        Vector3[] bounds = new Vector3[4];
        container.transform.GetChild(index).GetComponent<RectTransform>().GetWorldCorners(bounds);
        bool outOfRange = false;
        foreach (Vector3 v in bounds) {
            if (!screenRect.Contains(v)) {
                outOfRange = true;
                break;
            }
        }

        if (outOfRange) {
            PosBump();
        }
    }

    // Nudge the menu-list up this much
    private void PosBump() {
        Vector2 newPos = new Vector2(containerRt.anchoredPosition.x, containerRt.anchoredPosition.y + 77);
        containerRt.anchoredPosition = newPos;
    }

    private void SetupSlotEventTrigger(EventTrigger trigger) {

        // Cancel moves the selection to the 'ExitButton'
        EventTrigger.Entry cancelEntry = new EventTrigger.Entry();
        cancelEntry.eventID = EventTriggerType.Cancel;
        cancelEntry.callback.AddListener((eventData) => SelectExitButton());
        trigger.triggers.Add(cancelEntry);

        // Assign FocusThisEquip to menu items based on their location within the container
        EventTrigger.Entry selectEntry = new EventTrigger.Entry();
        selectEntry.eventID = EventTriggerType.Select;
        selectEntry.callback.AddListener((eventData) =>
        FocusThisEquip(trigger.transform.GetSiblingIndex()));
        trigger.triggers.Add(selectEntry);
    }

    public void RedrawCarryDisplay() {
        string carryText = "Carry " + MotherBrain.Party[0].CopyEntStats()[0].GetStatFinalVal();
        infoCarry.text = carryText;
    }

    // Having received a new focus index from hovering or clicking, refresh the main info panel of the menu
    public void RedrawInfoPanel() {
        SafeWeapon focusWeapon = MotherBrain.EquipInventory[focusIndex];
        infoName.text = focusWeapon.GetSafeName();
        string main = MainInfoText(focusWeapon);
        infoMain.text = main;
    }

    private string MainInfoText(SafeWeapon equip) {
        string result = "[" + equip.GetWpnType().ToString() + "]";
        if (equip.GetEqpElement() != SafeWorld.Elements.None) {
            result += " * " + equip.GetEqpElement().ToString();
        }
        result += "\nWeight " + equip.GetEqpWeight().ToString();
        result += "\n" + equip.GetDescription();
        result += "\nDamage " + equip.GetWpnDamage().ToString();
        result += "\nSharp " + equip.GetWpnSharp().ToString() + " / " + equip.GetWpnMaxSharp().ToString();
        return result;
    }

    // Called by any OnSelect trigger set into the menu slots
    public void FocusThisEquip(int index) {
        Debug.Log("Focus index " + index);
        focusIndex = index;

        // Put focusIndex equip info in the info panel
        RedrawInfoPanel();

        // Check whether the full length of the rect is visible on-screen. If not, adjust it up or down.
        // If Y is greater than half screen height, nudge down
        // If lesser, nudge up
        Vector3[] bounds = new Vector3[4];
        container.transform.GetChild(index).GetComponent<RectTransform>().GetWorldCorners(bounds);
        bool outOfRange = false;
        foreach (Vector3 v in bounds) {
            if (!screenRect.Contains(v)) {
                outOfRange = true;
                break;
            }
        }

        if (outOfRange) {
            if (container.transform.GetChild(index).transform.position.y > screenRect.center.y) {
                Vector2 newPos = new Vector2(containerRt.anchoredPosition.x, containerRt.anchoredPosition.y - 77);
                containerRt.anchoredPosition = newPos;
            }
            else {
                Vector2 newPos = new Vector2(containerRt.anchoredPosition.x, containerRt.anchoredPosition.y + 77);
                containerRt.anchoredPosition = newPos;
            }
        }

        boombox.PlayOneShot(Boombox.SampleBank(Boombox.Samples.SelectLight));

    } // FocusThisEquip

    public static int FindInventoryIndex(SafeWeapon w) {
        int itemId = w.GetItemID();
        int result = 0;
        for (int i = 0; i < MotherBrain.EquipInventory.Count; ++i) {
            if (MotherBrain.EquipInventory[i].GetItemID() == itemId) {
                result = i;
            }
        }
        return result;
    }

    public void SelectExitButton() {
        boombox.PlayOneShot(Boombox.SampleBank(Boombox.Samples.ConfirmShort));
        EventSystem.current.SetSelectedGameObject(GameObject.Find("ExitButton"));
    }

    public void ExitMenu() {
        if (MotherBrain.EquipInventory[focusIndex].GetEqpWeight() <= MotherBrain.Party[0].CopyEntStats()[0].GetStatFinalVal()) {
            MotherBrain.Party[0].SetHandOne(ObjectCopier.Clone(MotherBrain.EquipInventory[focusIndex]));
            MotherBrain.EquipIndex = focusIndex;
        } else {
            Debug.Log("Cant equip");
        }
        Debug.Log("Equip index " + MotherBrain.EquipIndex);
        SceneManager.LoadScene(MotherBrain.PlayerLocation);
    }

}

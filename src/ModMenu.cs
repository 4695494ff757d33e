using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// A list of menu slots, one per name, stacked in the container of the scene's EquipMenu.
public class ModMenu {

    private const string SLOT_PREFAB = "UI/Menu-Slot";
    private float slotHeight = 60;
    private float slotMargin;

    public class Builder {
        private float slotMargin;

        public Builder setSlotMargin(int margin) {
            slotMargin = margin;
            return this;
        }

        public ModMenu Build() {
            ModMenu menu = new ModMenu();
            menu.slotMargin = slotMargin;
            return menu;
        }
    }

    public static Builder makeBuilder() {
        return new Builder();
    }

    // Makes one slot per name, as EquipMenuSimple makes its slots, so EquipMenu finds them as the container's children.
    public void fill(List<string> names) {
        GameObject container = Object.FindObjectOfType<EquipMenu>().container;
        GameObject prefab = Resources.Load(SLOT_PREFAB) as GameObject;
        for (int i = 0; i < names.Count; ++i) {
            GameObject obj = Object.Instantiate(prefab, container.transform);
            obj.name = i.ToString();
            RectTransform rt = obj.GetComponent<RectTransform>();
            rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, slotHeight);
            rt.anchoredPosition = new Vector2(0, -(i * (rt.rect.height + slotMargin)));
            obj.GetComponentInChildren<Text>().text = names[i];
        }
    }
}

// Header class for everything that can be carried in an inventory.

[System.Serializable]
public class SafeItem : SafeBase {
	public enum ItemTypes {
		Weapon
	}

	// MAIN DATA //
	int itemID;
	ItemTypes itemType;
	int cost;

	// MAIN ACCESSORIES //
	public int GetItemID () {
		return itemID;
	}
	public int GetItemCost () {
		return cost;
	}
	public void SetID (int val) {
		itemID = val;
	}
	public void SetItemType (ItemTypes val) {
		itemType = val;
	}
	public void SetCost (int val) {
		cost = val;
	}
}

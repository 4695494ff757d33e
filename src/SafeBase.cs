using UnityEngine;

// Header class for Safe Weapons and Safe Equips
// Used to generate and store random numbers
[System.Serializable]
public class SafeBase {
	int rn;

	// MAIN DATA //
	string name = "blank";
	string description = "blank";

	// MAIN ACCESSORIES //
	public string GetSafeName () {
		return name;
	}

	public string GetDescription () {
		return description;
	}

	public int GetCurrentNumber () {
		return rn;
	}

	public int GetNewNumber () {
		int num = RollRandomNumber ();
		rn = num;
		return num;
	}

	public void SetName (string val) {
		name = val;
	}

	public void SetDescription (string val) {
		description = val;
	}	

	// HELPER FUNCTIONS //

	int RollRandomNumber () {
		return Random.Range (0, 1000);
	}
}

/*
 * Builds and runs the in-game pause menu and restores the player's place in the level after a
 * scene change. Start puts the player back at the pose held in MotherBrain and respawns chests
 * from MotherBrain.ChestMemory. EquipButton and StatusButton record the player location and every
 * chest tagged "Drop" through SafeWorld before loading another scene. Pause instantiates a fresh
 * menu prefab, wires its buttons through EventTrigger entries, pauses enemies and sets
 * Time.timeScale to 0. Unpause reverses this. Config edits are kept in the cached schema fields
 * and only written to MotherBrain when Apply is chosen.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseMenu : MonoBehaviour {

	public GameObject	pauseMenuObj;	// the main pause menu UI
	/// <summary>
	/// Instantiated once per ChestMemory record in RestoreAllChests, and each copy takes that
	/// record's chest id.
	/// </summary>
	public GameObject	chestPrefab;	// used during Start() for restoring Chests

	/// <summary>
	/// Both panels are looked up again inside each new menu instance in Pause. Once Unpause
	/// destroys the menu, they compare equal to null under Unity's object check, and Update depends
	/// on that.
	/// </summary>
	private GameObject	configPanel;	// the config inner menu
	private GameObject	controlsPanel;	// the controls inner menu

	// cached settings for config menu
	private int			schemaSensitivity;
	/// <summary>
	/// Working copies of the settings. The toggles and the sensitivity buttons change only these,
	/// so closing with Discard leaves MotherBrain untouched.
	/// </summary>
	private bool		schemaInvertH;
	private bool		schemaInvertV;
	private bool		schemaDmgNo;
	private AudioSource bb;

	/// <summary>
	/// Chests carrying this tag are the ones recorded before leaving the scene.
	/// </summary>
	public const string CHEST_DROP_TAG = "Drop";

	void Start () {
		// position the player back where they were
		Transform p = GameObject.FindGameObjectWithTag ("Player").transform;
		p.position = MotherBrain.PlayerPosition;
		p.rotation = MotherBrain.PlayerRotation;

		// respawn this level's chests from memory
		if (MotherBrain.ChestMemory.Count > 0) {
			Debug.Log (MotherBrain.ChestMemory.ToString ());
			// RestoreAllChests empties the memory afterwards, so the same records are not spawned
			// again on a later load.
			RestoreAllChests ();
		}

		bb = Boombox.instance.GetComponent<AudioSource> ();
	}

	void Update () {
		// Update keeps running while Time.timeScale is 0, so this input is still read while the
		// game is paused.
		if (Input.GetButtonDown ("Menu")) {

			// toggle the pause menu
			if (MotherBrain.Paused && !controlsPanel.activeSelf) {
				// When paused with the controls panel hidden, this closes the menu. When paused
				// with the controls panel showing, neither branch runs, because controlsPanel
				// still exists. When unpaused, controlsPanel is null or destroyed, so Pause runs.
				Unpause ();
			} else if (!controlsPanel) {
				Pause ();
			}
		}
	}

	public void Pause () {
		// The prefab is loaded on every Pause, because Unpause destroys the previous instance.
		GameObject pm = (GameObject)Resources.Load ("UI/PauseMenu");

		SafeWeapon leadWeap = MotherBrain.Party [0].CopyHandOne ();
		int indx = EquipMenu.FindInventoryIndex (leadWeap);
		MotherBrain.EquipInventory.RemoveAt (indx);
		// The inventory slot that matches the lead member's hand-one weapon is swapped for a fresh
		// copy of it.
		MotherBrain.EquipInventory.Insert (indx, leadWeap);

		// Enemies are paused separately on top of the timeScale change. Unpause finds them again
		// and calls Unpause on each.
		Enemy[] currEnemy = FindObjectsOfType (typeof(Enemy)) as Enemy[];
		if (currEnemy.Length > 0) {
			foreach (Enemy t in currEnemy) {
				t.Pause ();
			}
		}

		pauseMenuObj = Instantiate (pm, transform);
		configPanel = pauseMenuObj.transform.Find ("ConfigPanel").gameObject;
		controlsPanel = pauseMenuObj.transform.Find ("ControlsPanel").gameObject;
		// This must come after the configPanel lookup, since it adds entries to children of that
		// panel. Each menu instance is new, so listeners are never added twice.
		ConfigPanelEventTriggerSetup ();
		EventTrigger equipET = pauseMenuObj.transform.Find ("ButtonsPanel").Find ("EquipButton").GetComponent<EventTrigger> ();
		EquipTrigger (equipET);
		EventTrigger statusET = pauseMenuObj.transform.Find ("ButtonsPanel").Find ("StatusButton").GetComponent<EventTrigger> ();
		StatusTrigger (statusET);
		EventTrigger configET = pauseMenuObj.transform.Find ("ButtonsPanel").Find ("ConfigButton").GetComponent<EventTrigger> ();
		ConfigTrigger (configET);
		EventTrigger quitET = pauseMenuObj.transform.Find ("ButtonsPanel").Find ("SaveQuitButton").GetComponent<EventTrigger> ();
		SaveQuitTrigger (quitET);
		pauseMenuObj.SetActive (true);

		// The Status button gets the initial selection so keyboard or gamepad navigation has a
		// starting point.
		EventSystem.current.SetSelectedGameObject (pauseMenuObj.transform.Find ("ButtonsPanel").Find ("StatusButton").gameObject);
		MotherBrain.Paused = true;
		Time.timeScale = 0;
	}

	public void Unpause () {
		PlaySound (Boombox.Samples.Backstep);
		// Destroying the menu also destroys configPanel and controlsPanel, which puts Update back
		// on its Pause branch.
		Destroy (pauseMenuObj);
		Time.timeScale = 1;
		MotherBrain.Paused = false;
		Enemy[] currEnemy = FindObjectsOfType (typeof(Enemy)) as Enemy[];
		if (currEnemy.Length > 0) {
			foreach (Enemy t in currEnemy) {
				t.Unpause ();
			}
		}
	}

	private void RestoreAllChests () {
		// For example, three records produce three chest copies, each placed at its stored
		// position and rotation.
		for (int i = 0; i < MotherBrain.ChestMemory.Count; i++) {
			GameObject chestCopy = Instantiate (
				                       chestPrefab,
				                       MotherBrain.ChestMemory [i].position,
				                       MotherBrain.ChestMemory [i].rotation
			                       );
			chestCopy.GetComponent<Chest> ().chestId = MotherBrain.ChestMemory [i].chestID;
		}
		Debug.Log ("Restored " + MotherBrain.ChestMemory.Count.ToString () + " Chests from Memory.");
		MotherBrain.ChestMemory.Clear ();
	}

	/// <summary>
	/// Select plays the light sound. PointerDown and Submit both call EquipButton, so a mouse click
	/// and a submit input both open the Equip scene.
	/// </summary>
	private void EquipTrigger (EventTrigger trigger) {
		EventTrigger.Entry hover = new EventTrigger.Entry ();
		hover.eventID = EventTriggerType.Select;
		hover.callback.AddListener ((eventData) => { PlaySound (Boombox.Samples.SelectLight); });
		trigger.triggers.Add (hover);

		EventTrigger.Entry click = new EventTrigger.Entry ();
		click.eventID = EventTriggerType.PointerDown;
		click.callback.AddListener ((eventData) => { EquipButton (); });
		trigger.triggers.Add (click);

		EventTrigger.Entry submit = new EventTrigger.Entry ();
		submit.eventID = EventTriggerType.Submit;
		submit.callback.AddListener ((eventData) => { EquipButton (); });
		trigger.triggers.Add (submit);
	}

	private void StatusTrigger (EventTrigger trigger) {
		EventTrigger.Entry hover = new EventTrigger.Entry ();
		hover.eventID = EventTriggerType.Select;
		hover.callback.AddListener ((eventData) => { PlaySound (Boombox.Samples.SelectLight); });
		trigger.triggers.Add (hover);

		EventTrigger.Entry click = new EventTrigger.Entry ();
		click.eventID = EventTriggerType.PointerDown;
		click.callback.AddListener ((eventData) => { StatusButton (); });
		trigger.triggers.Add (click);

		EventTrigger.Entry submit = new EventTrigger.Entry ();
		submit.eventID = EventTriggerType.Submit;
		submit.callback.AddListener ((eventData) => { StatusButton (); });
		trigger.triggers.Add (submit);

		EventTrigger.Entry select = new EventTrigger.Entry ();
		select.eventID = EventTriggerType.Select;
		click.callback.AddListener ((eventData) => { });
		trigger.triggers.Add (select);
	}

	private void ConfigTrigger (EventTrigger trigger) {
		EventTrigger.Entry hover = new EventTrigger.Entry ();
		hover.eventID = EventTriggerType.Select;
		hover.callback.AddListener ((eventData) => { PlaySound (Boombox.Samples.SelectLight); });
		trigger.triggers.Add (hover);

		EventTrigger.Entry click = new EventTrigger.Entry ();
		click.eventID = EventTriggerType.PointerDown;
		click.callback.AddListener ((eventData) => { ConfigButton (); });
		trigger.triggers.Add (click);

		EventTrigger.Entry submit = new EventTrigger.Entry ();
		submit.eventID = EventTriggerType.Submit;
		submit.callback.AddListener ((eventData) => { ConfigButton (); });
		trigger.triggers.Add (submit);
	}

	/// <summary>
	/// No PointerDown entry is added here, so only Submit starts save and quit.
	/// </summary>
	private void SaveQuitTrigger (EventTrigger trigger) {
		EventTrigger.Entry hover = new EventTrigger.Entry ();
		hover.eventID = EventTriggerType.Select;
		hover.callback.AddListener ((eventData) => { PlaySound (Boombox.Samples.SelectLight); });
		trigger.triggers.Add (hover);

		EventTrigger.Entry submit = new EventTrigger.Entry ();
		submit.eventID = EventTriggerType.Submit;
		submit.callback.AddListener ((eventData) => { SaveQuitButton (); });
		trigger.triggers.Add (submit);
	}

	// BEGIN BUTTONS //

	public void EquipButton () {
		// The location and chest records are what Start reads back when this scene loads again.
		SafeWorld.RememberPlayerLocation ();
		GameObject[] globalChestList = GameObject.FindGameObjectsWithTag (CHEST_DROP_TAG);
		if (globalChestList.Length > 0) {
			foreach (GameObject t in globalChestList) {
				SafeWorld.RememberChest (t);
			}
		}
		// Unpause runs before the load so that timeScale returns to 1 and the menu is destroyed
		// before the scene is left.
		Unpause ();
		SceneManager.LoadScene ("Equip");
	}

	public void StatusButton () {
		SafeWorld.RememberPlayerLocation ();
		GameObject[] globalChestList = GameObject.FindGameObjectsWithTag (CHEST_DROP_TAG);
		if (globalChestList.Length > 0) {
			foreach (GameObject t in globalChestList) {
				SafeWorld.RememberChest (t);
			}
		}

		Unpause ();
		SceneManager.LoadScene ("Status");
	}

	public void ConfigButton () {
		// The current MotherBrain settings are copied into the cache when the panel opens, so a
		// cancel simply drops the cache.
		configPanel.SetActive (true);
		EventSystem.current.SetSelectedGameObject (configPanel.transform.Find ("Discard").gameObject);
		// set cache for deciding if user cancels operation
		schemaSensitivity = MotherBrain.LookSensitivity;
		schemaInvertH = MotherBrain.InvertHorizontalCam;
		schemaInvertV = MotherBrain.InvertVerticalCam;
		schemaDmgNo = MotherBrain.DisplayDmgNumbers;

		configPanel.transform.Find ("LookSensitivity").GetComponent<Text> ().text = schemaSensitivity.ToString ();
		configPanel.transform.Find ("InvertH").GetComponentInChildren<Text> ().text = ParseFriendly (schemaInvertH);
		configPanel.transform.Find ("InvertV").GetComponentInChildren<Text> ().text = ParseFriendly (schemaInvertV);
		configPanel.transform.Find ("DmgNo").GetComponentInChildren<Text> ().text = ParseFriendly (schemaDmgNo);

		EventSystem.current.SetSelectedGameObject (configPanel.transform.Find ("Discard").gameObject);
	}

	public void ControlsButton () {
		// The Controls panel is shown on top of the menu. While it is visible, Update ignores the
		// Menu button.
		PlaySound (Boombox.Samples.ConfirmLong);
		controlsPanel.SetActive (true);
		EventSystem.current.SetSelectedGameObject (controlsPanel.transform.Find ("ConfirmButton").gameObject);
	}

	public void SaveQuitButton () {
		PlaySound (Boombox.Samples.ConfirmLong);
		Saving.SaveGame ();
		// timeScale is global and stays at 0 across scene loads, so it is reset here before the
		// start scene loads.
		Time.timeScale = 1;
		DontDestroyOnLoadManager.DestroyAll ();
		SceneManager.LoadScene ("_start");
	}

	// END MAIN PAUSE MENU BUTTONS

	// SUB PANEL BUTTONS //
	// PlaySound() plays the shared instance AudioSource

	public void PlaySound (Boombox.Samples s) {
		// bb is only set in Start. If it is missing, the call is a no-op.
		if (bb) {
			bb.PlayOneShot (Boombox.SampleBank (s), 0.5f);
		}
	}

	public void ToggleControlsPanel () {
		// Flips the panel's current visibility.
		controlsPanel.SetActive (!controlsPanel.activeInHierarchy);
	}

	void ApplySchema () {
		// This is the only place the cached settings are committed to MotherBrain.
		MotherBrain.LookSensitivity = schemaSensitivity;
		MotherBrain.InvertHorizontalCam = schemaInvertH;
		MotherBrain.InvertVerticalCam = schemaInvertV;
		MotherBrain.DisplayDmgNumbers = schemaDmgNo;
	}

	// BEGIN CONFIG PANEL BUTTONS //

	public void ChangeSchemaLookSens (int val) {
		// Steps are clamped to the range 0 to 100. For example, 100 + 1 gives 101, which clamps to
		// 100, and 0 - 1 clamps to 0.
		schemaSensitivity += val;
		schemaSensitivity = Mathf.Clamp (schemaSensitivity, 0, 100);
		configPanel.transform.Find ("LookSensitivity").GetComponent<Text> ().text = schemaSensitivity.ToString (); // update text		
	}

	public void ToggleSchemaInvertHor () {
		schemaInvertH = !schemaInvertH;
		configPanel.transform.Find ("InvertH").GetComponentInChildren<Text> ().text = ParseFriendly (schemaInvertH);	
	}

	public void ToggleSchemaInvertVert () {
		schemaInvertV = !schemaInvertV;
		configPanel.transform.Find ("InvertV").GetComponentInChildren<Text> ().text = ParseFriendly (schemaInvertV);
	}

	public void ToggleSchemaDmgNo () {
		Debug.Log ("dmg no change");
		schemaDmgNo = !schemaDmgNo;
		configPanel.transform.Find ("DmgNo").GetComponentInChildren<Text> ().text = ParseFriendly (schemaDmgNo);
	}

	public void CloseMenu (bool applySchema) {
		if (applySchema) {
			// Calling CloseMenu with false only hides the panel and leaves the cache uncommitted.
			ApplySchema ();
		}
		configPanel.SetActive (false);
		EventSystem.current.SetSelectedGameObject (pauseMenuObj.transform.Find ("ButtonsPanel").Find ("StatusButton").gameObject);
	}

	public void DiscardButton () {
		// Has the same effect as CloseMenu(false).
		configPanel.SetActive (false);
		EventSystem.current.SetSelectedGameObject (pauseMenuObj.transform.Find ("ButtonsPanel").Find ("StatusButton").gameObject);
	}

	// SETUP CONFIG EVENT TRIGGERS
	public void ConfigPanelEventTriggerSetup () {

		// LookSensitivity Up
		EventTrigger.Entry et1 = new EventTrigger.Entry ();
		// Child 0 of LookSensitivity is the increase control and child 1 is the decrease control.
		// Each Submit moves the value by one step.
		et1.eventID = EventTriggerType.Submit;
		et1.callback.AddListener ((eventData) => { ChangeSchemaLookSens (1); });
		configPanel.transform.Find ("LookSensitivity").GetChild (0).GetComponent<EventTrigger> ().triggers.Add (et1);

		// LookSensitivity Down
		EventTrigger.Entry et2 = new EventTrigger.Entry ();
		et2.eventID = EventTriggerType.Submit;
		et2.callback.AddListener ((eventData) => { ChangeSchemaLookSens (-1); });
		configPanel.transform.Find ("LookSensitivity").GetChild (1).GetComponent<EventTrigger> ().triggers.Add (et2);

		// Apply
		EventTrigger.Entry et4 = new EventTrigger.Entry ();
		et4.eventID = EventTriggerType.Submit;
		et4.callback.AddListener ((eventData) => { CloseMenu (true); });
		configPanel.transform.Find ("Apply").GetComponent<EventTrigger> ().triggers.Add (et4);

		// Discard
		EventTrigger.Entry et7 = new EventTrigger.Entry ();
		et7.eventID = EventTriggerType.Submit;
		et7.callback.AddListener ((eventData) => { CloseMenu (false); });
		configPanel.transform.Find ("Discard").GetComponent<EventTrigger> ().triggers.Add (et7);

		// Invert Horizontal
		EventTrigger.Entry et5 = new EventTrigger.Entry ();
		et5.eventID = EventTriggerType.Submit;
		et5.callback.AddListener ((eventData) => { ToggleSchemaInvertHor (); });
		configPanel.transform.Find ("InvertH").GetComponent<EventTrigger> ().triggers.Add (et5);

		// Invert Vertical
		EventTrigger.Entry et6 = new EventTrigger.Entry ();
		et6.eventID = EventTriggerType.Submit;
		et6.callback.AddListener ((eventData) => { ToggleSchemaInvertVert (); });
		configPanel.transform.Find ("InvertV").GetComponent<EventTrigger> ().triggers.Add (et6);

		// DMG No
		EventTrigger.Entry et8 = new EventTrigger.Entry ();
		et8.eventID = EventTriggerType.Submit;
		et8.callback.AddListener ((eventData) => { ToggleSchemaDmgNo (); });
		configPanel.transform.Find ("DmgNo").GetComponent<EventTrigger> ().triggers.Add (et8);

	}

	// HELPER FUNCTIONS //

	public string ParseFriendly (bool val) {
		// Turns a setting into the "Yes" or "No" label shown on the config panel.
		if (val)
			return "Yes";
		else
			return "No";
	}
}

/*
 * Acts as a paid warp. When the player enters, it shows the gold required and the gold count.
 * While the player stays, the 4 s countdown runs only if they have enough gold, or always for a
 * portal gem. Below 4 s the warp sound plays once; at 1 s or less the player is locked in, stopped
 * and whited out, and after that exits no longer reset anything. Below 0 s the destination is
 * written into MotherBrain, the store location advances, the game is saved unless excepted, and
 * the scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Fountain : MonoBehaviour {
    public int requiredGold;
    /// <summary>
    /// portalGem skips the gold check, shows "?", snaps to the player's height and skips saving;
    /// instant freezes player control on entry when the warp is affordable.
    /// </summary>
    public bool portalGem, instant;

    public  GameObject canvas;
    public AudioClip warpSound;
    private GameObject p;
    public const string PLAYER_TAG = "Player";
    private bool lockedIn;

    public string destinationScene = string.Empty;
    public Vector3 destinationPosition = new Vector3();

    GameObject gDisplay, dispPrefab, effect;
    float countdown = 4f, messageCooldown;
    bool played, portalClear;

    // Use this for initialization
    void Start () {
        if (canvas == null) {
            canvas = GameObject.Find("Canvas");
        }
        if (portalGem) {
            GameObject player = SafeWorld.FindPlayer();
            transform.position = new Vector3(transform.position.x, player.transform.position.y + 0.05f, transform.position.z);
        }
    }
	void Update () {
        // countdown only drops inside OnTriggerStay, so the sound starts on the first frame time
        // runs; exiting resets played.
        if (countdown < 4f && !played) {
            played = true;
            PlayWarpSound();
        }
        // This repeats every frame from 1 s down; p is set on entry before countdown can ever
        // fall.
        if (countdown <= 1f) {
            lockedIn = true;
            CharacterControl cc = p.GetComponent<CharacterControl>();
            cc.SetAllowMovement(false);
            cc.StopMovement();
            cc.Whiteout();
        }
        if (countdown < 0f) {
            TravelToDestination();
        }
	}
    void PlayWarpSound() {
        AudioSource bb = transform.GetComponent<AudioSource>();
        bb.clip = warpSound;
        bb.loop = false;
        bb.Play();
    }

    void OnTriggerEnter(Collider other) {
        // Checking gDisplay keeps a second collider or re-entry from creating a duplicate label.
        if (other.CompareTag(PLAYER_TAG) && gDisplay == null) {
            MessageBrain.PlaceNewOrder(MotherBrain.Money.ToString(), (int)MessageBrain.MessageTypes.GoldCount);
            messageCooldown = 3f;
            // The collider's root object is taken as the player and kept for the rest of the warp.
            if (!p) { p = other.transform.root.gameObject; }
            if (!dispPrefab) {
                dispPrefab = SafeWorld.FountainGoldPrefab();
            }
            if (instant && (portalGem || MotherBrain.Money >= requiredGold)) {
                    p.GetComponent<CharacterControl>().enabled = false;
                    p.GetComponent<Rigidbody>().useGravity = false;
                    p.GetComponent<Rigidbody>().velocity = Vector3.zero;
                    p.GetComponent<CharacterControl>().enabled = false;
            }
            gDisplay = Instantiate(dispPrefab, canvas.transform);
            if (!portalGem) {
                gDisplay.transform.GetComponent<Text>().text = "NEED " + requiredGold.ToString() + "$";
            } else {
                gDisplay.transform.GetComponent<Text>().text = "?";
            }

            // The gold effect is parented to the player and created at most once per visit.
            if (MotherBrain.Money >= requiredGold && effect == null) {
                GameObject prefab = SafeWorld.GoldEffectPrefab();
                effect = Instantiate(prefab, p.transform);      
            }      
        }
    }
    void OnTriggerStay(Collider other) {

        if (other.CompareTag(PLAYER_TAG) && (gDisplay != null || lockedIn)) {
            // The gold-count message is re-posted every 3 s while the player stays.
            messageCooldown -= Time.deltaTime;
            if (messageCooldown <= 0) {
                messageCooldown = 3f;
                MessageBrain.PlaceNewOrder(MotherBrain.Money.ToString(), (int)MessageBrain.MessageTypes.GoldCount);
            }

            RectTransform rt = gDisplay.GetComponent<RectTransform>();
            rt.localScale = Vector3.one;
            Vector2 pos = ScreenPositionFinder.FindScreenPosition(p.transform.position, canvas);
            // The label follows the player, 88 units above their screen position.
            rt.anchoredPosition = new Vector2(pos.x, pos.y + 88);
            
            if (!portalGem) {
                // requiredGold only acts as a threshold here; a player below it sees the label but
                // the countdown never moves.
                if (MotherBrain.Money >= requiredGold) {
                    countdown -= Time.deltaTime;
                }
            } else { 
                countdown -= Time.deltaTime;
            }
        }
    }
    
    void OnTriggerExit(Collider other) {
        // Once lockedIn is set, leaving no longer resets the countdown, so the warp completes.
        if (other.CompareTag(PLAYER_TAG) && !lockedIn) {
            played = false;
            countdown = 4f;
            if (gDisplay != null) {
                Destroy(gDisplay);
            }
            if (effect != null) {
                Destroy(effect);
            }
        }
    }
    void TravelToDestination() {
        Destroy(gDisplay);

        // Clearing these lists lets enemies recorded by spawn position appear again in the next
        // scene.
        MotherBrain.DefeatedEnemies.Clear();
        MotherBrain.ChestMemory.Clear();
        MotherBrain.PlayerPosition = destinationPosition;
        MotherBrain.PlayerRotation = p.transform.rotation;
        MotherBrain.PlayerLocation = destinationScene;
        RollStore();
        // A portal gem or the destination "EvilOne" skips the save.
        if (!portalGem && destinationScene != "EvilOne") {
            Saving.SaveGame();
        }
        SceneManager.LoadScene(destinationScene);
    }
    void RollStore() {
        // StoreLocation cycles through 0–7: from 7 it becomes 8 and wraps to 0.
        MotherBrain.StoreLocation++;
        if (MotherBrain.StoreLocation > 7) { MotherBrain.StoreLocation = 0; }
        Debug.Log("Store location " + MotherBrain.StoreLocation);
        Store.RollStock();

    }
}

/*
 * Shows a story scroll on the canvas when the player walks into this pickup, freezing the player
 * until Submit is released, and records the pickup so it is removed on later loads. The record is
 * the hash of the object's world position, kept in MotherBrain.CollectedScrolls.
 */
using UnityEngine;
using UnityEngine.UI;

public class Journal : MonoBehaviour {
   
    [SerializeField] private GameObject scrollPrefab;
    [SerializeField] private string journalEntry;

    private Transform canvas;
    private GameObject scroll;
    private CharacterControl player;
    
    private bool readingScroll;

    private void OnTriggerEnter(Collider other) {
        if (other.CompareTag("Player")) {
            player = other.gameObject.GetComponent<CharacterControl>();
            InstantiateScroll();
        }
    }

    private void Start() {
        // Runs on every scene load, so a scroll already read is removed before it can trigger
        // again.
        if (AlreadyCollected()) {
            Destroy(gameObject);
        }
    }

    private void Update() {
        if (Input.GetButtonUp("Submit") && readingScroll) {
            CloseScroll();
        }
    }

    private void InstantiateScroll() {
        player.SetAllowMovement(false);
        player.StopMovement();
        MotherBrain.CollectedScrolls.Add(HashMe());
        canvas = GameObject.Find("Canvas").transform;
        scroll = Instantiate(scrollPrefab, canvas);
        scroll.GetComponent<RectTransform>().anchoredPosition = new Vector2(6f, 0);
        Text storyText = scroll.GetComponentInChildren<Text>();
        storyText.text = journalEntry;
        readingScroll = true;
    }

    private void CloseScroll() {
        Destroy(gameObject);
        Destroy(scroll);
        player.SetAllowMovement(true);
    }

    private int HashMe() {
        // Identity comes from the exact position, so moving the object in the scene makes it count
        // as uncollected.
        return transform.position.GetHashCode();
    }

    // Read from the collected scroll array and return true if already collected the scroll
    private bool AlreadyCollected() {
        bool alreadyRead = false;
        int checkHash = HashMe();
        for (int i = 0; i < MotherBrain.CollectedScrolls.Count; i++) {
            if (!alreadyRead && MotherBrain.CollectedScrolls[i] == checkHash) {
                alreadyRead = true;
            }
        }
        return alreadyRead;
    }
}

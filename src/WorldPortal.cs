/*
 * While the player stands in this trigger, shows its destination label on the canvas and enlarges
 * and spins the burst child; releasing Submit then stores the destination in MotherBrain, saves,
 * and loads that scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WorldPortal : MonoBehaviour
{
    public GameObject canvas;
    public const string PLAYER_TAG = "Player";
    public string destinationLabel = string.Empty;
    public string destinationScene = string.Empty;
    public Vector3 destinationPosition = default(Vector3);
    [SerializeField] private float burstScaleSpeed = 6f;
    [SerializeField] private float burstRotationSpeed = 1f;
    private Transform burst;
    private Vector3 startingScale;
    private Vector3 targetScale;
    private bool usable;
    private GameObject p;
    private GameObject dDisplay;
    private GameObject dispPrefab;
    /// <summary>
    /// Update uses the label and burst every frame, so canvas must be set and a child named burst
    /// must exist.
    /// </summary>
    private void Start()
    {
        dispPrefab = SafeWorld.SmallTextPrefab();
        dDisplay = Instantiate(dispPrefab, canvas.transform);
        dDisplay.GetComponent<Text>().text = string.Empty;
        burst = transform.Find("burst");
        startingScale = burst.localScale;
        targetScale = startingScale;
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(PLAYER_TAG))
        {
            usable = true;
            dDisplay.GetComponent<Text>().text = destinationLabel;
            // Update eases the burst toward this, 1.85 times its resting scale.
            targetScale = startingScale * 1.85f;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag(PLAYER_TAG))
        {
            usable = false;
            dDisplay.GetComponent<Text>().text = string.Empty;
            targetScale = startingScale;
        }
    }
    private void Update()
    {
        if (burst && burst.localScale != targetScale)
        {
            // Each frame closes speed times frame time of the gap: with 6 at 60 fps, about a
            // tenth.
            burst.localScale = Vector3.Lerp(burst.localScale, targetScale, burstScaleSpeed * Time.deltaTime);
        }
        // Spins only while enlargement is targeted.
        if (targetScale != startingScale)
        {
            burst.Rotate(new Vector3(0, burstRotationSpeed * Time.deltaTime, 0));
        }
        // Travel fires on the frame Submit is released inside; otherwise the label follows the
        // portal's screen position.
        if (Input.GetButtonUp("Submit") && usable)
        {
            TravelToDestination();
        }
        else
        {
            RectTransform rTransform = dDisplay.GetComponent<RectTransform>();
            rTransform.localScale = Vector3.one;
            Vector2 scPos = ScreenPositionFinder.FindScreenPosition(transform.position, canvas);
            rTransform.anchoredPosition = scPos;
        }
    }
    private void TravelToDestination()
    {
        Destroy(dDisplay);
        // State is set before saving so the save records the new scene and position.
        MotherBrain.DefeatedEnemies.Clear();
        MotherBrain.PlayerPosition = destinationPosition;
        MotherBrain.PlayerLocation = destinationScene;
        dDisplay.SetActive(false);
        Saving.SaveGame();
        SceneManager.LoadScene(destinationScene);
    }
}

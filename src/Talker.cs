/*
 * Shows NPC dialogue while the player stands in this trigger and presses Submit, or by itself two
 * seconds after Start when scene is set. The last ConversationInfo whose startLv the lead party
 * member has reached supplies the lines, which are copied into queuedLines. Each line opens a
 * fresh dialogue box whose text types out letter by letter. Submit on its Confirm button removes
 * the shown line, destroys the box and shows the next one. When the queue is empty, player
 * movement comes back, or for scene talkers with goTo above zero the destination scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/*
    Talker is attached to a gameobject with
    trigger collider and Text UI obj. Displays dialogue
    sequences depending on Player level.
*/

public class Talker : MonoBehaviour
{
    [Header("Talker Info")]
    public string nameLabel;
    /// <summary>
    /// When true, the talk starts by itself from Start, and the end of the queue changes scene
    /// instead of giving movement back.
    /// </summary>
    public bool scene;
    /// <summary>
    /// Build index of the scene loaded after the last line; zero or less loads nothing.
    /// </summary>
    public int goTo;
    public List<ConversationInfo> conversations;

    [Header("Display canvas")]
    public GameObject canvas;

    Text dialogueText;

    /// <summary>
    /// Lines still to show; index 0 is the line on screen until ClearCurrentDialogue removes it.
    /// </summary>
    List<string> queuedLines;
    GameObject currentDialogue;
    Selectable button;
    AudioSource bb;

    /// <summary>
    /// True only while a Player-tagged collider is inside the trigger; BeginInteraction clears it
    /// so Submit cannot restart a running talk.
    /// </summary>
    bool usable;

    static UnityEngine.Events.UnityAction<BaseEventData> cl;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            usable = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            usable = false;
        }
    }

    void Start()
    {
        if (canvas == null)
        {
            canvas = GameObject.Find("Canvas");
        }

        if (scene)
        {
            StartCoroutine(DelayedStart());
        }

        bb = Boombox.instance.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps the current Confirm button selected so Submit events still reach it if selection
        // moves elsewhere.
        if (button)
        {
            if (EventSystem.current.currentSelectedGameObject != button.gameObject)
            {
                EventSystem.current.SetSelectedGameObject(button.gameObject);
            }
        }

        //starting dialogue sequence
        if (Input.GetButtonUp("Submit") && usable && !MotherBrain.Paused)
        {
            BeginInteraction();
            int lv = MotherBrain.Party[0].GetLv();
            LoadConversationInfo(lv);

            ShowNextLine();
        }
    }

    void LoadConversationInfo(int playerLv)
    {
        int lvToUse = 0;

        //chooses conversation based on player level
        for (int i = 0; i < conversations.Count; i++)
        {
            // Later matches overwrite earlier ones, so the list is expected in rising startLv
            // order; e.g. startLv 1, 5, 10 at level 7 picks index 1, and if none matches, index 0
            // is used.
            if (playerLv >= conversations[i].startLv)
            {
                lvToUse = i;
            }
        }

        GetConversationLines(conversations[lvToUse]);
    }

    void GetConversationLines(ConversationInfo convo)
    {
        // A copy, so removing shown lines never shrinks the serialized conversation.
        List<string> l = new List<string>();

        foreach (string t in convo.lines)
        {
            l.Add(t);
        }

        queuedLines = l;
    }

    void ShowNextLine()
    {
        bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.SelectLight), 1);

        if (queuedLines.Count > 0)
        {
            DisplayDialogueBox(queuedLines[0]);
        }
        else
        {
            //blank scene used to change levels / initial story scene
            if (scene)
            {
                if (goTo > 0)
                {
                    bb.Stop();
                    string path = SceneUtility.GetScenePathByBuildIndex(goTo);
                    Debug.Log("Path = " + path);
                    // Drops the six-character ".unity" ending, then keeps what follows the last
                    // slash; e.g. "Assets/Scenes/Town.unity" gives "Town".
                    string scenename = path.Substring(0, path.Length - 6).Substring(path.LastIndexOf('/') + 1);
                    Debug.Log("goTo = " + goTo + "/ Scene name = " + scenename);
                    MotherBrain.PlayerLocation = scenename;
                    Debug.Log("Set PL to " + MotherBrain.PlayerLocation);

                    //save and transition to new scene                    
                    if (goTo != 47 && goTo != 48) Saving.SaveGame();
                    SceneManager.LoadScene(goTo);
                }
            }
            else
            {
                //conversation is over, regain control and/or progress story
                SafeWorld.FindPlayer().GetComponent<CharacterControl>().SetAllowMovement(true);
            }
        }
    }

    void DisplayDialogueBox(string message)
    {
        currentDialogue = Instantiate(SafeWorld.DialogueBoxPrefab(), canvas.transform);
        button = currentDialogue.transform.Find("Confirm").GetComponent<Selectable>();
        // Enabled again by AnimateText once the whole line is typed.
        button.interactable = false;
        currentDialogue.transform.Find("Answers").gameObject.SetActive(false);
        currentDialogue.transform.Find("Name").GetChild(0).GetComponent<Text>().text = nameLabel;
        dialogueText = currentDialogue.transform.Find("Message").GetComponent<Text>();
        dialogueText.text = string.Empty;

        StartCoroutine(AnimateText(message));
        EventTrigger trigger = currentDialogue.transform.Find("Confirm").GetComponent<EventTrigger>();
        DialogueConfirmCallback(trigger);

        //fade in the dialogue text box!
        currentDialogue.transform.Find("Confirm").GetComponent<Animator>().SetTrigger("OpacityFade");
        EventSystem.current.SetSelectedGameObject(currentDialogue.transform.Find("Confirm").gameObject);
    }

    IEnumerator DelayedStart()
    {
        yield return new WaitForSeconds(2);
        BeginInteraction();
        int lv = MotherBrain.Party[0].GetLv();
        LoadConversationInfo(lv);

        ShowNextLine();
        yield return null;
    }

    /// <summary>
    /// Shared by the Submit path and DelayedStart; movement is only stopped when the player has a
    /// CharacterControl.
    /// </summary>
    void BeginInteraction()
    {
        //disable use of dialogue while talking
        usable = false;
        //disable movement of party
        CharacterControl c = SafeWorld.FindPlayer().GetComponent<CharacterControl>();
        if (c != null)
        {
            c.SetAllowMovement(false);
            c.StopMovement();
        }
    }

    //slow animation of dialogue - makes the letters appear to "flash up" after each other 
    IEnumerator AnimateText(string msg)
    {
        // Runs to msg.Length inclusive so the last pass shows the whole string; a 40-character
        // line takes 41 steps, about 1.2 seconds.
        for (int i = 0; i < msg.Length + 1; i++)
        {
            dialogueText.text = msg.Substring(0, i);
            yield return new WaitForSeconds(0.03f);
        }
        button.interactable = true;
        yield return null;
    }

    public void ClearCurrentDialogue()
    {
        // Drops the line just shown; the Submit handler then calls ShowNextLine, which reads the
        // new index 0.
        queuedLines.RemoveAt(0);
        Destroy(currentDialogue.gameObject);
        currentDialogue = null;
    }

    void DialogueConfirmCallback(EventTrigger trigger)
    {
        EventTrigger.Entry e = new EventTrigger.Entry();
        e.eventID = EventTriggerType.Submit;
        // Advances only when the typed text is as long as the queued line, so Submit during typing
        // is ignored.
        e.callback.AddListener((eventData) => { if (dialogueText.text.Length == queuedLines[0].Length) { ClearCurrentDialogue(); ShowNextLine(); } });
        trigger.triggers.Add(e);

        EventTrigger.Entry e2 = new EventTrigger.Entry();
        e2.eventID = EventTriggerType.Select;
        e2.callback.AddListener((eventData) => { });
        trigger.triggers.Add(e2);
    }
}

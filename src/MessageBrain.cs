/*
 * Drives the in-game HUD notices. Other code queues orders through the static PlaceNewOrder, which
 * finds the scene object named MessageBrain and adds the order to its queue. Each Update delivers
 * at most one queued order, turning on the matching panel and starting its countdown.
 * RunCountdowns then ticks the timers down, refreshes the health, gem and gold readouts from
 * MotherBrain while they run, and hides each panel when its time is out. UI references are found
 * by path under the Canvas after each scene load, and Update also frees the cursor on Escape and
 * relocks it on a left click.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MessageBrain : MonoBehaviour
{
    /// <summary>
    /// PlaceNewOrder and Update use the integer positions of these values (None 0 up to EnemyName
    /// 5), so the int type in a MessageOrder maps to them by order.
    /// </summary>
    public enum MessageTypes { None, GemCount, GoldCount, HpUpdate, MessageBox, EnemyName };

    //UI elements to hold here
    private bool showGems;
    private bool showGold;
    /// <summary>
    /// Starts true while hpCountdown is zero, so the first RunCountdowns pass drops the timer below
    /// zero and hides the vitals panel until an HpUpdate order shows it.
    /// </summary>
    private bool showHp = true;
    private bool showMessageBox;
    private bool showEnemyName;
    private GameObject canvas;
    private GameObject gemCountGroup;
    private GameObject goldCountGroup;
    private Slider hpSlider;
    private Slider mpSlider;
    private GameObject messageBoxGroup;
    private Text enemyName;
    private float gemCountdown;
    private float goldCountdown;
    private float hpCountdown;
    private float messageBoxCountdown;
    private float enemyNameCountdown;
    /// <summary>
    /// Guards delivery in Update; HandleNextMessage clears and restores it within the same call, so
    /// it only stays false while the component is disabled.
    /// </summary>
    private bool ready;

    /// <summary>
    /// Index 0 is the next order to show, and the Tap methods read it before HandleNextMessage
    /// removes it.
    /// </summary>
    private List<MessageOrder> messageQueue = new List<MessageOrder>();

    private void Awake()
    {
        //keep it lit, keep it burning
        DontDestroyOnLoadManager.DontDestroyOnLoad(this.gameObject);
    }

    private void OnEnable()
    {
        //Listen for specific events finishing, and updating references
        SceneManager.sceneLoaded += OnSceneLoadFinished;
        SceneManager.sceneUnloaded -= UnloadReferences;
        ready = true;
    }

    private void OnDisable()
    {
        //Done listening for specific events finishing, and releasing references to all the objects
        SceneManager.sceneLoaded -= OnSceneLoadFinished;
        SceneManager.sceneUnloaded += UnloadReferences;
        ready = false;
    }

    /// <summary>
    /// Gaining window focus locks and hides the cursor, and losing focus frees it.
    /// </summary>
    private void OnApplicationFocus(bool focus)
    {
        //lock and unlock mouse cursor based on focus
        if (focus == true)
        {
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;
        }
        else
        {
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
        }
    }

    /// <summary>
    /// Drops the scene's UI references; mpSlider is left as it is.
    /// </summary>
    private void UnloadReferences(Scene scene)
    {
        canvas = null;
        hpSlider = null;
        gemCountGroup = null;
        goldCountGroup = null;
        messageBoxGroup = null;
        enemyName = null;
    }

    private void OnSceneLoadFinished(Scene scene, LoadSceneMode mode)
    {
        // Every loaded scene not named here must contain a root Canvas with Vitals/Panel/HpSlider,
        // Vitals/Panel/MpSlider, GemCount, GoldCount, MessageBox and EnemyName, because each Find
        // result is dereferenced without a check.
        if (SceneManager.GetActiveScene().name != "Status" &&
            SceneManager.GetActiveScene().name != "Equip" &&
            SceneManager.GetActiveScene().name != "WorldMap" &&
            SceneManager.GetActiveScene().name != "_start")
        {
            canvas = GameObject.Find("Canvas");
            hpSlider = canvas.transform.Find("Vitals").Find("Panel").Find("HpSlider").GetComponent<Slider>();
            mpSlider = canvas.transform.Find("Vitals").Find("Panel").Find("MpSlider").GetComponent<Slider>();
            gemCountGroup = canvas.transform.Find("GemCount").gameObject;
            goldCountGroup = canvas.transform.Find("GoldCount").gameObject;
            messageBoxGroup = canvas.transform.Find("MessageBox").gameObject;
            enemyName = canvas.transform.Find("EnemyName").GetComponent<Text>();
        }
    }

    /// <summary>
    /// Needs an active object named MessageBrain, and PlaceNewOrder calls this on every order.
    /// </summary>
    public static MessageBrain FindMe()
    {
        return GameObject.Find("MessageBrain").GetComponent<MessageBrain>();
    }

    private void Update()
    {
        // Escape frees the cursor and any left click locks it again, working alongside the focus
        // handling.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
        }

        if (Input.GetMouseButton(0))
        {
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;
        }

        //get out if in title screen or other messageless screen
        if (SceneManager.GetActiveScene().name != "Status" &&
            SceneManager.GetActiveScene().name != "Equip" &&
            SceneManager.GetActiveScene().name != "WorldMap" &&
            SceneManager.GetActiveScene().name != "_start")
        {
            //if theres a message waiting and nothing is currently displaying, deliver the message
            if (ready == true && MessageWaiting() == true)
            {
                ready = false;
                // Only the head of the queue is handled per frame, so three queued orders take
                // three frames to appear.
                HandleNextMessage((MessageTypes)this.messageQueue[0].msgType);
            }

            // Outside build indices 0 and 5 the timers tick; in those scenes they freeze and the
            // panels keep their last alpha.
            if (SceneManager.GetActiveScene().buildIndex != 0 &&
                SceneManager.GetActiveScene().buildIndex != 5)
            {
                RunCountdowns();
            }
        }
    }

    /// <summary>
    /// Each timer counts down by frame time. Health, gems and gold are re-read every frame while
    /// their timer is positive, so changes in MotherBrain show live, while the message box and
    /// enemy name are only hidden at expiry. Example: a gem order sets 3.0, and at 60 fps about 180
    /// frames later the timer passes zero and the gem group's alpha goes to 0.
    /// </summary>
    private void RunCountdowns()
    {
        if (this.showHp == true)
        {
            hpCountdown -= Time.deltaTime;

            if (this.hpCountdown > 0)
            {
                DoHpUpdate();
            }
            else
            {
                this.showHp = false;
                // The CanvasGroup sits two levels above the slider, on Vitals, so the whole vitals
                // panel, MP slider included, fades together.
                this.hpSlider.transform.parent.parent.GetComponent<CanvasGroup>().alpha = 0;
            }
        }

        if (this.showGems == true)
        {
            gemCountdown -= Time.deltaTime;

            if (this.gemCountdown > 0)
            {
                DoGemUpdate();
            }
            else
            {
                this.showGems = false;
                this.gemCountGroup.GetComponent<CanvasGroup>().alpha = 0;
            }
        }

        if (showGold == true)
        {
            goldCountdown -= Time.deltaTime;

            if (this.goldCountdown > 0)
            {
                DoGoldUpdate();
            }
            else
            {
                this.showGold = false;
                this.goldCountGroup.GetComponent<CanvasGroup>().alpha = 0;
            }
        }

        if (showMessageBox == true)
        {
            messageBoxCountdown -= Time.deltaTime;

            if (this.messageBoxCountdown < 0)
            {
                showMessageBox = false;
                this.messageBoxGroup.GetComponent<CanvasGroup>().alpha = 0;
            }
        }

        if (showEnemyName == true)
        {
            enemyNameCountdown -= Time.deltaTime;
            if (this.enemyNameCountdown < 0)
            {
                showEnemyName = false;
                this.enemyName.enabled = false;
            }
        }
    }

    /// <summary>
    /// Reads only the first party member, so Party must hold at least one entry whenever a slider
    /// is present.
    /// </summary>
    private void DoHpUpdate()
    {
        if (hpSlider != null)
        {
            float currentHp = MotherBrain.Party[0].GetHP();
            float maxHp = MotherBrain.Party[0].GetMaxHP();
            hpSlider.maxValue = maxHp;
            hpSlider.value = currentHp;
        }
        if (mpSlider != null)
        {
            float currentMp = MotherBrain.Party[0].GetMP();
            float maxMp = MotherBrain.Party[0].GetMaxMP();
            mpSlider.maxValue = maxMp;
            mpSlider.value = currentMp;
        }
    }

    private void DoGemUpdate()
    {
        if (gemCountGroup != null)
        {
            // Expects the count Text to be the second child of the group.
            Text gemText = gemCountGroup.transform.GetChild(1).GetComponent<Text>();
            gemText.text = MotherBrain.Gems.ToString();
        }
    }

    private void DoGoldUpdate()
    {
        if (goldCountGroup != null)
        {
            Text goldText = goldCountGroup.transform.GetChild(1).GetComponent<Text>();
            goldText.text = MotherBrain.Money.ToString();
        }
    }

    /// <summary>
    /// Dispatches by type, then always removes the head order, even for None or an unknown value,
    /// so such an order cannot stall the queue.
    /// </summary>
    private void HandleNextMessage(MessageTypes mType)
    {
        if (mType == MessageTypes.GemCount)
        {
            TapGemCount();
        }
        else if (mType == MessageTypes.GoldCount)
        {
            TapGoldCount();
        }
        else if (mType == MessageTypes.HpUpdate)
        {
            TapHpSlider();
        }
        else if (mType == MessageTypes.MessageBox)
        {
            TapMessageBox();
        }
        else if (mType == MessageTypes.EnemyName)
        {
            TapEnemyName();
        }

        // Removal must come after the Tap call, because TapMessageBox and TapEnemyName read their
        // text from messageQueue[0].
        this.messageQueue.RemoveAt(0);
        ready = true;
    }

    private void TapGemCount()
    {
        this.showGems = true;
        // Gem and gold notices last 3 seconds, health and the message box 4, and the enemy name
        // 1.5.
        this.gemCountdown = 3.0f;
        DoGemUpdate();
        this.gemCountGroup.GetComponent<CanvasGroup>().alpha = 1;
    }

    private void TapGoldCount()
    {
        this.showGold = true;
        this.goldCountdown = 3.0f;
        DoGoldUpdate();
        this.goldCountGroup.GetComponent<CanvasGroup>().alpha = 1;
    }

    private void TapHpSlider()
    {
        this.showHp = true;
        this.hpCountdown = 4.0f;
        DoHpUpdate();
        this.hpSlider.transform.parent.parent.GetComponent<CanvasGroup>().alpha = 1;
    }

    private void TapMessageBox()
    {
        // This is the only Tap method that checks for null, so a MessageBox order in a scene
        // without the box is dropped silently.
        if (this.messageBoxGroup != null)
        {
            // The message body goes into the first Text found under the box.
            this.messageBoxGroup.GetComponentInChildren<Text>().text = this.messageQueue[0].msgContent;
            this.messageBoxCountdown = 4.0f;
            this.showMessageBox = true;
            this.messageBoxGroup.GetComponent<CanvasGroup>().alpha = 1;
        }
    }

    private void TapEnemyName()
    {
        this.enemyNameCountdown = 1.5f;
        this.enemyName.text = this.messageQueue[0].msgContent;
        this.showEnemyName = true;
        this.enemyName.enabled = true;
    }

    private bool MessageWaiting()
    {
        bool messageRead = false;

        if (this.messageQueue.Count > 0)
        {
            messageRead = true;
        }

        return messageRead;
    }

    /// <summary>
    /// Types 3, 4 and 5 (HpUpdate, MessageBox, EnemyName) jump to the front and are shown next,
    /// newest first, while gem and gold orders wait at the back in arrival order. Example: a queue
    /// holding one Gold order becomes EnemyName then Gold after an EnemyName order is placed.
    /// </summary>
    public static void PlaceNewOrder(string content, int mType)
    {
        MessageOrder newMessage = new MessageOrder(content, mType);

        if (mType == (int)MessageTypes.HpUpdate || mType == (int)MessageTypes.MessageBox || mType == (int)MessageTypes.EnemyName)
        {
            FindMe().messageQueue.Insert(0, newMessage);
        }
        else
        {
            FindMe().messageQueue.Add(newMessage);
        }
    }
}

/// <summary>
/// Data for one queued notice: msgContent is only read for MessageBox and EnemyName orders, and
/// msgType holds a MessageTypes value as an int.
/// </summary>
public class MessageOrder
{
    public string msgContent = string.Empty;
    public int msgType;

    public MessageOrder(string content, int mType)
    {
        this.msgContent = content;
        this.msgType = mType;
    }
}

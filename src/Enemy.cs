/*
 * Runs a single enemy. While the player is inside its territory, it counts down and then chooses
 * to walk closer, attack or wait, based on per-axis distance and an aggression roll. currentState
 * and countdown are shared by Update, the Decide methods and the damage callbacks. Only Agro, Walk
 * and Hit states count down, so Atk holds until EndDamage or Hit returns it to Agro. Hit works out
 * damage from the lead party member, and Death records the kill in MotherBrain, pays out Mastery,
 * gold and an optional chest or portal, then destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;

public class Enemy : MonoBehaviour {
    //have a Child with a mesh collider(trigger) that functions as the range
    private GameObject canvas, stateDisp;
    public int EntityId;
    [Space(10)]
    public SafeEntity ent;

    [Range(0f,100f)]
    public float aggression;
    public int rewardChest; //0 if no chest, 1 for basic chest, 2 for exclusive, 3 for relics
    public GameObject chestPrefab;
    public bool portalDrop;
    public bool flying;
    private bool isGrounded;
    public enum EnemyStates { Peace, Agro, Atk, Walk, Hit}

    /// <summary>
    /// Update only measures distance and counts down in Agro, Walk and Hit; Peace and Atk make no
    /// decisions.
    /// </summary>
    private EnemyStates currentState;
    private Vector3 startPos, pausePos;

    private float countdown;
    /// <summary>
    /// Decision delay in seconds before scaling: ResetCountdown(1f) gives 2.8, or about 1.67 when
    /// quick.
    /// </summary>
    private const float BASE_COUNT = 2.8f;
    /// <summary>
    /// quick is set by CheckPlayer when a Speed stat beats the lead party member's Speed; nothing
    /// here clears it again.
    /// </summary>
    private bool quick, droppedRewards;

    private GameObject hitEmit;
    private GameObject vulnerable;
    private Animator anim;
    private Rigidbody rb;
    private GameObject player;
    private AudioSource bb;
    private AudioClip eHitSound;
    public GameObject dmgTrigger;

    public bool debug = true;
    public float threshold = 1.4f; //distance before attacking

    public float groundCheckDistance = 0.25f;
    public float gravityMultiplier = 4f;

    private bool follow = true;

    private Vector3 distance = new Vector3(0,
        0, 0);
    [Space(13)]
    [Header("Behaviors")]
    [Space(3)]
    public bool waitBehavior;
    public bool attackBehavior, walkBehavior;

    public const string AGRO_IDLE_TAG = "Agro", PEACE_IDLE_TAG = "Peace";
    public const string HIT_TAG = "Hit",  ATK_TAG = "Atk", WALK_TAG = "Walk";

    /// <summary>
    /// Removes the enemy on load if its spawn-position hash is in DefeatedEnemies or its entity ID
    /// is in DefeatedBosses; ent here is the serialized value, before Start reassigns it.
    /// </summary>
    private void Awake() {
        startPos = transform.position;

        bool same = false;
        // Identity comes from the spawn position, so enemies placed at the same point share one
        // hash.
        int x = HashMe();
        foreach (int p in MotherBrain.DefeatedEnemies) {
            if (!same && p == x) {
                same = true;
            }
        }
        foreach (int k in MotherBrain.DefeatedBosses) {
            if (!same && ent.GetEntID() == k) {
                Debug.Log("Boss match");
                same = true;
            }
        }
        if (same) {
            Destroy(gameObject);
        }
    }
    public void Pause() {
        pausePos = transform.position;
    }
    /// <summary>
    /// Switching to kinematic while setting the position moves the body back to where Pause
    /// recorded it; the flag is then set to false again.
    /// </summary>
    public void Unpause() {
        rb.isKinematic = true;
        rb.position= pausePos;
        rb.isKinematic = false;
    }
    private void Start() {
        player = GameObject.FindGameObjectWithTag("Player");
        anim = GetComponent<Animator>();
        currentState = EnemyStates.Peace;

        // A KamiLv above zero marks a boss, which is checked once more against DefeatedBosses
        // using the freshly fetched entity.
        ent = Switchboard.GetEntity(EntityId);
        if(ent.GetKamiLv() > 0) {

            bool same = false;
            int x = ent.GetEntID();
            foreach (int p in MotherBrain.DefeatedBosses) { if (!same && p == x) { same = true; } }
            if (same) {
                Debug.Log("Boss already defeated");
                Destroy(gameObject);
            }
        }
        
        ResetCountdown(1f);
        GameObject mesh = transform.GetChild(1).gameObject;
        rb = GetComponent<Rigidbody>();
        rb.constraints = RigidbodyConstraints.FreezeRotation;
        bb = Boombox.instance.GetComponent<AudioSource>();
        eHitSound = Boombox.SampleBank(Boombox.Samples.EnemyHit);

        //get vulnerability
        vulnerable = GetComponentInChildren<Vulnerable>().transform.gameObject;

        //alter pitch on voice box slight
        if (ent.GetKamiLv() < 1) {
        // Only non-bosses get their voice pitch shifted, by a random amount between -0.1 and +0.1.
        float alter = UnityEngine.Random.Range(-0.1f, 0.1f);
        transform.GetComponent<AudioSource>().pitch += alter;

        }
        CheckPlayer();

        canvas = GameObject.Find("Canvas");
        if (debug) {
            stateDisp = Instantiate(SafeWorld.SmallTextPrefab());
            stateDisp.transform.SetParent(canvas.transform);
            Vector2 pos = ScreenPositionFinder.FindScreenPosition(transform.position, canvas);

            stateDisp.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);
        }
    }
    
    /// <summary>
    /// Scales the enemy to the lead party member's level plus KamiLv, adding 1 to every stat's real
    /// value once per level. For example, party Lv 5 and KamiLv 2 give level 7, so each stat gains
    /// 7. Every call also refills HP and MP to their new maximums, including the call from
    /// TerritoryEnter.
    /// </summary>
    private void CheckPlayer() {
        //check status lines
        List<SafeStat> stats = ent.CopyEntStats();

        int level = MotherBrain.Party[0].GetLv() + ent.GetKamiLv(); 
        ent.SetLv(level);
        for (int i  = 0; i < level; i++) {
            foreach (SafeStat current in stats) {
                float adjustedvalue = current.GetStatRealVal();
                adjustedvalue += 1;
                current.SetRealVal(adjustedvalue);

                //check speed
                if (current.GetStatType() == SafeStat.StatTypes.Speed && current.GetStatFinalVal() > MotherBrain.Party[0].CopyEntStats()[(int)Ents.StaticStats.Speed].GetStatFinalVal()) {
                    quick = true;
                }
            }
        }

        //create HP / MP maximums
        ent.SetMaxHP(StatCalculator.CalculateMaxHP(stats[0]));
        ent.SetHP(ent.GetMaxHP());

        ent.SetMaxMP(StatCalculator.CalculateMaxMP(stats[2]));
        ent.SetMP(ent.GetMaxMP());
    }
    /// <summary>
    /// Entering territory re-runs CheckPlayer and starts the first decision after 0.5 × 2.8 = 1.4
    /// s, or about 0.83 s when quick.
    /// </summary>
    public void TerritoryEnter(Collider other) {
        currentState = EnemyStates.Agro;
        CheckPlayer();
        anim.SetTrigger(AGRO_IDLE_TAG);
        countdown = ResetCountdown(0.5f);
    }
    public void TerritoryExit() {
        currentState = EnemyStates.Peace;
        anim.SetTrigger(PEACE_IDLE_TAG);
    }
    private void Update() {
        if (debug && stateDisp) {
            string s = string.Empty;
            s += currentState.ToString() + "\n Dist." + distance.ToString() + "\n" ;
            s += "Ct " + countdown.ToString();

            stateDisp.GetComponent<Text>().text = s;
            stateDisp.GetComponent<RectTransform>().localScale = Vector2.one;
            Vector2 pos = ScreenPositionFinder.FindScreenPosition(transform.position, canvas);
            stateDisp.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);
        }

        if (currentState == EnemyStates.Agro || currentState == EnemyStates.Walk || currentState == EnemyStates.Hit) {

            // Distance is kept per axis as absolute values; only x and z are ever compared with
            // threshold, so height differences never stop a walk.
            distance = new Vector3(Math.Abs(player.transform.position.x - transform.position.x),
            Math.Abs(player.transform.position.y - transform.position.y),
            Math.Abs(player.transform.position.z - transform.position.z));

        if (currentState == EnemyStates.Walk && distance.x <= threshold && distance.z <= threshold) {
            currentState = EnemyStates.Agro;
            anim.SetTrigger(AGRO_IDLE_TAG);
            // This 0.5 s is set directly rather than through ResetCountdown, so quick does not
            // shorten it.
            countdown = 0.5f;
        }
        // Using the enemy's own y keeps LookAt to a turn around the vertical axis.
        Vector3 point = new Vector3(player.transform.position.x, transform.position.y, player.transform.position.z);
        transform.LookAt(point);

        countdown -= Time.deltaTime;
        if (countdown < 0) {
            // DecideWait and DecideWalk refill countdown. DecideAttack from Agro switches to Atk,
            // which pauses the countdown. Outside Agro it only logs, so countdown stays negative
            // and a decision is made again on the next frame.
            MakeDecision();
        }
        }
    }

    private void FixedUpdate() {
        if (!flying) {
        // Flying enemies skip both the ground raycast and the extra gravity.
        CheckGround();
        if (!isGrounded) { AddGravity(); }  
        }
    }
    private void CheckGround() {

        RaycastHit hitInfo;
        // The ray starts 0.1 above the pivot and is 0.25 long, so ground up to 0.15 below the
        // pivot counts as grounded.
        if (Physics.Raycast(transform.position + (Vector3.up * 0.1f), Vector3.down, out hitInfo, groundCheckDistance)) {
            isGrounded = true;
        } else {
            isGrounded = false;
        }
    }
    private void AddGravity() {

        // Subtracting one gravity leaves (multiplier − 1) × g: with 4, that is 3 × g on top of
        // what the Rigidbody's own gravity supplies.
        Vector3 extraGravityForce = (Physics.gravity * gravityMultiplier) - Physics.gravity;
        rb.AddForce(extraGravityForce);
    }
    private void MakeDecision() {
        if (!walkBehavior) {
            DecideClose();
        } else {
            //CHECK DISTANCE FIRST
            if (distance.x > threshold || distance.z > threshold) {
                DecideWalk();
            } else {
                DecideClose();
            }
        }
    }
    private void DecideClose() {

        // Aggression works as a percentage: at 30, about 30% of close decisions attack and the
        // rest wait.
        float odds = UnityEngine.Random.Range(0f, 100f);
        if (odds < aggression) { DecideAttack(); } else DecideWait();
    }
    private void DecideWait() {
       // Waiting lasts 0.3 × 2.8 = 0.84 s, or 0.5 s when quick.
       countdown = ResetCountdown(0.3f);
    }
    private void DecideAttack() {
        if (currentState == EnemyStates.Agro) {
            currentState = EnemyStates.Atk;
            anim.SetTrigger(ATK_TAG); //ask for an attack
        } else {
            Debug.Log(ent.GetSafeName() + " isnt in Atk mode!!");
        }
    }
    private void DecideWalk() {
        currentState = EnemyStates.Walk;
        anim.SetTrigger(WALK_TAG);
        countdown = ResetCountdown(1f); //after countdown, goes back to decision, which will hopefully trigger the attack
    }

    public void StartDamage() {
        dmgTrigger.SetActive(true);
    }
    /// <summary>
    /// Ending damage leaves a 2.8 s pause (about 1.67 s when quick) before the next decision, and
    /// puts the enemy back in Agro so Update counts down again.
    /// </summary>
    public void EndDamage() {
        dmgTrigger.SetActive(false);
        countdown = ResetCountdown(1f);

        //force a neutral state, which will in turn force making a new decision
        if (currentState != EnemyStates.Agro) {
            currentState = EnemyStates.Agro;
            anim.SetTrigger(AGRO_IDLE_TAG);
        }
    }
    private IEnumerator DelayedVulnerability(float delay) {
        yield return new WaitForSeconds(delay);

        vulnerable.SetActive(true);

        //end coroutine
        yield return null;
    }
    /// <summary>
    /// Only returns the delay; callers must assign it to countdown themselves. Example: quick with
    /// multiplier 0.5 gives 2.8 / 1.68 × 0.5 ≈ 0.83.
    /// </summary>
    public float ResetCountdown(float multiplier){
        float about = BASE_COUNT;
        if (quick) {about /= 1.68f;}
        about *= multiplier;
        return about;
    }
    /// <summary>
    /// An attack in progress is ended first, so the damage trigger never stays active through a
    /// hit. The Vulnerable child is then disabled for 0.5 s to block repeat hits.
    /// </summary>
    public void Hit() {

        if (currentState == EnemyStates.Atk) {
            EndDamage();
        }

        currentState = EnemyStates.Hit;
        anim.SetTrigger(HIT_TAG);
        vulnerable.SetActive(false);
        StartCoroutine(DelayedVulnerability(0.5f));

        int dmg = StatCalculator.CalculateAttackDamage(MotherBrain.Party[0], ent);
        Debug.Log(dmg + " dmg");

        MotherBrain.LastEnemy = ent.GetSafeName();

        if (dmg > 0) {
            bb.PlayOneShot(eHitSound, 0.22f);
            if (hitEmit == null) {
                hitEmit = Instantiate(SafeWorld.HitEmitterPrefab(), transform);
                hitEmit.transform.position = transform.position;
            }

            // Particles scale at 8% of the damage, clamped to 1–100: 50 damage gives 4, and 3
            // damage rounds to 0 and is raised to 1.
            int proportion = Mathf.RoundToInt(dmg * 0.08f);
            proportion = Mathf.Clamp(proportion, 1, 100);
            hitEmit.GetComponent<ParticleSystem>().Emit(proportion);

            if (MotherBrain.DisplayDmgNumbers) {
                MakeDmgNo(dmg);
            }
        }

        // Any hit that leaves HP above zero returns to Agro, even one dealing 0 damage; otherwise
        // the enemy dies.
        int newHP = ent.GetHP() - dmg;
        if (newHP > 0) {
            ent.SetHP(newHP);
            currentState = EnemyStates.Agro;
        } else {
            Death();
        }
    }
    private void MakeDmgNo(int dmgTotal) {
        GameObject numb = Instantiate(SafeWorld.SmallTextPrefab(), canvas.transform);
        // The integer Range excludes its maximum, so the label is nudged 0–4 units right to keep
        // stacked numbers apart.
        int offs = UnityEngine.Random.Range(0, 5);
        numb.GetComponent<RectTransform>().anchoredPosition = ScreenPositionFinder.FindScreenPosition(transform.position, canvas) + new Vector2(offs, 0);
        numb.AddComponent(typeof(DmgNumber));
        numb.GetComponent<Text>().text = dmgTotal.ToString();
    }
    /// <summary>
    /// Bosses are recorded by entity ID and every enemy by spawn-position hash, which is what Awake
    /// and Start check against. The body is whited out and its collider disabled before Rewards
    /// runs.
    /// </summary>
    private void Death() {
     
        int kamiFactor = ent.GetKamiLv();
        if (ent.GetKamiLv() > 0) {
            MotherBrain.DefeatedBosses.Add(ent.GetEntID());

            bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.BossDeath), 0.3f);
        } else { bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.EnemyDeath), 0.1f); }

        vulnerable.SetActive(false);
        Material whiteOut = (Material)Resources.Load("Whiteout");
        GameObject mesh = transform.GetChild(1).gameObject;
        mesh.GetComponent<SkinnedMeshRenderer>().material = whiteOut;

        GetComponent<Collider>().enabled = false;

        // rank = level + KamiLv + luck bonus; for example 7 + 2 + 1 gives 10 Mastery and at least
        // 10 gold.
        int rank = ent.GetLv() + kamiFactor +  StatCalculator.CalculateLuckBonus(ent);

        MotherBrain.DefeatedEnemies.Add(HashMe());
        if (debug) { Destroy(stateDisp); }

        StartCoroutine(Rewards(rank, kamiFactor));
    }

    public IEnumerator Rewards(int rank, int kLv) {
        MotherBrain.Mastery += (rank);

        if (rewardChest > 0) {
            if (chestPrefab != null) {
                MakeRewardChest();
            } else {
                Debug.LogError("Please set chest prefab for " + this.transform.name);
            }
        }

        //do some modifications on luck
        int luck = MotherBrain.Party[0].CopyEntStats()[4].GetStatFinalVal();
        // Range's integer maximum is exclusive, so the +1 lets the roll reach luck itself.
        int luckBonus = UnityEngine.Random.Range(0, luck + 1);

        //normal spawn gold
        for (int i = 0; i < (rank + luckBonus); i++) {
            GameObject pref = SafeWorld.GoldPrefab();

            GameObject gold = Instantiate(pref);
            // Gold is stacked one unit apart upward: i = 0 sits 1 above the enemy, i = 2 sits 3
            // above.
            Vector3 newPos = new Vector3(this.transform.position.x, this.transform.position.y + (1 + i), this.transform.position.z);
            gold.transform.position = newPos;
         }

        yield return new WaitForSeconds(0.3f);
        // The 0.3 s wait lets the death sound and rewards spawn before the enemy is removed.
        Destroy(this.gameObject);
        
        yield return null;
    }
    /// <summary>
    /// The chest spawns 2.66 above the enemy facing the player. With portalDrop, the prefab is
    /// expected to carry a Fountain instead of a Chest, and entity IDs 24, 25 and 26 pick its
    /// destination scene; any other ID leaves it empty.
    /// </summary>
    public void MakeRewardChest() {
        GameObject rewardChest = Instantiate(chestPrefab);
        rewardChest.tag = "Drop";
        Vector3 newPos = new Vector3(transform.position.x, transform.position.y + 2.66f, transform.position.z);
        rewardChest.transform.position = newPos;
        rewardChest.transform.LookAt(player.transform);

        if (!portalDrop) {
            rewardChest.GetComponent<Chest>().chestId = this.rewardChest;
            rewardChest.GetComponent<Chest>().LoadInside();
        } else {
            //change to portal drop
            int entId = ent.GetEntID();
            string destination = string.Empty;
            if (entId == 25) {
                destination = "EvilTwo";
            } else if (entId == 26) {
                destination = "EvilThree";
            } else if (entId == 24) {
                destination = "EvilFour";
            }
            rewardChest.GetComponent<Fountain>().destinationScene = destination;
        }
    }
    private int HashMe() {
        // startPos is captured in Awake, so movement after spawning does not change the enemy's
        // identity.
        return startPos.GetHashCode();
    }
}

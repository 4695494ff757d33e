/*
 * Holds combat state and behaviour shared by player and enemy fighters, with virtual hooks that
 * subclasses fill in. Hit makes the Rigidbody kinematic, ends every active damage object, plays
 * the damaged trigger, whites out all renderers and disables the vulnerable object. After 0.66 s a
 * coroutine restores mainMaterial and calls ReturnVulnerability. ResetCountdowns advances the
 * attack and damage timers each call and ends damage slot 0 once the damage timer has run its
 * length.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class Fighter : MonoBehaviour {
    [SerializeField] internal MotherBrain mother;

    [SerializeField] internal bool player; //check if player or enemy

    /// <summary>
    /// Both timers count up from their current value and stop at BASE_ATK_LENGTH and
    /// BASE_DMG_LENGTH respectively.
    /// </summary>
    [SerializeField] internal float attackCountdown;
    [SerializeField] internal float damageCountdown;
    public const float BASE_ATK_LENGTH = 0.35f; //hard coded
    public const float BASE_DMG_LENGTH = 0.38f;


    [SerializeField] internal bool grounded;
    internal float origGroundCheckDistance;
    internal Vector3 groundNormal;
    [SerializeField] internal float stationaryTurnSpeed;
    
    internal float forwardAmt;

    internal Vector3 lastHitVector;
    internal const float DMG_FORCE = 800f;
    [SerializeField]
    internal List<GameObject> damageObjs = new List<GameObject>();

    [SerializeField] internal float groundCheckDistance = 0.5f;
    [SerializeField] internal float animSpeedMultiplier = 1f;
    [SerializeField] internal List<string> attackAnimTriggers = new List<string>();

    internal const string ANIM_ATTACK = "Atk";
    internal const string ANIM_DAMAGED = "Dmg";

    /// <summary>
    /// Put back on every renderer in mRends when vulnerability returns after a hit.
    /// </summary>
    internal Material mainMaterial;
    [SerializeField] internal Material whiteout;
    [SerializeField] internal GameObject  vulnerable;

    [Header("Mesh Renderers")]
    [SerializeField] internal List<SkinnedMeshRenderer> mRends;

    internal Animator anim;
    internal Rigidbody rb;
    internal GameObject shadow;

    public virtual void Attack() {}
    public virtual void StartDamage(int d) { }

    public virtual void EndDamage(int d) { }

    public virtual void Hit(GameObject attacker) {

        rb.isKinematic = true;

        //end any existing attack damage
        for (int i = 0; i < damageObjs.Count; i++) {
            if (damageObjs[i].activeSelf) {
                EndDamage(i);
            }
        }
        anim.SetTrigger(ANIM_DAMAGED);
        foreach (SkinnedMeshRenderer current in mRends) {
            current.material = whiteout;
        }
        vulnerable.SetActive(false);
        StartCoroutine(DelayedVulnerability(0.66f));
    }

    private IEnumerator DelayedVulnerability(float delay) {
        yield return new WaitForSeconds(delay);

        vulnerable.SetActive(true);
        foreach (SkinnedMeshRenderer current in mRends) {
            current.material = mainMaterial;
        }
        ReturnVulnerability();
        //end coroutine
        yield return null;
    }
    public virtual void ReturnVulnerability() { }

    public virtual void CheckGroundStatus() { }

    public virtual void UpdateAnimator(Vector3 move) {
        // The 0.06 damp time smooths Forward toward forwardAmt rather than snapping to it.
        anim.SetFloat("Forward", forwardAmt, 0.06f, Time.deltaTime);
        if (player) {anim.SetBool("Grounded", grounded);}
        

        // the anim speed multiplier allows the overall speed of walking/running/jumping to be controlled

        if (grounded && move.magnitude > 0) {
            anim.speed = animSpeedMultiplier;
        }else {
            // don't use that while airborne
            anim.speed = 1;
        }
    }
    public virtual void ResetCountdowns() {
        // Each call adds one frame's time, so this must run once per frame to track real time.
        if (attackCountdown < BASE_ATK_LENGTH) { attackCountdown += (Time.deltaTime); }
        if (damageCountdown < BASE_DMG_LENGTH) { damageCountdown += (Time.deltaTime); }
        // Only damageObjs[0] is closed automatically; a null or empty list is guarded against.
        if (damageCountdown >= BASE_DMG_LENGTH && damageObjs != null && damageObjs.Count > 0
            && damageObjs[0].activeSelf) {
            EndDamage(0);
        }
    }
    public virtual void GetReferences() {}
}

/*
 * Drives the player character: it reads movement, jump and attack input, turns and moves the body
 * relative to the camera, and feeds the Animator. It also handles weapon damage, staff magic,
 * taking hits and death. Speed, animation speed and jump power are scaled in Start from the first
 * party member's stats in MotherBrain. Update raises jumpBool on a fresh press while grounded, and
 * Move spends it. Falling below y -190 or reaching zero HP starts Death, which loads the GameOver
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class CharacterControl : MonoBehaviour
{
	[SerializeField] float movingTurnSpeed = 500;
	[SerializeField] float stationaryTurnSpeed = 400;
	[SerializeField] float jumpPower = 10;
	[Range(1f, 4f)] [SerializeField] float gravityMultiplier = 2f;
	[SerializeField] float moveSpeedMultiplier = 2f;
	[SerializeField] float animSpeedMultiplier = 1.5f;
	[SerializeField] float groundCheckDistance = 0.25f;
	[SerializeField] Transform rightHand;

    public GameObject hitEmitterPrefab;
    public bool debug;
	
	Rigidbody rb;
	GameObject vulnerable;
    Transform staffTransform;
	Animator animator;
	AudioSource bb;
	AudioClip stepL;
	AudioClip stepR;
	AudioClip pHitSound;
    /// <summary>
    /// When false, Update skips movement input and the call to Move; chests and Whiteout clear it.
    /// </summary>
    bool allowMovement;
    public bool isGrounded;
	float origGroundCheckDistance;
	const float k_Half = 0.5f;
	float turnAmount;
	float forwardAmount;
    Vector3 groundNormal;
    GameObject weapon;
    GameObject damageTrigger;
    float startingMoveSpeed;
    float startingAnimSpeed;
    float startingJump;
    
    Transform mainCamera;
    Vector3 camForward;
    Vector3 moveWorldVector;

    bool jumpBool;
    /// <summary>
    /// Set on jump press and cleared on release, so holding the button gives a single jump.
    /// </summary>
    bool jumpCooldown;
    /// <summary>
    /// Keeps the fall check in Update from starting Death again on every frame.
    /// </summary>
    bool dying;

    public void SetAllowMovement(bool val)
    {
        allowMovement = val;
    }
    
    /// <summary>
    /// Zeroes Forward and Turn at once, since a damp time of 0 skips smoothing.
    /// </summary>
    public void StopMovement()
    {
        animator.SetFloat("Forward", 0, 0f, Time.deltaTime);
        animator.SetFloat("Turn", 0, 0f, Time.deltaTime);
    }

    void Start()
	{
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;

        LoadWeapon();

        animator = GetComponent<Animator>();
        rb = GetComponent<Rigidbody>();
        vulnerable = transform.Find("Vulnerable").gameObject;

        bb =  Boombox.instance.GetComponent<AudioSource>();

        pHitSound = Boombox.SampleBank(Boombox.Samples.PlayerHit);

        mainCamera = Camera.main.transform;
        
        rb.constraints = RigidbodyConstraints.FreezeRotation;
        origGroundCheckDistance = groundCheckDistance;
        animator.applyRootMotion = true;

        // The bases must be captured before SpeedScale and JumpScale run, because both scale from
        // them. Calling either again recomputes from the base instead of compounding.
        startingMoveSpeed = moveSpeedMultiplier;
        startingAnimSpeed = animSpeedMultiplier;
        startingJump = jumpPower;

        SpeedScale();
        JumpScale();

        allowMovement = true;
    }

    void Update()
    {
        CheckGroundStatus();

        // A press counts only while grounded and out of cooldown. Move, when movement is allowed,
        // spends jumpBool in this same frame.
        if (Input.GetButtonDown("Jump"))
        {
            Debug.Log("Jump Btn Down [Grounded " + isGrounded + "]");
            if (isGrounded && !jumpCooldown)
            {
                Debug.Log("Switch jump variables!");
                jumpBool = true;
                jumpCooldown = true;
            }
        }

        if (Input.GetButtonUp("Jump") && jumpCooldown)
        {
            Debug.Log("Reset jump cooldown");
            jumpCooldown = false;
        }

        if (Input.GetButtonDown("Attack") && isGrounded)
        {
            animator.SetTrigger("Atk");
        }

        

        if (allowMovement)
        {
            float h = 0f;
            float v = 0f;
        
            h = Input.GetAxis("Horizontal");
            v = Input.GetAxis("Vertical");

            // Pushing any axis past halfway cancels an active swing's damage trigger.
            if (h < -0.5 || h > 0.5 ||  v < -0.5 || v > 0.5)
            {
                if (damageTrigger.activeInHierarchy)
                {
                    EndDamage();
                }
            }
        
            if (mainCamera != null)
            {
                // Flattens the camera's forward onto the ground plane so looking up or down does
                // not change walking speed.
                camForward = Vector3.Scale(mainCamera.forward, new Vector3(1, 0, 1)).normalized;
                moveWorldVector = v * camForward + h * mainCamera.right;
            }

            if (jumpBool)
            {
                Debug.Log("Pass jumpbool -> " + jumpBool);
            }

            Move(moveWorldVector, jumpBool);
        }

        if (transform.position.y < -190 && !dying)
        {
            StartCoroutine(Death());
        }
    }

    /// <summary>
    /// The turn and translation use the moveWorldVector field set in Update, while move only feeds
    /// UpdateAnimator.
    /// </summary>
    public void Move(Vector3 move, bool jump)
	{
		if (moveWorldVector.magnitude > 1f) moveWorldVector.Normalize();
		var localMove = transform.InverseTransformDirection(moveWorldVector);
		// Turn angle in radians toward the input in the body's own frame. Example: input straight
		// to the character's right gives localMove (1,0,0), turnAmount about 1.571 and
		// forwardAmount 0. The stationary speed 400 then applies, turning about 628 degrees per
		// second.
		turnAmount = Mathf.Atan2(localMove.x, localMove.z);
		forwardAmount = localMove.z;
		var turnFactor = Mathf.Lerp(stationaryTurnSpeed, movingTurnSpeed, forwardAmount);
		transform.Rotate(0, turnAmount * turnFactor * Time.deltaTime, 0);

        float currentSpeed = moveSpeedMultiplier;

        if (!isGrounded)
        {
            currentSpeed *= 4;
        }

		transform.Translate(localMove * currentSpeed * Time.deltaTime);

		if (jump && isGrounded) 
		{
            Debug.Log("TRIGGER JUMP");
            jumpBool = false;
			// Adds jumpPower to the current vertical velocity and clears isGrounded, so no second
			// jump fires before the next ground check.
			rb.velocity = new Vector3(rb.velocity.x, rb.velocity.y + jumpPower, rb.velocity.z);
			isGrounded = false;
		}

		UpdateAnimator(move);
	}

    /// <summary>
    /// Divides the first party member's final Speed stat by 303. Move speed grows by that fraction
    /// and animation speed by half of it. Example: Speed 101 gives 0.333, so a base of 2 becomes
    /// about 2.667 and 1.5 becomes 1.75.
    /// </summary>
    public void SpeedScale()
    {
        int speedVal = MotherBrain.Party[0].CopyEntStats()[(int)Ents.StaticStats.Speed].GetStatFinalVal();

        //move speed
        float baseMoveVal = startingMoveSpeed;
        float baseAnimSpeed = startingAnimSpeed;
        float scalePart = speedVal / 303f;

        float newSpeedVal = baseMoveVal + (scalePart * baseMoveVal);
        float newAnimSpeed = baseAnimSpeed + ((scalePart / 2) * baseAnimSpeed);

        moveSpeedMultiplier = newSpeedVal;
        animSpeedMultiplier = newAnimSpeed;
        
    }

    /// <summary>
    /// Adds a third of Speed to the JumpPower stat, treats the sum as a percentage bonus on the
    /// base, and caps the result at 33. Example: base 10, JumpPower 60 and Speed 30 give 70, so 10
    /// + 0.7 * 10 = 17.
    /// </summary>
    public void JumpScale()
    {
        float jumpVal = MotherBrain.Party[0].CopyEntStats()[(int)Ents.StaticStats.JumpPower].GetStatFinalVal();
        Debug.Log("JumpVal " + jumpVal);
        
         //jump scaling has a small link to speed
        jumpVal += MotherBrain.Party[0].CopyEntStats()[(int)Ents.StaticStats.Speed].GetStatFinalVal() / 3f;
        float baseJump = startingJump;
        Debug.Log("Min power " + baseJump);
        float p = jumpVal / 100f;
        Debug.Log("Ply Jump progression " + p);
        float newJumpVal = baseJump + (p * baseJump);
        Debug.Log("scaled jump bonus " + (p * baseJump));

        if (newJumpVal > 33)
        {
            newJumpVal = 33;
        }

        jumpPower = newJumpVal;
        
        Debug.Log("FINAL jump power " + jumpPower);

    }

    void UpdateAnimator(Vector3 move)
	{
        animator.SetFloat("Forward", forwardAmount, 0.06f, Time.deltaTime);
        animator.SetFloat("Turn", turnAmount, 0.06f, Time.deltaTime);

        animator.SetBool("OnGround", isGrounded);
		// Animation speed rises only while grounded with input; in the air or standing still it
		// resets to 1.
		if (isGrounded && move.magnitude > 0)
		{
			animator.speed = animSpeedMultiplier;
		}
		else
		{
			animator.speed = 1;
		}
	}
	
    /// <summary>
    /// Enables the damage trigger before the staff check, so the magic clone copies an already
    /// active trigger. A staff spends its ability's MP cost only when MP covers it, and only then
    /// fires.
    /// </summary>
    public void StartDamage()
    {
        damageTrigger.SetActive(true);

        SafeWeapon tempWeapon = MotherBrain.Party[0].CopyHandOne();

        if (tempWeapon.GetWpnType() == SafeWeapon.WeaponTypes.Staff)
        {
            int cost = tempWeapon.CopyEqpAbility().GetCost();
            if (MotherBrain.Party[0].GetMP() >= cost)
            {
                int newMP = MotherBrain.Party[0].GetMP();
                newMP -= cost;
                MotherBrain.Party[0].SetMP(newMP);

                StartCoroutine(DelayedMagic());
            }
        }
        
    }

    public void EndDamage()
    {
        if (damageTrigger != null)
        {
            damageTrigger.SetActive(false);
        }
    }

    IEnumerator DelayedMagic()
    {
        MagicDamageTrigger();
        MessageBrain.PlaceNewOrder("", (int)MessageBrain.MessageTypes.HpUpdate);
        yield return null;
    }

    private void MagicDamageTrigger()
    {
        // Clones the trigger under the weapon and moves it to the Magic point, facing the player
        // root. It is then detached so it flies on its own, pushed by a single forward force with
        // gravity off, and removed after 3 seconds.
        GameObject magicDmgClone = Instantiate(damageTrigger.gameObject, weapon.transform);
        magicDmgClone.transform.rotation = this.transform.root.rotation;
        magicDmgClone.transform.position = staffTransform.position;
        magicDmgClone.transform.parent = null;
        magicDmgClone.AddComponent(typeof(Rigidbody));
        Rigidbody magicBody = magicDmgClone.GetComponent<Rigidbody>();
        magicBody.useGravity = false;
        magicBody.freezeRotation = true;
        magicBody.AddRelativeForce(Vector3.forward * 500f);

        Destroy(magicDmgClone, 3f);
    }

	void ApplyExtraTurnRotation()
	{
		// help the character turn faster (this is in addition to root rotation in the animation)
		float turnSpeed = Mathf.Lerp(stationaryTurnSpeed, movingTurnSpeed, forwardAmount);
		transform.Rotate(0, turnAmount * turnSpeed * Time.deltaTime, 0);
	}

	public void OnAnimatorMove()
	{
		// Replaces Unity's own root motion: this frame's animated position change, scaled by
		// moveSpeedMultiplier, becomes a velocity while physics keeps the vertical part. The
		// deltaTime check avoids dividing by zero.
		if (isGrounded && Time.deltaTime > 0)
		{
			Vector3 v = (animator.deltaPosition * moveSpeedMultiplier) / Time.deltaTime;
			v.y = rb.velocity.y;
			rb.velocity = v;
		}
	}

	void CheckGroundStatus()
	{
		RaycastHit hitInfo;
        
        // Casts from 0.1 above the pivot, so with the default 0.25 distance the ground counts when
        // it is at most 0.15 below the feet.
        if (Physics.Raycast(transform.position + (Vector3.up * 0.1f), Vector3.down, out hitInfo, groundCheckDistance))
        {
            groundNormal = hitInfo.normal;

            if (!isGrounded)
            {
                Debug.Log("GROUNDED");
            }

            isGrounded = true;
            jumpBool = false;
        }
        else
        {
            isGrounded = false;
            groundNormal = Vector3.up;
        }
	}

    public void Whiteout()
    {
        Material whiteout = (Material)Resources.Load("Whiteout");
        GameObject idle = transform.GetChild(1).gameObject; //this should refer to avatar
        SkinnedMeshRenderer idleRend = idle.GetComponent<SkinnedMeshRenderer>();
        idleRend.material = whiteout;

        SetAllowMovement(false);
    }

    public void Hit(SafeEntity ent)
    {
        if (damageTrigger.activeInHierarchy)
        {
            EndDamage();
        }

        bb.PlayOneShot(pHitSound, 0.1f);
        // Turns off the Vulnerable child until DelayedVulnerability turns it back on 2 seconds
        // later.
        vulnerable.SetActive(false);

        int incomingDamage = StatCalculator.CalculateAttackDamage(ent, MotherBrain.Party[0]);

        int hpRemaining = MotherBrain.Party[0].GetHP() - incomingDamage;

        Debug.Log("Player taking dmg " + incomingDamage);
        
        animator.SetTrigger("Hit");

        // HP is stored even when negative; the zero check below decides death.
        MotherBrain.Party[0].SetHP(hpRemaining);

        MessageBrain.PlaceNewOrder("", (int)MessageBrain.MessageTypes.HpUpdate);

        StartCoroutine(DelayedVulnerability(2f));

        Debug.Log("hp remaining " + hpRemaining);

        if (hpRemaining <= 0)
        {
            StartCoroutine(Death());
        }
    }
   
    IEnumerator Death()
    {
        //Stop player movement and fade model to whiteout.
        dying = true;
        AudioClip playerDeath = (AudioClip)Resources.Load("Sounds/Ply-Death");

        Boombox bBox = Boombox.instance;
        AudioSource bSource = bBox.GetComponent<AudioSource>();

        bSource.PlayOneShot(playerDeath, 0.66f);
        
        Whiteout();
        Destroy(weapon);

        animator.speed = 0;
        yield return new WaitForSeconds(1.0f);

        SceneManager.LoadScene("GameOver");

        yield return null;
    }

    IEnumerator DelayedVulnerability(float delay)
    {
        yield return new WaitForSeconds(delay);
        vulnerable.SetActive(true);
        yield return null;
    }

    private void LoadWeapon()
    {
       
        SafeWeapon tempWeapon = MotherBrain.Party[0].CopyHandOne();
        // The prefab is found by the equipped weapon's name under Resources/Weapons. It needs a
        // child named Damage, which stays disabled until StartDamage.
        GameObject weaponPrefab = (GameObject)Resources.Load("Weapons/" + tempWeapon.GetSafeName());
        
        weapon = Instantiate(weaponPrefab, rightHand);
        damageTrigger = weapon.transform.Find("Damage").gameObject;

        if (!damageTrigger)
        {
            Debug.LogError("check this weapons dmg trigger");

        }

        if (tempWeapon.GetWpnType() == SafeWeapon.WeaponTypes.Staff)
        {
            // Staff weapons fire from the player's Magic child, so only they look this point up.
            staffTransform = transform.Find("Magic").GetComponent<Transform>();
        }

        damageTrigger.SetActive(false);
      
    }
}

/*
 * Shows a splash effect on the player while they are inside this water trigger. Update
 * instantiates an emitter as a child of the player whenever none exists. Entering switches it on
 * with a burst of ten particles. While inside, each stay callback emits one more particle at the
 * player's height while there is movement input or waveSplash is set, and leaving switches the
 * emitter off. With the Ocean Brace in hand one at Start, the collider stops being a trigger, so
 * the plane becomes solid ground.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashPlane : MonoBehaviour
{
    //if triggered by a ModifyOcean script, set this manually to make water move on touch
    public bool waveSplash = false;

    GameObject p;
    //particle emitter for this particular splashPlane
    GameObject playerSplash;
    ParticleSystem plySplashPS;
    /// <summary>
    /// Set on enter and cleared on exit; OnTriggerStay emits only while it is true.
    /// </summary>
    bool colliding = false;
    //if ocean brace is equipped, disable water interaction
    bool oceanBrace = false;

    [SerializeField] GameObject splashPrefab = null;

    const string PLAYER_TAG = "Player";
    //vector that players interact with water at
    Vector3 offset = new Vector3(0, 1, 0);

    // Start is called before the first frame update
    void Start()
    {
        p = SafeWorld.FindPlayer();

        //splashes don't collide if player is equipping ocean brace
        if (MotherBrain.Party[0].CopyHandOne().GetSafeName() == "Ocean Brace")
        {
            oceanBrace = true;
        }

        //player weightless is walkable terrain - has plane collider but doesn't sink in
        if (oceanBrace)
        {
            GetComponent<Collider>().isTrigger = false;
        }

        // Physics callbacks come before the first Update, so the emitter is made here too.
        MakeSplashEmitter();
    }

    // Update is called once per frame
    void Update()
    {
        //make emitter if it isn't found already initialized or something...
        if (playerSplash == null)
        {
            MakeSplashEmitter();
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(PLAYER_TAG))
        {
            colliding = true;
            //turn visual effect on
            playerSplash.SetActive(true);
            //kick out an enter particle
            plySplashPS.Emit(10);
            
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag(PLAYER_TAG))
        {
            colliding = false;
            //turn visual effect off
            playerSplash.SetActive(false);
        }
    }

    void OnTriggerStay(Collider other)
    {
        // Requires MakeSplashEmitter to have run first, since playerSplash and plySplashPS are
        // used here.
        if (colliding)
        {
            ///disable effect when not moving
            if (Input.GetAxis("Horizontal") != 0.0f || Input.GetAxis("Vertical") != 0.0f || waveSplash)
            {
                //update particle pos
                SetEmitterPos();
                plySplashPS.Emit(1);
            }
        }
    }

    /// <summary>
    /// Keeps the emitter's x and z but takes the player's y plus offset; e.g. a player at y 2 puts
    /// particles at y 3.
    /// </summary>
    void SetEmitterPos()
    {
        //particle emitter always follows player but at groundheight => local pos.
        Vector3 particlePos = new Vector3(playerSplash.transform.position.x, p.transform.position.y, playerSplash.transform.position.z);
        //move by offset if we're dealing with a height-relative body of water
        particlePos += offset;
        playerSplash.transform.position = particlePos;
    }

    void MakeSplashEmitter()
    {
        //check for null assignment
        if(splashPrefab == null) Debug.LogError(SceneManager.GetActiveScene().name + "--- Please set Splash Prefab on SplashPlane");
        
        //move effect there, etc.
        //instantiate the player's splash effect and work with it
        playerSplash = Instantiate(splashPrefab, p.transform);
        // Starts at the player's origin; as a child it follows the player afterwards, and
        // SetEmitterPos only adjusts its height.
        playerSplash.transform.localPosition = Vector3.zero;
        plySplashPS = playerSplash.GetComponent<ParticleSystem>();
    }
}

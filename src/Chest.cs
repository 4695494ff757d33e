/*
 * Turns a scene chest into a one-time weapon pickup. Start looks up the weapon for chestId through
 * Switchboard, and removes the chest at once if an owned weapon already has that item ID. Entering
 * the trigger marks it usable and plays a short shimmer. Releasing Submit while usable runs
 * OpenThisChest, which locks the player and adds a copy of the weapon to MotherBrain's inventory.
 * It then shows the weapon spinning above the chest with a message, then whitens and removes the
 * chest.
 */
using UnityEngine;
using System.Collections;

public class Chest : MonoBehaviour
{
    public int chestId;
    bool usable;
    SafeWeapon inside;
    ParticleSystem shimmer;
    AudioSource boombox;

    // Use this for initialization
    void Start()
    {
        LoadInside();
        CheckInventory();
        shimmer = transform.Find("Shimmer").GetComponent<ParticleSystem>();
        boombox =  Boombox.instance.GetComponent<AudioSource>();

    }

    public void LoadInside()
    {
        inside = Switchboard.GetWeapon(chestId);
    }

    private void CheckInventory()
    {
        bool inInventory = false;

        // Matching compares each item ID with chestId, so the chest's ID doubles as its weapon's
        // item ID.
        foreach (SafeWeapon wpn in MotherBrain.EquipInventory)
        {
            if (!inInventory)
            {
                if (wpn.GetItemID() == chestId)
                {
                    inInventory = true;
                }
            }
        }

        if (inInventory)
        {
            Debug.Log("already owned");
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            StartCoroutine(TimedShimmer());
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


    void Update()
    {
        if (Input.GetButtonUp("Submit"))
        {
            if (usable)
            {
                // Cleared before the coroutine starts so a second Submit cannot open the chest
                // again.
                usable = false;
                StartCoroutine(OpenThisChest());
            }
        }
    }

    IEnumerator OpenThisChest()
    {
        boombox.PlayOneShot(Boombox.SampleBank(Boombox.Samples.ConfirmShort), 1.0f);
        
        Animator anim = SafeWorld.FindPlayer().GetComponent<Animator>();
        anim.SetFloat("Forward", 0, 0f, Time.deltaTime);
        anim.SetFloat("Turn", 0, 0f, Time.deltaTime);
        SafeWorld.FindPlayer().GetComponent<CharacterControl>().SetAllowMovement(false);

        Animator chestAnim = this.GetComponent<Animator>();
        chestAnim.SetTrigger("Open");

        // Stores the clone rather than the chest's own instance, and records the chest ID as
        // opened.
        MotherBrain.EquipInventory.Add(ObjectCopier.Clone<SafeWeapon>(inside));
        MotherBrain.OpenedChests.Add(chestId);
       
        // The weapon appears 1 second after opening, the message holds for 2 seconds, and the
        // chest disappears 0.6 seconds after turning white.
        yield return new WaitForSeconds(1.0f);

        GameObject weaponCapsule = LoadWeapon();

        Vector3 newPos = new Vector3(transform.position.x, transform.position.y + 2.5f, transform.position.z);
        weaponCapsule.transform.position = newPos;

        string message = "[" + inside.GetWpnType().ToString() + "]  " + inside.GetSafeName();

        MessageBrain.PlaceNewOrder(message, (int)MessageBrain.MessageTypes.MessageBox);

        yield return new WaitForSeconds(2.0f);

        SkinnedMeshRenderer[] rends = transform.GetComponentsInChildren<SkinnedMeshRenderer>();

        foreach (SkinnedMeshRenderer r in rends)
        {
            Material whiteout = (Material)Resources.Load("Whiteout");
            r.material = whiteout;
        }

        
        SafeWorld.FindPlayer().GetComponent<CharacterControl>().SetAllowMovement(true);
        Destroy(this.gameObject, 0.6f);
        Destroy(weaponCapsule.gameObject);

        yield return null;
    }

    GameObject LoadWeapon()
    {
        GameObject weaponPrefab = (GameObject)Resources.Load("Weapons/" + inside.GetSafeName());
        GameObject weaponCapsule = Instantiate(weaponPrefab);
        // The first child is hidden so only the rest of the prefab shows while the added Rotate
        // spins it.
        GameObject weaponCharacter = weaponCapsule.transform.GetChild(0).gameObject;
        weaponCharacter.SetActive(false);
        weaponCapsule.AddComponent(typeof(Rotate));
        weaponCapsule.GetComponent<Rotate>().RotationFactor = 166f;
        return weaponCapsule;
    }

    IEnumerator TimedShimmer()
    {
        shimmer.Play();
        yield return new WaitForSeconds(0.6f);
        shimmer.Stop();
        yield return null;
    }
}

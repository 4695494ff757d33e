/*
 * Implements a collectible gem. On Start it destroys itself if its position hash is already in
 * CollectedGems. Touching the player plays a sound, emits particles equal to the lead party
 * member's level, hides the gem and adds 1 gem and 2 Mastery. It then posts the new gem count,
 * records its hash and destroys itself after 1.35 s.
 */
using UnityEngine;

public class Gem : MonoBehaviour {

    AudioSource bb;
    SphereCollider sphereCollider;
    MeshRenderer meshRenderer;
    ParticleSystem particles;

	// Use this for initialization
	void Start () {
       

        if (AlreadyCollected()) {
            Destroy(this.gameObject);
        } else {
            bb = Boombox.instance.GetComponent<AudioSource>();
            sphereCollider = GetComponent<SphereCollider>();
            meshRenderer = GetComponent<MeshRenderer>();
            particles = transform.GetChild(0).GetComponent<ParticleSystem>();
        }
    }

    void OnTriggerEnter(Collider other) {
        if (other.CompareTag ("Player")){
            CollectGem();
        }
    }

    void CollectGem() {
        bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.GemCollect), 0.2f);
        particles.Emit(MotherBrain.Party[0].GetLv());
        // Hiding the gem and disabling its collider prevent a second pickup while the particles
        // finish before destruction.
        sphereCollider.enabled = false;
        meshRenderer.enabled = false;
        int g = MotherBrain.Gems + 1;
        MotherBrain.Gems = g;
        MotherBrain.Mastery += 2;
        MessageBrain.PlaceNewOrder((g).ToString(), (int)MessageBrain.MessageTypes.GemCount);

        //add to collected memory
        MotherBrain.CollectedGems.Add(HashMe());
        Destroy(gameObject, 1.35f);
    }
    int HashMe() {
        // Identity is the current position's hash, so gems at the same position share one entry
        // and moving a gem changes it.
        return transform.position.GetHashCode();
    }
    bool AlreadyCollected() {
        bool same = false;
        for (int i = 0; i < MotherBrain.CollectedGems.Count; i++) {
            if (!same && MotherBrain.CollectedGems[i] == HashMe()) {
                same = true;
            }
        }
        return same;
    }
}

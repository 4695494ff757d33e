using UnityEngine;

public class Gold : MonoBehaviour {
    
    private ParticleSystem ps;
    
    private void Start()
    {
        // Give a reference to Gold's particle fountain, as it will either be destroyed or effected in the Finish() method 
        ps = transform.root.GetChild(1).GetComponent<ParticleSystem>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player")) {
            Finish();
        }
    }

    private void FixedUpdate()
    {
        // Failsafe for fallen gold
        if (transform.position.y < -200)
        {
            Destroy(gameObject);
            Destroy(ps.gameObject);
        }
    }
    
    private void Finish() {
        // On pickup, this coin will freeze the previously unfrozen rotation on its parent
        transform.rotation = new Quaternion(0, transform.rotation.y, 0, 0);
        Rigidbody parentRb = transform.parent.GetComponent<Rigidbody>();
        parentRb.freezeRotation = true;

        // Turn the parent's particle fountain into a celebrational burst
        ps.transform.parent = null;
        ps.transform.localScale = Vector3.one;
        ps.transform.rotation = Quaternion.Euler(Vector3.zero);
        ps.Emit(1);

        GetComponent<MeshRenderer>().enabled = false;
        GetComponent<Collider>().enabled = false;
        
        AudioSource coinSound = transform.root.GetComponent<AudioSource>();
        coinSound.pitch = 1;
        coinSound.volume = coinSound.volume * 1.66f;
        
        MotherBrain.Money++;
        MotherBrain.Mastery++;

        MessageBrain.PlaceNewOrder(MotherBrain.Money.ToString(), (int)MessageBrain.MessageTypes.GoldCount);

        // Destroy both the parent and ps shortly afterwards
        Destroy(transform.parent.gameObject, 1.6f);
        Destroy(ps.gameObject, 1.65f);
    }
}

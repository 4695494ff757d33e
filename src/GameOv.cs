/*
 * Runs the game-over screen. It flickers the title text and, after 4 s, fades the button group in
 * by fadeFactor each frame. At full opacity it enables and selects the OK button, bounces the text
 * and plays a sound. Submitting OK destroys the Boombox object and the object named MessageBrain,
 * then loads build index 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using System.Collections;

public class GameOv : MonoBehaviour {

    public GameObject okButton;

    bool fade;

    public float fadeFactor = 0.03f;

    CanvasGroup canvasGroupToFade;
    AudioSource bb;
    Animator anim;

    // Use this for initialization
    void Start() {
        StartCoroutine(PrepareScreen());
        anim = transform.Find("Text").GetComponent<Animator>();
        anim.SetTrigger("ArcadeFlicker");
        canvasGroupToFade = okButton.transform.parent.GetComponent<CanvasGroup>();
        bb = Boombox.instance.GetComponent<AudioSource>();
    }
    IEnumerator PrepareScreen() {
        yield return new WaitForSeconds(4f); fade = true;
        yield return null;
    }
    void Update() {
        if (fade) {

            canvasGroupToFade.alpha += fadeFactor;

            // The fade stops one step short and snaps to 1; with 0.03 this takes about 33 frames,
            // so its duration depends on frame rate.
            if (canvasGroupToFade.alpha >= (1f - fadeFactor)) {
                fade = false;
                canvasGroupToFade.alpha = 1f;
                okButton.GetComponent<Selectable>().interactable = true;
                anim.SetTrigger("Bounce");
                bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.SelectHeavy));
                EventSystem.current.SetSelectedGameObject(okButton);

            }
        }
    }
    public void OkButtonSubmit() {
        bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.Backstep), 1f);
        // The Boombox GameObject is destroyed on the same call that plays the Backstep sound from
        // it.
        Destroy(bb.transform.gameObject);
        GameObject mb = GameObject.Find("MessageBrain");
        Destroy(mb);

        SceneManager.LoadScene(0);
    }
    public void OkButtonSelect() {
        bb.PlayOneShot(Boombox.SampleBank(Boombox.Samples.SelectHeavy), 1f);
    }
}

/*
 * Shows the first party member's level and MotherBrain.Mastery and focuses the done button. Done
 * plays a confirm sound, destroys the Boombox and MessageBrain objects, and loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class Congrats : MonoBehaviour
{
    public GameObject doneButton;
    public Text playerInfo;

    void Start()
    {
        playerInfo.text = "LV. " + MotherBrain.Party[0].GetLv().ToString() + 
            "\nMastery " + MotherBrain.Mastery.ToString();

        // Preselects the button so a keyboard or controller can confirm without pointing.
        EventSystem.current.SetSelectedGameObject(doneButton);
    }

    public void Done()
    {
        AudioSource boombox = Boombox.instance.GetComponent<AudioSource>();
        boombox.PlayOneShot(Boombox.SampleBank(Boombox.Samples.ConfirmLong), 1.0f);

        GameObject.Destroy(boombox.transform.gameObject);
        GameObject destroyMessageBrain = GameObject.Find("MessageBrain");

        Destroy(destroyMessageBrain);

        SceneManager.LoadScene(0);

    }
}

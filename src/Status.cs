/*
 * Fills a status screen from the lead party member and MotherBrain totals, runs the game at half
 * speed while open, and returns to MotherBrain.PlayerLocation when Submit is released.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// Status screen showing the stats of the lead party member

public class Status : MonoBehaviour {
    
    public GameObject statsGroup;
    public Text mastery;
    public Text gemCount;
    public Text goldCount;
    public Text level;
    public Text hp;
    public Text mp;
    public Text equipment;
    
    // Keep the animator in its grounded animation state.
    private void Awake() {
        GameObject player = GameObject.Find("Player");
        Animator anim = player.GetComponent<Animator>();
        // Assumes an object named Player with an Animator exists in this scene.
        anim.SetBool("OnGround", true);
    }

    // Slow the game down while the menu is shown.
    private void Start() {
        Time.timeScale = 0.5f;
        PutText();
    }

    private void Update() {
        if (Input.GetButtonUp("Submit")) {
            ExitMenu();
        }
    }

    private void PutText() {
        List<SafeStat> stats = MotherBrain.Party[0].CopyEntStats();
        for(int i = 0; i < stats.Count; i++) {
            // Each stat value is appended to the label already in the child's first child, so stat
            // i must match child i and statsGroup needs at least as many children as there are
            // stats.
            string stat = statsGroup.transform.GetChild(i).GetChild(0).GetComponent<Text>().text;
            stat += " " + stats[i].GetStatFinalVal();
            statsGroup.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = stat;
        }

        mastery.text = "Mastery " + MotherBrain.Mastery.ToString();
        gemCount.text = MotherBrain.Gems.ToString();
        goldCount.text = MotherBrain.Money.ToString();
        level.text = "Lv. " + MotherBrain.Party[0].GetLv().ToString();
        hp.text = "HP " + MotherBrain.Party[0].GetHP().ToString() + " / " + MotherBrain.Party[0].GetMaxHP().ToString();
        mp.text = "MP " + MotherBrain.Party[0].GetMP().ToString() + " / " + MotherBrain.Party[0].GetMaxMP().ToString();
        equipment.text = MotherBrain.Party[0].CopyHandOne().GetSafeName();
    }

    private void ExitMenu() {
        // LoadScene finishes at the end of the frame, so the time scale is still reset before the
        // next scene runs.
        SceneManager.LoadScene(MotherBrain.PlayerLocation);
        Time.timeScale = 1f;
    }
    
}

/*
 * Runs a tutorial that shows only until it is completed once. StartTotorial loops the Hand toward
 * its target, NextStep swaps it for a pulsing hand on the Go button, and StopTotorial stores
 * completion in PlayerPrefs and destroys the object. On later launches Start destroys it at once,
 * and Instance points other scripts at the last awakened copy.
 */
using UnityEngine;

public class TotorialManager : MonoBehaviour
{
    public GameObject Hand;
    public GameObject HandTargetPosition;
    public GameObject GoButtonHand;
    public float timeToReach;
    public iTween.EaseType easetype;
    public bool RunningTotorial;
    public static TotorialManager Instance;


    void Awake() {
        Instance = this;
    }

    private void Start() {
        if (PlayerPrefs.GetInt("TotorialManager", 0) != 0) {
            Destroy(gameObject);            
        }
    }

    public void NextStep() {
        Hand.SetActive(false);
        GoButtonHand.SetActive(true);
        // The check avoids stacking a second scale tween when NextStep runs again.
        if(!GoButtonHand.GetComponent<iTween>())
            iTween.ScaleTo(GoButtonHand, iTween.Hash("scale", new Vector3(0.5f, 0.5f, 0.5f), "time", 0.8f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInBack));
    }

    public void StartTotorial() {
        Hand.SetActive(true);
        RunningTotorial= true;
        iTween.MoveTo(Hand, iTween.Hash("position", HandTargetPosition.transform.position, "time", timeToReach, "looptype", iTween.LoopType.loop, "easetype", easetype));
    }

    public void StopTotorial() {
        RunningTotorial = false;
        PlayerPrefs.SetInt("TotorialManager", 1);
        Destroy(gameObject);
    }
}

using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	private float elapsed;
	private float startTime;
	public float gameTime;
	public float RemainingTime;
	public Text mins;
	public Text secs;
	public Text MilliSecs;

	void Start() {
		startTime = Time.time;
	}

	void Update() {
		elapsed = Time.time - startTime;
		RemainingTime = gameTime - elapsed; // THIS is going to be the time that should be reduced till it become 0

		if (RemainingTime < 0f ) {
			RemainingTime = 0f;
		}
		
		int min = Mathf.FloorToInt(RemainingTime / 60);
		int sec = Mathf.FloorToInt(RemainingTime - min * 60);
		
		int milliSec = Mathf.FloorToInt (RemainingTime * 100);
		milliSec -= sec * 100;

		if (mins) {
			// Runs every frame. Example: 75.4 s left gives min 1, sec 15, milliSec 7540 - 1500
			// = 6040, shown as 40 after % 100. Only mins is checked, so secs and MilliSecs must be
			// set whenever mins is.
			mins.text = string.Format("{0:00}", min);	// we convert it to min format
			secs.text = string.Format("{0:00}", sec);
			MilliSecs.text = string.Format("{0:00}", milliSec % 100);
		}
		// Each warning is called on every frame inside its one-second window, not once.
		if (RemainingTime <= 60f && RemainingTime >= 59f) {
			GameObject.FindGameObjectWithTag("cva").GetComponent<CommandSounds>().OneMinuteLeft();
		}
		else if(RemainingTime <= 30f && RemainingTime >= 29f) {
			GameObject.FindGameObjectWithTag("cva").GetComponent<CommandSounds>().ThirtySecondsLeft();
		}
		else if(RemainingTime <= 10f && RemainingTime >= 9f) {
			GameObject.FindGameObjectWithTag("cva").GetComponent<CommandSounds>().TenSecondsRemaining();
		}
	}
}

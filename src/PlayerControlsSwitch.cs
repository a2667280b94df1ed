/*
 * Checks every frame whether a gamepad is connected and writes the result to two status texts and
 * the static isGamePadStatus. OnEnable registers this object as the static instance and shows the
 * gamepad dialog only on the first enable in a run. It then loads the touch-controls choice, which
 * the setter saves at once.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayerControlsSwitch : MonoBehaviour
{
	
	public static PlayerControlsSwitch instance=null;
	
	public bool jsConnectionStatus=false;
	bool lastJsConnectionStatus;
	public Text statusText;

	public Text gamepad_status;

	public GameObject gamepad_dialogue;

	public static bool is_gamePad_dialogue=true;

	public static bool isGamePadStatus;
	
	
	private bool varIsTouchControlsOnly  = true;
	private string IsTouchControlsString = "GameControls";	//saved value

	public bool isTouchControls
	{
		get{return this.varIsTouchControlsOnly;}
		set{ this.varIsTouchControlsOnly = value; UpdateIntoPrefs (); }
	}

	void OnEnable()
	{
		PlayerControlsSwitch.instance=this;
		if (PlayerControlsSwitch.is_gamePad_dialogue && gamepad_dialogue) {
			PlayerControlsSwitch.is_gamePad_dialogue=false;
			gamepad_dialogue.SetActive (true);
				}
		UpdateFromPrefs ();
	}
	
	void Update()
	{
		int i=0;
		int counter=0;
		for(i=0;i<Input.GetJoystickNames().Length;i++)
		{
			// Empty names are counted. A list {"", "Pad"} gives counter 1 < 2, so it counts as
			// connected.
			if (Input.GetJoystickNames()[i].Equals(string.Empty))counter++;
		}
		jsConnectionStatus = Input.GetJoystickNames().Length > 0 && counter < Input.GetJoystickNames().Length;
		
		if(jsConnectionStatus!=lastJsConnectionStatus)
		{
			lastJsConnectionStatus=jsConnectionStatus;
		}

		if(jsConnectionStatus)
		{
			// isGamePadStatus is set only when statusText is assigned.
			if(statusText){ statusText.text="Connected!";	isGamePadStatus=true;
				if(gamepad_status)	gamepad_status.text="Gamepad : Connected!";}
		}
		else
		{
			if(statusText){ statusText.text="Disonnected!";	isGamePadStatus=false;}
			if(gamepad_status)	gamepad_status.text="Gamepad : Disonnected!";
		}
	}
	
	
	private void UpdateIntoPrefs()
	{
		PlayerPrefs.SetInt (IsTouchControlsString, this.varIsTouchControlsOnly ? 1 : 0);
		PlayerPrefs.Save();
	}
	
	private void UpdateFromPrefs()
	{
		// A missing key reads as 1, so touch controls are on by default.
		this.varIsTouchControlsOnly  = PlayerPrefs.GetInt(IsTouchControlsString,1) == 1;
	}
}

/*
 * Shows a mission briefing chosen by the saved level key, typing it into a UI Text one character
 * at a time with an optional sound, and after a per-level delay calls LoadScene, which drives the
 * Mission2 component on the same object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TypeWriter : MonoBehaviour
{

	public AudioClip typeSound1;							

	public string message;									

	public Text textComp;									

	public float letterPause = 0.2f;						

	void Start()
	{
		// Each level key sets its own message and delays; an unmatched key keeps the message from
		// the Inspector and schedules no LoadScene.
		if(	PlayerPrefs.GetString("level") =="Scene1d")
		{
			Invoke ("ad", 12f);
			Invoke ("LoadScene", 5f);
			print("dfkjsdkfjksd");
			message =" Chase and destroy the escaping enemy's Fighter Jet \n in 120 seconds.";
		}
		else if(	PlayerPrefs.GetString("level") =="Scene2d")
		{
			Invoke ("ad", 10f);
			Invoke ("LoadScene",7f);
			message =" After doing surgical strike enemy's Fighter Jet is disappearing \nfrom the scene, convert it into wreckage.";
		}
		else if(	PlayerPrefs.GetString("level") =="Scene3d")
		{
			Invoke ("ad", 6f);
			Invoke ("LoadScene", 4f);
			message =" Eliminate the wandering jets in our country's perimeter.";
		}
		else if(	PlayerPrefs.GetString("level") =="Scene4d")
		{
			Invoke ("ad", 11f);
			Invoke ("LoadScene",5f);
			message ="Destroy the Enemy command and control tower and then \nreturn to your base.";
		}
		else if(	PlayerPrefs.GetString("level") =="Scene5d")
		{
			Invoke ("ad", 6f);
			Invoke ("LoadScene" , 5f);
			message ="Take off from your base quickly and remove all the threats\n present in the sky.";
		}
		else if(	PlayerPrefs.GetString("level") =="Scene6d")
		{
			Invoke ("ad", 6f);
			Invoke ("LoadScene",12f);
			message ="2 enemy fighter jets are approaching towards your base to attack. \nFail their attack by taking off from your base quickly.";
		}
		// Clear out any existing text in our component.  In a game this is probably
		// not necessary, since the whole textbox will have most likely just been created
		// fresh for our purposes (this is if we attached the component in the editor
		textComp.text = string.Empty;

		// Start typing
		StartCoroutine (TypeText());
	}

	void Update(){
	}

	public void ad(){
		if (MainMenuController.adck == true) {
		}
	}

	public void LoadScene()
	{
		// Needs a Mission2 component on this GameObject; each call looks it up again.
		GetComponent<Mission2>().Load();
		GetComponent<Mission2>().canopyDown();
	}

	IEnumerator TypeText()
	{
		foreach (char letter in message.ToCharArray())
		{
			textComp.text += letter;

			if (typeSound1)										
			{
				// The clip plays at the world origin rather than at this object, once per
				// character.
				AudioSource.PlayClipAtPoint(typeSound1,new Vector3( 0.0f , 0.0f , 0.0f));
			}

			// Each character waits one frame and then letterPause seconds, so with the default 0.2
			// a 60-character message takes a little over 12 seconds.
			yield return 0;

			yield return new WaitForSeconds (letterPause);
		}
	}
}

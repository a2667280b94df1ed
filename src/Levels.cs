/*
 * Level-select screen that unlocks level buttons and shows star progress from saved player
 * settings. Start calls checker once, which reads the saved "UnLockedLevel" count and opens each
 * button up to that count. Each opened button hides its Lock child, shows its Text child, turns on
 * a star image and its background, and fills the star from a saved float. Every unlock step also
 * calls ActiveMission, which moves the marker images from Level1 to the button whose number equals
 * the saved count. Escape loads the "store" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levels : MonoBehaviour {

	public Button Level1;
	public Button Level2;
	public Button Level3;
	public Button Level4;
	public Button Level5;
	public Button Level6;
	public Image Star1;
	public Image Star2;
	public Image Star3;
	public Image Star4;
	public Image Star5;
	public Image Star6;
	public Image Star1bg;
	public Image Star2bg;
	public Image Star3bg;
	public Image Star4bg;
	public Image Star5bg;
	public Image Star6bg;

	void Awake()
	{
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
		}
	}

	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("remove_ads")==0){
		}
		// checker reads the saved settings only here, so unlocks saved later appear only if
		// checker is called again.
		checker ();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("store");
		}
	}

	public void checker(){
		// The default of 1 leaves only Level1 open when no count is saved. The checks add up: a
		// count of 4 passes the first three blocks, opening Level2 to Level4 and filling Star1 to
		// Star3.
		if(PlayerPrefs.GetInt("UnLockedLevel",1)>=2){
			Level2.gameObject.GetComponent<Button>().enabled=true;
			Level2.gameObject.transform.FindChild("Lock").gameObject.GetComponent<Image>().enabled=false;
			Level2.gameObject.transform.FindChild("Text").gameObject.GetComponent<Text>().enabled=true;
			// Star images run one step behind the buttons: opening Level2 shows Star1 and reads
			// the key "star1", with 0 when the key is absent.
			Star1.gameObject.SetActive(true);
			Star1bg.gameObject.SetActive(true);
			Star1.fillAmount=PlayerPrefs.GetFloat("star1",0);
			// This is called once for each block that passes. Each call reads the same saved
			// count, so repeated calls end in the same state.
			ActiveMission ();
		}

		if(PlayerPrefs.GetInt("UnLockedLevel",1)>=3){
			Level3.gameObject.GetComponent<Button>().enabled=true;
			Level3.gameObject.transform.FindChild("Lock").gameObject.GetComponent<Image>().enabled=false;
			Level3.gameObject.transform.FindChild("Text").gameObject.GetComponent<Text>().enabled=true;
			Star2.gameObject.SetActive(true);
			Star2bg.gameObject.SetActive(true);
			Star2.fillAmount=PlayerPrefs.GetFloat("star2",0);
			ActiveMission ();
		}		

		if(PlayerPrefs.GetInt("UnLockedLevel",1)>=4){
			Level4.gameObject.GetComponent<Button>().enabled=true;
			Level4.gameObject.transform.FindChild("Lock").gameObject.GetComponent<Image>().enabled=false;
			Level4.gameObject.transform.FindChild("Text").gameObject.GetComponent<Text>().enabled=true;
			Star3.gameObject.SetActive(true);
			Star3bg.gameObject.SetActive(true);
			Star3.fillAmount=PlayerPrefs.GetFloat("star3",0);
			ActiveMission ();
		}
		
		if(PlayerPrefs.GetInt("UnLockedLevel",1)>=5){
			Level5.gameObject.GetComponent<Button>().enabled=true;
			Level5.gameObject.transform.FindChild("Lock").gameObject.GetComponent<Image>().enabled=false;
			Level5.gameObject.transform.FindChild("Text").gameObject.GetComponent<Text>().enabled=true;
			Star4.gameObject.SetActive(true);
			Star4bg.gameObject.SetActive(true);
			Star4.fillAmount=PlayerPrefs.GetFloat("star4",0);
			ActiveMission ();
		}
		
		if(PlayerPrefs.GetInt("UnLockedLevel",1)>=6){
			Level6.gameObject.GetComponent<Button>().enabled=true;
			Level6.gameObject.transform.FindChild("Lock").gameObject.GetComponent<Image>().enabled=false;
			Level6.gameObject.transform.FindChild("Text").gameObject.GetComponent<Text>().enabled=true;
			Star5.gameObject.SetActive(true);
			Star5bg.gameObject.SetActive(true);
			Star5.fillAmount=PlayerPrefs.GetFloat("star5",0);
			ActiveMission ();
		}
	}

	/// <summary>
	/// ActiveMission runs only from checker's blocks, so it runs only when the saved count is at
	/// least 2. With a count of 1, Level1 keeps its marker images as placed in the scene.
	/// </summary>
	public void ActiveMission(){

		Level1.gameObject.transform.FindChild("Image1").gameObject.SetActive(false);
		Level1.gameObject.transform.FindChild("Image2").gameObject.SetActive(false);

		// Values above 6 match no branch, so no button keeps a marker.
		if(PlayerPrefs.GetInt("UnLockedLevel",1)==2){				
			// With a saved count of 3, only the third branch matches, so Level3 gets its two
			// marker children turned on.
			Level2.gameObject.transform.FindChild("Image1").gameObject.SetActive(true);
			Level2.gameObject.transform.FindChild("Image2").gameObject.SetActive(true);
		}

		else if(PlayerPrefs.GetInt("UnLockedLevel",1)==3){
			Level3.gameObject.transform.FindChild("Image1").gameObject.SetActive(true);
			Level3.gameObject.transform.FindChild("Image2").gameObject.SetActive(true);
		}

		else if(PlayerPrefs.GetInt("UnLockedLevel",1)==4){
			Level4.gameObject.transform.FindChild("Image1").gameObject.SetActive(true);
			Level4.gameObject.transform.FindChild("Image2").gameObject.SetActive(true);
		}

		else if(PlayerPrefs.GetInt("UnLockedLevel",1)==5){
			Level5.gameObject.transform.FindChild("Image1").gameObject.SetActive(true);
			Level5.gameObject.transform.FindChild("Image2").gameObject.SetActive(true);
		}

		else if(PlayerPrefs.GetInt("UnLockedLevel",1)==6){
			Level6.gameObject.transform.FindChild("Image1").gameObject.SetActive(true);
			Level6.gameObject.transform.FindChild("Image2").gameObject.SetActive(true);
		}
	}
}

using UnityEngine;
using UnityEngine.UI;


public class MainMenuController : MonoBehaviour {
	
	public GameObject quitdialog;
	public GameObject morePanel;
	public GameObject Setting;

	public GameObject Menu;

	bool Quit;
	public Button soundButton;
	
	public Sprite S_on;
	public Sprite S_off;
	
	public AudioClip click;
	
	
	public Image soundBar;
	
	public Image musicBar;
	
	public AudioSource[] Soundaudio;
	
	public static bool adck;

	public GameObject HelpScreen;

	void Awake()
	{

		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
		}
			
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		
		if(!PlayerPrefs.HasKey("sound"))
		{
			PlayerPrefs.SetFloat("sound",0.6f);
		}
		
		
		if(!PlayerPrefs.HasKey("music"))
		{
			PlayerPrefs.SetFloat("music",0.3f);
		}
		
		print(PlayerPrefs.GetFloat("sound"));
		print(PlayerPrefs.GetFloat("music"));
		
		soundBar.fillAmount = PlayerPrefs.GetFloat("sound");
		musicBar.fillAmount = PlayerPrefs.GetFloat("music")*3;
		
		
		Camera.main.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
		
		for(int i=0; i<Soundaudio.Length; i++)
		{
			Soundaudio[i].GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound");
		}
		
	}
	
	
	
	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
			AdsManager.Instance.showBanner();
		}
		
		Quit = false;
	}
	
	public void openMore(){
		isMOre = true;
		Menu.SetActive (false);
		morePanel.SetActive (true);
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
			AdsManager.Instance.showNativeAds("large");
		}
		
	}

	public void closeMore(){
		isMOre = false;
		Menu.SetActive (true);
		morePanel.SetActive (false);
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
			AdsManager.Instance.hideLargeNativeAd();
		}
	}

	bool isMOre;
	
	// Update is called once per frame
	void Update () {

		if (Input.anyKeyDown && HelpScreen.activeInHierarchy) {
			Invoke ("CloseHelpScreen",0.2f);
		}
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			AudioSource.PlayClipAtPoint(click, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
			
			
			if(isMOre){
				closeMore();
			}
			else if(Setting.activeInHierarchy)
			{
				Setting.SetActive(false);
				Menu.SetActive(true);
				if(PlayerPrefs.GetInt("remove_ads")==0)
				{
					AdsManager.Instance.hideLargeNativeAd();
				}
			}
			else if (HelpScreen.activeInHierarchy) {
				CloseHelpScreen ();
			}
			
			else
			{
				Quit=!Quit;
				
				if(Quit)
				{
					quitdialog.SetActive(true);
					Menu.SetActive(false);
					if(PlayerPrefs.GetInt("remove_ads")==0)
					{
						AdsManager.Instance.showUnityHeyzap();
						AdsManager.Instance.showNativeAds("large");
					}
					
				}
				else{
					quitdialog.SetActive(false);
					Menu.SetActive(true);
					if(PlayerPrefs.GetInt("remove_ads")==0)
					{
						AdsManager.Instance.hideLargeNativeAd();
					}
				}
			}
		}
		
	}
	
	public void play(){
		if(PlayerPrefs.GetInt("remove_ads")==0 && !Application.isEditor)
		{
			AdsManager.Instance.ShowInterstitail();
		}
		
		
		AudioSource.PlayClipAtPoint(click, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
		Application.LoadLevel("store");
		
	}
	
	public void Dissmissquit(){
		AudioSource.PlayClipAtPoint(click, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
		Quit = false;
		quitdialog.SetActive(false);
		Menu.SetActive(true);
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
			AdsManager.Instance.hideLargeNativeAd();
		}

	}
	
	public void QuitApp(){
		AudioSource.PlayClipAtPoint(click, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
		Application.Quit();
		
	}
	
	
	public void more(){
		AudioSource.PlayClipAtPoint(click, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=1234567890123456789");
	}

	public void share()
	{
		AudioSource.PlayClipAtPoint(click, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));


		#if UNITY_ANDROID

		SocialNetworks.ShareURL("VR Jet Fighter Simulation"," https://play.google.com/store/apps/details?id=com.example.jetfighter.simulation");
		#endif
	}
	
	public void back(){
		AudioSource.PlayClipAtPoint(click, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
		Menu.SetActive(true);
		Setting.SetActive(false);
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
			AdsManager.Instance.hideLargeNativeAd();
		}
	}
	
	
	public void Rate(){
		#if UNITY_ANDROID
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.real.fighter.simulator");
		#endif
		
	}
	
	
	public void settings(){
		AudioSource.PlayClipAtPoint(click, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
		Setting.SetActive(true);
		Menu.SetActive(false);
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
			AdsManager.Instance.showNativeAds("large");
		}
		
	}
	
	
	
	
	public void soundIncrease(Image bar)
	{
		
		AudioSource.PlayClipAtPoint(click, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
		
		if(bar.fillAmount <= 1f)
		{
			bar.fillAmount += 0.071f;
		}
		
		PlayerPrefs.SetFloat("sound",bar.fillAmount);
		
		for(int i=0; i<Soundaudio.Length; i++)
		{
			Soundaudio[i].GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound");
		}
		
	}
	
	
	
	public void soundDecrease(Image bar)
	{
		
		AudioSource.PlayClipAtPoint(click, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
		
		if(bar.fillAmount >= 0f)
		{
			bar.fillAmount -= 0.071f;
		}
		
		PlayerPrefs.SetFloat("sound",bar.fillAmount);
		for(int i=0; i<Soundaudio.Length; i++)
		{
			Soundaudio[i].GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound");
		}
	}
	
	public void MusicIncrease(Image bar)
	{
		
		AudioSource.PlayClipAtPoint(click, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
		if(bar.fillAmount <= 1f)
		{
			bar.fillAmount += 0.071f;
		}
		
		PlayerPrefs.SetFloat("music",(bar.fillAmount/3));
		Camera.main.GetComponent<AudioSource>().volume= PlayerPrefs.GetFloat("music");
	}
	
	public void MusicDecrease(Image bar)
	{
		AudioSource.PlayClipAtPoint(click, Camera.main.transform.position, PlayerPrefs.GetFloat("sound"));
		if(bar.fillAmount >= 0f)
		{
			bar.fillAmount -= 0.071f;
		}
		
		PlayerPrefs.SetFloat("music",(bar.fillAmount/3));
		Camera.main.GetComponent<AudioSource>().volume= PlayerPrefs.GetFloat("music");
	}


	public void ShowHelpScreen(){
		HelpScreen.SetActive (true);
		Menu.SetActive (false);
	}

	public void CloseHelpScreen(){
		HelpScreen.SetActive (false);
		Menu.SetActive (true);
	}

	
}

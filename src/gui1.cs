/*
 * Runs the in-flight HUD and mission flow of a level. Each frame Update checks enemy counts,
 * landing, the Timer and the player to decide success or failure, then uses Invoke to schedule
 * dialg or MFsound, which open MC or MF and arm a reload flag. That flag and endTime make Update
 * load "AdScene" about four real seconds later, after saving in PlayerPrefs "SceneNumber" the
 * build index to play. The static MComp, MFail and paused flags, reset in Start, gate pausing, the
 * guided-missile purchase panel and the end checks, and missionEnded lets only one outcome be
 * scheduled. Guided ammo, the fire button, the Filler animator and lastFireTime are shared by
 * Start, FireGMissile and closeGMissileBundle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class gui1 : MonoBehaviour {

    public Transform eventSystem;
    public Transform VReventSystem;
    public GameObject MC;
    public GameObject MF;
    public Text speedText;
    public Text AltitudeText;
    public GameObject Altmeter;
    public GameObject Speedmeter;
    public Image Lmissile;
    public Image Rmissile;
    public GameObject PauseMenu;
    /// <summary>
    /// Every success and failure check in Update needs this false, and each one sets it true, so
    /// whichever check fires first wins.
    /// </summary>
    private bool missionEnded = false;
    /// <summary>
    /// Static fields keep their values across scene loads, so Start resets these and paused for
    /// each level.
    /// </summary>
    public static bool MFail= false;
    public static bool MComp=false;

    public WeaponLauncher GuidedMissile;
    public Button GuidedFire;
    public Button GuidedFireFiller;
    public static bool paused = false;
    public GameObject GMissileBundle;
    public GameObject MissileBundle;
    public GameObject BoostBundle;
    /// <summary>
    /// Bonus guided missiles added to the saved PlayerPrefs count in Start, e.g. 3 saved plus 2
    /// here gives Ammo 5; closeGMissileBundle reloads Ammo from the saved count alone.
    /// </summary>
    public int guidedMissileNum;
    public Animator Filler;


    /// <summary>
    /// Starting at Time.time in Start means the first guided shot is accepted only after 1.5
    /// seconds of play.
    /// </summary>
    private float lastFireTime;
    private bool failScheduled;
    private bool oneRemainingCalled;
    /// <summary>
    /// Set by timeStop about 0.35 s after pause; Escape unpauses only once this is true, so an
    /// Escape pressed inside that window does nothing.
    /// </summary>
    private bool timeStopped;

    public GameObject finalCam;
    public GameObject Crshr;
    public GameObject Player;
    public GameObject TopBar;
    /// <summary>
    /// autoReloadScene replays the current build index through AdScene; autoReloadNextScene moves
    /// on to the next one; autoLoading makes the load start only once.
    /// </summary>
    private bool autoReloadScene = false;
    private bool autoReloadNextScene = false;
    private bool autoLoading = false;
    /// <summary>
    /// Taken from realtimeSinceStartup because dialg sets timeScale to 0, which would stop scaled
    /// time from advancing.
    /// </summary>
    private float endTime;
    
    public GameObject Parent;
    public GameObject RewardDialog;
    /// <summary>
    /// Reset to 0 whenever replay or Menu leaves the level.
    /// </summary>
    public static int reviveCounter=0;
    
    void Awake()
    {

        if(!SystemInfo.supportsGyroscope)
        {
        }

        MainMenuController.adck = false;



        if(PlayerPrefs.GetInt("remove_ads") == 0)
        {
        }
        
    }


	/// <summary>
	/// Time.timeScale goes back to 1 here because dialg and timeStop leave it at 0 or 0.001 from
	/// the previous level.
	/// </summary>
	void Start () 
	{

        Crshr = GameObject.FindGameObjectWithTag("Crosshair");
        Player = GameObject.FindGameObjectWithTag("Player");
        Time.timeScale = 1f;
        MComp = false;
        MFail = false;
        paused = false;
        lastFireTime = Time.time;
        // Needs an object tagged "guided" that has a WeaponLauncher; if none exists, GetComponent
        // is called on null and throws.
        GuidedMissile = GameObject.FindGameObjectWithTag("guided").GetComponent<WeaponLauncher>();
        GuidedMissile.Ammo = PlayerPrefs.GetInt("guidedmissile")+guidedMissileNum;
        print(GuidedMissile.Ammo);
        if (GuidedMissile.Ammo == 0)
        {
            // With no ammo the fire button is dimmed to half alpha, keeping its RGB.
            GuidedFire.image.color = new Color(GuidedFire.image.color.r, GuidedFire.image.color.g, GuidedFire.image.color.b, 0.5f);
        }
        // Plays the fill animation, and disFiller clears the bool one second later.
        Filler.SetBool("fill", true);
        Invoke("disFiller", 1f);

    }

    void LateUpdate()
    {
       

    }
	
	// Update is called once per frame
	void Update () 
	{

        if (autoReloadScene == true)
        {
            print("reloading");
            // Waits 4 real seconds after endTime, e.g. endTime 100.0 loads on the first frame past
            // 104.0; autoLoading stops the load from repeating on frames before the scene changes.
            if((Time.realtimeSinceStartup > endTime + 4) && (autoLoading == false))
            {
                
                Time.timeScale = 1.0f;
                PlayerPrefs.SetInt("SceneNumber", Application.loadedLevel);
                autoLoading = true;
                Application.LoadLevel("AdScene");
            }
        }
        // Unlocks the next VR demo scene and stores loadedLevel + 1, so AdScene gets the build
        // index after this one.
        if (autoReloadNextScene == true)
        {
            print("reloadingnext");
            if((Time.realtimeSinceStartup > endTime + 4) && (autoLoading == false))
            {
                
                Time.timeScale = 1.0f;
                if(Application.loadedLevelName.Equals("VRDemoScene"))
                {
                    PlayerPrefs.SetString("VRDemoScene1Unlocked", "true");
                }
                else if(Application.loadedLevelName.Equals("VRDemoScene1"))
                {
                    PlayerPrefs.SetString("VRDemoScene2Unlocked", "true");
                }
                PlayerPrefs.SetInt("SceneNumber", Application.loadedLevel+1);
                autoLoading = true;
                Application.LoadLevel("AdScene");
            }
        }

        // With a gamepad, joystick button 3 or the M key fires a guided missile, but only while
        // JetController.Landed is false.
        if (PlayerControlsSwitch.isGamePadStatus)
        {
            if (Input.GetButtonDown("joystick button 3")||Input.GetKeyDown(KeyCode.M))
            {
                print("pressed");
                if (JetController.Landed==false)
                {
                    FireGMissile();
                }
            }
        }



        if (Player)
        {
            // The filler image is hidden when ammo is 0, and is updated only while a Player
            // reference exists.
            if (GuidedMissile.Ammo == 0)
                GuidedFireFiller.image.enabled = false;
           else
                GuidedFireFiller.image.enabled = true;
        }

        if((Application.loadedLevelName == "Scene2") || (Application.loadedLevelName == "Scene4"))
        {
            
                // oneRemainingCalled makes the one-target-remaining callout play only once per
                // level.
                if ((oneRemainingCalled==false)&&(GameObject.FindGameObjectsWithTag("EnemyJet").Length == 1))
                {
                    // The callout plays 2.1 s after the last EnemyJet is left.
                    Invoke("OneRemaining", 2.1f);
                    oneRemainingCalled = true;
                }
        }
        // Scene4d ends in success only after the jet has landed and JetController.sp is below 10,
        // and only once no EnemyBase remains.
        if ((Application.loadedLevelName == "Scene4d") && (JetController.Landed == true) && (Player.GetComponent<JetController>().sp<10))
        {


            // missionEnded keeps this from firing again; open purchase panels or a failure panel
            // hold success back.
            if ((GameObject.FindGameObjectWithTag("EnemyBase") == null) && (MF.activeInHierarchy == false) && (missionEnded == false) && (MissileBundle.activeInHierarchy == false) && (GMissileBundle.activeInHierarchy == false))
            {
                // MComp is set before the delayed dialog opens, so pause and the empty-ammo panel
                // in FireGMissile are blocked at once.
                MComp = true;
                if (GameObject.FindGameObjectWithTag("MissionComplete") != null)
                {
                    TopBar.SetActive(false);
                    // When a MissionComplete object exists, the dialog waits 4 s instead of 0.1 s.
                    Invoke("dialg", 4f);
                }
                else
                {
                    TopBar.SetActive(false);
                    Invoke("dialg", 0.1f);
                }
                missionEnded = true;


                if (Application.loadedLevelName == "Scene1d")
                {
                    // UnLockedLevel is only raised, never lowered; with 4 already saved, finishing
                    // Scene1d leaves it at 4.
                    if (PlayerPrefs.GetInt("UnLockedLevel", 1) < 2)
                    {
                        PlayerPrefs.SetInt("UnLockedLevel", 2);
                    }

                    // The star value is Timer.RemainingTime divided by Timer.gameTime, and it is
                    // overwritten on every completion.
                    PlayerPrefs.SetFloat("star1", this.gameObject.GetComponent<Timer>().RemainingTime / this.gameObject.GetComponent<Timer>().gameTime);
                }
                else if (Application.loadedLevelName == "Scene2d")
                {
                    if (PlayerPrefs.GetInt("UnLockedLevel", 1) < 3)
                    {
                        PlayerPrefs.SetInt("UnLockedLevel", 3);
                    }

                    PlayerPrefs.SetFloat("star2", this.gameObject.GetComponent<Timer>().RemainingTime / this.gameObject.GetComponent<Timer>().gameTime);
                }
                else if (Application.loadedLevelName == "Scene3d")
                {
                    if (PlayerPrefs.GetInt("UnLockedLevel", 1) < 4)
                    {
                        PlayerPrefs.SetInt("UnLockedLevel", 4);
                    }

                    PlayerPrefs.SetFloat("star3", this.gameObject.GetComponent<Timer>().RemainingTime / this.gameObject.GetComponent<Timer>().gameTime);
                }
                else if (Application.loadedLevelName == "Scene4d")
                {
                    if (PlayerPrefs.GetInt("UnLockedLevel", 1) < 5)
                    {
                        PlayerPrefs.SetInt("UnLockedLevel", 5);
                    }

                    PlayerPrefs.SetFloat("star4", this.gameObject.GetComponent<Timer>().RemainingTime / this.gameObject.GetComponent<Timer>().gameTime);
                }
                else if (Application.loadedLevelName == "Scene5d")
                {
                    if(PlayerPrefs.GetInt("UnLockedLevel",1)<6)
                    {
                        PlayerPrefs.SetInt("UnLockedLevel",6);
                    }
                    
                    PlayerPrefs.SetFloat("star5", this.gameObject.GetComponent<Timer>().RemainingTime / this.gameObject.GetComponent<Timer>().gameTime);
                }
                else if (Application.loadedLevelName == "Scene6d")
                {
                }
                else if (Application.loadedLevelName == "Scene6")
                {
                }
            }
        }
        else if ((GameObject.FindGameObjectWithTag("EnemyJet") == null) && (MF.activeInHierarchy == false) && (missionEnded == false) && (MissileBundle.activeInHierarchy == false) && (GMissileBundle.activeInHierarchy == false)&&(Application.loadedLevelName!= "VRDemoScene")&&(Application.loadedLevelName!= "Scene4d"))
        {
            // For other levels, success comes when no EnemyJet remains. VRDemoScene and Scene4d
            // are left out because they are checked by their own branches.
            MComp = true;
            if (GameObject.FindGameObjectWithTag("MissionComplete") != null)
            {
                TopBar.SetActive(false);
                Invoke("dialg", 4f);
            }
            else
            {
                TopBar.SetActive(false);
                Invoke("dialg", 0.1f);
            }
            missionEnded = true;
            print("jet hitted");
            // Unlock and star values are saved the same way as in the Scene4d branch above.
            if (Application.loadedLevelName == "Scene1d")
            {
                if(PlayerPrefs.GetInt("UnLockedLevel",1)<2)
                {
                    PlayerPrefs.SetInt("UnLockedLevel",2);
                }
                
                PlayerPrefs.SetFloat("star1", this.gameObject.GetComponent<Timer>().RemainingTime / this.gameObject.GetComponent<Timer>().gameTime);
            }
            else if (Application.loadedLevelName == "Scene2d")
            {
                if(PlayerPrefs.GetInt("UnLockedLevel",1)<3)
                {
                    PlayerPrefs.SetInt("UnLockedLevel",3);
                }
                
                PlayerPrefs.SetFloat("star2", this.gameObject.GetComponent<Timer>().RemainingTime / this.gameObject.GetComponent<Timer>().gameTime);
            }
            else if (Application.loadedLevelName == "Scene3d")
            {
                if(PlayerPrefs.GetInt("UnLockedLevel",1)<4)
                {
                    PlayerPrefs.SetInt("UnLockedLevel",4);
                }
                
                PlayerPrefs.SetFloat("star3", this.gameObject.GetComponent<Timer>().RemainingTime / this.gameObject.GetComponent<Timer>().gameTime);
            }
            else if (Application.loadedLevelName == "Scene4d")
            {
                if(PlayerPrefs.GetInt("UnLockedLevel",1)<5)
                {
                    PlayerPrefs.SetInt("UnLockedLevel",5);
                }
                
                PlayerPrefs.SetFloat("star4", this.gameObject.GetComponent<Timer>().RemainingTime / this.gameObject.GetComponent<Timer>().gameTime);
            }
            else if (Application.loadedLevelName == "Scene5d")
            {
                if(PlayerPrefs.GetInt("UnLockedLevel",1)<6)
                {
                    PlayerPrefs.SetInt("UnLockedLevel",6);
                }
                
                PlayerPrefs.SetFloat("star5", this.gameObject.GetComponent<Timer>().RemainingTime / this.gameObject.GetComponent<Timer>().gameTime);
            }
            else if (Application.loadedLevelName == "Scene6d")
            {
            }
        }

        if((Application.loadedLevelName == "VRDemoScene")||(Application.loadedLevelName == "VRDemoScene1")||(Application.loadedLevelName == "VRDemoScene2"))
        {
            // VR demo scenes complete on VRDemoSceneAI.CompCheck. Their unlock keys are written
            // later, when Update loads the next scene.
            if(VRDemoSceneAI.CompCheck == true && missionEnded == false)
            {
                TopBar.SetActive(false);
                Invoke("dialg",0.1f);
                missionEnded=true;
            }
        }

        // Failure comes when the Timer runs out or the Player object is gone. It is not declared
        // while MC is active, while a purchase panel is open or while paused, and MFsound runs 3.1
        // s later.
        if (this.gameObject.GetComponent<Timer>().RemainingTime <= 0f || Player==null)
        {
            if (MC.activeInHierarchy == false && missionEnded == false && MissileBundle.activeInHierarchy == false && GMissileBundle.activeInHierarchy == false && paused == false)
            {
                MFail = true;
                TopBar.SetActive(false);
                if (failScheduled == false)
                {
                    // failScheduled keeps the failure sound and panel from being scheduled twice.
                    Invoke("MFsound", 3.1f);
                    failScheduled = true;
                }
                missionEnded = true;
            }
        }



        // While CameraSwitch.c is true, the meters are hidden and their text is not updated.
        if (!this.gameObject.GetComponent<CameraSwitch>().c)
        {
            Altmeter.SetActive(true);
            Speedmeter.SetActive(true);


            if (GameObject.FindGameObjectWithTag("Player") != null)
            {
                // Altitude is the player's y position cut to an int, e.g. y 1234.7 shows "
                // 1234ft".
                AltitudeText.text = " " + ((int)GameObject.FindGameObjectWithTag("Player").transform.position.y).ToString() + "ft";
            }
            if ((Player != null) && Application.loadedLevelName != "VRDemoScene" && Application.loadedLevelName != "VRDemoScene1" && Application.loadedLevelName != "VRDemoScene2")
            {
                speedText.text = ((int)Player.GetComponent<JetController>().sp).ToString() + "KN";
            }
            else if((Player != null) && Application.loadedLevelName == "VRDemoScene")
            {
                // In VRDemoScene speed is read from hoMove1 on the player's parent. In
                // VRDemoScene1 and VRDemoScene2 the speed text is left as it was.
                speedText.text = ((int)Player.transform.parent.gameObject.GetComponent<hoMove1>().speed).ToString() + "KN";
            }
         }
        else
        {
            Altmeter.SetActive(false);
            Speedmeter.SetActive(false);
        }
        if (GameObject.FindGameObjectWithTag("Player") != null)
        {
            if (GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<WeaponLauncher>().currentOuter == 0)
            {
            }
            else if (GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<WeaponLauncher>().currentOuter == 1)
            {
            }
        }

        // Escape closes the topmost open panel first, in this order: guided bundle, missile
        // bundle, booster bundle, pause menu; with none open it pauses.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GMissileBundle.activeInHierarchy)
            {
                closeGMissileBundle();
            }
            else if (MissileBundle.activeInHierarchy)
            {
                print("close22");
                this.gameObject.GetComponent<FireController1>().closeMissileBundle();
            }
            else if (BoostBundle.activeInHierarchy)
            {
                print("close22");
                this.gameObject.GetComponent<Booster1>().HideBoosterBundle();
            }
            else if (paused == true && timeStopped == true)
            {
                unpause();
                timeStopped = false;
            }
            else if (paused == false)
            {
                // CameraSwitch.c is cleared before pausing, so the meters come back.
                this.gameObject.GetComponent<CameraSwitch>().c = false;
                pause();
            }

        }

    }

    /// <summary>
    /// Saves the current index, starts the 4 s real-time wait, opens MF, clears FireController1.chk
    /// and arms autoReloadScene so Update replays the level through AdScene.
    /// </summary>
    void MFsound()
    {

        PlayerPrefs.SetInt("SceneNumber", Application.loadedLevel);
        endTime = Time.realtimeSinceStartup;
        MF.SetActive(true);

        this.gameObject.GetComponent<FireController1>().chk = false;
        autoReloadScene = true;
    }

    /// <summary>
    /// timeScale is restored before loading, since it may still be 0 or 0.001 from dialg or pause.
    /// </summary>
    public void replay()
    {
        
        Time.timeScale = 1f;

        Application.LoadLevel(Application.loadedLevel);
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            AdsManager.Instance.hideBanner();
            AdsManager.Instance.hideLargeNativeAd();
        }
        reviveCounter = 0;
    }

    public void Menu()
    {
        Time.timeScale = 1f;
        Application.LoadLevel("selection scene");
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            AdsManager.Instance.hideBanner();
            AdsManager.Instance.hideLargeNativeAd();
        }
        reviveCounter = 0;

    }

    /// <summary>
    /// Writes the next level's name to PlayerPrefs "level" and loads "mission2". Scene6d writes
    /// nothing, so "level" keeps its old value, and only Scene6 skips the load.
    /// </summary>
    public void next()
    {
        Time.timeScale = 1f;
        if (Application.loadedLevelName == "Scene1d")
        {
            PlayerPrefs.SetString("level", "Scene2d");

        }
        else if (Application.loadedLevelName == "Scene2d")
        {
            PlayerPrefs.SetString("level", "Scene3d");

        }
        else if (Application.loadedLevelName == "Scene3d")
        {
            PlayerPrefs.SetString("level", "Scene4d");

        }
        else if (Application.loadedLevelName == "Scene4d")
        {
            PlayerPrefs.SetString("level", "Scene5d");

        }
        else if (Application.loadedLevelName == "Scene5d")
        {
            PlayerPrefs.SetString("level", "Scene6d");

        }
        if (Application.loadedLevelName != "Scene6")
        {
            Application.LoadLevel("mission2");
        }

    }

    /// <summary>
    /// leftRole and RightRole set bools on the first Animator under the player; RoleStop clears
    /// both.
    /// </summary>
    public void leftRole()
    {

        GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<Animator>().SetBool("MultirolingN", true);
    }


    public void RightRole()
    {
        GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<Animator>().SetBool("Multiroling", true);
    }
    void OneRemaining()
    {
        GameObject.FindGameObjectWithTag("cva").GetComponent<CommandSounds>().OneTargetRemaining();
    }
    public void RoleStop()
    {
        GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<Animator>().SetBool("Multiroling", false);
        GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<Animator>().SetBool("MultirolingN", false);
    }

    /// <summary>
    /// Pausing is refused once the mission has ended or while an end panel or purchase panel is
    /// open. It moves input from VReventSystem to eventSystem, which unpause swaps back.
    /// </summary>
    public void pause()
    {

        if ((MComp == false) && (MFail == false)&&(MF.activeInHierarchy == false) && (MC.activeInHierarchy == false) && (MissileBundle.activeInHierarchy == false) && (GMissileBundle.activeInHierarchy == false))
        {
            VReventSystem.gameObject.SetActive(false);
            eventSystem.gameObject.SetActive(true);
            paused = true;


            TopBar.SetActive(false);
            PauseMenu.transform.parent.gameObject.SetActive(true);
            PauseMenu.SetActive(true);
            // Invoke runs on scaled time, so mediation runs 0.1 s later and timeStop 0.25 s after
            // that.
            Invoke("mediation",0.1f);

        }


    }
    void mediation()
    {
        if ((PlayerPrefs.GetInt("remove_ads") == 0)&&(!Application.isEditor))
        {
            AdsManager.Instance.showHeyzapUnity();
            AdsManager.Instance.showBanner();
            AdsManager.Instance.showNativeAds("large");
        }
        Invoke("timeStop",0.25f);
    }
    
    void timeStop()
    {
        // Time is slowed rather than stopped, so an Invoke delay of 1 s would take about 1000 real
        // seconds while paused.
        Time.timeScale = 0.001f;
        timeStopped = true;
    }


    public void unpause()
    {
        
        // Resuming is refused while MF, MC or a purchase panel is active. On resume it
        // recalibrates the accelerometer before play continues.
        if ((MF.activeInHierarchy == false) && (MC.activeInHierarchy == false)&&(MissileBundle.activeInHierarchy==false)&&(GMissileBundle.activeInHierarchy==false))
        {
            Time.timeScale = 1f;
            eventSystem.gameObject.SetActive(false);
            VReventSystem.gameObject.SetActive(true);
            paused = false;
            AccelerometerCalibrator.Calibrate();
            PauseMenu.SetActive(false);
            PauseMenu.transform.parent.gameObject.SetActive(false);
            TopBar.SetActive(true);
            

            if ((PlayerPrefs.GetInt("remove_ads") == 0)&&(!Application.isEditor))
            {
                AdsManager.Instance.hideBanner();
                AdsManager.Instance.hideLargeNativeAd();
            }
        }
    }

    void FillAgain()
    {
        GuidedFire.image.fillAmount = 1f;
    }

    /// <summary>
    /// Needs an object tagged "cva" with CommandSounds. Setting timeScale to 0 freezes play, and
    /// endTime lets Update's real-time wait run anyway.
    /// </summary>
    void dialg()
    {
        if(PlayerPrefs.GetInt("remove_ads") == 0)
        {
        }
        GameObject.FindGameObjectWithTag("cva").GetComponent<CommandSounds>().MissionComplete();
        MC.SetActive(true);
        if (finalCam)
        {
            finalCam.SetActive(false);
        }

        Time.timeScale = 0;
        endTime = Time.realtimeSinceStartup;
        // VRDemoScene2 and Scene5d replay through autoReloadScene; every other level moves on to
        // the next build index.
        if ((Application.loadedLevelName != "VRDemoScene2")&&(Application.loadedLevelName != "Scene5d"))
        {
            autoReloadNextScene = true;
        }
        else{
            autoReloadScene=true;
        }
    }
    public void FireGMissile()
    {
        // Shots are spaced at least 1.5 seconds apart; lastFireTime also resets when the empty-ammo
        // panel opens.
        if (Time.time > lastFireTime + 1.5f)
        {

            // The saved count goes down only while it is above zero, so shots from the level bonus
            // leave it at 0 instead of going negative.
            if (GuidedMissile.Ammo > 0)
            {
                GuidedMissile.Shoot();
                if(PlayerPrefs.GetInt("guidedmissile")>0)
                PlayerPrefs.SetInt("guidedmissile",PlayerPrefs.GetInt("guidedmissile")-1);
                Filler.SetBool("fill", true);
                Invoke("disFiller", 0.4f);
            }
            else
            {
                // The purchase panel opens only while neither MFail nor MComp is set.
                if ((MFail == false) && (MComp == false))
                {
                    GMissileBundle.SetActive(true);
                    TopBar.SetActive(false);
                }

            }
                 // Dims the fire button again when this shot used the last missile.
                 if (GuidedMissile.Ammo == 0)
                     GuidedFire.image.color = new Color(GuidedFire.image.color.r, GuidedFire.image.color.g, GuidedFire.image.color.b, 0.5f);

            lastFireTime = Time.time;
            print(GuidedMissile.Ammo);
        }
    }

    /// <summary>
    /// Reloads Ammo from PlayerPrefs, which a purchase may have raised. If any ammo is left, it
    /// restores full alpha and replays the fill animation.
    /// </summary>
    public void closeGMissileBundle()
    {
        GuidedMissile.Ammo = PlayerPrefs.GetInt("guidedmissile");
        if (GuidedMissile.Ammo > 0)
        {
            GuidedFire.image.color = new Color(GuidedFire.image.color.r, GuidedFire.image.color.g, GuidedFire.image.color.b, 1f);
            Filler.SetBool("fill", true);
            Invoke("disFiller", 0.4f);
        }
        GMissileBundle.SetActive(false);
        TopBar.SetActive(true);
    }

    void disFiller()
    {
        Filler.SetBool("fill", false);
    }
}

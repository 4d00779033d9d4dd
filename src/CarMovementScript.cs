/*
 * Runs one level for a car: it counts down a 180-second timer, ends the level as complete on a
 * "Finish" collision, and fails it on a "Water" collision, on the "vaue" PlayerPrefs flag or when
 * the timer reaches zero. It draws the timer, the pause button and the fail, complete and paused
 * panels with immediate-mode GUI. Update, the collision handler and OnGUI set the flags guictrls,
 * failedLevel, completeLevel and gamePaused, and OnGUI reads them every call to pick what to draw.
 * Start loads a Google Mobile Ads interstitial, shown if ready on finish, and an Audience Network
 * interstitial, shown if ready on water.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;

using AudienceNetwork;


public class CarMovementScript : MonoBehaviour
{
    public Texture2D failbackgrnd;
    public Texture2D Completebackgrnd;
    public Texture2D pausedbackground;
    /// <summary>
    /// The first Canvas found in the scene at Start; the fail panel hides it.
    /// </summary>
    private GameObject rcc_Canvas;


    private string textTime;
    public GUIStyle titleStyletime;
    public GUISkin NewGUI;
    private bool toggleFwdGear;
    private bool toggleRevGear;
    private bool failedLevel;
    private bool completeLevel;
    private bool guictrls;
    private bool gamePaused;
    private bool adds;
    private GoogleMobileAds.Api.InterstitialAd g_interstitial;
    /// <summary>
    /// Seconds left, counted down in Update while gameTime is true and shown truncated to an int.
    /// </summary>
    private float levelTime = 180;

    private AudienceNetwork.InterstitialAd interstitialAd;
    /// <summary>
    /// Set by the Audience Network load callback and cleared after Show, so one load yields at most
    /// one showing.
    /// </summary>
    private bool isLoaded;
    /// <summary>
    /// Gates the countdown; false while the game is paused.
    /// </summary>
    private bool gameTime;
    // Use this for initialization
    void Start()
    {

        RequestInterstitial();
        LoadInterstitial();
        // Assumes the scene has a Canvas; otherwise FindObjectOfType returns null and this line
        // throws.
        rcc_Canvas = FindObjectOfType<Canvas>().gameObject;
        gameTime = true;
        adds = false;
        // Time.timeScale is global and survives scene loads, so it is reset to normal speed here.
        Time.timeScale = 1.0f;
        failedLevel = false;
        guictrls = true;
        completeLevel = false;
        gamePaused = false;
        titleStyletime = new GUIStyle();
        // Integer division scales the font with the screen: a 1920-pixel-wide screen gives 1920 /
        // 32 = 60.
        titleStyletime.fontSize = Screen.width / 32;
        titleStyletime.normal.textColor = Color.green;
        titleStyletime.alignment = TextAnchor.MiddleCenter;
        // A fixed width equal to the screen, together with MiddleCenter, centres the timer text
        // across the top.
        titleStyletime.fixedWidth = Screen.width;
        adds = false;
    }
    private void HandleInterstitialLeftApplication(object sender, EventArgs e)
    {
    }

    private void HandleInterstitialClosed(object sender, EventArgs e)
    {
        // Requests a fresh ad once one closes, so another can be shown later.
        RequestInterstitial();
    }

    private void HandleInterstitialOpened(object sender, EventArgs e)
    {
    }

    private void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
    }

    private void HandleInterstitialLoaded(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Builds a new Google interstitial, attaches the handlers to it and starts loading it.
    /// </summary>
    private void RequestInterstitial()
    {
        string adUnitid = AdService.g_interstial_ad_id2;

        if (this.g_interstitial != null)
        {
            // Releases the previous ad before the field is replaced; its handlers are not carried
            // over.
            this.g_interstitial.Destroy();
        }
        g_interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitid);

        // Called when an ad request has successfully loaded.
        g_interstitial.OnAdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        g_interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        g_interstitial.OnAdOpening += HandleInterstitialOpened;
        // Called when the ad is closed.
        g_interstitial.OnAdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        g_interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        this.g_interstitial.LoadAd(request);
    }

    /// <summary>
    /// Creates the Audience Network interstitial, registers it with this GameObject and sets the
    /// callbacks before LoadAd, so the load result is not missed.
    /// </summary>
    public void LoadInterstitial()
    {
        interstitialAd = new AudienceNetwork.InterstitialAd(AdService.f_interstial_ad_id2);
        interstitialAd.Register(gameObject);

        // Set delegates to get notified on changes or when the user interacts with the ad.
        interstitialAd.InterstitialAdDidLoad = (delegate ()
        {
            Debug.Log("Interstitial ad loaded.");
            isLoaded = true;
        });
        interstitialAd.InterstitialAdDidFailWithError = delegate (string error)
        {
            Debug.Log("Interstitial ad failed to load with error: " + error);
        };
        interstitialAd.InterstitialAdWillLogImpression = delegate ()
        {
            Debug.Log("Interstitial ad logged impression.");
        };
        interstitialAd.InterstitialAdDidClick = delegate ()
        {
            Debug.Log("Interstitial ad clicked.");
        };
        interstitialAd.InterstitialAdDidClose = delegate ()
        {
        };
        // Initiate the request to load the ad.
        interstitialAd.LoadAd();
    }
    /// <summary>
    /// Releases both ad objects when this component is destroyed, for example on a scene load.
    /// </summary>
    void OnDestroy()
    {
        if (g_interstitial != null)
            g_interstitial.Destroy();
        if (interstitialAd != null)
            interstitialAd.Dispose();
    }
    // Update is called once per frame
    void Update()
    {
        // The "vaue" key is set to 1 by CollisionsCript on contact with Ground and reset to 0 at
        // its Start, so this check fails the level after an overturn before the finish.
        if (PlayerPrefs.GetInt("vaue") == 1 && !completeLevel)
        {
            // Hides the timer and pause button, and makes OnGUI draw the fail panel.
            failedLevel = true;
            guictrls = false;
        }
        if (gameTime == true)
            levelTime -= Time.deltaTime;
    }

    public void OnCollisionEnter(Collision col)
    {
        // Once the level is complete or failed, no later collision can change the result.
        if (!completeLevel && !failedLevel)
        {
            if (col.collider.tag.Equals("Finish"))
            {
                guictrls = false;
                failedLevel = false;
                completeLevel = true;

                // Shows the ad only if it has finished loading by the moment of the finish; no
                // later attempt is made.
                if (g_interstitial.IsLoaded())
                {
                    g_interstitial.Show();
                }
                adds = true;
            }
        }
        // Unlike the finish check, this one also runs after a failure, so repeated water contacts
        // rewrite the same flags.
        if (!completeLevel)
        {
            if (col.collider.tag.Equals("Water"))
            {
                guictrls = false;
                failedLevel = true;
                completeLevel = false;
                if (isLoaded && interstitialAd != null)
                {
                    interstitialAd.Show();
                    isLoaded = false;
                }
                adds = true;
            }
        }
    }
    /// <summary>
    /// Unity may call OnGUI several times per frame, once for each GUI event. The three panel
    /// checks are independent, so more than one panel can be drawn if several flags are set.
    /// </summary>
    void OnGUI()
    {
        GUI.skin = NewGUI;
        if (guictrls == true)
        {
            GUILayout.Button(" Time: " + (int)levelTime, titleStyletime);
            // The truncation fails the level once under one second remains: 0.7 becomes 0.
            if ((int)levelTime == 0)
            {
                guictrls = false;
                failedLevel = true;
            }

            // Pausing freezes the Rigidbody and stops the countdown; it leaves Time.timeScale
            // untouched.
            if (GUI.Button(new Rect(Screen.width * 0.9f, Screen.height * 0.02f, Screen.width * 0.08f, Screen.height * 0.08f), string.Empty, NewGUI.customStyles[5]))
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                gameTime = false;
                guictrls = false;
                gamePaused = true;
            }
        }
        if (failedLevel == true)
        {
            adds = true;
            rcc_Canvas.SetActive(false);
            // The panel starts at 22% and spans 56%, leaving equal margins; on 1280×720 it spans x
            // 281.6 to 998.4.
            GUI.DrawTexture(new Rect(Screen.width * 0.22f, Screen.height * 0.22f, Screen.width * 0.56f, Screen.height * 0.46f), failbackgrnd);


            if (GUI.Button(new Rect(Screen.width * 0.54f, Screen.height * 0.58f, Screen.width * 0.14f, Screen.height * 0.16f), string.Empty, NewGUI.customStyles[7]))
            {
                print(Application.loadedLevel);
                adds = false;
                // Reloading the current build index creates new instances, so Start resets all
                // flags and the timer.
                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.34f, Screen.height * 0.58f, Screen.width * 0.14f, Screen.height * 0.16f), string.Empty, NewGUI.customStyles[8]))
            {
                print("Mainmenu :(");
                adds = false;
                Application.LoadLevel(0);
            }
        }
        if (completeLevel == true)
        {

            GUI.DrawTexture(new Rect(Screen.width * 0.22f, Screen.height * 0.22f, Screen.width * 0.56f, Screen.height * 0.46f), Completebackgrnd);
            adds = true;
            // The three buttons start at 0.27, 0.44 and 0.61 of the width and are 0.14 wide,
            // leaving gaps of 0.03.
            if (GUI.Button(new Rect(Screen.width * 0.27f, Screen.height * 0.58f, Screen.width * 0.14f, Screen.height * 0.16f), string.Empty, NewGUI.customStyles[8]))
            {
                print("Mainmenu :(");
                adds = false;
                Application.LoadLevel(0);
            }
            if (GUI.Button(new Rect(Screen.width * 0.44f, Screen.height * 0.58f, Screen.width * 0.14f, Screen.height * 0.16f), string.Empty, NewGUI.customStyles[7]))
            {
                adds = false;
                // When the current build index is 16, this button loads scene 0 instead of
                // reloading the current scene.
                if (Application.loadedLevel == 16)
                {
                    Application.LoadLevel(0);
                }
                else
                    Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width * 0.61f, Screen.height * 0.58f, Screen.width * 0.14f, Screen.height * 0.16f), string.Empty, NewGUI.customStyles[10]))
            {
                adds = false;
                // Loads the scene whose build index follows the current one.
                Application.LoadLevel(Application.loadedLevel + 1);
            }
            // Stores a fixed string under the current scene's name; it is written again on every
            // OnGUI call while this panel is shown.
            PlayerPrefs.SetString(Application.loadedLevelName, "123");


        }

        if (gamePaused == true)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.22f, Screen.height * 0.22f, Screen.width * 0.56f, Screen.height * 0.46f), pausedbackground);

            if (GUI.Button(new Rect(Screen.width * 0.27f, Screen.height * 0.58f, Screen.width * 0.14f, Screen.height * 0.16f), string.Empty, NewGUI.customStyles[8]))
            {
                print("Mainmenu :(");
                gamePaused = false;
                Application.LoadLevel(0);
            }
            if (GUI.Button(new Rect(Screen.width * 0.44f, Screen.height * 0.58f, Screen.width * 0.14f, Screen.height * 0.16f), string.Empty, NewGUI.customStyles[7]))
            {
                gamePaused = false;
                Application.LoadLevel(Application.loadedLevel);
            }
            // Resuming clears all Rigidbody constraints rather than restoring any that were set
            // before the pause.
            if (GUI.Button(new Rect(Screen.width * 0.61f, Screen.height * 0.58f, Screen.width * 0.14f, Screen.height * 0.16f), string.Empty, NewGUI.customStyles[11]))
            {
                gamePaused = false;
                guictrls = true;
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                gameTime = true;
            }
        }
    }
}

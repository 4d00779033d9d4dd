/*
 * Drives a Unity menu scene with immediate-mode GUI: a main menu with play, two store-link buttons
 * and music and sound toggles, a five-by-three level-select grid, and an exit dialog drawn over
 * either screen. Start creates a top banner, requests the Google Mobile Ads interstitial, loads
 * the Audience Network interstitial and then restores the two toggles from PlayerPrefs. OnGUI
 * picks the screen from the mainmnu flag and, on most buttons, shows one of the two interstitials
 * before loading a scene. Google interstitial readiness is asked of the SDK, while the Audience
 * Network one is tracked in the isLoaded field, which its load delegate sets and the level buttons
 * clear.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using System;
using Newtonsoft.Json;
using AudienceNetwork;
public class mainMenu : MonoBehaviour {
	public Texture2D Background;
	public GUISkin MainMenuGUI;
	public Texture2D Backgroundlevel;
	public Texture2D exitBackground;
	public GUISkin levelMenu;
	/// <summary>
	/// True while the main menu is drawn, false while the level grid is drawn; the play, back and
	/// exit-dialog buttons flip it.
	/// </summary>
	bool mainmnu =true;
	/// <summary>
	/// Mirrors the MusicONOFF preference, 1 for on and 0 for off, and picks which of the two music
	/// toggle styles is drawn.
	/// </summary>
	bool music;
	bool sound;
	/// <summary>
	/// While true, the exit dialog is drawn on top of whichever screen OnGUI has just drawn.
	/// </summary>
	bool Exitmenu;
	/// <summary>
	/// Replaced by RequestInterstitial each time a new request is made, so it holds only the most
	/// recent Google interstitial.
	/// </summary>
	private GoogleMobileAds.Api.InterstitialAd g_interstitial;
    private AudienceNetwork.InterstitialAd interstitialAd;
    /// <summary>
    /// Set only by the Audience Network load delegate and cleared each time that ad is shown, so
    /// each loaded ad is shown at most once.
    /// </summary>
    private bool isLoaded;
    private AdView adView;

    //FB Banner Ads
    private void fb_RequestBanner()
    {
        // Create a standard ad view that will appear at the top of the layout.
        adView = new AdView(AdService.f_banner_ad_id, AudienceNetwork.AdSize.BANNER_HEIGHT_50);
        // The view is registered with this GameObject, placed at the top and only then asked to
        // load.
        adView.Register(this.gameObject);
        adView.Show(AudienceNetwork.AdPosition.TOP);
        adView.LoadAd();
    }

    // Use this for initialization
    void Start () {
        // Runs once, so the banner exists only until the level grid first disposes it.
        fb_RequestBanner();

        RequestInterstitial();
        LoadInterstitial();

        Exitmenu = false;
		// GetInt returns 0 for a missing key, so on a first run music is paused and the flag is
		// false; a stored value other than 0 or 1 leaves the flag false without touching the
		// AudioSource.
		if (PlayerPrefs.GetInt ("MusicONOFF")==0) {
			GetComponent<AudioSource>().Pause();
			music=false;
		}
		if (PlayerPrefs.GetInt ("MusicONOFF")== 1) {
			GetComponent<AudioSource>().Play();
			music=true;
		}
		// The sound setting is only kept as a flag here; nothing in this class applies it to
		// audio.
		if (PlayerPrefs.GetInt ("SoundONOFF")== 0) {
			sound=	false;
		}
		if (PlayerPrefs.GetInt ("SoundONOFF")==1) {
			sound=true;
		}
	}

    // Load Interstitial
    public void LoadInterstitial()
    {
        // Each call builds a new interstitial and registers it with this GameObject; the delegates
        // below are assigned before LoadAd is called.
        interstitialAd = new AudienceNetwork.InterstitialAd(AdService.f_interstial_ad_id2);
        interstitialAd.Register(this.gameObject);

        // Set delegates to get notified on changes or when the user interacts with the ad.
        interstitialAd.InterstitialAdDidLoad = (delegate () {
            Debug.Log("Interstitial ad loaded.");
            // This flag is the only load signal the level buttons check for this ad.
            this.isLoaded = true;
        });
        // A failure only logs, so isLoaded stays false and the matching level buttons load their
        // scene with no ad.
        interstitialAd.InterstitialAdDidFailWithError = (delegate (string error) {
            Debug.Log("Interstitial ad failed to load with error: " + error);
        });
        interstitialAd.InterstitialAdWillLogImpression = (delegate () {
            Debug.Log("Interstitial ad logged impression.");
        });
        interstitialAd.InterstitialAdDidClick = (delegate () {
            Debug.Log("Interstitial ad clicked.");
        });
        // Closing does nothing, so isLoaded becomes true again only after another LoadInterstitial
        // call.
        interstitialAd.InterstitialAdDidClose = (delegate () {

        });

        // Initiate the request to load the ad.
        interstitialAd.LoadAd();
    }
    private void HandleInterstitialLeftApplication(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Requests a fresh Google interstitial as soon as one closes, so a later IsLoaded check can
    /// succeed again.
    /// </summary>
    private void HandleInterstitialClosed(object sender, EventArgs e)
    {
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
    /// Replaces the Google interstitial with a new one, hooks up the five handlers and starts the
    /// load; it is called from Start and after every close.
    /// </summary>
    void RequestInterstitial()
    {
        string adUnitId = AdService.g_interstial_ad_id2;

        // Clean up interstitial ad before creating a new one.
        if (this.g_interstitial != null)
        {
            // The previous instance is destroyed before the field is overwritten, since no other
            // reference to it is kept here.
            this.g_interstitial.Destroy();
        }

        // Initialize an InterstitialAd.
        this.g_interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        this.g_interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        this.g_interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        this.g_interstitial.OnAdOpening += this.HandleInterstitialOpened;
        // Called when the ad is closed.
        this.g_interstitial.OnAdClosed += this.HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        this.g_interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Load the interstitial with the request.
        this.g_interstitial.LoadAd(request);
    }
    /// <summary>
    /// Releases whichever ad objects exist; adView is tested through its implicit truth conversion,
    /// the two interstitials against null.
    /// </summary>
    void OnDestroy()
    {
        if(adView)
            adView.Dispose();
        if (g_interstitial != null)
            g_interstitial.Destroy();
        if (interstitialAd != null)
            interstitialAd.Dispose();
    }
 
    // Update is called once per frame
    void Update () {
		
	}

	/// <summary>
	/// Unity may call OnGUI several times per frame; every rectangle is a fraction of the screen,
	/// e.g. on 1920 by 1080 the play button is Rect(1344, 226.8, 499.2, 129.6).
	/// </summary>
	void OnGUI(){
		if (mainmnu) {
			GUI.skin=MainMenuGUI;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Background);
			// Clicking play only switches to the level grid; no ad is shown on this path.
			if(GUI.Button(new Rect (Screen.width*0.7f,Screen.height*0.21f,Screen.width*0.26f,Screen.height*0.12f),string.Empty,MainMenuGUI.customStyles[0])){
                mainmnu=false;
			}
			// Shows the Google interstitial if it is ready and then opens the store page in the
			// same click.
			if(GUI.Button(new Rect (Screen.width*0.7f,Screen.height*0.41f,Screen.width*0.26f,Screen.height*0.12f),string.Empty,MainMenuGUI.customStyles[1])){
				print ("More :(");
                if (g_interstitial.IsLoaded())
                {
                    g_interstitial.Show();
                }
                Application.OpenURL ("https://play.google.com/store/apps/developer?id=SampleGames");
			}
			if(GUI.Button(new Rect (Screen.width*0.7f,Screen.height*0.61f,Screen.width*0.26f,Screen.height*0.12f),string.Empty,MainMenuGUI.customStyles[2])){
				print ("Rate Us:(");
                if (g_interstitial.IsLoaded())
                {
                    g_interstitial.Show();
                }
                Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.military.truck.simulator");
			}
			// Only one of the two music buttons is drawn, style 4 while music plays and style 5
			// while it is paused, so each click toggles the state and stores it.
			if(music){
				if(GUI.Button(new Rect (Screen.width*0.05f,Screen.height*0.83f,Screen.width*0.09f,Screen.height*0.12f),string.Empty,MainMenuGUI.customStyles[4])){
					GetComponent<AudioSource>().Pause();
					PlayerPrefs.SetInt("MusicONOFF",0);
					music=false;
				}
			}
			else{
				if(GUI.Button(new Rect (Screen.width*0.05f,Screen.height*0.83f,Screen.width*0.09f,Screen.height*0.12f),string.Empty,MainMenuGUI.customStyles[5])){
					PlayerPrefs.SetInt("MusicONOFF",1);
					GetComponent<AudioSource>().Play();
					music=true;
				}
			}
			// Same pattern as music with styles 6 and 7, but only the flag and the preference
			// change.
			if(sound){
				if(GUI.Button(new Rect (Screen.width*0.18f,Screen.height*0.83f,Screen.width*0.09f,Screen.height*0.12f),string.Empty,MainMenuGUI.customStyles[6])){
					print ("Sound:(");
					PlayerPrefs.SetInt("SoundONOFF",0);
					sound=false;
				}
			}
			else{
				if(GUI.Button(new Rect (Screen.width*0.18f,Screen.height*0.83f,Screen.width*0.09f,Screen.height*0.12f),string.Empty,MainMenuGUI.customStyles[7])){
					PlayerPrefs.SetInt("SoundONOFF",1);
					sound=true;
				}
			}
			// Escape is only checked while the main menu is shown, so it does nothing on the level
			// grid.
			if(Input.GetKey(KeyCode.Escape)){
				Exitmenu=true;
			}
		}
		else{
            // The banner is disposed on every pass while the grid is drawn, and nothing recreates
            // it when the user goes back to the main menu.
            if (adView)
                adView.Dispose();
            GUI.skin =levelMenu ;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Backgroundlevel);

			// The first level has no unlock key and loads scene 2; each later button for key
			// levelN loads scene N plus 2, e.g. level7 loads scene 9.
			if(GUI.Button(new Rect (Screen.width*0.03f,Screen.height*0.2f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[0])){
                if (g_interstitial.IsLoaded())
                {
                    g_interstitial.Show();
                }
                Application.LoadLevel(2);
			}
			// A missing key draws a click-ignored button in style 15 as the locked look; the grid
			// has columns at 0.03, 0.23, 0.43, 0.63 and 0.83 of the width and rows at 0.2, 0.45
			// and 0.7 of the height.
			if (!PlayerPrefs.HasKey("level1")) {
				GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if (GUI.Button(new Rect (Screen.width*0.23f,Screen.height*0.2f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[1])) {
                // Odd-numbered keys use the Audience Network ad and clear isLoaded after showing
                // it; even-numbered keys and the first level use the Google ad.
                if (isLoaded && interstitialAd != null)
                {
                    interstitialAd.Show();
                    isLoaded = false;
                }
                Application.LoadLevel(3);
			}
			if (!PlayerPrefs.HasKey("level2")) {
				GUI.Button (new Rect (Screen.width * 0.43f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.43f,Screen.height*0.2f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[2])){
                // The Google ad is shown only if the SDK reports it ready; otherwise the scene
                // loads straight away.
                if (g_interstitial.IsLoaded())
                {
                    g_interstitial.Show();
                }
                Application.LoadLevel(4);
			}
			if (!PlayerPrefs.HasKey("level3")) {
				GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.63f,Screen.height*0.2f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[3])){
                if (isLoaded && interstitialAd != null)
                {
                    interstitialAd.Show();
                    isLoaded = false;
                }
                Application.LoadLevel(5);
			}
			if (!PlayerPrefs.HasKey("level4")) {
				GUI.Button (new Rect (Screen.width * 0.83f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.83f,Screen.height*0.2f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[4])){
                if (g_interstitial.IsLoaded())
                {
                    g_interstitial.Show();
                }
                Application.LoadLevel(6);
			}
			if (!PlayerPrefs.HasKey("level5")) {
				GUI.Button (new Rect (Screen.width * 0.03f, Screen.height  * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.03f,Screen.height *0.45f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[5])){
                if (isLoaded && interstitialAd != null)
                {
                    interstitialAd.Show();
                    isLoaded = false;
                }
                Application.LoadLevel(7);
			}
			if (!PlayerPrefs.HasKey("level6")) {
				GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.23f,Screen.height*0.45f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[6])){
                if (g_interstitial.IsLoaded())
                {
                    g_interstitial.Show();
                }
                Application.LoadLevel(8);
			}
			if (!PlayerPrefs.HasKey("level7")) {
				GUI.Button (new Rect (Screen.width * 0.43f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.43f,Screen.height*0.45f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[7])){
                if (isLoaded && interstitialAd != null)
                {
                    interstitialAd.Show();
                    isLoaded = false;
                }
                Application.LoadLevel(9);
			}
			if (!PlayerPrefs.HasKey("level8")) {
				GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.63f,Screen.height*0.45f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[8])){
                if (g_interstitial.IsLoaded())
                {
                    g_interstitial.Show();
                }
                Application.LoadLevel(10);
			}
			if (!PlayerPrefs.HasKey("level9")) {
				GUI.Button (new Rect (Screen.width * 0.83f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.83f,Screen.height*0.45f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[9])){
                if (isLoaded && interstitialAd != null)
                {
                    interstitialAd.Show();
                    isLoaded = false;
                }
                Application.LoadLevel(11);
			}
			if (!PlayerPrefs.HasKey("level10")) {
				GUI.Button (new Rect (Screen.width * 0.03f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.03f,Screen.height*0.7f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[10])){
                if (g_interstitial.IsLoaded())
                {
                    g_interstitial.Show();
                }
                Application.LoadLevel(12);
			}
			if (!PlayerPrefs.HasKey("level11")) {
				GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.23f,Screen.height*0.7f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[11])){
                if (isLoaded && interstitialAd != null)
                {
                    interstitialAd.Show();
                    isLoaded = false;
                }
                Application.LoadLevel(13);
			}
			if (!PlayerPrefs.HasKey("level12")) {
				GUI.Button (new Rect (Screen.width * 0.43f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.43f,Screen.height*0.7f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[12])){
                if (g_interstitial.IsLoaded())
                {
                    g_interstitial.Show();
                }
                Application.LoadLevel(14);
			}
			if (!PlayerPrefs.HasKey("level13")) {
				GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.63f,Screen.height*0.7f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[13])){
                if (isLoaded && interstitialAd != null)
                {
                    interstitialAd.Show();
                    isLoaded = false;
                }
                Application.LoadLevel(15);
			}
			if (!PlayerPrefs.HasKey("level14")) {
				GUI.Button (new Rect (Screen.width * 0.83f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			}else if(GUI.Button(new Rect (Screen.width*0.83f,Screen.height*0.7f,Screen.width*0.15f,Screen.height*0.18f),string.Empty,levelMenu.customStyles[14])){
                if (g_interstitial.IsLoaded())
                {
                    g_interstitial.Show();
                }

                Application.LoadLevel(16);
			}
			// The back button shows the Google interstitial if ready and returns to the main menu,
			// which is drawn without a banner.
			if(GUI.Button(new Rect (Screen.width*0.05f,Screen.height*0.05f,Screen.width*0.09f,Screen.height*0.09f),string.Empty,levelMenu.customStyles[16])){
                if (g_interstitial.IsLoaded())
                {
                    g_interstitial.Show();
                }

                mainmnu = true;
			}
		}

		// Drawn after either screen so it lies on top, and it always uses MainMenuGUI styles even
		// while GUI.skin is levelMenu.
		if (Exitmenu) {
			GUI.DrawTexture (new Rect (Screen.width * 0.22f, Screen.height * 0.22f, Screen.width * 0.56f, Screen.height * 0.46f), exitBackground);
			// Style 8 closes the dialog and forces the main menu, even if the dialog was opened
			// there already.
			if (GUI.Button(new Rect(Screen.width*0.54f,Screen.height*0.58f,Screen.width*0.14f,Screen.height*0.16f),string.Empty,MainMenuGUI.customStyles[8])) {
				print (Application.loadedLevel);
				mainmnu=true;
				Exitmenu=false;
			}
			// Style 9 quits; Application.Quit has no effect in the editor.
			if(GUI.Button(new Rect (Screen.width*0.34f,Screen.height*0.58f,Screen.width*0.14f,Screen.height*0.16f),string.Empty,MainMenuGUI.customStyles[9])){
				print ("Mainmenu :(");
				Application.Quit();
			}
		}
	}


}

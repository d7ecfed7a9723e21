/*
 * Shows a bird selection menu. Start caches the screen size, lays out one row per bird as
 * fractions of it and loads each style's textures, and OnGUI redraws everything on every GUI
 * event. Pressing a row stores its scene name in levelName and sets playCheck from the saved Level
 * progress. The Play button loads that scene only when playCheck is set.
 */
using UnityEngine;
using System.Collections;

public class SelectionBird : MonoBehaviour {
    
     
  
    int w;
    int h;
    public Texture2D BG;
    public GUIStyle PlayHide;
    public GUIStyle Play;
    public GUIStyle Duck;
    public GUIStyle Pigeon;
    public GUIStyle Crow;
    public GUIStyle Hawk;
    public GUIStyle mLockStyle;
	Rect DuckRect;
    Rect PigeonRect;
    Rect CrowRect;
	Rect HawkRect;
	Rect PlayRect;
	 public Texture2D Tittle;
	 public Texture2D LoadingTex;
	Texture2D Bird;
	bool Loading;
	bool playCheck;
	string levelName;
	public GUISkin guiSkin;
	public AudioClip playClickSound;
	int highest_level_achieved;
	public Texture2D backBtn;
	public int btnx;
	public int btny;
    
	
	
	
	
	void Start () 
	{
		AdsManager.ShowBanner();
     	w=Screen.width;
		h=Screen.height;
        levelName = "Duck";
		playCheck = false;
		Loading = false;
		// GetInt returns 0 when the key is absent, so a fresh install unlocks no row.
		highest_level_achieved = PlayerPrefs.GetInt("Level");
        
        


        // Rows sit at 5%, 25%, 45% and 65% of the height, with row height taken from the width; on
        // a 1280x720 screen PigeonRect is (448, 36, 768, 140.8).
        PigeonRect=new Rect(w * 0.35f, h * 0.05f , w * 0.6f, w * 0.11f);
	 	CrowRect  =new Rect(w * 0.35f, h * 0.25f , w * 0.6f, w * 0.11f);
		DuckRect  =new Rect(w * 0.35f, h * 0.45f , w * 0.6f, w * 0.11f);
		HawkRect  =new Rect(w * 0.35f, h * 0.65f , w * 0.6f, w * 0.11f);
		
		PlayRect  =new Rect(w * 0.75f, h * 0.885f, w * 0.20f, w * 0.07f);
		
		// The same texture serves the normal, hover and active states, so a row does not change
		// look when pressed.
		Duck.normal.background   =(Resources.Load ("Duck") as Texture2D); 
		Duck.hover.background    =(Resources.Load ("Duck") as Texture2D);
		Duck.active.background   =(Resources.Load ("Duck") as Texture2D);
		
		Pigeon.normal.background =(Resources.Load("Pigeon")as Texture2D); 
		Pigeon.hover.background  =(Resources.Load("Pigeon")as Texture2D);
		Pigeon.active.background =(Resources.Load("Pigeon")as Texture2D);
		
		Crow.normal.background   =(Resources.Load("Crow")as Texture2D); 
		Crow.hover.background    =(Resources.Load("Crow")as Texture2D);
		Crow.active.background   =(Resources.Load("Crow")as Texture2D);
		
		Hawk.normal.background   =(Resources.Load("Hawk")as Texture2D); 
		Hawk.hover.background    =(Resources.Load("Hawk")as Texture2D);
		Hawk.active.background   =(Resources.Load("Hawk")as Texture2D);
		
		Play.normal.background   =(Resources.Load("Playy")as Texture2D); 
		Play.hover.background    =(Resources.Load("Playy")as Texture2D);
		Play.active.background   =(Resources.Load("Playy")as Texture2D);
		mLockStyle.normal.background = ( Resources.Load("lock") as Texture2D );
		PlayHide.normal.background = ( Resources.Load("Play_locked") as Texture2D );

		
		
		
	}
	
	void OnGUI()
	{
	    GUI.DrawTexture(new Rect(0,0,w,h),BG);
		// The boxes draw the bird art first. The buttons below reuse the same rects to catch
		// presses, with the Bird field as content, which this class never assigns.
		GUI.Box(PigeonRect, string.Empty, Pigeon);
		GUI.Box(CrowRect, string.Empty, Crow);
		GUI.Box(DuckRect, string.Empty, Duck);
		GUI.Box(HawkRect, string.Empty, Hawk);
	
		
		
		if(GUI.Button(PigeonRect,Bird,guiSkin.customStyles[0]))
		{
            AudioSource.PlayClipAtPoint(playClickSound, transform.position);
			levelName ="Pigeon";
			// Pigeon needs Level 1, Crow 2, Duck 3 and Hawk 4; with Level saved as 2, Pigeon and
			// Crow set playCheck true while Duck and Hawk set it false.
			if(highest_level_achieved >=1)
			{
				Debug.Log("inside");
				playCheck=true;
			}
			else
				playCheck=false;
			
			
		}
		if(GUI.Button(CrowRect,Bird,guiSkin.customStyles[0]))
		{
            AudioSource.PlayClipAtPoint(playClickSound, transform.position);
			levelName = "Crow";
			if(highest_level_achieved >=2)
			{
				playCheck=true;
			}
			else
				playCheck=false;
		}
		if(GUI.Button(DuckRect,Bird,guiSkin.customStyles[0]))
		{
            AudioSource.PlayClipAtPoint(playClickSound, transform.position);
			levelName = "Duck";
			if(highest_level_achieved >=3)
			{
				playCheck=true;
			}
			else
				playCheck=false;
			
			
		}
		
		if(GUI.Button(HawkRect,Bird,guiSkin.customStyles[0]))
		{
            AudioSource.PlayClipAtPoint(playClickSound, transform.position);
			// Hawk stores NULL, which the Play check below does not accept, so Play loads nothing
			// after Hawk is chosen.
			levelName= "NULL";
			if(highest_level_achieved >=4)
			{
				playCheck=true;
			}
			else
				playCheck=false;
		}
		
		if(GUI.Button(PlayRect,Bird,guiSkin.customStyles[0]))
		{
			// levelName starts as Duck but playCheck starts false, so Play does nothing until a
			// row has been pressed and has passed its threshold.
			if(levelName=="Duck" || levelName=="Pigeon" || levelName=="Crow")
			{
				if(playCheck)
				{
                    AudioSource.PlayClipAtPoint(playClickSound, transform.position);
					
					Loading=true;
					StartCoroutine(showLoadingLevels());
					
					
					Application.LoadLevel(levelName);
				}
			}
			
		} 
		Debug.Log(highest_level_achieved);
		
		
		if (GUI.Button(new Rect((Screen.width * 0.02f), (Screen.height * 0.88f), (Screen.width * 0.3f), (Screen.width * 0.3f)), backBtn, guiSkin.customStyles[0]))
		{
			Application.LoadLevel("MainMenu");
		}
		
		// The Play image reflects only the last pressed row's playCheck; it sits at 86% of the
		// height, while its button starts at 88.5%.
		if(playCheck)
		{
			GUI.Box(new Rect(w*0.75f, h*0.86f, w*0.2f, w*0.07f), string.Empty, Play);
		}
		else
		{
			GUI.Box(new Rect(w*0.75f, h*0.86f, w*0.2f, w*0.07f), string.Empty, PlayHide);
		}

		
		// Lock icons sit beside the Crow, Duck and Hawk rows and disappear once Level reaches that
		// row's threshold; no lock is drawn for Pigeon.
		if(highest_level_achieved < 2)
		{
			GUI.Box(new Rect(w*0.88f, h*0.33f, w*0.04f, w*0.04f), string.Empty, mLockStyle);
		}
		if(highest_level_achieved < 3)
		{
			GUI.Box(new Rect(w*0.88f, h*0.53f, w*0.04f, w*0.04f), string.Empty, mLockStyle);
		}
		
		if(highest_level_achieved < 4)
		{
			GUI.Box(new Rect(w*0.88f, h*0.73f, w*0.04f, w*0.04f), string.Empty, mLockStyle);
		}
		if(Loading)
		{
			GUI.DrawTexture(new Rect(w*0.4f,h*0.4f,w*0.3f,h*0.1f),LoadingTex);
		}
		
		
	}
	
	
	/// <summary>
	/// Shows the large activity indicator for five seconds, alongside the level load started in the
	/// same frame.
	/// </summary>
	IEnumerator showLoadingLevels()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(5);

		Handheld.StopActivityIndicator();
	}
	
	
	
}

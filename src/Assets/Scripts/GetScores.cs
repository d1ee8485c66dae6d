/*
 * Tracks per-level game state: a countdown, score, a bullet counter and health. Update ends or
 * completes the level by loading scenes. OnCollisionEnter applies pickups and hazards, and OnGUI
 * draws the values. The high score and two level-unlock flags persist in PlayerPrefs; Start reads
 * them and Update writes them.
 */
using UnityEngine;

public class GetScores : MonoBehaviour {
	public GUISkin guiSkin;
	public string[] guiStyles;
	/// <summary>
	/// Bullet counter: it drops by one per frame while the left mouse button is held, and each
	/// coin_b adds 100.
	/// </summary>
	public int reman= 1000;
	public int health= 100;
	public int score;
	public float startTime;
	public static int level2;
	public static int level3;
		
	
	public int highScore;
	public int save_level_2;
	public int save_level_3;
	
	public GameObject scoreSplash100;
	public GameObject scoreSplash500;
	public GameObject scoreSplash1000;
	public GameObject healthSplash;
			
	public float T;
	/// <summary>
	/// Seconds left: it starts at 180, shrinks by frame time and grows by 120 per coin_a.
	/// </summary>
	public float TimeLeft = 180;
	public float timeRemaining;
	public int minutes;
	public int seconds;
	public int miliSeconds;
	public string timeStr;
   
   
	
	
	
	public void Start () {
		startTime = 150;
		// Stored values are read only here, so the unlock checks in Update see what was stored
		// when the scene started.
		highScore = PlayerPrefs.GetInt("High Score", 0);
		save_level_2 = PlayerPrefs.GetInt("Save Level 2", 0);
		save_level_3 = PlayerPrefs.GetInt("Save Level 3", 0);
		T = 0;
	}
			
	public void Update () {
		
		T = Time.time;

		TimeLeft -= Time.deltaTime;
		
		//calculate scores
		
		if ( score > highScore )  //use greater-than comparisons, not equal-to comparisons
 
		{
 
    		// PlayerPrefs is written only on frames where the score has passed the stored best.
    		highScore = score;
 
		    PlayerPrefs.SetInt( "High Score", highScore );
			//save setting
			PlayerPrefs.Save();
		}
	
		// Holding the button for 1000 frames from the start empties the counter; only exactly 0
		// triggers game over below.
		if (Input.GetMouseButton (0)) {
			reman--;
			}
		
		timeRemaining = TimeLeft;
		// Example: TimeLeft 125.7 gives minutes 2 and seconds 125 - 120 = 5, shown as "2:05".
		minutes = (int)(timeRemaining / 60);
		seconds = (int) timeRemaining ;
		miliSeconds = (int) (timeRemaining * 1000) ;
		seconds -= minutes * 60 ;
		miliSeconds -= (seconds * 1000) ;
		timeStr = minutes+":"+seconds.ToString("D2");
		
		// Both values are truncated toward zero, so this fires once TimeLeft falls below one
		// second.
		if(minutes == 0 && seconds == 0) 
			{Application.LoadLevel("gameover1");}
		
		
		if(reman ==0)
		{
			Application.LoadLevel("gameover1");
		}
		
	    // Each hazard hit costs 10, so ten hits from 100 reach exactly 0.
	    if(health ==0)
		{
			Application.LoadLevel("gameover1");
		}
		
		if(save_level_2 == 0)
		{
			// Minutes 15 to 17 mean about 900 to 1079 seconds left. Only coin_a bonuses can reach
			// that: six of them lift 180 to about 900.
			if(minutes == 15 || minutes == 16 || minutes == 17 )
			{
				PlayerPrefs.SetInt("Save Level 2", 1);
				//save setting
			PlayerPrefs.Save();
				Application.LoadLevel("Mission Complete");
				
			}
		}
		
		if(save_level_3 == 0)
		{
			if(minutes == 20 || minutes == 21 || minutes == 22 )
			{
				PlayerPrefs.SetInt("Save Level 3", 1);
				//save setting
			PlayerPrefs.Save();
				Application.LoadLevel("Mission Complete");
			}
		}
		
		// No stored flag gates this check, so the mission completes whenever minutes read 30 to
		// 32.
		if(minutes == 30 || minutes == 31 || minutes == 32 )
			{
				Application.LoadLevel("Mission Complete");
			}
		
	}
			
	public void OnCollisionEnter(Collision collisions_are) {
		if(collisions_are.gameObject.name == "coin_a(Clone)") {
			score=score+1000;
			ContactPoint contact = collisions_are.contacts[0];
			Vector3 pos = contact.point;
			Destroy(collisions_are.gameObject);
			Instantiate(scoreSplash1000,
				pos,
				transform.rotation);
			TimeLeft = TimeLeft + 120;
		}
		
		if(collisions_are.gameObject.name == "coin_b(Clone)") {
			score=score+500;
			ContactPoint contact = collisions_are.contacts[0];
			Vector3 pos = contact.point;
			Destroy(collisions_are.gameObject);
			Instantiate(scoreSplash500,
				pos,
				transform.rotation);	
			reman= reman+100;
		}
		if(collisions_are.gameObject.name == "coin_c(Clone)") {
			score=score+100;
			Destroy(collisions_are.gameObject);
			ContactPoint contact = collisions_are.contacts[0];
			Vector3 pos = contact.point;
			Instantiate(scoreSplash100,
				pos,
				transform.rotation);	
		}
		
		if(collisions_are.gameObject.name == "health(Clone)") {
			Destroy(collisions_are.gameObject);
			ContactPoint contact = collisions_are.contacts[0];
			Vector3 pos = contact.point;
			Instantiate(healthSplash,
				pos,
				transform.rotation);	
			health=100;	
		}

		// Hazards lower health here but are not destroyed by this handler.
		if(collisions_are.gameObject.name == "Done_Enemy_Ship(Clone)" || collisions_are.gameObject.name == "airplane_a(Clone)" ||
		   collisions_are.gameObject.name == "stone(Clone)" || 
		   collisions_are.gameObject.name == "stone 1(Clone)" ||
		   collisions_are.gameObject.name == "stone 2(Clone)" ||
		   collisions_are.gameObject.name == "stone 3(Clone)" ||
		   collisions_are.gameObject.name == "stone 4(Clone)" ||
		   collisions_are.gameObject.name == "stone 5(Clone)" ) {
		
    		health=health-10;
		}

		
 
	}
			
	public void OnGUI() {
		
		GUI.skin = guiSkin;
		
		//Time
 	    GUI.Label(new Rect( 10 , 165 , 400 , 50 ), "Bullets: "+reman);
		GUI.Button(new Rect(Screen.width*0.43f, Screen.height*0.05f, Screen.width*0.06f, Screen.height*0.1f), string.Empty, guiStyles[6]);
		GUI.Label(new Rect(Screen.width*0.5f, Screen.height*0.05f, Screen.width*0.9f, Screen.height*0.17f), string.Empty + timeStr);		
		
		//Scores
		GUI.Label(new Rect( 10 , 105 , 400 , 50 ), "Scores: "+score);
		GUI.Label(new Rect( 10 , 135 , 400 , 50 ), "Health: "+health);
		
	}
}

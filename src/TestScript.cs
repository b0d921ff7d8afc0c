/*
 * Plays a timed intro with a three-digit seven-segment counter. The digits flicker, count up to
 * 404, and jump to 505 with a sound. A flickering fourth digit then settles to 1 while the digits
 * slide left and a second texture slides right, after which the GUI fades and scene 1 loads.
 * Update spends a chain of timers one after another, and OnGUI reads those timers, the counter and
 * the slide offsets to decide what to draw. Start sets the timers' lengths, overriding any values
 * given to the public fields.
 */
using UnityEngine;

public class TestScript : MonoBehaviour {

	public AudioSource audSrc;
	public GUIStyle GUIDigitalSevenStyle;
	public AudioClip blimSound, digitalLoopSound, digitalLoopSound2, moveSound;
	public int yearsGUI, prevYearsGUI;
	public float timer0, timer1, timer2, timer3, timer4, timer5, timer6;
	public bool set505;
	public Texture2D[] digitSevenTexs, digitSegmentsTexs;
	public int offset505Label, offsetMpactLabel;
	public Texture2D blackTexture, mpactTexture;
	public float globalGUIalpha;


	// Use this for initialization
	void Start () {
		
		// On the first run the key is only stored as 1, so the fixed 1280x720 windowed resolution
		// applies from the next launch on.
		if( PlayerPrefs.HasKey("FixedScreenResolution") ){
			if( PlayerPrefs.GetInt("FixedScreenResolution") == 1 ){
				Screen.SetResolution( 1280 , 720 , false );
			}
		}
		else PlayerPrefs.SetInt("FixedScreenResolution", 1);
		// Needs an AudioSource on the same GameObject. Without one, audSrc is null and the next
		// line throws.
		audSrc = gameObject.GetComponent<AudioSource>();
		audSrc.clip = blimSound;
		timer0 = 2.0f;
		timer1 = 0.8f;
		timer2 = 1.0f;
		timer3 = 0.8f;
		timer4 = 0.4f;
		timer5 = 0.4f;
		timer6 = 5.0f;
		yearsGUI = 0;
		prevYearsGUI = 0;
		offset505Label = 0;
		offsetMpactLabel = 0;
		globalGUIalpha = 1.0f;


	}
	
	// Update is called once per frame
	void Update () {
		
		// timer0 holds back the counting stages for 2 seconds, and OnGUI uses the first half
		// second of it for the flicker.
		if(timer0 > 0) timer0 -= Time.deltaTime;
		else 
			if(yearsGUI == 404){
				if(timer2 > 0) timer2 -= Time.deltaTime;
				else 
					if(!set505) {
						set505 = true;
						yearsGUI = 505;
						audSrc.clip = moveSound;
						audSrc.Play();
					}
			}
			else {
				if(!set505){
					if(timer1 > 0){
						// Subtracting a share of timer1 itself makes it decay exponentially rather
						// than reach zero, so the count slows as it nears 404. yearsGUI maps 0.8
						// to 0 and 0 to 404; at timer1 = 0.4 it is 202. It rounds to 404 once
						// timer1 drops below about 0.001, roughly 4.5 seconds in, which hands
						// control to the 404 branch.
						timer1 -= Time.deltaTime * timer1 * 1.5f;
						yearsGUI = Mathf.RoundToInt((0.8f - timer1)/0.8f*404);
						// The first pass only switches the clip. After that, a tick plays when the
						// number has changed and the previous tick has ended, so numbers passed
						// during playback get no tick.
						if(audSrc.clip == digitalLoopSound2){
							if(prevYearsGUI != yearsGUI){
								if(!audSrc.isPlaying){
									audSrc.Play();
									prevYearsGUI = yearsGUI;
								}
							}
						}
						else audSrc.clip = digitalLoopSound2;
					}
				}
				else {
					// timer3, timer4 and timer5 run in sequence. OnGUI starts the fourth-digit
					// flicker once timer4 is spent, while blimSound restarts on each frame of
					// timer5.
					if(timer3 > 0) timer3 -= Time.deltaTime;
					else
						if(timer4 > 0) timer4 -= Time.deltaTime;
					else
						if(timer5 > 0){
							timer5 -= Time.deltaTime;
							if(audSrc.clip == blimSound) audSrc.Play();
							else audSrc.clip = blimSound;
						}
					else{
						
						// Each step is rounded to an int, so a Lerp that moves less than half a
						// pixel leaves the offset stuck. At 60 fps, Lerp(280, 285, 5/60) gives
						// 280.42, stored as 280. Once within 5 of the target, this extra pass at
						// twice the rate makes the step large enough to keep moving.
						if(offset505Label >= 280){
							offset505Label = Mathf.RoundToInt(   Mathf.Lerp ( offset505Label, 285, Time.deltaTime*10 )   );
						}
						
						if(offsetMpactLabel >= 191){
							offsetMpactLabel = Mathf.RoundToInt(   Mathf.Lerp ( offsetMpactLabel, 196, Time.deltaTime*10 )   );
						}
						offsetMpactLabel = Mathf.RoundToInt(   Mathf.Lerp ( offsetMpactLabel, 196, Time.deltaTime*5 )   );
						offset505Label = Mathf.RoundToInt(   Mathf.Lerp ( offset505Label, 285, Time.deltaTime*5 )   ); 
						
						// timer6 counts only once the slide has begun. OnGUI starts the fade when
						// it reaches 0.
						timer6 -= Time.deltaTime;
											
					}
				}
			}

	}

	void OnGUI () {
		
		// Resets alpha on each call, so random alphas set further down do not carry into the next
		// call.
		GUI.color = new Color ( GUI.color.r, GUI.color.g, GUI.color.b, globalGUIalpha );
		if(timer0 > 1.5f){
			
			if(audSrc.clip == digitalLoopSound) audSrc.Play();
			else audSrc.clip = digitalLoopSound;
			
			// Draws only when the rounded millisecond value of timer0 is a multiple of 4, so the
			// segments appear on some calls and not on others.
			if((Mathf.RoundToInt(timer0*1000))%4 == 0){
				for(int i = 0; i < 7; i++){
					// RoundToInt of a random 0..1 value gives alpha 0 or 1, so each segment is
					// shown or hidden independently.
					GUI.color = new Color ( GUI.color.r, GUI.color.g, GUI.color.b, Mathf.RoundToInt(Random.Range(0.0f,1.0f)) );
					GUI.DrawTexture( new Rect ( Screen.width/2 - 120 - 60, Screen.height/2 - 100, 100, 150 ), digitSegmentsTexs[i] );
					GUI.color = new Color ( GUI.color.r, GUI.color.g, GUI.color.b, Mathf.RoundToInt(Random.Range(0.0f,1.0f)) );
					GUI.DrawTexture( new Rect ( Screen.width/2 - 60, Screen.height/2 - 100, 100, 150 ), digitSegmentsTexs[i] );
					GUI.color = new Color ( GUI.color.r, GUI.color.g, GUI.color.b, Mathf.RoundToInt(Random.Range(0.0f,1.0f)) );
					GUI.DrawTexture( new Rect ( Screen.width/2 + 60, Screen.height/2 - 100, 100, 150 ), digitSegmentsTexs[i] );
				}
				GUI.color = new Color ( GUI.color.r, GUI.color.g, GUI.color.b, Random.Range(0.0f,1.0f) );
			}
		}
		else {
			
			GUI.DrawTexture( new Rect ( Screen.width/2 - 120 - 60 + offsetMpactLabel, Screen.height/2 - 100, 480, 150 ), mpactTexture );
			// The black texture is drawn after mpactTexture and moves with the digits, so it
			// covers mpactTexture until the two slide apart.
			GUI.DrawTexture ( new Rect ( Screen.width/2 - 140 - 80 - offset505Label, Screen.height/2 - 120, 520, 240 ), blackTexture );
			
			// Splits yearsGUI into hundreds, tens and units, so 404 picks textures 4, 0 and 4.
			// This needs yearsGUI below 1000 and at least ten entries in digitSevenTexs.
			GUI.DrawTexture( new Rect ( Screen.width/2 - 120 - 60 - offset505Label, Screen.height/2 - 100, 120, 150 ), digitSevenTexs[yearsGUI/100] );
			GUI.DrawTexture( new Rect ( Screen.width/2 - 60 - offset505Label, Screen.height/2 - 100, 120, 150 ), digitSevenTexs[(yearsGUI/10)%10] );
			GUI.DrawTexture( new Rect ( Screen.width/2 + 60 - offset505Label, Screen.height/2 - 100, 120, 150 ), digitSevenTexs[(yearsGUI%100)%10] );
			
			if(timer4 <= 0){
				// Flickers for the first 0.2 s of timer5, then shows a steady 1 for the rest of it
				// and afterwards.
				if(timer5 > 0.2f){
					GUI.color = new Color ( GUI.color.r, GUI.color.g, GUI.color.b, Mathf.RoundToInt(Random.Range(0.0f,1.0f)) );
					GUI.DrawTexture( new Rect ( Screen.width/2 + 120 + 60, Screen.height/2 - 100, 120, 150 ), digitSegmentsTexs[2] );
					GUI.color = new Color ( GUI.color.r, GUI.color.g, GUI.color.b, Mathf.RoundToInt(Random.Range(0.0f,1.0f)) );
					GUI.DrawTexture( new Rect ( Screen.width/2 + 120 + 60, Screen.height/2 - 100, 120, 150 ), digitSegmentsTexs[5] );
				}
				else {
					GUI.DrawTexture( new Rect ( Screen.width/2 + 160 + 80 - offset505Label, Screen.height/2 - 100, 120, 150 ), digitSevenTexs[1] );
					if(timer6 <= 0){
						// This branch never changes GUI.color, so its alpha is globalGUIalpha from
						// the top of OnGUI. OnGUI can run several times per frame, each call
						// subtracting Time.deltaTime, so the fade can take less than a second.
						if(GUI.color.a > 0) {
							globalGUIalpha -= Time.deltaTime;
						}
						else 
							Application.LoadLevel (1);
					}
				}
			}
			
		}
	}
}

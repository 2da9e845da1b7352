/*
 * Drives the player's weapon station: it draws the touch or mouse HUD, fires a twin gun or a
 * rocket launcher, resolves each shot with a ray from the screen centre, and runs the pause and
 * game-over screens. OnGUI checks the fire area on each GUI pass and starts CameraJerk, which
 * spawns the visible bullets or rocket and starts checkHit. checkHit writes the shared static hit
 * and dispatches on the collider's tag to the heli and commando handlers. Helicopters lose one
 * point of gunheliPower per gun hit and explode at zero, while one rocket removes them at once.
 * Shot commandos wait in two queues until delayed Invoke callbacks deactivate them in order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class PlayerRotation : MonoBehaviour {
		public GameObject prefebFireEffect;
		public GameObject prefebMetal;
		public GameObject prefebWood;
		public GameObject prefebTerrain;
		public GameObject rlRocket;
		public GameObject prefebRLPartical;
		public GameObject gunFireFlamePos;
		public GameObject gunFireFlamePos2;
		public GameObject gunFireFlame;
		GameObject prefebRL;
		public GameObject prefabExplosion;
		public GameObject enemyFirePos;
		public static int heliPower=25;
		public static float rotationSpeed = 130;
		public GameObject gunBullet;
		GameObject prefebgunBullet;
		GameObject prefebgunBullet2;
		GameObject explosion;
		public GameObject wayPoint;
		public GameObject usedTerrain;
		Vector2 touchDeltaPosition;
		public float speed=0.8f;
		int playerGunBurst=30;
		int DplayerGunBurst=8;
		int rlGunBurst=1;
		/// <summary>
		/// changeWeapon shows the gun model only when Time.time is above this value.
		/// </summary>
		int timeReload;
		int DtimeReload;
		int countReload=90;
		/// <summary>
		/// While above zero, the rocket button can select the launcher and the fire button
		/// launches. At zero the fire button only plays EmptyBurstSound and CameraJerk keeps the
		/// rocket model hidden.
		/// </summary>
		int counterRL=2;
		/// <summary>
		/// Whole-second time before which rocket fire is ignored. The fire handling in OnGUI sets
		/// it one second ahead, rounded down.
		/// </summary>
		int DFireTime;
		public GameObject ShellOutPositionL;
		public GameObject ShellOutPositionR;
		public GameObject Shell;
		public GameObject GunLeft;
		public GameObject GunRight;
		/// <summary>
		/// Not filled in code, so its values come from the serialized component. Each entry is the
		/// number of gun hits one helicopter tag can still take.
		/// </summary>
		public int[] gunheliPower;
		/// <summary>
		/// Shared by every hit handler. Each new raycast overwrites it, so code that runs later
		/// keeps its own target: a rocket in rlHit, a commando shot down in the queue below.
		/// </summary>
		public static RaycastHit hit;
		// Commandos shot down, in the order their CommandoDestroy callbacks fall due.
		Queue<GameObject> gunCommandos = new Queue<GameObject>();
		/// <summary>
		/// Commandos shot down by a rocket are kept apart from gunCommandos because their callbacks
		/// fall due after 2 seconds instead of 1.7. One shared queue would hand callbacks the wrong
		/// commando.
		/// </summary>
		Queue<GameObject> rlCommandos = new Queue<GameObject>();
		public bool isPause=false;
		bool isRL=false;
		public static bool isRocketFire=false;
		/// <summary>
		/// Cleared while a touch or the mouse button is inside rectFire, which makes the fire
		/// texture draw larger on that pass. The drawing code sets it back.
		/// </summary>
		bool istexFire=true;
		bool isAdsPause=true;
		bool isDeathAds=true;
		public bool fireClicked=true;
		public GUIText uiText;
		
		public PlayerProperties SPlayerProperties;
		
		public AudioClip ReloadSound;
		public AudioClip FireSound;
		public AudioClip TTFireSound;
		public AudioClip EmptyBurstSound;
		public AudioClip RLFireSound;
		public AudioClip woodSound;
		public AudioClip metalSound;
		public AudioClip Bomb;
		
		 /// <summary>
		 /// Screen size is read once, when the component is created. SH sizes the fire area, the
		 /// fonts and the pause backdrop, while other layout reads Screen live.
		 /// </summary>
		 float SW=Screen.width,SH=Screen.height;
		
		
		public GUISkin guiSkin;
		
		public Texture texPause;
		public Texture texTransparent;
		public Texture texFire;
		public Texture texRL;
		public Texture texSecGun;
		Texture texDifGun;
		Texture targetPointer;
		public Texture clockBG;
		public Texture clockFG;
		Texture clockFG2;
		public bool HelathbarBg = false;
		
		public Texture texResume;
		public Texture texRestart;
		public Texture texMenu;
		public Texture texBG;
		public Texture DialogueBox;
		
		public float clockFGMaxWidth;
		public float currentHealth;
	    object startTime ;
		/// <summary>
		/// Health bar frame in pixels, all scaled from screen height in Start.
		/// </summary>
		int btnHealthX;
		int btnHealthY;
		int btnHealthWidth;
		int btnHealthHeight;
		public GameObject cameraPos;
		public Vector3 cameraVec ;

		
		/// <summary>
		/// Weapon ids compared against SelWeapon. Any other value, such as the 0 set on death,
		/// makes changeWeapon show neither weapon.
		/// </summary>
		public int WEAPON_GUN=1;
		public int WEAPON_RL=2;
		public int SelWeapon =2;
		Rect rectFire;
	    /// <summary>
	    /// CameraJerk moves this upward when a rocket fires.
	    /// </summary>
	    public CharacterController character;
		/// <summary>
		/// Static flag cleared in Start. While it is set, OnGUI draws no crosshair.
		/// </summary>
		public static bool levelclear;
		
		public GameObject PauseGO;
		public GameObject levelFailedGO;
		public GameObject LevelCompleteGO;
		public AudioClip buttonClick;
	    public float fireRate = 0.3F;
	  	private float nextFire = 0.3F;
		// Use this for initialization
		public void Start () {
			levelclear=false;
			
			// SelWeapon is set without calling changeWeapon, so the RL and GunMachine objects keep
			// their starting active state until a weapon button is pressed.
			SelWeapon=WEAPON_GUN;
			
			
			// rectFire is in screen coordinates with y up, the space of touch and mouse positions,
			// not GUI space. On 1280 × 720 it spans x 1062 to 1260 and y 36 to 234 from the
			// bottom. That covers the fire texture drawn at GUI y 540 to 684, which is 36 to 180
			// from the bottom.
			rectFire = new Rect(Screen.width*0.83f,Screen.height*0.05f, SH*0.275f, SH*0.275f);
		    cameraVec = cameraPos.transform.position;
			// OnGUI needs targetPointer from its first pass, so the textures are loaded here
			// before any drawing.
			loadResources();
			
			startTime = 10.0F; 
			clockFGMaxWidth = clockFG.width; 
			currentHealth = 100;
			// On a 720 pixel tall screen this gives a 289 × 30 bar at x 504, y 14.
			btnHealthWidth = (int)(Screen.height * 0.402f);
			btnHealthHeight =(int)(Screen.height * 0.043f);
			btnHealthX = (int)(Screen.height * 0.7f);
			btnHealthY = (int)(Screen.height * 0.02f);
			
			// Styles 0 and 1 scale with height and 2 to 4 with width, so customStyles needs at
			// least five entries. Style 0 serves the buttons, 3 the Paused title and 4 the Game
			// Over title.
			guiSkin.customStyles[0].fontSize = (int)(SH * 0.035f);
			guiSkin.customStyles[1].fontSize = (int)(SH* 0.055f);
			
			guiSkin.customStyles[2].fontSize = (int)(Screen.width * 0.05f);
			guiSkin.customStyles[3].fontSize = (int)(Screen.width * 0.045f);
			guiSkin.customStyles[4].fontSize = (int)(Screen.width * 0.035f);
			// The pause panel starts hidden. The Escape key and the pause button show it again.
			PauseGO.SetActive(false);
			//Heyzap Menu Ad's service call
			AdsManager.SharedObject().HideBanner();
		}
		
	   /// <summary>
	   /// Resources.Load returns null when no asset of that name exists. A missing targetPointer
	   /// would leave the field null, and the crosshair line in OnGUI would throw on its width.
	   /// </summary>
	   public void  loadResources() 
	   {
	      texDifGun = (Texture)Resources.Load("texDifGun",typeof(Texture));
		  targetPointer = (Texture)Resources.Load("targetPointer",typeof(Texture));
	      clockFG2 = (Texture)Resources.Load("clockFG2",typeof(Texture));
	   }

		// Update is called once per frame
		
		public void  Update (){
			
				Transform cam = GameObject.Find("Main Camera").transform;
			
			// Escape pauses from any state, even after death, and hides the waypoint. The
			// interstitial and the banner show only when the AdsFree preference reads exactly
			// False.
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				isPause=true;
				PauseGO.SetActive(true);
                if(wayPoint.activeSelf)
				wayPoint.SetActive(false);
				
			
				if(PlayerPrefs.GetString("AdsFree").Equals("False")){
				AdsManager.SharedObject().ShowBanner();
				Heyzap.HZInterstitialAd.show();}
			}
			
			// Everything below, including the death check, waits while paused.
			if(isPause)
				return;
			
			// At 14 health or less, OnGUI does not draw the bar's foreground at all.
			if(SPlayerProperties.playerHealth<=14)
				HelathbarBg = false;
			else
				HelathbarBg = true;
			
				
				
			if(!SPlayerProperties.AKGun.animation.isPlaying && SelWeapon==WEAPON_GUN)
			{
				var posY = character.transform.position.y;
				var Pos = character.transform.position;
				Pos.y = 	posY ;
				character.transform.position = Pos ;
			}
			
			//player death condition
			
			if(SPlayerProperties.playerHealth<=0)
			{
				// Death hides the waypoint, puts away both weapons through SelWeapon 0, and
				// pauses. Pausing stops fire handling in OnGUI and makes later Update calls return
				// early.
				if(wayPoint.activeSelf)
				wayPoint.SetActive(false);
			SelWeapon=0;
			changeWeapon();
		    isPause=true;
				
				
					// isDeathAds limits the death ads to one showing for the life of this
					// component.
					if(isDeathAds)
				{
				if(PlayerPrefs.GetString("AdsFree").Equals("False")){
				AdsManager.SharedObject().ShowBanner();
				Heyzap.HZInterstitialAd.show();}
					isDeathAds=false;
				}
			}

		}
	
		/// <summary>
		/// Unity can call this several times per frame, once per GUI event, so both the drawing and
		/// the fire checks below run on each pass.
		/// </summary>
		public void OnGUI () {
			
			
			GUI.skin=guiSkin;
			
		    // The crosshair is drawn near the screen centre, where checkHit aims its ray.
		    if(!(SPlayerProperties.playerHealth<=0) && !levelclear)
		    GUI.DrawTexture(new Rect(SW/2-(targetPointer.width/3.7f),SH/2-(targetPointer.height/3.4f),(targetPointer.width/2),(targetPointer.height/2)),targetPointer);
		    
		   
			
			
			// The game-over screen draws over the HUD. Its Restart and Menu buttons hide the
			// banner before loading scene indexes 3 and 2.
			if(SPlayerProperties.playerHealth<=0)
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texBG);
				
				GUI.DrawTexture(new Rect(Screen.width*0.24f,Screen.height*0.11f,Screen.width*0.51f,Screen.width*0.51f*0.822f),DialogueBox);
				
				GUI.Label(new Rect(Screen.width*0.375f,Screen.height*0.16f,Screen.height*0.583f,Screen.height*0.096f),"Game Over",guiSkin.customStyles[4]);
				
					if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.37f,Screen.height*0.325f*1.3f,Screen.height*0.104f*1.3f),texRestart,guiSkin.customStyles[0]))
					{
						if(PlayerPrefs.GetString("SoundOn").Equals("True"))
						AudioSource.PlayClipAtPoint(buttonClick,transform.position);
						
						AdsManager.SharedObject().HideBanner();
		            	Application.LoadLevel(3);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.58f,Screen.height*0.25f*1.3f,Screen.height*0.104f*1.3f),texMenu,	guiSkin.customStyles[0]))
					{
						if(PlayerPrefs.GetString("SoundOn").Equals("True"))
						AudioSource.PlayClipAtPoint(buttonClick,transform.position);
						
						AdsManager.SharedObject().HideBanner();
		                Application.LoadLevel(2);
					}
			}
			
			
			
			// The HUD and fire input run only while not paused. Death sets isPause, so they stop
			// then too.
			if(!isPause) {
			
					if(GameObject.Find("Apache(Clone)") && !((AudioSource)GameObject.Find("Apache(Clone)").GetComponent(typeof(AudioSource))).enabled)
			{
				((AudioSource)GameObject.Find("Apache(Clone)").GetComponent(typeof(AudioSource))).enabled=true;
			}
				 
				float btnHealthWidth2 ;
				// The stored currentHealth, 100 from Start, is taken again from playerHealth
				// whenever the two differ. On a 720 pixel tall screen btnHealthWidth is 289, so 50
				// health gives 289 × 0.5 / 1.23 ≈ 117.5 pixels before the 1.07 scale.
				if(SPlayerProperties.playerHealth == currentHealth)
					btnHealthWidth2 = (currentHealth/100)*btnHealthWidth/1.23f;
				else
				{
				currentHealth = SPlayerProperties.playerHealth;
				btnHealthWidth2 = (currentHealth/100)*btnHealthWidth/1.23f;
				}
				
				GUI.DrawTexture(new Rect(btnHealthX,btnHealthY,btnHealthWidth,btnHealthHeight),clockBG);
		        if(HelathbarBg)
				GUI.DrawTexture(new Rect(Screen.width*0.42f,btnHealthY+btnHealthY*1.6f,btnHealthWidth2*1.07f,btnHealthHeight-btnHealthHeight*1.5f),clockFG);
				
				
				
				
				// The rocket button switches weapons only while counterRL is above zero, but the
				// click sound plays either way.
				if(GUI.Button(new Rect(Screen.height*0.02f,Screen.height*0.67f,Screen.height*0.23f,Screen.height*0.116f),texRL,guiSkin.customStyles[0]))
				{	
					if(counterRL>0)
					{
						SelWeapon=WEAPON_RL;
					changeWeapon();
					}
					
					if(PlayerPrefs.GetString("SoundOn").Equals("True"))
					AudioSource.PlayClipAtPoint(buttonClick,transform.position);
				}
				
				// The gun button always switches back. changeWeapon still keeps the gun model
				// hidden until Time.time passes timeReload.
				if(GUI.Button(new Rect(Screen.height*0.02f,Screen.height*0.83f,Screen.height*0.23f,Screen.height*0.116f),texSecGun,guiSkin.customStyles[0]))
				{
				SelWeapon=WEAPON_GUN;
				changeWeapon();
					if(PlayerPrefs.GetString("SoundOn").Equals("True"))
					AudioSource.PlayClipAtPoint(buttonClick,transform.position);
				}
			
				// Android reads every touch and other platforms read the mouse. Both positions are
				// in the same y-up space as rectFire.
				if(Application.platform==RuntimePlatform.Android)
				{
					// Each touch updates istexFire, so with several touches the last one in the
					// list decides whether the button looks pressed, though any touch inside the
					// area can fire.
					for (var i = 0; i < Input.touchCount; ++i) 
				{
					   if(rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount>0)
						{
							istexFire = false;
							
						    // fireClicked is cleared right after a shot and set again by the
						    // Invoke below. Extra touches and GUI passes within 0.15 seconds fire
						    // nothing.
						    if(SelWeapon==WEAPON_GUN && fireClicked && !SPlayerProperties.AKGun.animation.isPlaying )
						    {
						       // Both muzzle flames take their rotation from the first muzzle
						       // point and last 0.1 seconds.
						       var prefab = (GameObject)Instantiate(gunFireFlame, gunFireFlamePos.transform.position, gunFireFlamePos.transform.rotation);
						       var prefab1 = (GameObject)Instantiate(gunFireFlame, gunFireFlamePos2.transform.position, gunFireFlamePos.transform.rotation);
						       Destroy(prefab,0.1f);
							   Destroy(prefab1,0.1f);
						       // CameraJerk spawns the bullets and starts the raycast, so each
						       // accepted shot makes one hit test.
						       StartCoroutine(CameraJerk());
						       fireClicked = false;

						       // Two spent shells are thrown forward from their ejection points
						       // with a random spin and removed after one second.
						       var ShellL = (GameObject)Instantiate(Shell, ShellOutPositionL.transform.position, Random.rotation);
						       ShellL.rigidbody.AddForce(ShellOutPositionL.transform.forward * 100);
						       var ShellR = (GameObject)Instantiate(Shell, ShellOutPositionR.transform.position, Random.rotation);
						       ShellR.rigidbody.AddForce(ShellOutPositionR.transform.forward * 100);
						        Destroy(ShellL, 1);
						        Destroy(ShellR, 1);
						       Invoke("FireClicked", 0.15f) ;
								print("coming here");
						    }
						    // Rocket fire is paced by DFireTime to one attempt per whole second.
						    // At Time.time 3.4 it becomes 4, so the next launch needs Time.time
						    // above 4. At 4.2 it then becomes 5.
						    if(SelWeapon == WEAPON_RL)
						    {
						        // With no rockets left, the same timer paces the empty click
						        // sound.
						        if(counterRL<=0)
						        {
						         		
						        	if(Time.time>DFireTime)
						        	{
						        		DFireTime=(int)Time.time+1;
						        		if(PlayerPrefs.GetString("SoundOn").Equals("True"))
						        	AudioSource.PlayClipAtPoint(EmptyBurstSound,transform.position);
						        	}
						        }
						        else
						        {
						        	
						        	if(Time.time>DFireTime)
						        	{
						        		DFireTime=(int)Time.time+1;
						        		StartCoroutine(CameraJerk());
						        	}
						        }
						    }
						}
						else 
						{
						    istexFire = true;
						}
					}
				}
				else
				{
					     // This mirrors the touch path. GetMouseButton stays true while the button
					     // is held, so holding fires again each time FireClicked resets
					     // fireClicked, about every 0.15 seconds.
					     if(rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0))
						{
							istexFire = false;
							
						    if(SelWeapon==WEAPON_GUN && fireClicked && !SPlayerProperties.AKGun.animation.isPlaying )
						    {
							    nextFire = Time.time + fireRate;
						       var prefab = (GameObject)Instantiate(gunFireFlame, gunFireFlamePos.transform.position, gunFireFlamePos.transform.rotation);
						       var prefab1 = (GameObject)Instantiate(gunFireFlame, gunFireFlamePos2.transform.position, gunFireFlamePos.transform.rotation);
						       Destroy(prefab,0.1f);
							   Destroy(prefab1,0.1f);
						       StartCoroutine(CameraJerk());
						       fireClicked = false;

						       var ShellL = (GameObject)Instantiate(Shell, ShellOutPositionL.transform.position, Random.rotation);
						       ShellL.rigidbody.AddForce(ShellOutPositionL.transform.forward * 100);
						       var ShellR = (GameObject)Instantiate(Shell, ShellOutPositionR.transform.position, Random.rotation);
						       ShellR.rigidbody.AddForce(ShellOutPositionR.transform.forward * 100);
						        Destroy(ShellL, 1);
						        Destroy(ShellR, 1);
						       Invoke("FireClicked", 0.15f) ;
								print("coming here");
						    }
						    if(SelWeapon == WEAPON_RL)
						    {
						        if(counterRL<=0)
						        {
						         		
						        	if(Time.time>DFireTime)
						        	{
						        		DFireTime=(int)Time.time+1;
						        		if(PlayerPrefs.GetString("SoundOn").Equals("True"))
						        	AudioSource.PlayClipAtPoint(EmptyBurstSound,transform.position);
						        	}
						        }
						        else
						        {
						        	
						        	if(Time.time>DFireTime)
						        	{
						        		DFireTime=(int)Time.time+1;
						        		StartCoroutine(CameraJerk());
						        	}
						        }
						    }
						}
						else 
						{
						    istexFire = true;
						}
				}
				
				
				
				
				
				// istexFire goes back to true here, so the pressed look lasts only for passes
				// where the input is still inside rectFire.
				if(!istexFire)
				{
					istexFire = true;
					GUI.DrawTexture(new Rect(Screen.width*0.845f,Screen.height*0.742f,Screen.height*0.22f,Screen.height*0.22f),texFire);
				}
				else
				{
					GUI.DrawTexture(new Rect(Screen.width*0.85f,Screen.height*0.75f,Screen.height*0.2f,Screen.height*0.2f),texFire);
				}
				
			}
			
			if(!(SPlayerProperties.playerHealth<=0))
			{
				
				if(!isPause)
				{
				
					// A transparent button sits over texPause on the same rect, so the picture is
					// drawn without button styling while the click area matches it.
					GUI.DrawTexture(new Rect(Screen.width*0.005f,Screen.height*0.005f,Screen.height*0.18f,Screen.height*0.18f),texPause);
				  if(GUI.Button(new Rect(Screen.width*0.005f,Screen.height*0.005f,Screen.height*0.18f,Screen.height*0.18f),texTransparent,guiSkin.customStyles[0]))
				  {
						// Pausing hides the waypoint and shows PauseGO. Ads follow the same
						// AdsFree rule as Escape.
						isPause=true;
						wayPoint.SetActive(false);
						PauseGO.SetActive(true);
					
						
						if(PlayerPrefs.GetString("SoundOn").Equals("True"))
						AudioSource.PlayClipAtPoint(buttonClick,transform.position);
							
						
						if(PlayerPrefs.GetString("AdsFree").Equals("False")){
						AdsManager.SharedObject().ShowBanner();
						Heyzap.HZInterstitialAd.show();}
						
				  }
				}
				
				if(isPause)
				{
					// The pause menu stays hidden while HeliInstantiate.isNextBox is set, though
					// the game remains paused.
					if(!(SPlayerProperties.playerHealth<=0) && !HeliInstantiate.isNextBox)
					{
						GUI.DrawTexture(new Rect(0,0,Screen.width,SH),texBG);
						
						GUI.DrawTexture(new Rect(Screen.width*0.24f,Screen.height*0.11f,Screen.width*0.51f,Screen.width*0.51f*0.822f),DialogueBox);
						
						GUI.Label(new Rect(Screen.width*0.39f,Screen.height*0.15f,Screen.height*0.58f,Screen.height*0.094f),"Paused",guiSkin.customStyles[3]);
						
						if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.29f,Screen.height*0.299f*1.3f,Screen.height*0.104f*1.3f),texResume,guiSkin.customStyles[0]))
						{
							// Resume clears isPause so Update and the HUD run again, and it shows
							// the waypoint again.
							isPause=false;
							isAdsPause=true;
							wayPoint.SetActive(true);
							PauseGO.SetActive(false);
							
							if(PlayerPrefs.GetString("SoundOn").Equals("True"))
							AudioSource.PlayClipAtPoint(buttonClick,transform.position);
						
							//Heyzap Menu Ad's service call
							AdsManager.SharedObject().HideBanner();
						}
						
						// Restart reloads scene index 3 and Menu loads index 2, as on the
						// game-over screen.
						if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.47f,Screen.height*0.325f*1.3f,Screen.height*0.104f*1.3f),texRestart,guiSkin.customStyles[0]))
						{
							if(PlayerPrefs.GetString("SoundOn").Equals("True"))
							AudioSource.PlayClipAtPoint(buttonClick,transform.position);
							
							
							Application.LoadLevel(3);
						
							isAdsPause=true;
						}
						
						if(GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.65f,Screen.height*0.25f*1.3f,Screen.height*0.104f*1.3f),texMenu,	guiSkin.customStyles[0]))
						{
							if(PlayerPrefs.GetString("SoundOn").Equals("True"))
							AudioSource.PlayClipAtPoint(buttonClick,transform.position);
							Application.LoadLevel(2);
					    	
							 isAdsPause=true;
						}
					}
				
				}
			}
		}
		
		/// <summary>
		/// Invoked 0.15 seconds after each gun shot so the next shot can fire.
		/// </summary>
		public void FireClicked(){
			fireClicked = true;
		}
		
		
		
		
/// <summary>
/// Runs as a coroutine so the rocket path can wait a second while reloading. The gun path finishes
/// in the frame it starts.
/// </summary>
public IEnumerator CameraJerk () {
	
	if(SelWeapon==WEAPON_GUN)
	{
	   // These bullets are only visual: they are pushed along this object's forward axis and
	   // removed after a second. The hit itself comes from the raycast in checkHit.
	   prefebgunBullet = (GameObject) Instantiate(gunBullet,gunFireFlamePos.transform.position, Quaternion.identity);
	   prefebgunBullet2 = (GameObject) Instantiate(gunBullet,gunFireFlamePos2.transform.position, Quaternion.identity);
	   prefebgunBullet.rigidbody.AddForce(transform.TransformDirection(new Vector3(0, 0,20000)));
	   prefebgunBullet2.rigidbody.AddForce(transform.TransformDirection(new Vector3(0, 0,20000)));
	   Destroy(prefebgunBullet,1);
	   Destroy(prefebgunBullet2,1);
	   // PlayMode.StopAll restarts the Shoot clip on each shot, stopping any other clip on both
	   // guns.
	   GunLeft.animation.Play("Shoot",PlayMode.StopAll);
	   GunRight.animation.Play("Shoot",PlayMode.StopAll);
		if(PlayerPrefs.GetString("SoundOn").Equals("True"))
		{
			audio.clip=FireSound;
			audio.volume = 0.5f;
			audio.Play();
		}
	   StartCoroutine(checkHit());
	   
	}
	
	
	if(SelWeapon==WEAPON_RL)
	{
		prefebRLPartical.gameObject.SetActive(true);
		// The rocket is a copy of rlRocket, the model on the launcher, so it starts at that
		// model's place and rotation. prefebRL holds only the latest copy.
		prefebRL = (GameObject) Instantiate(rlRocket,rlRocket.transform.position , rlRocket.transform.rotation);
		prefebRL.rigidbody.AddForce(transform.TransformDirection(new Vector3(0, 0,5000)));
		Destroy(prefebRL,4);
		// rlGunBurst is 1 per load. A shot consumes it and the block below reloads at once, with
		// the rocket model hidden for 1 second.
		if(rlGunBurst > 0)
		{
			StartCoroutine(checkHit());
		
			if(PlayerPrefs.GetString("SoundOn").Equals("True"))
			AudioSource.PlayClipAtPoint(RLFireSound,transform.position);
			// Sets the character's height to 0.05 above this object's own y, not the character's.
			var posY = transform.position.y + 0.05f ;
			var Pos = character.transform.position;
			Pos.y = posY;
			character.transform.position = Pos ;
			rlGunBurst--;
		}
		
		if(rlGunBurst <= 0)
		{
			rlRocket.gameObject.SetActive(false);
			ReloadWeapon();
			
			
			yield return new WaitForSeconds (1);
            rlRocket.gameObject.SetActive(true);
		}
		
		
		// With counterRL at zero the launcher model stays hidden, even after the reload above has
		// shown it again.
		if(counterRL==0)
		rlRocket.gameObject.SetActive(false);
		
	}
}

/// <summary>
/// Acts only for the launcher. With the gun selected it does nothing.
/// </summary>
public void ReloadWeapon(){
	
	
	if(SelWeapon==WEAPON_RL)
	{
		prefebRLPartical.gameObject.SetActive(false);
		rlGunBurst = 1;
	}
	
}
		

   /// <summary>
   /// When started, it runs at once up to its first yield, so the ray is cast in the frame the shot
   /// fires and hit is written before CameraJerk goes on.
   /// </summary>
   public IEnumerator checkHit () {
       	
      
	Ray ray = Camera.main.ViewportPointToRay (new Vector3(0.5f, 0.5f, 0)); // Creates a ray starting from the camera and going through the middle of the screen
     // If the ray meets nothing, nothing happens: there is no impact effect, and a rocket simply
     // expires at the end of its 4 seconds.
     if (Physics.Raycast (ray, out hit)){
     
        print(hit.collider.tag);
         // incomingVec and reflectVec feed only the debug lines below, which show in the editor
         // and have no effect on play.
         Vector3 incomingVec = hit.point - transform.position;
        Vector3 reflectVec = Vector3.Reflect(incomingVec, hit.normal);
        
        Debug.DrawLine(transform.position, hit.point, Color.red);
        Debug.DrawRay(hit.point, reflectVec, Color.green);
     	
     	
     	
     	// Gun hits are handled at once with no yield, so hit still holds this shot when the heli
     	// and commando handlers read it.
     	if(SelWeapon==WEAPON_GUN)
     	{
     			// Tags are compared as strings in order. A tag that is not listed has no effect
     			// for the gun.
     			if(hit.collider.tag=="Container")
     		{
     		       var metalEffect = (GameObject)Instantiate(prefebMetal,hit.point,transform.rotation);
     		       if(PlayerPrefs.GetString("SoundOn").Equals("True"))
					AudioSource.PlayClipAtPoint(metalSound,transform.position);
				   Destroy(metalEffect,0.25f);
     		       
			}
			else if(hit.collider.tag=="Health")
			{
				// Only a gun shot collects a Health pickup, setting health back to the full 100.
				// The rocket branch has no Health case.
				hit.collider.gameObject.SetActive(false);
				SPlayerProperties.playerHealth = 100 ;
			}
			else if(hit.collider.tag=="Tower" || hit.collider.tag=="HouseObject")
			{
				
				var woodEffect = (GameObject)Instantiate(prefebWood,hit.point,transform.rotation);
				Destroy(woodEffect, 0.75f);
			}
			else if(hit.collider.tag=="Terrain")
			{
				var terrainEffect = (GameObject)Instantiate(prefebTerrain,hit.point,transform.rotation);
			    Destroy(terrainEffect, 0.75f);
			}
			else if(hit.collider.tag=="Wood")
			{
				var woodEffect2 = (GameObject)Instantiate(prefebWood,hit.point,transform.rotation);
				Destroy(woodEffect2,0.75f);
			}
			else if(hit.collider.tag=="Heli11")
		    {
		    	heli11Hit();
            }else if(hit.collider.tag=="Heli21")
		    {
		    	heli21Hit();
            }else if(hit.collider.tag=="Heli22")
		    {
		    	heli22Hit();
            }else if(hit.collider.tag=="Heli31")
		    {
		    	heli31Hit();
            }else if(hit.collider.tag=="Heli32")
		    {
		    	heli32Hit();
            }else if(hit.collider.tag=="Heli33")
		    {
		    	heli33Hit();
            }else if(hit.collider.tag=="Heli41")
		    {
		    	heli41Hit();
            }else if(hit.collider.tag=="Heli42")
		    {
		    	heli42Hit();
            }else if(hit.collider.tag=="Heli43")
		    {
		    	heli43Hit();
            }
            else if(hit.collider.tag=="Heli44")
		    {
		    	heli44Hit();
            }
            else if(hit.collider.tag=="Heli45")
		    {
		    	heli45Hit();
            }else if(hit.collider.tag=="Commando21")
            {
            	// Each commando tag has its own handler, and all of them behave the same.
            	HitCommando21();
            }else if(hit.collider.tag=="Commando22")
            {
            	HitCommando22();
            }else if(hit.collider.tag=="Commando31")
            {
            	HitCommando31();
            }else if(hit.collider.tag=="Commando32")
            {
            	HitCommando32();
            }else if(hit.collider.tag=="Commando33")
            {
            	HitCommando33();
            }else if(hit.collider.tag=="Commando34")
            {
            	HitCommando34();
            }else if(hit.collider.tag=="Commando35")
            {
            	HitCommando35();
            }else if(hit.collider.tag=="Commando41")
            {
            	HitCommando41();
            }else if(hit.collider.tag=="Commando42")
            {
            	HitCommando42();
            }else if(hit.collider.tag=="Commando43")
            {
            	HitCommando43();
            }else if(hit.collider.tag=="Commando44")
            {
            	HitCommando44();
            }else if(hit.collider.tag=="Commando45")
            {
            	HitCommando45();
            }else if(hit.collider.tag=="Commando46")
            {
            	HitCommando46();
            }
     	}
     	
     	
     	if(SelWeapon==WEAPON_RL)
        {
        	// RaycastHit is a struct, so this is a copy taken before any wait below.
        	RaycastHit rlHit = hit;
        	print(hit.collider.tag);
        	// Any helicopter tag goes down to a single rocket, whatever gunheliPower holds for it.
        	if(hit.collider.tag=="Heli11" || 
        	hit.collider.tag=="Heli21"||
        	hit.collider.tag=="Heli22"||
        	hit.collider.tag=="Heli31"||
        	hit.collider.tag=="Heli32"||
        	hit.collider.tag=="Heli33"||
        	hit.collider.tag=="Heli41"||
        	hit.collider.tag=="Heli42"||
        	hit.collider.tag=="Heli43"||
        	hit.collider.tag=="Heli44"||
        	hit.collider.tag=="Heli45")
        	{
        		// rlHit keeps this rocket's hit through the wait. A gun or rocket shot in the
        		// meantime overwrites hit, not the point and object used below.
        		yield return new WaitForSeconds(0.5f);
        		explosion = (GameObject) Instantiate(prefabExplosion,rlHit.point,transform.rotation);
				Destroy(explosion, 4);
				Destroy(prefebRL,1);
				// A Heli31, Heli32 or Heli33 still up counts down shoot3, as under the gun.
				if(rlHit.collider.gameObject.activeSelf && (rlHit.collider.tag=="Heli31" || rlHit.collider.tag=="Heli32" || rlHit.collider.tag=="Heli33"))
				HeliInstantiate.shoot3--;
				rlHit.collider.gameObject.SetActive(false);
				heliPower = 10;
				if(PlayerPrefs.GetString("SoundOn").Equals("True"))
				AudioSource.PlayClipAtPoint(Bomb,transform.position);
			    
			}
			else if(hit.collider.tag=="Commando21"||
				hit.collider.tag=="Commando22"||
        		hit.collider.tag=="Commando31"||
        		hit.collider.tag=="Commando32"||
        		hit.collider.tag=="Commando33"||
        		hit.collider.tag=="Commando34"||
        		hit.collider.tag=="Commando35"||
        		hit.collider.tag=="Commando41"||
        		hit.collider.tag=="Commando42"||
        		hit.collider.tag=="Commando43"||
        		hit.collider.tag=="Commando44"||
        		hit.collider.tag=="Commando45"||
        		hit.collider.tag=="Commando46")
			{
				// The shorter wait than the helicopter branch gets the soldier's death animation
				// going sooner. rlHit is read after the delay, same as above.
				yield return new WaitForSeconds(0.2f);
        		explosion = (GameObject) Instantiate(prefabExplosion,rlHit.point,transform.rotation);
				Destroy(explosion, 4);
				Destroy(prefebRL,1);
			    // Rocket kills play Die at 0.7 speed, slower than the gun's 0.85. Layer 4 gives it
			    // priority over clips on lower layers.
			    rlHit.collider.gameObject.animation["Die"].speed = 0.7f;
			    rlHit.collider.gameObject.animation["Die"].layer = 4;
			    rlHit.collider.gameObject.animation.Play("Die");
			    rlCommandos.Enqueue(rlHit.collider.gameObject);
			    // This callback runs after 2 seconds and takes the head of rlCommandos. The order
			    // holds because every rocket kill uses the same delay.
			    Invoke ("CommandoDestroy", 2);
			    if(PlayerPrefs.GetString("SoundOn").Equals("True"))
				AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}
			else if(hit.collider.tag=="Container")
     		{
     			print("inside container");
     			yield return new WaitForSeconds(0.5f);
        		explosion = (GameObject) Instantiate(prefabExplosion,rlHit.point,transform.rotation);
				Destroy(explosion, 4);
				Destroy(prefebRL,1);
			}
     		else if(hit.collider.tag=="Untagged")
			{
				yield return new WaitForSeconds(0.5f);
        		explosion = (GameObject) Instantiate(prefabExplosion,rlHit.point,transform.rotation);
				Destroy(explosion, 4);
				Destroy(prefebRL,1);
			}
			else if(hit.collider.tag=="Terrain")
			{
				yield return new WaitForSeconds(0.5f);
        		explosion = (GameObject) Instantiate(prefabExplosion,rlHit.point,transform.rotation);
				Destroy(explosion, 2);
				Destroy(prefebRL,1);
			}
			else if(hit.collider.tag=="Wood")
			{
				yield return new WaitForSeconds(0.5f);
        		explosion = (GameObject) Instantiate(prefabExplosion,rlHit.point,transform.rotation);
				Destroy(explosion, 4);
				Destroy(prefebRL,1);
			}

                    
        }
     	
     	
         
         
     	
     } 
   }
			
   

 /// <summary>
 /// Hides both weapon models first, so a SelWeapon matching neither id leaves nothing shown.
 /// </summary>
 public void changeWeapon(){
	SPlayerProperties.RL.SetActive(false);
	SPlayerProperties.GunMachine.SetActive(false);
	isRL=false;
	
	if(SelWeapon==WEAPON_RL) 
	{
		isRL=true;
		SPlayerProperties.RL.SetActive(true);
		
	}
	
	// At the default timeReload of 0, any call after play has started shows the gun.
	if(SelWeapon==WEAPON_GUN && !(Time.time<=timeReload)) 
	{
		SPlayerProperties.GunMachine.SetActive(true);
		
	}
	
		
}
/// <summary>
/// Counts one gun hit against slot 0. The explosion comes only on the hit that brings the count to
/// exactly zero. The helicopter is deactivated then, and the ray no longer meets its collider.
/// </summary>
public void heli11Hit()
{
	gunheliPower[0] = gunheliPower[0] - 1;
    if(gunheliPower[0]==0)
           	{
           		explosion = (GameObject) Instantiate(prefabExplosion,hit.point,transform.rotation);
				Destroy(explosion, 2);
				hit.collider.gameObject.SetActive(false);
				if(PlayerPrefs.GetString("SoundOn").Equals("True"))
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}
}
public void heli21Hit()
{
	// gunheliPower must have at least 11 entries. Indices 0 to 10 map in order to tags Heli11,
	// Heli21, Heli22, Heli31 to Heli33 and Heli41 to Heli45.
	gunheliPower[1] = gunheliPower[1] - 1;
            if(gunheliPower[1]==0)
           	{
           		explosion = (GameObject) Instantiate(prefabExplosion,hit.point,transform.rotation);
				Destroy(explosion, 2);
				hit.collider.gameObject.SetActive(false);
				if(PlayerPrefs.GetString("SoundOn").Equals("True"))
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}
}
public void heli22Hit()
{
	gunheliPower[2] = gunheliPower[2] - 1;
            if(gunheliPower[2]==0)
           	{
           		explosion = (GameObject) Instantiate(prefabExplosion,hit.point,transform.rotation);
				Destroy(explosion, 2);
				hit.collider.gameObject.SetActive(false);
				if(PlayerPrefs.GetString("SoundOn").Equals("True"))
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}
}
public void heli31Hit()
{
	print(HeliInstantiate.shoot3);
	gunheliPower[3] = gunheliPower[3] - 1;
            if(gunheliPower[3]==0)
           	{
           		// Only Heli31, Heli32 and Heli33 decrement HeliInstantiate.shoot3, here or under a
           		// rocket, once per helicopter destroyed.
           		HeliInstantiate.shoot3--;
           		explosion = (GameObject) Instantiate(prefabExplosion,hit.point,transform.rotation);
				Destroy(explosion, 2);
				hit.collider.gameObject.SetActive(false);
				if(PlayerPrefs.GetString("SoundOn").Equals("True"))
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}
}
public void heli32Hit()
{
	gunheliPower[4] = gunheliPower[4] - 1;
            if(gunheliPower[4]==0)
           	{
           		HeliInstantiate.shoot3--;
           		explosion = (GameObject) Instantiate(prefabExplosion,hit.point,transform.rotation);
				Destroy(explosion, 2);
				hit.collider.gameObject.SetActive(false);
				if(PlayerPrefs.GetString("SoundOn").Equals("True"))
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}
}
public void heli33Hit()
{
	gunheliPower[5] = gunheliPower[5] - 1;
            if(gunheliPower[5]==0)
           	{
           		HeliInstantiate.shoot3--;
           		explosion = (GameObject) Instantiate(prefabExplosion,hit.point,transform.rotation);
				Destroy(explosion, 2);
				hit.collider.gameObject.SetActive(false);
				if(PlayerPrefs.GetString("SoundOn").Equals("True"))
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}
}
public void heli41Hit()
{
	// Heli41 to Heli45 work like Heli11 on slots 6 to 10.
	gunheliPower[6] = gunheliPower[6] - 1;
            if(gunheliPower[6]==0)
           	{
           		explosion = (GameObject) Instantiate(prefabExplosion,hit.point,transform.rotation);
				Destroy(explosion, 2);
				hit.collider.gameObject.SetActive(false);
				if(PlayerPrefs.GetString("SoundOn").Equals("True"))
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}
}
public void heli42Hit()
{
	gunheliPower[7] = gunheliPower[7] - 1;
            if(gunheliPower[7]==0)
           	{
           		explosion = (GameObject) Instantiate(prefabExplosion,hit.point,transform.rotation);
				Destroy(explosion, 2);
				hit.collider.gameObject.SetActive(false);
				if(PlayerPrefs.GetString("SoundOn").Equals("True"))
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}
}
public void heli43Hit()
{
	gunheliPower[8] = gunheliPower[8] - 1;
            if(gunheliPower[8]==0)
           	{
           		explosion = (GameObject) Instantiate(prefabExplosion,hit.point,transform.rotation);
				Destroy(explosion, 2);
				hit.collider.gameObject.SetActive(false);
				if(PlayerPrefs.GetString("SoundOn").Equals("True"))
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}
}
public void heli44Hit()
{
	gunheliPower[9] = gunheliPower[9] - 1;
            if(gunheliPower[9]==0)
           	{
           		explosion = (GameObject) Instantiate(prefabExplosion,hit.point,transform.rotation);
				Destroy(explosion, 2);
				hit.collider.gameObject.SetActive(false);
				if(PlayerPrefs.GetString("SoundOn").Equals("True"))
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}
}
public void heli45Hit()
{
	gunheliPower[10] = gunheliPower[10] - 1;
            if(gunheliPower[10]==0)
           	{
           		explosion = (GameObject) Instantiate(prefabExplosion,hit.point,transform.rotation);
				Destroy(explosion, 2);
				hit.collider.gameObject.SetActive(false);
				if(PlayerPrefs.GetString("SoundOn").Equals("True"))
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}
}
/// <summary>
/// A commando is not deactivated when hit: the Die clip plays and CommandoDestroy21 removes it 1.7
/// seconds later. A commando hit again in that time is queued a second time and deactivated twice.
/// </summary>
public void HitCommando21()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    // Every gun handler uses the same 1.7 second delay, which keeps the callbacks in
			    // queue order. Kills at 1.0 and 1.5 seconds give callbacks at 2.7 and 3.2, which
			    // dequeue the first commando and then the second. Invoke finds the method by this
			    // string, so renaming the method means changing the string too.
			    Invoke ("CommandoDestroy21", 1.7f);
}

/// <summary>
/// Same steps as HitCommando21. All gun callbacks dequeue from gunCommandos, so the callback named
/// here may deactivate a commando with another tag.
/// </summary>
public void HitCommando22()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    Invoke ("CommandoDestroy22", 1.7f);
}

public void HitCommando31()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    Invoke ("CommandoDestroy31", 1.7f);
}

public void HitCommando32()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    Invoke ("CommandoDestroy32", 1.7f);
}

public void HitCommando33()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    Invoke ("CommandoDestroy33", 1.7f);
}

public void HitCommando34()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    Invoke ("CommandoDestroy34", 1.7f);
}

public void HitCommando35()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    Invoke ("CommandoDestroy35", 1.7f);
}


public void HitCommando41()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    Invoke ("CommandoDestroy41", 1.7f);
}

public void HitCommando42()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    Invoke ("CommandoDestroy42", 1.7f);
}

public void HitCommando43()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    Invoke ("CommandoDestroy43", 1.7f);
}

public void HitCommando44()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    Invoke ("CommandoDestroy44", 1.7f);
}

public void HitCommando45()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    Invoke ("CommandoDestroy45", 1.7f);
}

public void HitCommando46()
{
			    hit.collider.gameObject.animation["Die"].speed = 0.85f;
			    hit.collider.gameObject.animation["Die"].layer = 4;
			    hit.collider.gameObject.animation.Play("Die");
			    gunCommandos.Enqueue(hit.collider.gameObject);
			    Invoke ("CommandoDestroy46", 1.7f);
}

public void CommandoDestroy()
{
// After its 2 second delay it deactivates the commando that the rocket shot down.
rlCommandos.Dequeue().SetActive(false);
	
}

/// <summary>
/// Dequeue throws InvalidOperationException on an empty queue. Each Invoke comes right after one
/// Enqueue, so each call finds a queued commando.
/// </summary>
public void CommandoDestroy21()
{
	// The scheduled callback deactivates the commando that the gun shot down, whatever was hit
	// since.
	gunCommandos.Dequeue().SetActive(false);
	
}

public void CommandoDestroy22()
{
	gunCommandos.Dequeue().SetActive(false);
	
}

/// <summary>
/// Same as CommandoDestroy21. The separate names only pair with the Invoke strings in the hit
/// handlers.
/// </summary>
public void CommandoDestroy31()
{
	gunCommandos.Dequeue().SetActive(false);
	
}

public void CommandoDestroy32()
{
	gunCommandos.Dequeue().SetActive(false);
	
}

public void CommandoDestroy33()
{
	gunCommandos.Dequeue().SetActive(false);
	
}

public void CommandoDestroy34()
{
	gunCommandos.Dequeue().SetActive(false);
	
}

public void CommandoDestroy35()
{
	gunCommandos.Dequeue().SetActive(false);
	
}

public void CommandoDestroy41()
{
	gunCommandos.Dequeue().SetActive(false);
	
}

public void CommandoDestroy42()
{
	gunCommandos.Dequeue().SetActive(false);
	
}

public void CommandoDestroy43()
{
	gunCommandos.Dequeue().SetActive(false);
	
}

public void CommandoDestroy44()
{
	gunCommandos.Dequeue().SetActive(false);
	
}

public void CommandoDestroy45()
{
	gunCommandos.Dequeue().SetActive(false);
	
}

/// <summary>
/// The last gun callback. Like the others, it deactivates the oldest queued commando.
/// </summary>
public void CommandoDestroy46()
{
	gunCommandos.Dequeue().SetActive(false);
	
}
}

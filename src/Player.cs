/*
 * Drives the player character: it reads keyboard or on-screen button input to move, turn, animate
 * and jump, and it reacts to trigger zones by showing section panels, shifting the camera offset,
 * moving the mobile buttons off screen and teleporting the player. Start picks the input mode from
 * the inspector enum and resets the static score. Update then runs movement, animation and jump
 * each frame while stopAnimationEasterEgg is true. Much of the state is static and shared with
 * ButtonMobile and CameraFollow, which set or read the flags used here.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour {

	//==================================================================================
	//  The choice of the movement of the platform player
	//==================================================================================
	public enum Platform{Mobile, Web};
	/// <summary>
	/// Set in the inspector; Start copies it into the mobile and web flags, which choose the
	/// animation path and whether the on-screen buttons are shown.
	/// </summary>
	public Platform platform;

	//==================================================================================
	//	Recognize plataform
	//==================================================================================
	bool mobile, web;

	//==================================================================================
	//	Player mobile
	//==================================================================================
	[HideInInspector]
	public static int points;
	/// <summary>
	/// Label that Update rewrites every frame with the static points total, which Start resets to
	/// zero.
	/// </summary>
	public Text playerPoints;

	//==================================================================================
	//	Ground and position
	//==================================================================================
	public Transform ground, player;

	//==================================================================================
	//	Animation
	//==================================================================================
	Animator animator;
	/// <summary>
	/// Moviment sets this from the arrow keys, and Update passes it to the Animator's Idle bool
	/// even while movement is paused.
	/// </summary>
	[HideInInspector]
	public static bool idle = true;

	//==================================================================================
	//	Animation to jump
	//==================================================================================
	[HideInInspector]
	public bool isGrounded, jumped;
	/// <summary>
	/// Read only on the Mobile platform, where it sets the run parameter to 1 or 0; nothing in this
	/// class assigns it.
	/// </summary>
	[HideInInspector]
	public static bool animationMobile;

	//==================================================================================
	//	Desable Keyboard
	//==================================================================================
	[HideInInspector]
	public static bool desableKeyboard;

	//==================================================================================
	//	Enable buttons jump, left and rigth
	//==================================================================================
	public static bool activeButtonsPlataformGame;

	//==================================================================================
	//	Speed
	//==================================================================================
	public float velocityPlayer, force;

	//==================================================================================
	//	Time between jump
	//==================================================================================
	public float jumpTime, jumpDelay;

	//==================================================================================
	//	GameObjects
	//==================================================================================
	public GameObject 
		desableButtons,
		buttonMobileJump,
		buttonMobileLeft,
		buttonMobileRight,
		buttonAudio,
		hudObject;

	/// <summary>
	/// Scene markers whose world positions EnableButtonsMobile copies onto the three mobile
	/// buttons.
	/// </summary>
	public GameObject 
		initialPositionJump,
		initialPositionLeft,
		initialPositionRight;

	/// <summary>
	/// Off-screen markers that DisableButtonsMobile moves the buttons to, so they leave view
	/// without being deactivated.
	/// </summary>
	public GameObject 
		outsidePositionJump,
		outsidePositionRight,
		outsidePositionLeft;

	/// <summary>
	/// Panels shown when the player enters the matching Plataform trigger and hidden again on exit.
	/// </summary>
	public GameObject 
		imagePlataformStudio,
		imagePlataformGame,
		imagePlataformNews,
		imagePlataformTeam,
		imagePlataformContact;

	public GameObject
		easterEgg;

	/// <summary>
	/// Deactivated once the easter egg sign has been touched.
	/// </summary>
	public GameObject 
		triggerEg;

	//==================================================================================
	//	Easter egg activation
	//==================================================================================
	[HideInInspector]
	public static bool stopAnimationEasterEgg = true;

	//==================================================================================
	//	Adjustment of the camera position based on the size of the position of the 
	//	trigger platform
	//==================================================================================
	public static float cameraAdjustment = 6.2f;

	//==================================================================================================
	/*
	*	Start application Chupletas
	*/
	//==================================================================================================
	void Start () {
		// The Animator must be on the same GameObject; Animation, Jump, Update and the trigger
		// handlers all use this cached reference.
		animator = GetComponent<Animator>();
		animator.Play("Idle");

		// Only the case that matches sets its flag and the other stays false, so one animation
		// path runs.
		switch(platform){
		case Platform.Web:
			web = true;
			break;

		case Platform.Mobile:
			mobile = true;
			break;
		}

		points = 0;

		// Passing the mobile flag hides these on Web and shows them on Mobile.
		buttonMobileJump.SetActive(mobile);
		buttonMobileLeft.SetActive(mobile);
		buttonMobileRight.SetActive(mobile);
		desableButtons.SetActive(mobile);
	}
	
	//==================================================================================================
	/*
	*	Updae
	*/
	//==================================================================================================
	void Update () {
		playerPoints.text = "" + points; //mostrando os pontos coletados

		// False while the easter egg is active, which freezes movement, animation and jump input;
		// the Idle bool and the button handling below still run.
		if(stopAnimationEasterEgg){
			Moviment();
			Animation();
			Jump();
		}
	
		animator.SetBool("Idle", idle);

		// ButtonMobile raises this flag; clearing it right after repositioning makes the move
		// happen once per request instead of every frame.
		if(ButtonMobile.enableButtons){
			EnableButtonsMobile();
			ButtonMobile.enableButtons = false;
		}
	}

	//==================================================================================================
	/*
	*	Player moviment
	*/
	//==================================================================================================
	void Moviment(){
		// Holding either arrow key counts as moving for the Idle animator bool.
		if(Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.LeftArrow)){	//movendo o playert
			idle = false;
		} else {
			idle = true;
		}

		// && binds tighter than ||, so keyboard input counts only while desableKeyboard is false,
		// but ButtonMobile.horizontal moves the player either way.
		if(Input.GetAxisRaw("Horizontal") > 0 && !desableKeyboard || ButtonMobile.horizontal > 0){
			// Translate works in local space, so local right combined with the 0 or 180 degree yaw
			// sets the world direction; at velocityPlayer 3 and 60 fps each frame moves 0.05
			// units.
			transform.Translate (Vector2.right * velocityPlayer * Time.deltaTime);
			transform.eulerAngles = new Vector2(0,0);
		}

		if(Input.GetAxisRaw("Horizontal") < 0 && !desableKeyboard || ButtonMobile.horizontal < 0){
			// Same local-right translation as above; the 180 degree turn about y flips local right
			// to world left, so this moves and faces the player leftward.
			transform.Translate (Vector2.right * velocityPlayer * Time.deltaTime);
			transform.eulerAngles = new Vector2(0,180);
		}
	}
	//==================================================================================================
	/*
	*	Player Animation
	*/
	//==================================================================================================
	void Animation(){

		// GetAxis is smoothed, so the run value eases between 0 and 1 rather than snapping.
		if(web){
			animator.SetFloat("run", Mathf.Abs(Input.GetAxis("Horizontal")));	//aimação paraa plataform web
		}
		if(mobile){  //Animação para plataforms mobiles
			// Mobile has no axis value, so run is set to full or zero from the animationMobile
			// flag.
			if(animationMobile){
				animator.SetFloat("run", Mathf.Abs(1));
			} else {
				animator.SetFloat("run", Mathf.Abs(0));
			}
		}
	}
	//==================================================================================================
	/*
	*	Jump Player
	*/
	//==================================================================================================
	void Jump(){
		// The player is grounded when the line from its pivot to the ground marker crosses a
		// collider on the Plataforma layer; the shift turns the layer index into the one-bit mask
		// Linecast expects.
		isGrounded = Physics2D.Linecast (transform.position, ground.position, 1 << LayerMask.NameToLayer("Plataforma"));

		// There are three triggers (Space pressed this frame, Up held, or the mobile jump flag),
		// and each needs the player grounded and not already jumped, which stops repeated force
		// while Up is held.
		if(Input.GetKeyDown(KeyCode.Space) && isGrounded && !jumped || (Input.GetKey(KeyCode.UpArrow) && isGrounded && !jumped || ButtonMobile.jump && isGrounded && !jumped)){
			GetComponent<Rigidbody2D>().AddForce(transform.up * force );
			// Starts the cooldown that must run out before a landing is registered.
			jumpTime = jumpDelay;
			animator.SetTrigger("jump");
			jumped = true;
			animator.Play("Jump-final");
		}

		// Counts down every frame and keeps going below zero between jumps, which does no harm
		// since only <= 0 is tested.
		jumpTime -= Time.deltaTime;
		// Landing only counts after jumpDelay has passed, since the linecast can still touch the
		// platform in the first frames after takeoff; with jumpDelay 0.2 at 60 fps that is about
		// 12 frames.
		if(jumpTime <= 0f && isGrounded && jumped){
			animator.SetTrigger("ground");
			jumped = false;
		}
	}

	//==================================================================================
	//	Method that is used to 
	//	start the button position for the mobile devices.
	//
	// 	Observe that the positions have been chosen prefabs to facilitate
	//
	//==================================================================================
	void EnableButtonsMobile(){
		// Copies each marker's world position so the buttons return to their on-screen slots, then
		// the HUD is shown.
		buttonMobileJump.transform.position     = new Vector3(
			initialPositionJump.transform.position.x, 
			initialPositionJump.transform.position.y, 
			initialPositionJump.transform.position.z);

		buttonMobileLeft.transform.position 	= new Vector3(
			initialPositionLeft.transform.position.x, 
			initialPositionLeft.transform.position.y, 
			initialPositionLeft.transform.position.z);

		buttonMobileRight.transform.position    = new Vector3(
			initialPositionRight.transform.position.x, 
			initialPositionRight.transform.position.y, 
			initialPositionRight.transform.position.z);

		hudObject.SetActive(true);
	}
	
	//==================================================================================
	//	Method that is used to 
	//	Disable the button position for the mobile devices.
	//
	// 	Observe that the positions have been chosen prefabs to facilitate
	//
	//==================================================================================
	void DisableButtonsMobile(){
		// Moves the buttons to the off-screen markers; EnableButtonsMobile brings them back.
		buttonMobileJump.transform. position    = new Vector3(
			outsidePositionJump.transform.position.x,  
			outsidePositionJump.transform.position.y,  
			outsidePositionJump.transform.position.z );

		buttonMobileLeft.transform.  position   = new Vector3(
			outsidePositionLeft.transform.position.x,  
			outsidePositionLeft.transform.position.y,  
			outsidePositionLeft.transform.position.z );

		buttonMobileRight.transform. position   = new Vector3(
			outsidePositionRight.transform.position.x, 
			outsidePositionRight.transform.position.y, 
			outsidePositionRight.transform.position.z );

		hudObject.SetActive(false);
	}

	//==================================================================================================
	/*
	*	Collider of the player with objects
	*/
	//==================================================================================================
	void OnTriggerEnter2D(Collider2D colisor){	//Calls screens platforms of studio

		// Each Plataform tag opens its panel, hides the HUD and audio button, moves the camera
		// offset by cameraAdjustment and sets desableRunInPlataform; the exit handler reverses the
		// panel, HUD and camera changes.
		if(colisor.gameObject.tag == "PlataformStudio"){
			imagePlataformStudio.SetActive(true);
			hudObject.SetActive(false);
			buttonAudio.SetActive(false);
			// The += here and the -= in OnTriggerExit2D cancel, so a paired enter and exit leave
			// the camera offset where it was.
			CameraFollow.initialPositionXCamera += cameraAdjustment;
			ButtonMobile.desableRunInPlataform = true;
			// Checks the actual runtime, not the inspector platform value, so the buttons are
			// moved off screen only in phone builds.
			if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player){
				DisableButtonsMobile();
			}
		}

		if(colisor.gameObject.tag == "PlataformGame"){
			imagePlataformGame.SetActive(true);
			hudObject.SetActive(false);
			buttonAudio.SetActive(false);
			ButtonMobile.desableRunInPlataform = true;
			// Only the game platform raises this flag, and its exit clears it.
			activeButtonsPlataformGame = true;
			CameraFollow.initialPositionXCamera += cameraAdjustment;
			if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player){
				DisableButtonsMobile();
			}
		}

		if(colisor.gameObject.tag == "PlataformNews"){
			imagePlataformNews.SetActive(true);
			hudObject.SetActive(false);
			buttonAudio.SetActive(false);
			ButtonMobile.desableRunInPlataform = true;
			CameraFollow.initialPositionXCamera += cameraAdjustment;
			if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player){
				DisableButtonsMobile();
			}
		}

		if(colisor.gameObject.tag == "PlataformTeam"){
			imagePlataformTeam.SetActive(true);
			hudObject.SetActive(false);
			buttonAudio.SetActive(false);
			ButtonMobile.desableRunInPlataform = true;
			CameraFollow.initialPositionXCamera += cameraAdjustment;
			if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player){
				DisableButtonsMobile();
			}
		}

		if(colisor.gameObject.tag == "PlataformContact"){
			imagePlataformContact.SetActive(true);
			hudObject.SetActive(false);
			buttonAudio.SetActive(false);
			ButtonMobile.desableRunInPlataform = true;
			CameraFollow.initialPositionXCamera += cameraAdjustment;
			if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player){
				DisableButtonsMobile();
			}
		}

		if(colisor.gameObject.tag == "ExitEgg"){
			Application.LoadLevel("GameScene");
			// The flag is static, so it keeps its value once the new scene has loaded.
			ButtonMobile.resetButtons = true;

		}

		// Fall triggers teleport the player to a fixed x position for each section, with y and z
		// set to 0.
		if (colisor.gameObject.tag == "DeadTriggerStudio") {	//reposiciona o player para studio
			transform.position = new Vector3(7.5f ,0,0);
		}

		if (colisor.gameObject.tag == "DeadTriggerGames") {		//reposiciona o player para games
			transform.position = new Vector3(15 ,0,0);
		}

		if (colisor.gameObject.tag == "DeadTriggerNews") {		//reposiciona o player para news
			transform.position = new Vector3(22 ,0,0);
		}

		if (colisor.gameObject.tag == "DeadTriggerTeam") {		//reposiciona o player para team
			transform.position = new Vector3(29.3f ,0,0);
		}

		if (colisor.gameObject.tag == "DeadTriggerContact") {	//reposiciona o player para contact
			transform.position = new Vector3(36.5f ,0,0);
		}

		if (colisor.gameObject.tag == "DeadTriggerInitial") {	//reposiciona o player para Initial
			transform.position = new Vector3(0 ,0,0);
		}

		// Unlike the platform triggers, this calls DisableButtonsMobile on every runtime, sets
		// desableKeyboard and clears stopAnimationEasterEgg, which halts Moviment, Animation and
		// Jump until something sets it back.
		if (colisor.gameObject.tag == "PlacaEasterEgg") {	//Ativa o Easter egg
			DisableButtonsMobile();
			easterEgg.SetActive(true);
			desableKeyboard = true;
			stopAnimationEasterEgg = false;
			// Idle and run 0 must be set here, because Animation stops updating run once
			// stopAnimationEasterEgg is false.
			animator.Play("Idle");
			animator.SetFloat("run", 0);
			triggerEg.SetActive(false);
			CameraFollow.initialPositionXCamera += cameraAdjustment;
		}
	}
	
	//==================================================================================================
	/*
	*	Triggers
	*/
	//==================================================================================================
	void OnTriggerExit2D(Collider2D colisor){	//Calls screens platforms of studio

		// Each exit hides its panel, restores the HUD and audio button and subtracts the camera
		// adjustment; desableRunInPlataform and the button positions are left unchanged.
		if(colisor.gameObject.tag == "PlataformStudio"){
			imagePlataformStudio.SetActive(false);
			hudObject.SetActive(true);
			buttonAudio.SetActive(true);
			CameraFollow.initialPositionXCamera -= cameraAdjustment;
		}
		if(colisor.gameObject.tag == "PlataformGame"){
			imagePlataformGame.SetActive(false);
			hudObject.SetActive(true);
			buttonAudio.SetActive(true);
			activeButtonsPlataformGame = false;
			CameraFollow.initialPositionXCamera -= cameraAdjustment;
		}
		if(colisor.gameObject.tag == "PlataformNews"){
			imagePlataformNews.SetActive(false);
			hudObject.SetActive(true);
			buttonAudio.SetActive(true);
			CameraFollow.initialPositionXCamera -= cameraAdjustment;
		}
		if(colisor.gameObject.tag == "PlataformTeam"){
			imagePlataformTeam.SetActive(false);
			hudObject.SetActive(true);
			buttonAudio.SetActive(true);
			CameraFollow.initialPositionXCamera -= cameraAdjustment;
		}
		if(colisor.gameObject.tag == "PlataformContact"){
			imagePlataformContact.SetActive(false);
			hudObject.SetActive(true);
			buttonAudio.SetActive(true);
			CameraFollow.initialPositionXCamera -= cameraAdjustment;
		}
	}
}

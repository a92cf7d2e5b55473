/*
 * Drives the human tennis player each frame. It picks run, idle or stroke animations, steers the
 * body toward the predicted bounce, and launches the ball with a velocity from one of four
 * trajectory methods once it is within reach. JoystickCircle gives movement and Joystick1 gives
 * power and swipes, with Onar.sy selecting the swipe scheme. A rally shot is armed through the
 * static tiro flag and then locked by tirato until the wait coroutine clears the flags 0.6 s
 * later. Hit results are shared through statics on Interact, Dentro0/1/S, Servizio0 and AI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Charge1 : MonoBehaviour
{
	public AudioSource hitsound;
	public AudioSource grunt;
	public AudioSource gruntfem;
	/// <summary>
	/// Set and cleared only by the trigger callbacks for colliders tagged Ball; every hit and serve
	/// branch requires it.
	/// </summary>
	public bool inTrigger;
	/// <summary>
	/// Static shot-armed flag: set in Update when Joystick1 is pressed while Interact.colpita0 is
	/// true and colpita1 false, and cleared by wait.
	/// </summary>
	[NonSerialized] public static bool tiro;
	public JoystickCircle moveTouchPad;
	private Transform myTransform;
	/// <summary>
	/// Added into flight time and target depth by the rally shot methods: 0.8 for a baseline volley
	/// clip, 0 for a groundstroke, -1.1 near the net.
	/// </summary>
	public float volley;
	/// <summary>
	/// True from a hit until wait finishes; blocks repeat rally hits and keeps the
	/// CharacterController off.
	/// </summary>
	public bool tirato;
	public GameObject netcollider;
	public GameObject ball;
	private CharacterController character;
	public bool forehand;
	public bool backhand;
	/// <summary>
	/// Once a stroke is chosen this static stays true until wait, suppressing idle cross-fades and
	/// a second stroke choice.
	/// </summary>
	[NonSerialized] public static bool stopanimation;
	public GameObject male00;
	public GameObject male;
	public GameObject female;
	public float strength;
	public float strengthmod;
	public float accuracy;
	public float accuracymod;
	public float racpow;
	public float racpowmod;
	public float racacc;
	public float racaccmod;
	public Transform spawnTarget;
	public Transform obiettivotiro;
	public Transform obiettivoservizio;
	public float horizontalOffset;
	public float lob = 1;
	public Vector3 startingVelocity;
	/// <summary>
	/// This class only reads these two statics; the stroke side and the approach point are derived
	/// from them.
	/// </summary>
	[NonSerialized] public static Vector3 posizionerimbalzo;
	[NonSerialized] public static Vector3 posizionepl0;
	public EnergyBar bar;
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Ball") inTrigger = true;
	}

	public virtual void OnTriggerExit (Collider other)
	{
		if (other.tag == "Ball") inTrigger = false;
	}

	public virtual void Awake ()
	{
		// Stats become modifiers: Strength 50 gives strengthmod 1, Accuracy 50 gives accuracymod
		// 0.5, Racacc 100 gives racaccmod 0.5. Power mods shorten flight and shift depth; accuracy
		// mods narrow the random scatter.
		strength = PlayerPrefs.GetInt("Strength");
		accuracy = PlayerPrefs.GetInt("Accuracy");
		racpow = PlayerPrefs.GetInt("Racpow");
		racacc = PlayerPrefs.GetInt("Racacc");
		strengthmod = strength/50;
		accuracymod = accuracy/100;
		racpowmod = racpow/100;
		racaccmod = racacc/200;
		// With accuracymod 1 and racaccmod 0.5 the scatter becomes Random.Range(0, 0), so tutorial
		// shots have no random lateral error; the third tutorial also zeroes the power terms.
		if (Application.loadedLevelName == "Tennis Help" || Application.loadedLevelName == "Tennis Help 1" || Application.loadedLevelName == "Tennis Help 3") {accuracymod=1; racaccmod=0.5f;}
		if (Application.loadedLevelName == "Tennis Help 3") {strengthmod=0; racpowmod=0;}
		bar = (EnergyBar)GameObject.FindWithTag("Powerbar").GetComponent(typeof(EnergyBar));
	}
	
	public virtual void Start ()
	{
		Time.timeScale=1;
		forehand = false;
		backhand = false;
		tirato = false;
		tiro = false;
		stopanimation = false;
		myTransform = transform;
		// Player 1 selects the male model and 2 the female; with no key the male is used, and any
		// other stored value keeps whatever male00 was assigned in the Inspector.
		if (PlayerPrefs.HasKey("Player")) {
			if (PlayerPrefs.GetInt("Player") == 1) male00 = male;
			if (PlayerPrefs.GetInt("Player") == 2) male00 = female;
		}
		else male00 = male;
		// All clips share layer 1, so a CrossFade or Play replaces the others on that layer;
		// ClampForever on the stroke clips holds their last frame until another clip is played.
		male00.animation["run"].layer = 1;
		male00.animation["runback"].layer = 1;
		male00.animation["run"].speed = 1;
		male00.animation["runback"].speed = 1;
		male00.animation["idle"].layer = 1;
		male00.animation["forehand1"].layer = 1;
		male00.animation["forehand1"].speed = 1.8f;
		male00.animation["backhand1"].layer = 1;
		male00.animation["forehand2"].layer = 1;
		male00.animation["forehand2"].speed = 1.8f;
		male00.animation["backhand2"].layer = 1;
		male00.animation["backhand2"].speed = 1.2f;
		male00.animation["volleyfor1"].layer = 1;
		male00.animation["volleyback1"].layer = 1;
		male00.animation["volleyfor2"].layer = 1;
		male00.animation["volleyback2"].layer = 1;
		male00.animation["forehand1"].wrapMode = WrapMode.ClampForever;
		male00.animation["backhand1"].wrapMode = WrapMode.ClampForever;
		male00.animation["forehand2"].wrapMode = WrapMode.ClampForever;
		male00.animation["backhand2"].wrapMode = WrapMode.ClampForever;
	}
	
	public virtual void Update ()
	{		
		if (character == null) character = (CharacterController)GetComponent(typeof(CharacterController));
		if (male00 == null) male00 = GameObject.FindWithTag("Male00");
		// Run needs movement.x of at least 0.1 while idle needs exactly 0, so a small deflection
		// keeps the current clip.
		Vector2 movement = new Vector2(Mathf.Abs(JoystickCircle.outputXY.x), Mathf.Abs(JoystickCircle.outputXY.y));
		float distanzarete = Vector3.Distance(transform.position,netcollider.transform.position);
		float distanzapalla = Vector3.Distance(transform.position,ball.transform.position);
		// In the non-swipe scheme the controller is frozen while Joystick1 charges power and
		// always while tirato holds after a hit.
		if (!Onar.sy) {
		if (Joystick1.increasing == true && !tirato) character.enabled=false;
		else character.enabled = true;
		if (tirato == true) character.enabled=false;
		}
		// Locomotion and stroke selection run only while no serve is in progress and outside the
		// first two tutorial scenes; this block closes after the net volley cases.
		if (!GetComponent<Servizio>().enabled && Application.loadedLevelName != "Tennis Help" && Application.loadedLevelName != "Tennis Help 1"){
		if (movement.x >= 0.1f && character.enabled==true) {
			male00.GetComponent<Look1>().enabled=false;
				male00.animation["run"].speed = moveTouchPad.outputForce;
				male00.animation.CrossFade("run");
				// Angles past ±2.15 rad (about 123 degrees) mean the stick points mostly backward,
				// so runback replaces run and Look1 is re-enabled.
				if (moveTouchPad.outputAngleRad<=-2.15f) {male00.GetComponent<Look1>().enabled=true;
				male00.animation.CrossFade("runback"); }
				if (moveTouchPad.outputAngleRad>=2.15f) {male00.GetComponent<Look1>().enabled=true;
				male00.animation.CrossFade("runback"); }
			}
			else {
				
			if (!Onar.sy)
			{
			if (movement.x==0 && !stopanimation)
			{male00.GetComponent<Look1>().enabled=true;
				male00.animation.CrossFade("idle");
			}
			if (!stopanimation && Joystick1.pressed == true) 
			{male00.GetComponent<Look1>().enabled=true;
				male00.animation.CrossFade("idle");
			}
			}
			
		if (Onar.sy == true && !stopanimation && !Joystick1.pressed) {male00.GetComponent<Look1>().enabled=true;
			male00.animation.CrossFade("idle"); }
		}	

		// The pivot lies a third of the pl0-to-bounce distance beyond the bounce along x: pl0.x 0
		// and bounce x 3 give 4. At the baseline a stroke starts within 2 of the pivot with the
		// ball within 4, and the player's side picks forehand or backhand. At exactly the pivot
		// both tests pass, but the forehand sets stopanimation first, so the backhand is skipped.
		if (distanzarete>7.5) if (myTransform.position.x>=posizionerimbalzo.x+(posizionerimbalzo.x-posizionepl0.x)/3 && !stopanimation && tiro == true && distanzapalla<=4) if (Mathf.Abs(myTransform.position.x-(posizionerimbalzo.x+(posizionerimbalzo.x-posizionepl0.x)/3))<=2) {male00.GetComponent<Look1>().enabled=true;
			forehand = true;
			// A downward stick or swipe picks the volley clip and volley 0.8, which lengthens the
			// flight and moves the target depth by 0.8*power/15.
			if (JoystickCircle.outputXY.y<0 || Joystick1.swipeangle.y<0) {male00.animation.Play("volleyfor1");
			volley = 0.8f;}
			else {male00.animation.Play("forehand1");
			volley = 0.0f;}
			stopanimation = true;}
		if (distanzarete>7.5) if (myTransform.position.x<=posizionerimbalzo.x+(posizionerimbalzo.x-posizionepl0.x)/3 && !stopanimation && tiro == true && distanzapalla<=4) if (Mathf.Abs(myTransform.position.x-(posizionerimbalzo.x+(posizionerimbalzo.x-posizionepl0.x)/3))<=2) {male00.GetComponent<Look1>().enabled=true;
			backhand = true;
			if (JoystickCircle.outputXY.y<0 || Joystick1.swipeangle.y<0) {male00.animation.Play("volleyback1");
			volley = 0.8f;}
			else {male00.animation.Play("backhand1");
			volley = 0.0f;}
			stopanimation = true;}
		
		// Second stage: once the ball is closer (3 for forehand, 2 for backhand) the
		// follow-through clip plays and the flag clears, which also ends the approach lerp below.
		if (distanzarete>7.5 && forehand == true && distanzapalla<=3) {male00.GetComponent<Look1>().enabled=true;
			if (JoystickCircle.outputXY.y<0 || Joystick1.swipeangle.y<0) {male00.animation.Play("volleyfor2");
			volley = 0.8f;}
			else {male00.animation.Play("forehand2");
			volley = 0.0f;}
			forehand = false;}
		if (distanzarete>7.5 && backhand == true && distanzapalla<=2) {male00.GetComponent<Look1>().enabled=true;
			
		if (JoystickCircle.outputXY.y<0 || Joystick1.swipeangle.y<0) {male00.animation.Play("volleyback2");
			volley = 0.8f;}
			else {male00.animation.Play("backhand2");
			volley = 0.0f;}
			backhand = false;}
		
		// Within 7.5 of the net the bounce x itself is the pivot, there is no 2-unit window, and
		// every stroke is a volley with volley -1.1.
		if (distanzarete<=7.5) if (myTransform.position.x>=posizionerimbalzo.x && !stopanimation && tiro == true && distanzapalla<=4) {male00.GetComponent<Look1>().enabled=true;
			forehand = true;
			male00.animation.Play("volleyfor1");
			volley = -1.1f;
			stopanimation = true;}
		if (distanzarete<=7.5) if (myTransform.position.x<=posizionerimbalzo.x && !stopanimation && tiro == true && distanzapalla<=4) {male00.GetComponent<Look1>().enabled=true;
			backhand = true;
			male00.animation.Play("volleyback1");
			volley = -1.1f;
			stopanimation = true;}
		
		if (distanzarete<=7.5 && forehand == true && distanzapalla<=2) {male00.GetComponent<Look1>().enabled=true;
			male00.animation.Play("volleyfor2");
			volley = -1.1f;
			forehand = false;}
		if (distanzarete<=7.5 && backhand == true && distanzapalla<=2) {male00.GetComponent<Look1>().enabled=true;
			male00.animation.Play("volleyback2");
			volley = -1.1f;
			backhand = false;}}
		
		// Each frame the player covers deltaTime*0.5 of the remaining gap, about 0.8 percent at 60
		// fps, toward pivot+3 in x for a forehand (pivot+1 for a backhand) and toward the ball's
		// z.
		if (forehand == true) {character.enabled=false;
			Vector3 position = myTransform.position;
			position.x = Mathf.Lerp (position.x, posizionerimbalzo.x+(posizionerimbalzo.x-posizionepl0.x)/3+3, Time.deltaTime * 0.5f);
			position.z = Mathf.Lerp (position.z, ball.transform.position.z, Time.deltaTime * 0.5f);
			myTransform.position = position;}
		if (backhand == true) {character.enabled=false;
			Vector3 position = myTransform.position;
			position.x = Mathf.Lerp (position.x, posizionerimbalzo.x+(posizionerimbalzo.x-posizionepl0.x)/3+1, Time.deltaTime * 0.5f);
			position.z = Mathf.Lerp (position.z, ball.transform.position.z, Time.deltaTime * 0.5f);
			myTransform.position = position;}
		
		if (Joystick1.pressed == true) 
		{
		// Arming needs colpita0 true and colpita1 false; every hit branch flips both, so this test
		// fails after a hit while those values hold.
		if (!Interact.colpita1 && Interact.colpita0==true) tiro=true;
		}
		
		// The hit fires only when the ball is at most 0.3 behind the player in z and within 1.3
		// units, and once a shot: tirato holds it until wait() ends. Velocity is zeroed first so the
		// new launch velocity replaces, not adds to, the old one.
		if (!Onar.sy && inTrigger == true && tiro == true && !tirato) if (myTransform.position.z - ball.transform.position.z <= 0.3f && distanzapalla<=1.3f) {
			Time.timeScale=1;
			ball.rigidbody.velocity = Vector3.zero;
			startingVelocity = GetTrajectoryVelocitytirojoypad(
				spawnTarget.position,
				obiettivotiro.position,
				lob,
				Physics.gravity
				);
			ball.rigidbody.velocity = startingVelocity;
			hitsound.Play();
			Look.damping = 1.5f;
			tirato = true;
			Dentro0.rimbalzo=0;
			Dentro1.rimbalzo=0;
			DentroS.rimbalzo=0;
			// Setting colpita1 and clearing colpita0 also keeps the serve branches below from
			// firing, since they need both false.
			Interact.colpita1 = true;
			Interact.colpita0 = false;
			Servizio0.lancio = false;
			StartCoroutine(wait());}
		
		// The swipe scheme uses the joypad trajectory while Joystick1 is still pressed and the
		// swipe trajectory otherwise, then resets the charged power and the energy bar value.
		if (Onar.sy == true && inTrigger == true && tiro == true && !tirato) if (myTransform.position.z - ball.transform.position.z <= 0.3f && distanzapalla<=1.3f) {
			ball.rigidbody.velocity = Vector3.zero;
			if (Joystick1.pressed == true) 
			{
			startingVelocity = GetTrajectoryVelocitytirojoypad(
				spawnTarget.position,
				obiettivotiro.position,
				lob,
				Physics.gravity
				);
			ball.rigidbody.velocity = startingVelocity;
			}
			if (Joystick1.pressed == false) 
			{
			startingVelocity = GetTrajectoryVelocitytiroswipe(
				spawnTarget.position,
				obiettivotiro.position,
				lob,
				Physics.gravity
				);
			ball.rigidbody.velocity = startingVelocity;
			}
			hitsound.Play();
			Look.damping = 1.5f;
			Joystick1.increasing = false;
			Joystick1.thePower = 0;
			EnergyBar.valuer = 0;
			tirato = true;
			Dentro0.rimbalzo=0;
			Dentro1.rimbalzo=0;
			DentroS.rimbalzo=0;
			Interact.colpita1 = true;
			Interact.colpita0 = false;
			Servizio0.lancio = false;
			StartCoroutine(wait());}
		
		// Serve hit: fires when Servizio.lancio reaches 3 with the ball in the trigger, with no
		// tiro, tirato or distance test; Look.damping is 3 here against 1.5 for rally shots.
		if (!Onar.sy && Servizio.lancio == 3 && inTrigger == true && !Interact.colpita1 && !Interact.colpita0) {
			ball.rigidbody.velocity = Vector3.zero;
			startingVelocity = GetTrajectoryVelocityserviziojoypad(
				spawnTarget.position,
				obiettivoservizio.position,
				lob,
				Physics.gravity
				);
			ball.rigidbody.velocity = startingVelocity;
			hitsound.Play();
			Time.timeScale=1;
			Look.damping = 3;
			tirato = true;
			Dentro0.rimbalzo=0;
			Dentro1.rimbalzo=0;
			DentroS.rimbalzo=0;
			Interact.colpita1 = true;
			Interact.colpita0 = false;
			Servizio0.lancio = false;
			StartCoroutine(wait());}
		
		if (Onar.sy == true && Servizio.lancio == 3 && inTrigger == true && !Interact.colpita1 && !Interact.colpita0) {
			ball.rigidbody.velocity = Vector3.zero;
			startingVelocity = GetTrajectoryVelocityservizioswipe(
				spawnTarget.position,
				obiettivoservizio.position,
				lob,
				Physics.gravity
				);
			ball.rigidbody.velocity = startingVelocity;
			hitsound.Play();
			Time.timeScale=1;
			Joystick1.increasing = false;
			Joystick1.thePower = 0;
			EnergyBar.valuer = 0;
			Look.damping = 3;
			tirato = true;
			Dentro0.rimbalzo=0;
			Dentro1.rimbalzo=0;
			DentroS.rimbalzo=0;
			Interact.colpita1 = true;
			Interact.colpita0 = false;
			Servizio0.lancio = false;
			StartCoroutine(wait());}
	}

	/// <summary>
	/// After 0.6 s it releases the shot lock, re-enables movement and hands control from Servizio
	/// to FirstPersonControl; the rally branches cannot fire again sooner since they need tirato
	/// false.
	/// </summary>
	public virtual IEnumerator wait ()
	{
		yield return new WaitForSeconds(0.6f);
		character.enabled = true;
		tirato = false;
		tiro = false;
		stopanimation = false;
		GetComponent<Servizio>().enabled = false;
		GetComponent<FirstPersonControl>().enabled = true;
	}

	public virtual Vector3 GetTrajectoryVelocitytirojoypad (Vector3 startingPosition, Vector3 targetPosition, float lob, Vector3 gravity)
	{
		// Flight time F = (1.5 - power/250 - volley - strengthmod/20 - racpowmod/20)/5 + 0.8; n is
		// F in fixed steps rounded up and nn = n*(F + volley/6). With power 0, volley 0,
		// strengthmod 1 and racpowmod 0.5, F is 1.085; a 0.02 step gives n 55 and nn about 59.7.
		// Power 100 shortens F to 1.005.
		float t = Time.fixedDeltaTime;
		float n = Mathf.Ceil(((1.1f-Joystick1.thePower/250+1.4f-volley-strengthmod/20-racpowmod/20-1f)/5+0.8f) / t);
		float u = (1.1f - Joystick1.thePower/250 + 1.4f - volley - strengthmod/20 - racpowmod/20-1f) / 5 + 0.8f + volley/6;
		Vector3 g = Physics.gravity;
		float nn = u * n;
		Vector3 temp1 = t * t * g;
		// Lateral aim moves opposite the stick x by 3 plus 1.6 times a random term in ±(1.5 -
		// accuracymod - racaccmod); at accuracymod 0.5 and racaccmod 0 the multiplier ranges from
		// 1.4 to 4.6.
		float tmpX1 = obiettivotiro.position.x + -JoystickCircle.outputXY.x*(3+UnityEngine.Random.Range(-1.5f+accuracymod+racaccmod,1.5f-accuracymod-racaccmod)*1.6f);
		float tmpY1 = obiettivotiro.position.y;
		// Depth moves by volley*power/15 - strengthmod - racpowmod - 0.03*power; power 100, volley
		// 0, strengthmod 1 and racpowmod 0.5 move the target -4.5 in z.
		Vector3 pos1 = new Vector3(tmpX1, tmpY1, obiettivotiro.position.z+volley*(Joystick1.thePower/15)-strengthmod-racpowmod-(-(Joystick1.thePower/50))-Joystick1.thePower/20);
		AI.posizionerimbalzo=pos1;
		AI.posizionepl1=transform.position;
		// Solves target = start + nn*d + nn(nn+1)/2 * g*t*t for a per-step displacement d, the sum
		// you get when gravity is added to velocity before each position step; dividing by t then
		// turns d into a velocity.
		Vector3 v0 = (startingPosition + (nn * nn + nn) * temp1 / 2f - pos1) * -1f / nn;
		// The else binds to the inner HasKey test: below power 60 there is no grunt, and at 60 or
		// more with no Player key the male grunt plays.
		if (Joystick1.thePower>=60) if (PlayerPrefs.HasKey("Player")) {
			if (PlayerPrefs.GetInt("Player") == 1) grunt.Play();
			if (PlayerPrefs.GetInt("Player") == 2) gruntfem.Play();
		}
		else grunt.Play();
		v0 /= t;
		return v0;
	}

	public virtual Vector3 GetTrajectoryVelocitytiroswipe (Vector3 startingPosition, Vector3 targetPosition, float lob, Vector3 gravity)
	{
		float t = Time.fixedDeltaTime;
		float n = Mathf.Ceil(((1.1f-Joystick1.thePower/250+1.4f-volley-strengthmod/20-racpowmod/20-1f)/5+0.8f) / t);
		float u = (1.1f - Joystick1.thePower/250 + 1.4f - volley - strengthmod/20 - racpowmod/20-1f) / 5 + 0.8f + volley/6;
		Vector3 g = Physics.gravity;
		float nn = u * n;
		Vector3 temp1 = t * t * g;
		// Same as the joypad version except the lateral aim follows the swipe direction instead of
		// the stick.
		float tmpX1 = obiettivotiro.position.x + -Joystick1.swipeangle.x*(3+UnityEngine.Random.Range(-1.5f+accuracymod+racaccmod,1.5f-accuracymod-racaccmod)*1.6f);
		float tmpY1 = obiettivotiro.position.y;
		Vector3 pos1 = new Vector3(tmpX1, tmpY1, obiettivotiro.position.z+volley*(Joystick1.thePower/15)-strengthmod-racpowmod-(-(Joystick1.thePower/50))-Joystick1.thePower/20);
		AI.posizionerimbalzo=pos1;
		AI.posizionepl1=transform.position;
		Vector3 v0 = (startingPosition + (nn * nn + nn) * temp1 / 2f - pos1) * -1f / nn;
		if (Joystick1.thePower>=60) if (PlayerPrefs.HasKey("Player")) {
			if (PlayerPrefs.GetInt("Player") == 1) grunt.Play();
			if (PlayerPrefs.GetInt("Player") == 2) gruntfem.Play();
		}
		else grunt.Play();
		v0 /= t;
		return v0;
	}

	public virtual Vector3 GetTrajectoryVelocityserviziojoypad (Vector3 startingPosition, Vector3 targetPosition, float lob, Vector3 gravity)
	{
		float t = Time.fixedDeltaTime;
		// Serves use a fixed 0.6 s, so a 0.02 step gives n 30 and nn 36. The random scatter is
		// added unscaled, the stick shifts x by 2.5 per unit, and depth moves by -(strengthmod +
		// racpowmod + 2).
		float n = Mathf.Ceil((0.6f) / t);
		float u = 1.2f;
		Vector3 g = Physics.gravity;
		float nn = u * n;
		Vector3 temp1 = t * t * g;
		float tmpX1 = obiettivoservizio.position.x + UnityEngine.Random.Range(-1.5f+accuracymod+racaccmod,1.5f-accuracymod-racaccmod) + -JoystickCircle.outputXY.x*2.5f;
		float tmpY1 = obiettivoservizio.position.y;
		Vector3 pos1 = new Vector3(tmpX1, tmpY1, obiettivoservizio.position.z-strengthmod-racpowmod-2);
		AI.posizionerimbalzo=pos1;
		AI.posizionepl1=transform.position;
		Vector3 v0 = (startingPosition + (nn * nn + nn) * temp1 / 2f - pos1) * -1f / nn;
		v0 /= t;
		return v0;
	}

	public virtual Vector3 GetTrajectoryVelocityservizioswipe (Vector3 startingPosition, Vector3 targetPosition, float lob, Vector3 gravity)
	{
		float t = Time.fixedDeltaTime;
		float n = Mathf.Ceil((0.6f) / t);
		float u = 1.2f;
		Vector3 g = Physics.gravity;
		float nn = u * n;
		Vector3 temp1 = t * t * g;
		// Identical to the joypad serve except the lateral shift follows Joystick1.swipeangle.x.
		float tmpX1 = obiettivoservizio.position.x + UnityEngine.Random.Range(-1.5f+accuracymod+racaccmod,1.5f-accuracymod-racaccmod) + -Joystick1.swipeangle.x*2.5f;
		float tmpY1 = obiettivoservizio.position.y;
		Vector3 pos1 = new Vector3(tmpX1, tmpY1, obiettivoservizio.position.z-strengthmod-racpowmod-2);
		AI.posizionerimbalzo=pos1;
		AI.posizionepl1=transform.position;
		Vector3 v0 = (startingPosition + (nn * nn + nn) * temp1 / 2f - pos1) * -1f / nn;
		v0 /= t;
		return v0;
	}
}

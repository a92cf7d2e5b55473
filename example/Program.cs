// Starts the game as Unity would and plays each of its jobs: the scenes come from Scenes, and what
// a player, the opponent and the engine would give (touches, clicks, the pads, the opponent's shot)
// is set here. Every result printed is what the scripts in src/ made of it.
using System;
using UnityEngine;

string[] clips = { "run", "runback", "idle", "forehand1", "forehand2", "backhand1", "backhand2", "volleyfor1", "volleyfor2", "volleyback1", "volleyback2" };
// Array.Find gives the first clip name the model's Animation reports as playing, or null, printed
// as none; the stub Animation plays one clip at a time, so at most one name matches.
string Clip(GameObject model) => Array.Find(clips, model.animation.IsPlaying) ?? "none";
string Buttons() => string.Join(", ", Array.ConvertAll(new[] { "Tour", "Exhibition", "Game", "Arrow1pl" },
	name => $"{name} {GameObject.Find(name).guiTexture.color.a:F2} {(GameObject.Find(name).guiTexture.enabled ? "on" : "off")}"));

// After the clear, GetInt gives 0 for Player, Outfit and Camera until a script saves them.
PlayerPrefs.DeleteAll();
Scenes.Menu menu = Scenes.LoadMenu();
GameObject male = GameObject.FindWithTag("Male01"), female = GameObject.FindWithTag("Female");
Console.WriteLine($"1 choose the player: player {Player.player}, layers Male01 {male.layer} Female {female.layer}");
menu.player.OnClick();
Console.WriteLine($"  click: player {Player.player}, layers Male01 {male.layer} Female {female.layer}, saved Player {PlayerPrefs.GetInt("Player")}");

string worn = "";
// Each click records the female outfit number and texture name, so the whole cycle and any wrap
// back to the start show on one line.
for (int click = 0; click < 6; click++)
{
	menu.outfit.OnClick();
	worn += $" {Outfit.outfitfem}:{female.renderer.material.mainTexture.name}";
}
Console.WriteLine($"2 choose the outfit: six clicks dress the Female in{worn}; saved Outfit {PlayerPrefs.GetInt("Outfit")} Outfitfem {PlayerPrefs.GetInt("Outfitfem")}");

// LoadMenu calls the racket's Awake, so the colour is set before the menu is rebuilt, not after.
Racquet.racquet = 7;
menu = Scenes.LoadMenu();
Console.WriteLine($"3 racket colour: racquet {Racquet.racquet} gives {menu.racket.renderer.material.mainTexture.name}");

GUITexture tour = GameObject.Find("Tour").guiTexture;
// A tap is one Ended touch at the button's centre for a single frame; Tour is on row 0, so the
// touch lands at (100, 40).
Scenes.Tap(Scenes.Centre(tour));
int frames = 0;
// Frames of 0.1 s run until Tour is switched off, capped at 100 so the loop ends even if it never
// is; frames counts them.
for (; frames < 100 && tour.enabled; frames++)
	Scenes.Frames(1, 0.1f);
Console.WriteLine($"4 main menu fade: a tap on Tour sets its blue to {tour.color.b}; {frames} frames of 0.1 s later: {Buttons()}");
Playtour.fadingout = true;
for (frames = 0; frames < 100 && Playtour.fadingout; frames++)
	Scenes.Frames(1, 0.1f);
Console.WriteLine($"  fading out, {frames} frames: {Buttons()}");

// A rally: Player 2 was chosen, so the Female model plays.
Scenes.Match match = Scenes.LoadMatch();
Charge1 charge = match.charge;
GameObject ball = charge.ball, model = charge.female;
CharacterController controller = charge.GetComponent<CharacterController>();
// The serve component is switched off before the first frame; its state is printed again once the
// shot is over.
charge.GetComponent<Servizio>().enabled = false;
JoystickCircle.outputXY = new Vector2(0.6f, 0.2f);
charge.moveTouchPad.outputForce = 0.8f;
charge.moveTouchPad.outputAngleRad = 1;
Scenes.Frames(1);
Console.Write($"5 move: pad x 0.6 at 1 rad plays {Clip(model)} at speed {model.animation["run"].speed}");
charge.moveTouchPad.outputAngleRad = 2.5f;
Scenes.Frames(1);
Console.Write($", at 2.5 rad {Clip(model)}");
JoystickCircle.outputXY = new Vector2(0, 0);
Joystick1.increasing = true;
Scenes.Frames(1);
Console.WriteLine($"; released {Clip(model)}, and while the power charges the controller is {(controller.enabled ? "on" : "off")}");

// The opponent hits from x -1 to a bounce at x 2, so the split line lies at x 3: the player at x 3.6
// takes it on the forehand. The press is held at power 70.
Joystick1.increasing = false;
Charge1.posizionepl0 = new Vector3(-1, 0, -11);
Charge1.posizionerimbalzo = new Vector3(2, 0, 6);
Interact.colpita0 = true;
Joystick1.pressed = true;
Joystick1.thePower = 70;
charge.transform.position = new Vector3(3.6f, 0, 11);
ball.transform.position = new Vector3(2, 0.5f, 6);
// The shot's line runs from (-1, -11) to (2, 6), 3 in x for every 17 in z; scaled to 10 in z that
// gives x 30/17, about 1.76, so the ball carries on along the line at 10 units a second in z.
Vector3 coming = new Vector3(3 / 17f * 10, 0, 10);
string stroke = Clip(model);
// Each frame moves the ball by 0.02 s of that velocity, 0.2 in z, so it reaches the player's z of
// 11 after 25 frames; the loop ends once tirato is set, or after 100 frames.
for (frames = 0; frames < 100 && !charge.tirato; frames++)
{
	ball.transform.position += coming * 0.02f;
	// The host plays the engine's trigger, calling it when the ball first comes within 1.5 of the
	// player and not again while inTrigger is set.
	if (!charge.inTrigger && Vector3.Distance(ball.transform.position, charge.transform.position) <= 1.5f)
		charge.OnTriggerEnter(ball.GetComponent<Collider>());
	Scenes.Frames(1);
	// Prints only when the clip changes; the assignment inside the string makes the next frame
	// compare against the new clip.
	if (Clip(model) != stroke)
		Console.WriteLine($"6 stroke: ball {Vector3.Distance(ball.transform.position, charge.transform.position):F2} away, player at {charge.transform.position}: {stroke = Clip(model)}");
}
Vector3 velocity = ball.rigidbody.velocity;
Console.WriteLine($"7 hit the ball: launched at {velocity}, AI told {AI.posizionerimbalzo}, lands at {Scenes.Landing(charge.spawnTarget.position, velocity, 0, out float flight)} after {flight:F2} s");
Console.WriteLine($"  hit sound {charge.hitsound.isPlaying}, female grunt {charge.gruntfem.isPlaying}, bounces {Dentro0.rimbalzo}{Dentro1.rimbalzo}{DentroS.rimbalzo}, hit by player {Interact.colpita1} opponent {Interact.colpita0}");
ball.transform.position = AI.posizionerimbalzo;
charge.OnTriggerExit(ball.GetComponent<Collider>());
Scenes.Frames(1);
Console.Write($"  in flight: controller {(controller.enabled ? "on" : "off")}");
// The frame above plus these 30 make 31 frames of 0.02 s after the hit frame, the 0.62 s printed
// next.
Scenes.Frames(30);
Console.WriteLine($"; 0.62 s after the hit: controller {(controller.enabled ? "on" : "off")}, Servizio {charge.GetComponent<Servizio>().enabled}, FirstPersonControl {charge.GetComponent<FirstPersonControl>().enabled}");

// The opponent returns; in swipe mode the press is held, then let go with a swipe to the left as
// the ball comes into reach.
Onar.sy = true;
Interact.colpita0 = true;
Interact.colpita1 = false;
Joystick1.thePower = EnergyBar.valuer = 40;
// This frame runs with the press still held, because pressed has stayed true since the first shot.
Scenes.Frames(1);
Joystick1.pressed = false;
Joystick1.swipeangle = new Vector2(-0.5f, 1);
Scenes.Reach(charge);
Scenes.Frames(1);
Console.WriteLine($"  swiped: launched at {ball.rigidbody.velocity}, AI told {AI.posizionerimbalzo}, lands at {Scenes.Landing(charge.spawnTarget.position, ball.rigidbody.velocity, 0, out flight)} after {flight:F2} s, power left {Joystick1.thePower} bar {EnergyBar.valuer}");

// LoadMatch resets the pads, Onar.sy and Servizio.lancio, so each pass sets the mode and the toss
// only after reloading.
foreach (bool swipe in new[] { false, true })
{
	match = Scenes.LoadMatch();
	charge = match.charge;
	Onar.sy = swipe;
	Servizio.lancio = 3;
	charge.OnTriggerEnter(charge.ball.GetComponent<Collider>());
	Scenes.Frames(1);
	velocity = charge.ball.rigidbody.velocity;
	Console.WriteLine($"8 serve{(swipe ? " in swipe mode" : "")}: launched at {velocity}, AI told {AI.posizionerimbalzo}, lands at {Scenes.Landing(charge.spawnTarget.position, velocity, 0, out flight)} after {flight:F2} s");
}

Transform camera = GameObject.FindWithTag("MainCamera").transform;
GUITexture pauseButton = match.pause.guiTexture;
string View() => $"camera at {camera.localPosition} turned {camera.localRotation.eulerAngles}, Look {charge.GetComponent<Look>().enabled} on {Look.target?.name}, " +
	$"Female layer {charge.female.layer} in {charge.female.renderer.material.mainTexture?.name}, player turned {charge.transform.localRotation.eulerAngles}";
Console.WriteLine($"9 camera views: at start, view {PlayerPrefs.GetInt("Camera")}: {View()}");
// With timeScale 0, Time.Advance adds nothing to the clock, so Update still runs each frame but no
// waiting coroutine comes due.
Time.timeScale = 0;
for (int click = 0; click < 3; click++)
{
	Scenes.Click(Scenes.Centre(pauseButton));
	Console.WriteLine($"  paused, click: view {PlayerPrefs.GetInt("Camera")}: {View()}");
}
Time.timeScale = 1;
Scenes.Click(Scenes.Centre(pauseButton));
Console.WriteLine($"  playing, click: view {PlayerPrefs.GetInt("Camera")}");

foreach (bool server in new[] { true, false })
{
	// Each side gets a fresh network scene; end picks the names of that side's own objects.
	Pausem pausem = Scenes.LoadNetwork(server);
	string end = server ? "1" : "0";
	string Views() => $"Lookmulti {((Lookmulti)GameObject.FindWithTag($"Player{end}m(Clone)").GetComponent(typeof(Lookmulti))).enabled}, " +
		$"maincamera{end} at {GameObject.FindWithTag("maincamera" + end).transform.localPosition}, player turned {GameObject.FindWithTag($"Player{end}m(Clone)").transform.localRotation.eulerAngles}, Male0{end} layer {GameObject.FindWithTag("Male0" + end).layer}";
	Console.WriteLine($"10 network camera on the {(server ? "server" : "client")}: {Views()}");
	Scenes.Tap(Scenes.Centre(pausem.guiTexture));
	Console.WriteLine($"  tap: {Views()}");
}

// The engine's part: each scene built in code with the names, tags, components and references that
// the scripts look up, woken as a level load wakes it (every Awake, then every Start), and played
// frame by frame with the touches, clicks and ball flight that the engine would give.
using System;
using UnityEngine;

public static class Scenes
{
	public class Menu
	{
		public Player player;
		public Outfit outfit;
		public Racchettascelta racket;
		public Playtour playtour;
	}

	public class Match
	{
		public Charge1 charge;
		public Pause pause;
	}

	static Action update;

	static GameObject Add(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		GameObject added = new GameObject(name);
		added.tag = tag;
		added.transform.position = new Vector3(x, y, z);
		return added;
	}

	// A screen button on its own row.
	static GUITexture Button(string name, int row)
	{
		GUITexture button = Add(name).AddComponent<GUITexture>();
		button.pixelInset = new Rect(0, 100 * row, 200, 80);
		return button;
	}

	public static Vector2 Centre(GUITexture button) =>
		new Vector2(button.pixelInset.x + button.pixelInset.width / 2, button.pixelInset.y + button.pixelInset.height / 2);

	public static Menu LoadMenu()
	{
		Application.LoadLevel("Menu");
		Add("Male01", "Male01").AddComponent<Renderer>();
		Add("Female", "Female").AddComponent<Renderer>();
		Menu menu = new Menu();
		menu.player = Add("Choose player").AddComponent<Player>();
		menu.player.racchettamale = Add("Racket male");
		menu.player.racchettafemale = Add("Racket female");
		menu.outfit = Add("Choose outfit").AddComponent<Outfit>();
		GameObject racket = Add("Racket");
		racket.AddComponent<Renderer>();
		menu.racket = racket.AddComponent<Racchettascelta>();
		string[] buttons = { "Tour", "Exhibition", "Game", "Arrow1pl" };
		for (int row = 0; row < buttons.Length; row++)
			Button(buttons[row], row);
		menu.playtour = GameObject.Find("Tour").AddComponent<Playtour>();
		menu.player.Awake();
		menu.outfit.Awake();
		menu.racket.Awake();
		menu.player.Start();
		menu.playtour.Start();
		update = menu.playtour.Update;
		return menu;
	}

	// The player stands at z 11 and plays toward the far court at negative z, the net at the origin.
	// A new match starts with no touch on the pads and no hit yet.
	public static Match LoadMatch(string level = "Tennis")
	{
		Application.LoadLevel(level);
		JoystickCircle.outputXY = new Vector2(0, 0);
		Joystick1.pressed = Joystick1.increasing = false;
		Joystick1.thePower = 0;
		Joystick1.swipeangle = new Vector2(0, 0);
		Onar.sy = Interact.colpita0 = Interact.colpita1 = false;
		Servizio.lancio = 0;
		GameObject player = Add("Player", "Player1", 2, 0, 11);
		player.AddComponent<CharacterController>();
		Charge1 charge = player.AddComponent<Charge1>();
		player.AddComponent<Servizio>();
		player.AddComponent<FirstPersonControl>();
		player.AddComponent<Look>();
		charge.male = Model("Male01");
		charge.female = Model("Female");
		charge.ball = Add("Ball", "Ball", 0, 1, -11);
		charge.ball.AddComponent<Rigidbody>();
		charge.ball.AddComponent<Collider>();
		charge.netcollider = Add("Net");
		Add("Powerbar", "Powerbar").AddComponent<EnergyBar>();
		Add("InS", "InS", 2, 3, 11);
		Add("Main Camera", "MainCamera");
		charge.spawnTarget = Add("Spawn", x: 2, y: 1, z: 11).transform;
		charge.obiettivotiro = Add("Shot target", z: -8).transform;
		charge.obiettivoservizio = Add("Serve target", x: -2, z: -4).transform;
		charge.hitsound = Add("Hit sound").AddComponent<AudioSource>();
		charge.grunt = Add("Grunt").AddComponent<AudioSource>();
		charge.gruntfem = Add("Female grunt").AddComponent<AudioSource>();
		charge.moveTouchPad = Add("Move pad").AddComponent<JoystickCircle>();
		Pause pause = Button("Pause", 0).gameObject.AddComponent<Pause>();
		pause.male = charge.male;
		pause.female = charge.female;
		pause.racketmale = Add("Racket male");
		pause.racketfemale = Add("Racket female");
		pause.materialecorpo = new Material();
		charge.Awake();
		charge.Start();
		pause.Start();
		update = () => { charge.Update(); pause.Update(); };
		return new Match { charge = charge, pause = pause };
	}

	static GameObject Model(string tag)
	{
		GameObject model = Add(tag, tag);
		model.AddComponent<Animation>();
		model.AddComponent<Look1>();
		model.AddComponent<Renderer>();
		return model;
	}

	// The server's objects end in 1, the client's in 0.
	public static Pausem LoadNetwork(bool server)
	{
		Application.LoadLevel("Multiplayer");
		Network.isServer = server;
		Network.isClient = !server;
		foreach (string end in new[] { "1", "0" })
		{
			Add("Player" + end + "m(Clone)", "Player" + end + "m(Clone)").AddComponent<Lookmulti>();
			foreach (string tag in new[] { "maincamera", "Male0", "polysurface", "vincent" })
				Add(tag + end, tag + end);
		}
		Pausem pausem = Button("Camera", 0).gameObject.AddComponent<Pausem>();
		pausem.Start();
		update = pausem.Update;
		return pausem;
	}

	public static void Frames(int count, float seconds = 0.02f)
	{
		for (int frame = 0; frame < count; frame++)
		{
			Time.Advance(seconds);
			update();
		}
	}

	// The ball comes into the player's reach and the racket's trigger.
	public static void Reach(Charge1 charge)
	{
		charge.ball.transform.position = charge.transform.position + new Vector3(-0.5f, 0.5f, 0);
		charge.OnTriggerEnter(charge.ball.GetComponent<Collider>());
	}

	// A touch that ends at the point, in one frame.
	public static void Tap(Vector2 at)
	{
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = at } };
		Frames(1);
		Input.touches = new Touch[0];
	}

	// A left click released at the point, in one frame.
	public static void Click(Vector2 at)
	{
		Input.mouseButtonUp = 0;
		Input.mousePosition = at;
		Frames(1);
		Input.mouseButtonUp = -1;
	}

	// Where and how many seconds after its launch from the point at the velocity the ball comes down
	// to the height, flown in the physics engine's fixed steps: gravity into the velocity, then the
	// velocity into the position.
	public static Vector3 Landing(Vector3 from, Vector3 velocity, float height, out float seconds)
	{
		Vector3 position = from;
		for (seconds = Time.fixedDeltaTime; ; seconds += Time.fixedDeltaTime)
		{
			Vector3 last = position;
			velocity += Physics.gravity * Time.fixedDeltaTime;
			position += velocity * Time.fixedDeltaTime;
			if (position.y <= height)
			{
				float part = (last.y - height) / (last.y - position.y);
				seconds += (part - 1) * Time.fixedDeltaTime;
				return last + (position - last) * part;
			}
		}
	}
}

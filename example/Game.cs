// The start: plays the engine's part. It names the layer Plataforma, registers the scenes, loads the
// language menu and runs the commands typed on standard input, printing after each what a person
// would see. `dotnet run --project example [mobile]`
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds what the last built scene made, so that Do and Seen can read it after each frame; Level
/// replaces every one of these statics each time it runs.
/// </summary>
public static class Game {
	public static SelectLanguage menu;
	public static Player player;
	public static GameObject cameraObject;
	public static TextsPlates plates;
	public static TextsDescription[] descriptions;
	/// <summary>
	/// The x of each section's respawn point, Initial to Contact; Level puts each hole 4 past its
	/// point, so 7.5 gives a hole from 11.5 to 13.5, and the next ground starts at 13.5.
	/// </summary>
	public static readonly float[] respawns = { 0, 7.5f, 15, 22, 29.3f, 36.5f };
	static Player.Platform platform;
	/// <summary>
	/// loaded marks a frame that brought a new player; on the next frame Run clears it and sets
	/// textsDue, and Do prints the texts once and clears textsDue.
	/// </summary>
	static bool loaded, textsDue;

	public static void Main(string[] args) {
		Setup(args.Contains("mobile"));
		Console.WriteLine("Menu: english or portuguese");
		string line;
		// Reads until input ends; a command that throws prints only its message, and the loop goes
		// on.
		while ((line = Console.ReadLine()) != null) {
			try {
				Console.WriteLine(Do(line));
			} catch (Exception e) {
				Console.WriteLine(e.Message);
			}
		}
	}

	public static void Setup(bool mobile) {
		// The layer must be named before any level is built, because Ground looks it up by name.
		LayerMask.layerNames[8] = "Plataforma";
		// The Menu builder keeps the new SelectLanguage in menu, and Do calls it for the language
		// commands.
		Engine.scenes["Menu"] = () => menu = new GameObject("Menu").AddComponent<SelectLanguage>();
		// Both names build the same level.
		Engine.scenes["Level01"] = Engine.scenes["GameScene"] = Level;
		Application.platform = mobile ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		platform = mobile ? Player.Platform.Mobile : Player.Platform.Web;
		// The menu is built at once, before any frame has run.
		Engine.Load("Menu");
	}

	// One typed command; returns what is seen after it.
	public static string Do(string line) {
		// Repeated spaces are dropped; an empty line leaves no words, so word[0] throws and Main
		// prints the message.
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// The third word is the number of frames: "key RightArrow 20" runs 20 frames, while "touch
		// jump" runs one.
		int frames = word.Length > 2 ? int.Parse(word[2]) : 1;
		// Null while no level exists, so a touch command on the menu throws; Left, Right and the
		// others set shared statics, so the jump button's component serves all three.
		ButtonMobile button = player?.buttonMobileJump.GetComponent<ButtonMobile>();
		// Only touch commands are keyed with their second word, so "touch left 5" matches "touch
		// left"; "touch" alone throws on word[1].
		switch (word[0] + (word[0] == "touch" ? " " + word[1] : "")) {
		// One frame lets the level that the choice asks for be built at the frame's end.
		case "english": menu.English(); Run(1); break;
		case "portuguese": menu.Portuguese(); Run(1); break;
		case "frames": Run(int.Parse(word[1])); break;
		case "key":
			KeyCode key = Enum.Parse<KeyCode>(word[1]);
			// The key stays held for all the frames and goes up only after them.
			Input.Press(key);
			Run(frames);
			Input.Release(key);
			break;
		case "touch left": button.Left(); Run(frames); button.StopRun(); break;
		case "touch right": button.Right(); Run(frames); button.StopRun(); break;
		case "touch jump": button.Jump(); Run(frames); button.StopJump(); break;
		case "touch back": button.EnableButtons(); Run(1); break;
		// An unknown command runs no frame.
		default: return "commands: english, portuguese, key KEY N, touch left|right|jump N, touch back, frames N";
		}
		string seen = Seen();
		if (textsDue) {
			textsDue = false;
			// The signs are listed as contact, game, team, studio, news.
			seen += "\nsigns: " + string.Join(", ", new[] { plates.contactPlaca, plates.gamePlaca, plates.teamPlaca, plates.studioPlaca, plates.newsPlaca }.Select(s => s.text));
			foreach (TextsDescription d in descriptions) seen += "\n" + d.game + ": " + d.textDescription.text;
		}
		return seen;
	}

	// The texts are due once the first frame of a newly built level has run their Start.
	static void Run(int frames) {
		for (int i = 0; i < frames; i++) {
			Player before = player;
			// On the frame that loads a level, player changes and loaded is set; the next frame
			// runs the new objects' Start and turns loaded into textsDue.
			Engine.Frame();
			if (player != before) loaded = true;
			else if (loaded) loaded = !(textsDue = true);
		}
	}

	static string Seen() {
		// On the menu there is no player, so this gives "Menu: english or portuguese".
		if (player == null) return Application.loadedLevelName + ": english or portuguese";
		Vector3 p = player.transform.position;
		Animator animator = player.GetComponent<Animator>();
		GameObject[] panels = { player.imagePlataformStudio, player.imagePlataformGame, player.imagePlataformNews, player.imagePlataformTeam, player.imagePlataformContact };
		GameObject left = player.buttonMobileLeft;
		// Facing is left only at a Y turn of exactly 180; the buttons read off screen when the
		// left button sits at the y of its outside spot.
		return string.Format("{0}: x {1:0.00} y {2:0.00} facing {3} | idle {4} grounded {5} jumped {6} | {7} run {8} | points {9} | camera x {10:0.00} | panels: {11} | easter egg {12} | HUD {13} audio {14} | buttons {15}",
			Application.loadedLevelName, p.x, p.y, player.transform.eulerAngles.y == 180 ? "left" : "right", Player.idle, player.isGrounded, player.jumped,
			animator.state, animator.GetFloat("run"), player.playerPoints.text, cameraObject.transform.position.x,
			string.Join(" ", panels.Where(o => o.activeSelf).Select(o => o.name).DefaultIfEmpty("none")), On(player.easterEgg), On(player.hudObject), On(player.buttonAudio),
			!left.activeSelf ? "hidden" : left.transform.position.y == player.outsidePositionLeft.transform.position.y ? "off screen" : "on screen");
	}

	static string On(GameObject o) { return o.activeSelf ? "on" : "off"; }

	static GameObject Make(string name, float x, float y, string tag = "Untagged") {
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	/// <summary>
	/// The box is centred on the object's position, width by height.
	/// </summary>
	static GameObject Box(string name, float x, float y, float width, float height, string tag, bool trigger) {
		GameObject o = Make(name, x, y, tag);
		Collider2D collider = o.AddComponent<Collider2D>();
		collider.size = new Vector2(width, height);
		collider.isTrigger = trigger;
		return o;
	}

	// A solid piece of ground on layer Plataforma, from left to right, its top at y -0.5.
	static void Ground(float left, float right) {
		// Centred at y -1 with height 1, so its top is at -0.5; Ground(-10, 11.5) gives a box
		// centred at x 0.75, 21.5 wide.
		Box("Ground", (left + right) / 2, -1, right - left, 1, "Untagged", false).layer = LayerMask.NameToLayer("Plataforma");
	}

	static GameObject Hidden(GameObject o) {
		o.SetActive(false);
		return o;
	}

	// Level01 and GameScene. The ground's top is at y -0.5, where the player stands at y 0. After each
	// respawn point a section platform trigger (from the second on), then a hole two wide with its
	// fall trigger just below the ground's top; the easter egg sign at the end.
	static void Level() {
		// The buttons come before the player: on a scene's first frame their ButtonMobile.Update
		// runs (and lifts the easter egg's freeze) before Player.Start hides them on Web.
		GameObject left = Make("ButtonLeft", -6, -3), right = Make("ButtonRight", -4, -3), jump = Make("ButtonJump", 6, -3);
		// All three buttons get the same component, so any of them can set the shared run and jump
		// statics.
		foreach (GameObject b in new[] { left, right, jump }) b.AddComponent<ButtonMobile>();
		string[] sections = { "Initial", "Studio", "Games", "News", "Team", "Contact" };
		// Initial has no section platform, so its empty name is never used.
		string[] platforms = { "", "PlataformStudio", "PlataformGame", "PlataformNews", "PlataformTeam", "PlataformContact" };
		GameObject[] panels = new GameObject[6];
		float from = -10;
		for (int i = 0; i < 6; i++) {
			float hole = respawns[i] + 4;
			Ground(from, hole);
			// The trigger spans y -1.4 to -0.6, just under the ground's top, so only a player who
			// drops into the gap reaches it.
			Box("Hole" + sections[i], hole + 1, -1, 2, 0.8f, "DeadTrigger" + sections[i], true);
			from = hole + 2;
			// Initial gets neither a platform nor a panel, so panels[0] stays null.
			if (i == 0) continue;
			// Spans y -0.5 to 1.5, so a standing player overlaps it once within 1.25 of its
			// centre: for Studio, at x above 8.75.
			Box(sections[i], respawns[i] + 2.5f, 0.5f, 2, 2, platforms[i], true);
			panels[i] = Hidden(Make(sections[i], respawns[i] + 2.5f, 3));
		}
		// The last ground runs from 42.5 to 52.5 and holds the easter egg sign at 45.
		Ground(from, from + 10);

		GameObject body = Make("Player", 0, 0), feet = new GameObject("ground");
		player = body.AddComponent<Player>();
		body.AddComponent<Animator>();
		body.AddComponent<Rigidbody2D>();
		// With height 1 the body's bottom is at -0.5 when it stands at y 0, on the ground's top.
		body.AddComponent<Collider2D>().size = new Vector2(0.5f, 1);
		feet.transform.parent = body.transform;
		// The parent is set first, so this world position becomes an offset that follows the body:
		// 0.1 under the ground's top while the player stands at y 0.
		feet.transform.position = new Vector3(0, -0.6f, 0);
		player.platform = platform;
		player.ground = feet.transform;
		player.player = body.transform;
		player.velocityPlayer = 5;
		player.force = 250;
		player.jumpDelay = 0.2f;
		player.playerPoints = Make("Points", 0, 4).AddComponent<Text>();
		player.desableButtons = Make("DesableButtons", 0, -3);
		player.buttonMobileJump = jump;
		player.buttonMobileLeft = left;
		player.buttonMobileRight = right;
		player.buttonAudio = Make("ButtonAudio", 8, 4);
		player.hudObject = Make("HUD", 0, 4);
		player.initialPositionJump = Make("InitialPositionJump", 6, -3);
		player.initialPositionLeft = Make("InitialPositionLeft", -6, -3);
		player.initialPositionRight = Make("InitialPositionRight", -4, -3);
		// Each outside spot keeps its button's x and lies 17 lower; Seen compares the y of the
		// left one.
		player.outsidePositionJump = Make("OutsidePositionJump", 6, -20);
		player.outsidePositionLeft = Make("OutsidePositionLeft", -6, -20);
		player.outsidePositionRight = Make("OutsidePositionRight", -4, -20);
		player.imagePlataformStudio = panels[1];
		player.imagePlataformGame = panels[2];
		player.imagePlataformNews = panels[3];
		player.imagePlataformTeam = panels[4];
		player.imagePlataformContact = panels[5];
		// The sign trigger is 1 wide and the hidden egg 2 wide, both centred at x 45.
		player.triggerEg = Box("PlacaEasterEgg", 45, 0.5f, 1, 2, "PlacaEasterEgg", true);
		player.easterEgg = Hidden(Box("EasterEgg", 45, 0.5f, 2, 2, "ExitEgg", true));

		cameraObject = Make("Camera", 0, 0);
		cameraObject.AddComponent<CameraFollow>().player = body.transform;

		plates = Make("Plates", 0, 0).AddComponent<TextsPlates>();
		plates.contactPlaca = Sign("PlacaContact", 39);
		plates.gamePlaca = Sign("PlacaGame", 17.5f);
		plates.teamPlaca = Sign("PlacaTeam", 31.8f);
		plates.studioPlaca = Sign("PlacaStudio", 10);
		plates.newsPlaca = Sign("PlacaNews", 24.5f);
		// One description for each value of the enum, its text first set to the value's name, so a
		// text that is never replaced shows that name.
		descriptions = Enum.GetValues<TextsDescription.Platform>().Select(game => {
			GameObject o = Make(game.ToString(), 0, 3);
			TextsDescription description = o.AddComponent<TextsDescription>();
			description.game = game;
			description.textDescription = o.AddComponent<Text>();
			description.textDescription.text = game.ToString();
			return description;
		}).ToArray();
	}

	// A sign keeps its object's name as its scene text.
	static TextMesh Sign(string name, float x) {
		// Signs stand at y 2, and each keeps its name as its text until it is replaced.
		TextMesh sign = Make(name, x, 2).AddComponent<TextMesh>();
		sign.text = name;
		return sign;
	}
}

/*
 * Builds the whole game scene in code and then drives it from text commands. The constructor fills
 * every panel field of NGUI_Manager by reflection: Fill creates the panel's windows, and Part
 * creates its labels, tweens and nested objects. It then places the pitch objects and links the
 * components to one another, and runs a single frame. Run turns one command line into handler
 * calls, key presses, frames, ball contacts or a random seed. Show prints the windows that Fill
 * recorded, in the order it recorded them, and then the state of the field.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's part: builds in code the scene that the game's scripts expect (each object by the
/// name or tag that they look up, and every inspector field of NGUI_Manager), starts the scripts,
/// then runs the frames and the typed commands.
/// </summary>
public class Scene
{
	/// <summary>
	/// Length of one simulated frame in seconds, so "wait 1" runs 50 frames.
	/// </summary>
	public const float FrameTime = 0.02f;

	public readonly NGUI_Manager Manager;
	public readonly GameObject Ball, Bat, Keeper, Bail, Striker, NonStriker;
	public readonly GameObject[] Stumps = new GameObject[3];
	/// <summary>The part of each fielder that moves (TopSphere).</summary>
	public readonly GameObject[] Fielders = new GameObject[9];
	/// <summary>
	/// Filled by Fill in creation order, which is also the order Show prints windows.
	/// </summary>
	readonly List<GameObject> windows = new List<GameObject>();

	public Scene()
	{
		Engine.Reset();
		Manager = new GameObject("NGUI_Manager").AddComponent<NGUI_Manager>();
		Manager.NonGamePlay = new GameObject("NonGamePlay");
		Manager.GamePlay = new GameObject("GamePlay");
		// GamePlay starts inactive, so every window under it fails activeInHierarchy until a
		// handler activates GamePlay. Until then GameObject.Find cannot see those windows and Show
		// leaves them out.
		Manager.GamePlay.SetActive(false);
		// Takes each public field whose type is nested in NGUI_Manager (the panel classes) and
		// builds it through Fill. _3DObject is skipped because it is built by hand below.
		foreach (FieldInfo field in typeof(NGUI_Manager).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (field.FieldType.DeclaringType == typeof(NGUI_Manager) && field.FieldType != typeof(NGUI_Manager._3DObject))
				field.SetValue(Manager, Fill(Activator.CreateInstance(field.FieldType), field.Name));
		// Fill leaves every window hidden, so the main buttons are the only window shown at start.
		Manager.mainMenu_MainButtons.Window.SetActive(true);
		Manager.mainMenu_TeamSelection.overText.text = "5";
		Manager.mainMenu_WorldCup_Groupstage.PlaybtnText.text = "Play Next Game";
		Manager.gamePlay_HUD.OverComplete.SetActive(false);
		Manager.gamePlay_HUD.Counter.gameObject.SetActive(false);
		Manager.gamePlay_HUD.run.gameObject.SetActive(false);
		// Part creates these tweens disabled; finishing one calls the matching handler on the
		// manager.
		Manager.mainMenu_TeamSelection.Tween_Team1.onFinished = Manager.MainMenu_TeamSelection_Team1_TweenOver;
		Manager.mainMenu_TeamSelection.Tween_Team2.onFinished = Manager.MainMenu_TeamSelection_Team2_TweenOver;
		Manager.mainMenu_WorldCup_TeamSelection.Tween_Team.onFinished = Manager.MainMenu_WorldCup_TeamSelection_Team_TweenOver;

		// Teams.xml is read from the Resources folder beside the executable; if the file is
		// missing, File.ReadAllText throws and the constructor fails.
		new GameObject("Teams").AddComponent<Teams>().Team_xml =
			new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Teams.xml")));
		GameObject audio = new GameObject("AudioManager");
		audio.AddComponent<AudioManager>().HitSound_1 = Child("HitSound_1", audio).AddComponent<AudioSource>();
		new GameObject("LiveMatchData").AddComponent<LiveMatchData>();
		new GameObject("TeamManager").AddComponent<TeamManager>();
		Manager.worldcup = new GameObject("Worldcup").AddComponent<Worldcup>();
		Manager.customAdmob = new GameObject("CustomAdmob").AddComponent<CustomAdmob>();

		// The pitch: the batsmen at the crease positions that Running resets them to.
		NGUI_Manager._3DObject world = Manager._3dObject = new NGUI_Manager._3DObject();
		world.MainParent = new GameObject("MainParent");
		world.Batsman = Striker = Child("Batsman", world.MainParent, -0.7329214f, -0.008578255f, -1.01978f);
		Striker.AddComponent<Batsman>();
		Striker.AddComponent<Animation>();
		// Each batsman gets a one-second tween, created disabled like every tween from Tween.
		Tween(Striker, 1f);
		NonStriker = Child("NonStriker", world.MainParent, -0.4456943f, 0f, 0.7605025f);
		Tween(NonStriker, 1f);
		world.BatJointParent = Child("BatJointParent", Striker);
		Bat = Child("Bat", world.BatJointParent);
		Bat.AddComponent<Collider>().isTrigger = true;
		Bat.AddComponent<BallThrow>();
		world.BallIndicator = Child("BallIndicator", world.MainParent);
		world.BallIndicator.SetActive(false);
		for (int i = 0; i < 3; i++)
			Stumps[i] = Wicket("Stump" + i, -0.75f + i * 0.05f, 0.4f);
		// Sits at x -0.7, directly over the middle stump.
		Bail = Wicket("Bail", -0.7f, 0.7f);
		// "ball keeper" contacts this object.
		Keeper = Child("WCBall", world.MainParent, -0.7f, 0f, -2f);
		Keeper.AddComponent<Collider>().isTrigger = true;

		// The ball at the release point that throwScript.ResetBall puts it back to, and its shadow.
		world.CricketBall = world.Ball = Ball = new GameObject("CricketBall");
		// The tag lets GameObject.FindGameObjectWithTag("MainBall") reach the ball.
		Ball.tag = "MainBall";
		Ball.transform.position = new Vector3(-9.156383f, 19.76864f, -77.19728f);
		Ball.AddComponent<Rigidbody>();
		// Starts hidden, so Show reports "ball: hidden" until a script enables the renderer.
		Ball.AddComponent<Renderer>().enabled = false;
		Ball.AddComponent<Collider>();
		Ball.AddComponent<throwScript>();
		world.CricketBallDummy = Child("CricketBallDummy", Ball);
		world.ShadowBall = new GameObject("ShadowBall");
		world.ShadowBall.AddComponent<Renderer>().enabled = false;
		world.ShadowBall.AddComponent<ShadowScript>().Target = Ball.transform;

		// The bowler's delivery clip: its release event calls Bowler.TopArm.
		world.Bowler = new GameObject("Bowler");
		world.BallJointParent = Child("BallJointParent", world.Bowler);
		world.Bowler.transform.position = new Vector3(-9f, 0f, -80f);
		world.Bowler.AddComponent<Animation>().AddClip("Take 002", 2.4f, "TopArm", 1.2f);
		Bowler bowler = world.Bowler.AddComponent<Bowler>();
		bowler.Shadowball = world.ShadowBall;
		bowler.throwobjScript = Ball.GetComponent<throwScript>();

		// Nine fielders on a ring around the pitch.
		for (int i = 0; i < 9; i++)
		{
			GameObject fielder = new GameObject("Fielder" + i);
			fielder.AddComponent<Fielder>().id = i;
			// Angle is i·2π/9 at radius 40. Fielder 0 sits at (0, 0, 40); fielder 1, at 40°, sits
			// at about (25.7, 0, 30.6).
			double angle = i * Math.PI * 2 / 9;
			Fielders[i] = Child("TopSphere", fielder, (float)(40 * Math.Sin(angle)), 0f, (float)(40 * Math.Cos(angle)));
			// Show reaches this Animator by this exact name, starting from the TopSphere's parent.
			Child("Filder_Run_Update", fielder).AddComponent<Animator>();
		}

		world.TopCamera = new GameObject("TopCamera");
		world.TopCamera.AddComponent<TopCamera>().Ball = Ball;
		// Starts inactive, so Show reports camera "main" until something activates it.
		world.TopCamera.SetActive(false);
		world.MainCamera = new GameObject("MainCamera");
		world.WhiteCloth_Batsman = new Material();
		world.WhitePart_Batsman = new Material();
		world.WhiteCloth_Fielder = new Material();
		world.WhitePart_Fielder = new Material();
		world.WhiteCap_Fielder = new Material();

		Running running = new GameObject("Running").AddComponent<Running>();
		running.Striker = Striker;
		running.NonStriker = NonStriker;
		// When the striker's tween finishes, Running.StrikeFinish is called.
		Striker.GetComponent<TweenPosition>().onFinished = running.StrikeFinish;

		// Runs one frame before any command is accepted.
		Engine.Frame(FrameTime);
	}

	/// <summary>Runs one command line and returns what it prints.</summary>
	public string Run(string line)
	{
		// Text from the first '#' onward is dropped, and the rest is split on whitespace. A blank
		// or comment-only line therefore returns "". Words after the second are ignored.
		string[] words = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return "";
		string argument = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "click":
				// GetMethod finds only public methods and is invoked with no arguments. A handler
				// that takes parameters throws a TargetParameterCountException, and overloaded
				// names throw an AmbiguousMatchException. A click advances no frame.
				MethodInfo handler = typeof(NGUI_Manager).GetMethod(argument);
				if (handler == null)
					throw new ArgumentException("no handler " + argument);
				handler.Invoke(Manager, null);
				break;
			case "key":
				// Enum.Parse throws on a key name that is not defined. One frame follows so that
				// the scripts see the press.
				Input.Press(Enum.Parse<KeyCode>(argument));
				Engine.Frame(FrameTime);
				break;
			case "wait":
				// The frame count is seconds divided by 0.02 and rounded, so "wait 1" runs 50
				// frames. A zero or negative time runs none. The number is parsed with a dot as
				// the decimal mark whatever the machine's culture.
				for (int n = (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / FrameTime); n > 0; n--)
					Engine.Frame(FrameTime);
				break;
			case "ball":
				// No frame runs after the contact; a following "wait" lets the scripts react.
				Engine.Contact(Ball, argument == "bat" ? Bat : argument == "stumps" ? Stumps[1] : argument == "keeper" ? Keeper
					: throw new ArgumentException("ball bat|stumps|keeper"));
				break;
			case "seed":
				UnityEngine.Random.seed = int.Parse(argument);
				break;
			case "show":
				return Show();
			default:
				// Unknown commands, like bad arguments above, throw rather than print, so the
				// caller must catch them.
				throw new ArgumentException("unknown command " + words[0]);
		}
		// Every command except show prints nothing.
		return "";
	}

	/// <summary>
	/// Each visible window with its visible labels and buttons, then the cameras, the ball and the
	/// players on the field.
	/// </summary>
	public string Show()
	{
		StringBuilder screen = new StringBuilder();
		foreach (GameObject window in windows)
		{
			// This skips windows that are hidden themselves and those under an inactive GamePlay.
			if (!window.activeInHierarchy)
				continue;
			screen.AppendLine("[" + window.name + "]");
			for (int i = 0; i < window.transform.childCount; i++)
			{
				GameObject part = window.transform.GetChild(i).gameObject;
				UILabel label = part.GetComponent<UILabel>();
				// Only direct children are listed. Inactive ones and those carrying a
				// TweenPosition are left out, and a label's text follows a colon.
				if (part.activeSelf && part.GetComponent<TweenPosition>() == null)
					screen.AppendLine("  " + part.name + (label != null ? ": " + label.text : ""));
			}
		}
		NGUI_Manager._3DObject world = Manager._3dObject;
		screen.AppendLine("camera: " + (world.TopCamera.activeSelf ? "top" : "main"));
		screen.AppendLine("ball: " + (Ball.renderer.enabled ? "shown " : "hidden ") + Ball.transform.position
			+ "  shadow: " + (world.ShadowBall.renderer.enabled ? "shown " : "hidden ") + world.ShadowBall.transform.position
			+ "  indicator: " + (world.BallIndicator.activeSelf ? "shown" : "hidden"));
		screen.AppendLine("striker: " + Striker.transform.position + "  non-striker: " + NonStriker.transform.position
			+ "  bail: " + Bail.transform.position);
		for (int i = 0; i < 9; i++)
		{
			// This relies on the layout from the constructor, where TopSphere and
			// Filder_Run_Update are siblings under the fielder.
			Animator animator = Fielders[i].transform.parent.FindChild("Filder_Run_Update").GetComponent<Animator>();
			screen.AppendLine("fielder " + i + ": " + Fielders[i].transform.position
				+ (animator.GetBool("isWalk") ? " walking" : "") + (animator.GetBool("isDotBall") ? " dot ball" : ""));
		}
		screen.AppendLine("ads: banner " + (!AdMobAndroid.bannerCreated ? "none" : AdMobAndroid.bannerHidden ? "hidden" : "shown")
			+ ", interstitial " + (AdMobAndroid.interstitialRequested ? "requested" : "none pending"));
		return screen.ToString();
	}

	/// <summary>
	/// Makes a panel's windows (hidden) under NonGamePlay or GamePlay, then its labels, buttons,
	/// tweens and lists under the window whose name they begin with, else under its first.
	/// </summary>
	object Fill(object panel, string name)
	{
		// Panels whose field name starts with "gamePlay" go under GamePlay and all others under
		// NonGamePlay.
		GameObject root = name.StartsWith("gamePlay") ? Manager.GamePlay : Manager.NonGamePlay;
		List<GameObject> own = new List<GameObject>();
		FieldInfo[] fields = panel.GetType().GetFields();
		// The first pass makes a hidden window for every field ending in "Window". A field named
		// just "Window" takes the panel's name; for example, mainMenu_MainButtons.Window becomes
		// "mainMenu_MainButtons".
		foreach (FieldInfo field in fields)
			if (field.Name.EndsWith("Window"))
			{
				GameObject window = Child(field.Name == "Window" ? name : field.Name, root);
				window.SetActive(false);
				field.SetValue(panel, window);
				own.Add(window);
			}
		windows.AddRange(own);
		foreach (FieldInfo field in fields)
		{
			// The text before the field name's first '_' picks the window. "Tween_Team1" gives
			// "Tween", which matches no window, so it falls back to the first window. A panel with
			// no Window field would make own[0] throw.
			GameObject parent = own.Find(w => w.name.StartsWith(field.Name.Split('_')[0])) ?? own[0];
			if (field.FieldType.IsArray)
			{
				Type type = field.FieldType.GetElementType();
				// Arrays always get 11 elements, named "field[0]" through "field[10]".
				Array items = Array.CreateInstance(type, 11);
				for (int i = 0; i < items.Length; i++)
					items.SetValue(Part(type, field.Name + "[" + i + "]", parent), i);
				field.SetValue(panel, items);
			}
			else if (field.GetValue(panel) == null)
				field.SetValue(panel, Part(field.FieldType, field.Name, parent));
		}
		return panel;
	}

	object Part(Type type, string name, GameObject parent)
	{
		if (type == typeof(GameObject))
			return Child(name, parent);
		if (type == typeof(UILabel))
			return Child(name, parent).AddComponent<UILabel>();
		if (type == typeof(TweenPosition))
			return Tween(Child(name, parent), 0.5f);
		// Any other type is created with its parameterless constructor. Its public fields are then
		// filled recursively, with dotted names ("a.b") and all under the same parent.
		object part = Activator.CreateInstance(type);
		foreach (FieldInfo field in type.GetFields())
			field.SetValue(part, Part(field.FieldType, name + "." + field.Name, parent));
		return part;
	}

	/// <summary>
	/// The coordinates are local; the world position is the parent's position plus these.
	/// </summary>
	static GameObject Child(string name, GameObject parent, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.transform.localPosition = new Vector3(x, y, z);
		return child;
	}

	static TweenPosition Tween(GameObject target, float duration)
	{
		TweenPosition tween = target.AddComponent<TweenPosition>();
		tween.duration = duration;
		// Disabled until a script enables it.
		tween.enabled = false;
		return tween;
	}

	/// <summary>A stump, or the bail: tagged "Stump", held still until a wicket knocks it.</summary>
	GameObject Wicket(string name, float x, float y)
	{
		GameObject wicket = Child(name, Manager._3dObject.MainParent, x, y, -1.3f);
		wicket.tag = "Stump";
		// Kinematic, so the Rigidbody holds the piece still.
		wicket.AddComponent<Rigidbody>().isKinematic = true;
		wicket.AddComponent<Collider>();
		wicket.AddComponent<Stump>();
		return wicket;
	}
}

// The host's part, as the Unity player would do it: builds level 0 and drives frames from typed commands.
// dotnet run --project example [-- WIDTHxHEIGHT] [icons] [clear-prefs]
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs the level as a console session. Arguments set the screen size and the level flags, then
/// level 0 is built and one frame is played. After that, each input line is a command until input
/// ends or the player reports the game ended. Commands feed input, messages or taps into the scene
/// and advance frames, or print the drawn GUI and every object's state.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Start(args);
		string line;
		// The check comes before ReadLine, so no further line is read once the game has ended.
		while (!Player.ended && (line = Console.ReadLine()) != null)
			Run(line);
	}

	// the screen size and options of the command line, level 0 built and its first frame run
	public static void Start(string[] args)
	{
		// Invariant culture makes float.Parse read a dot as the decimal point whatever the
		// machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// An argument starting with a digit is a size: 800x480 gives width 800 and height 480, and
		// the last such argument wins.
		foreach (string[] size in args.Where(a => char.IsDigit(a[0])).Select(a => a.Split('x')))
		{
			Screen.width = int.Parse(size[0]);
			Screen.height = int.Parse(size[1]);
		}
		Player.Register(0, () => Level.Build(args.Contains("icons"), args.Contains("clear-prefs")));
		Player.Load(0);
		Player.Frame();
	}

	public static void Run(string line)
	{
		try
		{
			// Only format and index errors are caught, so tilt 1, which lacks words[2], prints bad
			// arguments and the session goes on.
			Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("bad arguments: " + line);
		}
	}

	static void Run(string[] words)
	{
		switch (words.FirstOrDefault())
		{
			case null:
				break;
			case "frames":
				Frames(words.Length > 1 ? int.Parse(words[1]) : 1);
				break;
			case "tap":
				// Two numeric words tap a screen point; anything else is joined back into a name,
				// so a label with spaces can be tapped.
				if (words.Length == 3 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y))
					Player.Tap(x, y);
				else if (!Player.Tap(string.Join(" ", words.Skip(1))))
				{
					Console.WriteLine("nothing drawn named " + string.Join(" ", words.Skip(1)));
					break;
				}
				Frames(1);
				break;
			case "menu":
				Player.Press(KeyCode.Menu);
				Frames(1);
				break;
			case "tilt":
				// Only sets the accelerometer value; no frame runs until a later command.
				Input.acceleration = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
				break;
			case "touch":
				// The touch sits at the horizontal screen centre, lasts exactly one frame and is
				// then cleared.
				Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(Screen.width / 2f, float.Parse(words[1])),
					deltaPosition = new Vector2(0, float.Parse(words[2])) } };
				Frames(1);
				Input.touches = new Touch[0];
				break;
			case "pause":
			case "resume":
				// ToArray snapshots the list, so a handler that creates objects cannot break the
				// loop.
				foreach (GameObject gameObject in Player.objects.ToArray())
					gameObject.SendMessage("OnApplicationPause", words[0] == "pause");
				break;
			case "enter":
			case "stay":
			case "exit":
			case "hit":
				Collider ring = FindCollider(words[1]), other = FindCollider(words[2]);
				if (!ring || !other)
					break;
				// The command word names the trigger message, so exit becomes OnTriggerExit and
				// goes to the first object only; a hit tells both objects, each with the other's
				// collider.
				if (words[0] == "hit")
				{
					ring.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = other });
					other.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = ring });
				}
				else
					ring.gameObject.SendMessage("OnTrigger" + char.ToUpper(words[0][0]) + words[0].Substring(1), other);
				break;
			case "gui":
				// Newlines in text print as \n, so each element stays on one line.
				foreach (DrawnElement element in Player.elements)
					Console.WriteLine("{0} {1} {2} {3} {4} {5}", element.kind, element.rect.x, element.rect.y, element.rect.width,
						element.rect.height, element.text?.Replace("\n", "\\n"));
				break;
			case "scene":
				Scene();
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Player.ended; i++)
			Player.Frame();
	}

	static Collider FindCollider(string name)
	{
		Collider collider = GameObject.Find(name)?.GetComponent<Collider>();
		if (!collider)
			Console.WriteLine("no collider named " + name);
		return collider;
	}

	static void Scene()
	{
		// Only keys that exist are printed; hand is read as a string, volume and eulaAccept as
		// integers.
		string prefs = PlayerPrefs.HasKey("hand") ? " hand=" + PlayerPrefs.GetString("hand") : "";
		foreach (string key in new[] { "volume", "eulaAccept" }.Where(PlayerPrefs.HasKey))
			prefs += " " + key + "=" + PlayerPrefs.GetInt(key);
		Console.WriteLine("timeScale " + Time.timeScale + " gravity " + Physics.gravity + " prefs" + prefs);
		foreach (GameObject gameObject in Player.objects)
		{
			Transform t = gameObject.transform;
			string line = gameObject.name + " position " + t.position + " rotation " + t.eulerAngles + " scale " + t.localScale;
			// Arms are tried in order, so caustics is matched before the general MonoBehaviour
			// arm, and components with no arm, such as Transform and Collider, add nothing.
			foreach (Component component in gameObject.components)
				line += component switch
				{
					Rigidbody body => " velocity " + body.velocity + " kinematic " + body.isKinematic,
					ParticleEmitter emitter => " emission " + emitter.maxEmission,
					Camera camera => " fieldOfView " + camera.fieldOfView,
					AudioSource source => " volume " + source.volume,
					GUIText text => " text " + text.text,
					caustics projection => " _ShadowTex " + projection.causticsProjector.GetTexture("_ShadowTex")?.name,
					MonoBehaviour script => " " + script.GetType().Name + (script.enabled ? " on" : " off"),
					_ => ""
				};
			Console.WriteLine(line);
		}
	}
}

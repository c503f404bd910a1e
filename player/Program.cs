// The host program: it plays the engine's part for the game's scripts. It builds the scenes of the
// build list as blank placeholders wired as the game's scenes wire them, runs the frames, and turns
// a person's commands, one a line, into loads, waits, taps, drags and contacts.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Player
{
	public static void Main()
	{
		var player = new Player(Console.Out);
		for (string line; (line = Console.ReadLine()) != null;) player.Run(line);
	}

	/// <summary>Starts the game at build index 0, as the engine does, printing to output.</summary>
	public Player(TextWriter output)
	{
		Host.Output = output;
		Host.Build = Build;
		Host.Load(0);
		Host.Frame();
	}

	/// <summary>Carries out one command; each is followed by one frame.</summary>
	public void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try {
			Host.Frame(Command(words));
		} catch (Exception e) when (e is FormatException || e is OverflowException) {
			Host.Print("cannot read: " + line);
		}
	}

	/// <summary>Does the command's own frames and returns the input of the frame that follows it.</summary>
	static Action Command(string[] words)
	{
		switch (words[0]) {
		case "load" when words.Length == 2:
			Host.Load(int.Parse(words[1], CultureInfo.InvariantCulture));
			return null;
		case "wait" when words.Length == 2:
			for (int i = Seconds(words[1]); i > 0; i--) Host.Frame();
			return null;
		case "press" when words.Length == 2:
			return () => GameObject.Find(words[1])?.GetComponent<tk2dButton>()?.Tap();
		case "drag" when words.Length == 4 || words.Length == 5:
			return Drag(GameObject.Find(words[1]), new Vector3(Number(words[2]), Number(words[3])), words.Length == 5 ? Math.Max(1, Seconds(words[4])) : 1);
		case "touch" when words.Length == 3:
			return () => Host.Contact(GameObject.Find(words[1]), GameObject.Find(words[2]));
		case "show" when words.Length == 2:
			Show(words[1]);
			return null;
		default:
			throw new FormatException();
		}
	}

	static float Number(string word) => float.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);

	static int Seconds(string word) => (int)Math.Round(Number(word) * 60);

	/// <summary>Presses on the object where it stands, holds the pointer at the point for some frames, and releases.</summary>
	static Action Drag(GameObject target, Vector3 point, int frames)
	{
		if (target == null) return null;
		Host.Frame(() => {
			Input.mousePosition = target.transform.position;
			target.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
			Input.mousePosition = point;
		});
		for (int i = 0; i < frames; i++) Host.Frame(() => target.SendMessage("OnMouseDrag", null, SendMessageOptions.DontRequireReceiver));
		return () => target.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
	}

	static void Show(string name)
	{
		var target = GameObject.Find(name);
		if (target == null) {
			Host.Print(name + ": not found");
			return;
		}
		var at = target.transform;
		var sprite = target.GetComponent<tk2dSprite>();
		var button = target.GetComponent<tk2dButton>();
		var scripts = target.components.OfType<MonoBehaviour>().Select(s => s.GetType().Name).ToArray();
		Host.Print(string.Format(CultureInfo.InvariantCulture,
			"{0}: position ({1:0.###}, {2:0.###}) scale ({3:0.###}, {4:0.###}) rotation {5:0.###} alpha {6:0.###} sprite {7} order {8} button {9} scripts {10}",
			name, at.position.x, at.position.y, at.localScale.x, at.localScale.y, at.localRotation.eulerAngles.z,
			sprite.color.a, sprite.spriteId, sprite.SortingOrder, button == null ? "absent" : button.enabled ? "enabled" : "disabled",
			scripts.Length == 0 ? "none" : string.Join(", ", scripts)));
	}

	/// <summary>Builds scene n of the build list: its scene script's object, and the wiring the scripts rely on.</summary>
	static GameObject Build(int n)
	{
		switch (n) {
		case 0:
			GameObject.Find("rating_button").GetComponent<tk2dButton>().messageName = "Rateus_buttonAction";
			return Scene<main_menu>();
		case 1:
			return Scene<selection>();
		case 2:
			Carry<CollisionScript>("cutter", "brush", "tweezer");
			return Scene<level1_scene>();
		case 3:
			Carry<CollisionScript>("cutter", "tweezer", "spray");
			Tag("insect", "insect1", "insect2", "insect3", "insect4", "insect5");
			return Scene<level1_scene2>();
		case 4:
			Carry<CollisionScript>("broom", "hammer");
			return Scene<level2_scene>();
		case 5:
			Carry<CollisionScript>("collider1", "collider2", "collider3");
			Carry<Drag>(Tag("animal", "cock1", "cock2", "hen1", "hen2"));
			Tag("EGGS", "egg1", "egg2", "egg3", "egg4", "egg5");
			Tag("NESTS", "nest1", "nest2", "nest3", "nest4", "nest5", "nest6");
			return Scene<level2_scene2>();
		default:
			return null;
		}
	}

	static GameObject Scene<T>() where T : MonoBehaviour, new()
	{
		var scene = GameObject.Find(typeof(T).Name);
		scene.AddComponent<T>();
		return scene;
	}

	static void Carry<T>(params string[] names) where T : MonoBehaviour, new()
	{
		foreach (var name in names) GameObject.Find(name).AddComponent<T>();
	}

	static string[] Tag(string tag, params string[] names)
	{
		foreach (var name in names) GameObject.Find(name).tag = tag;
		return names;
	}
}

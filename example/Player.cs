// The player: starts the game in the engine stand-in and takes typed commands, one a line, in place
// of taps, keys and collisions. Debug output, sounds, opened addresses and ads print as they happen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	/// <summary>
	/// Runs until standard input ends or a quit command sets Engine.QuitRequested; the flag is
	/// checked before each read, so nothing after quit is read.
	/// </summary>
	public static void Main()
	{
		string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CarGarage");
		Directory.CreateDirectory(dir);
		Start(Path.Combine(dir, "PlayerPrefs.txt"));
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) Execute(line);
	}

	// The prefs file keeps progress between runs; none keeps it in memory.
	public static void Start(string prefsFile)
	{
		// Reset comes first because it also loads empty prefs and clears the scene table; loading
		// the file or registering scenes before it would be undone.
		Engine.Reset();
		PlayerPrefs.Load(prefsFile);
		Scenes.Register();
		// LoadScene looks the name up in the table that Register fills, so an unregistered name
		// would throw here.
		Engine.LoadScene("Splash");
	}

	public static void Execute(string line)
	{
		// Anything after # is a comment, and repeated spaces give no empty words: "wait 2  #
		// pause" becomes [wait, 2], and a blank or comment-only line becomes an empty array.
		string[] w = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.Length == 0 ? "" : w[0])
			{
				case "": return;
				// wait steps the frames itself (wait 1 runs 20 frames of 0.05 s) and returns, as
				// do show and quit, which run no frame; the commands that break out of the switch
				// run one frame below.
				case "wait": Engine.Advance(Number(w[1])); return;
				case "show": Show(); return;
				case "quit": Engine.QuitRequested = true; return;
				// An unknown key name or a missing word throws and is reported by the catch below,
				// and no frame runs.
				case "key": Input.PressKey(Enum.Parse<KeyCode>(w[1])); break;
				case "call": Call(w[1].Split('.'), w.Skip(2).ToArray()); break;
				case "enter":
				case "exit": Engine.Trigger(Find(w[1]), Find(w[2]), w[0] == "enter"); break;
				case "touch":
					// Numbers are read in x y pairs; a lone trailing number is dropped, and plain
					// touch sets no touches: touch 1 2 3 gives one touch at (1, 2).
					Input.SetTouches(Enumerable.Range(0, (w.Length - 1) / 2).Select(i => new Vector2(Number(w[1 + 2 * i]), Number(w[2 + 2 * i]))).ToArray());
					break;
				default: Console.WriteLine("? commands: wait S, key Escape, call Component.Method [arg], enter A B, exit A B, touch [x y [x y]], show, quit"); return;
			}
			Engine.Step();
		}
		catch (Exception e)
		{
			// Parse, lookup and engine errors are printed after ?, and the loop goes on with the
			// next line.
			Console.WriteLine("? " + e.Message);
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static GameObject Find(string name)
	{
		GameObject o = Engine.Find(name);
		if (o == null) throw new ArgumentException("no object named " + name);
		return o;
	}

	// What a UI button's OnClick does: that public method on the active component of that type, or the static one.
	static void Call(string[] target, string[] args)
	{
		// The type is looked up by its full name in the assembly that holds GameController.
		Type type = typeof(GameController).Assembly.GetType(target[0]) ?? throw new ArgumentException("no component " + target[0]);
		// Takes the first public method, inherited ones included, with that name and that many
		// parameters; overloads are told apart only by their count.
		MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == target[1] && m.GetParameters().Length == args.Length)
			?? throw new ArgumentException("no method " + target[1] + " with " + args.Length + " argument(s)");
		// A static method runs without an instance; otherwise the first active component of that
		// type is used.
		object on = method.IsStatic ? null : UnityEngine.Object.FindObjectOfType(type) ?? throw new ArgumentException("no active " + target[0]);
		// An Action<bool> parameter gets a callback that prints the value it receives; every other
		// parameter is converted from its word, so "3" becomes 3 for an int.
		object[] values = method.GetParameters().Select((p, i) => p.ParameterType == typeof(Action<bool>)
			? (object)new Action<bool>(played => Engine.Print("[callback] " + played))
			: Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		// An exception thrown inside the method is logged and the frame still runs; conversion or
		// lookup errors reach Execute's catch instead.
		try { method.Invoke(on, values); }
		catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
	}

	public static void Show()
	{
		Console.WriteLine("scene " + Engine.ActiveScene + ", " + Time.time.ToString("F1", CultureInfo.InvariantCulture) + " s" + (Time.timeScale == 0 ? ", time stopped" : ""));
		// Only root objects start a walk; children are printed indented under their parent.
		foreach (GameObject o in Engine.Live()) if (o.transform.parent == null) Show(o, "");
	}

	static void Show(GameObject o, string indent)
	{
		// An inactive object is left out together with all its children.
		if (!o.activeSelf) return;
		Console.WriteLine(indent + o.name + Describe(o));
		for (int i = 0; i < o.transform.childCount; i++) Show(o.transform.GetChild(i).gameObject, indent + "  ");
	}

	static string Describe(GameObject o)
	{
		List<string> s = new List<string>();
		// Only what differs from a plain object is listed, for example "Level2: button".
		if (o.tag != "Untagged") s.Add("tag " + o.tag);
		Text text = o.GetComponent<Text>();
		if (text != null) s.Add("\"" + text.text + "\"");
		Image image = o.GetComponent<Image>();
		if (image != null) s.Add((image.enabled ? "" : "hidden, ") + "fill " + image.fillAmount.ToString("F2", CultureInfo.InvariantCulture));
		Button button = o.GetComponent<Button>();
		if (button != null) s.Add(button.interactable ? "button" : "button, locked");
		Camera camera = o.GetComponent<Camera>();
		if (camera != null) s.Add((camera.enabled ? "camera" : "camera off") + (camera.orthographic ? ", size " + camera.orthographicSize.ToString("F1", CultureInfo.InvariantCulture) + ", rotation " + o.transform.rotation : ""));
		Light light = o.GetComponent<Light>();
		if (light != null) s.Add("light " + light.color);
		MeshRenderer mesh = o.GetComponent<MeshRenderer>();
		if (mesh != null) s.Add((mesh.enabled ? "" : "hidden, ") + mesh.material + " " + mesh.material.color);
		AudioSource audio = o.GetComponent<AudioSource>();
		if (audio != null && !audio.enabled) s.Add("audio off");
		Animator animator = o.GetComponent<Animator>();
		if (animator != null) s.Add("animator " + animator.runtimeAnimatorController + ", Anim " + animator.GetFloat("Anim"));
		// Position shows only when x or z is not zero, so a spot at (3, 0, 2) is listed but an
		// object at (0, 8, 0) is not.
		if (o.transform.position.x != 0 || o.transform.position.z != 0) s.Add("at " + o.transform.position);
		return s.Count == 0 ? "" : ": " + string.Join(", ", s);
	}
}

// The example host: plays Unity's part for the game's scripts. It builds each scene in code as its
// scene file would hold it, runs frames, and takes typed touches, clicks and collisions, one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

const string usage = "usage: load <scene name or index> | touch <x> <y> <phase> | click <x> <y> | hit <name> | wait <seconds>";
Host host = new Host();
if (!host.Load(args.Length > 0 ? string.Join(" ", args) : "0")) {
	Console.WriteLine("scenes: " + string.Join(", ", Host.Scenes));
	return 1;
}
Console.Write(host.Show());
for (string line; (line = Console.ReadLine()) != null;) {
	if (line.Trim().Length > 0)
		Console.Write(host.Run(line) ? host.Show() : usage + "\n");
}
return 0;

/// <summary>
/// Loads the game's scenes and runs their frames as Unity would: Awake and Start on a load; Update
/// then OnGUI each frame, followed by any scene load that a script asked for.
/// </summary>
public class Host {
	/// <summary>The build list: the index of each scene for Application.LoadLevel(int) and loadedLevel.</summary>
	public static readonly string[] Scenes = { "Main Menu", "levelmenu", "level1", "level2", "level3", "level4", "level5",
		"level6", "level7", "level8", "level9", "level10", "freedrive" };
	const float frameStep = 0.02f;

	/// <summary>The car of a level scene, which gets the collisions; null in the menus.</summary>
	public GameObject car;

	public Host() {
		Screen.width = 1280;
		Screen.height = 720;
		Time.unscaledDeltaTime = frameStep;
	}

	public string Scene { get { return Scenes[Application.loadedLevel]; } }

	/// <summary>Runs one typed command; false when it is unknown or a number is bad.</summary>
	public bool Run(string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0;
		bool point = word.Length >= 3 && Number(word[1], out x) && Number(word[2], out y);
		if (word[0] == "load" && word.Length > 1)
			return Load(line.Trim().Substring(4).Trim());
		if (word[0] == "touch" && word.Length == 4 && point && Enum.GetNames<TouchPhase>().Contains(word[3]))
			TouchAt(x, y, Enum.Parse<TouchPhase>(word[3]));
		else if (word[0] == "click" && word.Length == 3 && point)
			ClickAt(x, y);
		else if (word[0] == "hit" && word.Length == 2 && car != null)
			Hit(word[1]);
		else if (word[0] == "wait" && word.Length == 2 && Number(word[1], out x) && x >= 0)
			Wait(x);
		else
			return false;
		return true;
	}

	static bool Number(string text, out float value) {
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && float.IsFinite(value);
	}

	/// <summary>Drops the old scene's objects, builds the named (or numbered) scene, then sends Awake and Start.</summary>
	public bool Load(string scene) {
		int index;
		if (!int.TryParse(scene, NumberStyles.None, CultureInfo.InvariantCulture, out index))
			index = Array.IndexOf(Scenes, scene);
		if (index < 0 || index >= Scenes.Length)
			return false;
		GameObject.scene.Clear();
		GUI.drawn.Clear();
		car = null;
		Application.loadedLevel = index;
		Build(Scenes[index]);
		Send("Awake");
		Send("Start");
		Console.WriteLine("scene loaded: " + Scene);
		return true;
	}

	void Build(string scene) {
		if (scene == "Main Menu") {
			new GameObject("Cube").AddComponent<kupdondurme>();
		} else if (scene == "levelmenu") {
			for (int i = 1; i <= 10; i++)
				Button("level" + i.ToString("00"), "level" + i.ToString("00"), i == 1 ? "level01" : "locked", 0.5f, 0.5f, new Rect());
			Button("exitlevelmenu", "exitlevelmenu", "exit", 0.5f, 0.5f, new Rect());
		} else {
			new GameObject("direksiyon");
			for (int i = 1; i <= 3; i++)
				new GameObject("cam" + i).AddComponent<Camera>();
			Button("cameradegistir", "camera", "cameradegistir", 1, 1, new Rect(-110, -110, 100, 100));
			Button("pause", "pause", "pause", 0, 1, new Rect(10, -110, 100, 100));
			Button("vites", "vitesjs", "vites", 1, 0, new Rect(-110, 10, 100, 100));
			car = new GameObject("car");
			car.AddComponent<AudioSource>();
			car.AddComponent<jCar>();
			string controller = scene == "freedrive" ? "crashfreedrive" : scene == "level1" ? "crash" : "crash" + scene.Substring(5);
			Wire(car.AddComponent(typeof(jCar).Assembly.GetType(controller)));
		}
	}

	/// <summary>A GUITexture object carrying a script, at a viewport position.</summary>
	static void Button(string name, string script, string texture, float x, float y, Rect pixelInset) {
		GameObject button = new GameObject(name);
		button.transform.position = new Vector3(x, y, 0);
		GUITexture guiTexture = button.AddComponent<GUITexture>();
		guiTexture.texture = new Texture2D { name = texture };
		guiTexture.pixelInset = pixelInset;
		Wire(button.AddComponent(typeof(jCar).Assembly.GetType(script)));
	}

	/// <summary>Fills the script's public fields as its scene file would: placeholder art and sound named after
	/// the field, the object's own GUITexture, and the scene's objects and cameras of the field's name.</summary>
	static void Wire(Component script) {
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			object value = null;
			if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Texture2D))
				value = new Texture2D { name = field.Name };
			else if (field.FieldType == typeof(AudioClip))
				value = new AudioClip { name = field.Name };
			else if (field.FieldType == typeof(GUIStyle))
				value = new GUIStyle();
			else if (field.FieldType == typeof(GUITexture))
				value = script.guiTexture;
			else if (field.FieldType == typeof(GameObject))
				value = GameObject.Find(field.Name);
			else if (field.FieldType == typeof(Camera))
				value = GameObject.Find(field.Name).GetComponent<Camera>();
			if (value != null)
				field.SetValue(script, value);
		}
	}

	/// <summary>One frame with one touch (screen pixels, origin bottom-left).</summary>
	public void TouchAt(float x, float y, TouchPhase phase) {
		Frame(new[] { new Touch { phase = phase, position = new Vector2(x, y) } }, null);
	}

	/// <summary>One frame with a GUI click (pixels, origin top-left).</summary>
	public void ClickAt(float x, float y) {
		Frame(new Touch[0], new Vector2(x, y));
	}

	/// <summary>The car's scripts collide with the scene's object of that name (made if missing), then one frame.</summary>
	public void Hit(string name) {
		car.SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find(name) ?? new GameObject(name) });
		Wait(frameStep);
	}

	public void Wait(float seconds) {
		for (int i = (int)Math.Round(seconds / frameStep); i > 0; i--)
			Frame(new Touch[0], null);
	}

	void Frame(Touch[] touches, Vector2? click) {
		Input.touches = touches;
		GUI.click = click;
		Send("Update");
		GUI.drawn.Clear();
		Send("OnGUI");
		string next = Application.levelToLoad;
		Application.levelToLoad = null;
		if (next != null)
			Load(next);
	}

	/// <summary>Sends the message to every active object of the scene.</summary>
	static void Send(string message) {
		foreach (GameObject g in GameObject.scene.Where(g => g.active).ToList())
			g.SendMessage(message);
	}

	/// <summary>What a player would see now.</summary>
	public string Show() {
		StringBuilder s = new StringBuilder("scene: " + Scene + "\n");
		foreach (var drawn in GUI.drawn)
			s.Append("  gui " + drawn.Key + " " + drawn.Value + "\n");
		foreach (GameObject g in GameObject.scene) {
			if (g.guiTexture != null)
				s.Append("  " + g.name + ": " + g.guiTexture.texture.name + " " + g.guiTexture.GetScreenRect() + "\n");
			if (g.GetComponent<Camera>() != null && g.GetComponent<Camera>().enabled)
				s.Append("  camera: " + g.name + "\n");
			if (g.GetComponent<kupdondurme>() != null)
				s.Append("  cube angle: " + g.transform.eulerAngles.y.ToString("0.#", CultureInfo.InvariantCulture) + "\n");
			if (g.name == "direksiyon")
				s.Append("  steering wheel: " + (g.active ? "shown" : "hidden") + "\n");
		}
		if (car != null)
			s.Append("  gear: " + (jCar.geri ? "reverse" : "forward") + "\n");
		return s.Append("  timeScale: " + Time.timeScale.ToString(CultureInfo.InvariantCulture) + "\n").ToString();
	}
}

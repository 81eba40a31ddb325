// The engine's part, as the player meets it: a person's typed lines played on the stand-in engine,
// and the screen shown as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Play
{
	/// <summary>
	/// How many of Engine.sounds and Engine.external_calls the screen has printed; each screen
	/// prints only those added since, so every sound or call shows once.
	/// </summary>
	static int calls_shown, sounds_shown;
	/// <summary>
	/// The state to compare against: taken at the start of each line, and again right after a scene
	/// is built, so a line that loads a scene is compared with the new scene.
	/// </summary>
	static Dictionary<GameObject, string[]> before;
	static List<string> changes = new List<string>();
	/// <summary>
	/// Whole names only. These get a seen line on every screen, and they and all under them are
	/// kept out of the change lines; nav_arrow_\d takes one digit.
	/// </summary>
	const string shown_balls = @"^(player_ball|shadow_ball|double_ball|display_ball|nav_arrow_\d|pointer|level_end_ring\(Clone\)|.*remains.*\(Clone\))$";

	// the build list, then the first scene, as Unity starts the game
	public static void start()
	{
		Engine.reset();
		calls_shown = sounds_shown = 0;
		changes.Clear();
		Scenes.register();
		for (int i = 0; i < Engine.levels.Count; i++)
		{
			// Copied out first: a lambda reading Engine.levels[i] when called would find itself
			// there, and i would by then equal the count.
			Action make = Engine.levels[i].Value;
			Engine.levels[i] = new KeyValuePair<string, Action>(Engine.levels[i].Key, () => { make(); before = states(); });
		}
		Engine.load(0);
	}

	// a typed line played, and what it changed in the scene kept for the screen (when it loaded a scene: what
	// changed there since it was built)
	public static string line(string text)
	{
		// If act loads a scene, the wrapped builder replaces this with the new scene's state
		// before after is taken.
		before = states();
		string answer = act(text);
		Dictionary<GameObject, string[]> after = states();
		// Only the last line's changes are kept, and every screen prints them until the next line.
		changes = new List<string>();
		count("appeared", after.Keys.Where(go => !before.ContainsKey(go)));
		count("gone", before.Keys.Where(go => !after.ContainsKey(go)));
		// A kept object's arrays have the same slots in the same order, so slot i compares like
		// with like.
		foreach (KeyValuePair<GameObject, string[]> now in after)
			if (before.ContainsKey(now.Key))
				for (int i = 0; i < now.Value.Length; i++) if (now.Value[i] != before[now.Key][i]) changes.Add(now.Value[i]);
		return answer;
	}

	// click TEXT | click X Y | hold KEYS SECONDS | tilt X Y | wait SECONDS
	static string act(string text)
	{
		string[] word = text.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return "";
		// Split on single spaces: two spaces between numbers leave an empty entry and the numeric
		// forms no longer match.
		string[] rest = word.Length > 1 ? word[1].Split(' ') : new string[0];
		float x, y;
		// Tried before click TEXT, so a label that reads as two numbers is taken as a point.
		if (word[0] == "click" && rest.Length == 2 && number(rest[0], out x) && number(rest[1], out y))
			return release(x, y);
		if (word[0] == "click" && word.Length > 1) return click(label(word[1]));
		if (word[0] == "hold" && rest.Length == 2 && number(rest[1], out x))
		{
			foreach (string key in rest[0].Split('+')) Input.keys.Add(key);
			// At least one engine step, so a key held for 0 seconds is still seen once.
			Engine.run(Math.Max(Engine.step, x));
			// Keys are let go after the line; a tilt stays until the next tilt.
			Input.keys.Clear();
			return settle();
		}
		if (word[0] == "tilt" && rest.Length == 2 && number(rest[0], out x) && number(rest[1], out y))
		{
			Input.acceleration = new Vector3(x, y, 0);
			return settle();
		}
		if (word[0] == "wait" && rest.Length == 1 && number(rest[0], out x))
		{
			Engine.run(x);
			return settle();
		}
		return "say: click TEXT, click X Y, hold KEYS SECONDS (keys joined by +), tilt X Y or wait SECONDS";
	}

	// one more frame, so that the screen shows what the last one changed
	static string settle()
	{
		if (!Engine.quit) Engine.frame();
		return "";
	}

	/// <summary>
	/// Invariant culture, so "0.5" reads the same whatever the machine's decimal mark.
	/// </summary>
	static bool number(string text, out float value) { return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value); }

	// a text as the screen prints it and click takes it: its whitespace run together into one space
	static string label(string text) { return Regex.Replace(text, @"\s+", " ").Trim(); }

	// the mouse released on the GUI control that shows the text or texture, or over the 3D object of that name
	static string click(string what)
	{
		List<Draw> shown = Engine.screen();
		// A button wins over another control with the same text; among equals, the first drawn.
		Draw control = shown.Find(d => d.kind == "button" && label(d.text) == what) ?? shown.Find(d => label(d.text) == what);
		if (control != null) return release(control.rect.x + control.rect.width / 2, control.rect.y + control.rect.height / 2);
		GameObject target = null;
		// No break: with several objects of that name, the last live one is clicked.
		foreach (GameObject go in Engine.live) if (go.name == what) target = go;
		if (target == null) return "nothing shows " + what;
		Camera eye = Camera.main;
		// With no main camera the point stays zero, and a z of 0 reports not in view.
		Vector3 at = eye ? eye.world_to_screen(target.transform.position) : new Vector3();
		if (at.z <= 0 || at.x < 0 || at.y < 0 || at.x >= Screen.width || at.y >= Screen.height) return what + " is not in view";
		// The camera counts y from the bottom, release from the top: height 600 and y 100 give
		// 500.
		return release(at.x, Screen.height - at.y);
	}

	// the mouse released at a point of the screen (origin top left), and the game run on a little
	static string release(float x, float y)
	{
		Engine.click(x, y);
		Engine.run(0.1f);
		return "";
	}

	public static string screen()
	{
		StringBuilder s = new StringBuilder();
		s.AppendFormat(CultureInfo.InvariantCulture, "== {0}, {1:0.00} s ==\n", Engine.levels[Application.loadedLevel].Key, Time.time);
		foreach (Draw d in Engine.screen()) s.Append(d.kind).Append(" \"").Append(label(d.text)).Append("\" ").Append(d.rect).Append('\n');
		foreach (GameObject go in Engine.live)
		{
			TextMesh mesh = go.GetComponent(typeof(TextMesh)) as TextMesh;
			GUIText gui = go.GetComponent(typeof(GUIText)) as GUIText;
			string text = mesh ? mesh.text : gui ? gui.text : "";
			if (text.Trim() != "") s.Append("text ").Append(go.transform.parent != null ? go.transform.parent.name : go.name).Append(": ").Append(label(text)).Append('\n');
			Renderer seen = go.renderer;
			if (seen && seen.enabled && Regex.IsMatch(go.name, shown_balls))
				s.Append("seen ").Append(go.name).Append(' ').Append(look(go)).Append(go.transform.position).Append('\n');
		}
		foreach (string change in changes) s.Append(change).Append('\n');
		if (!Screen.showCursor) s.Append("cursor hidden\n");
		// Each loop leaves its counter at the list's end, so the next screen starts after what
		// this one printed.
		for (; sounds_shown < Engine.sounds.Count; sounds_shown++) s.Append("sound ").Append(Engine.sounds[sounds_shown]).Append('\n');
		for (; calls_shown < Engine.external_calls.Count; calls_shown++) s.Append("kongregate ").Append(Engine.external_calls[calls_shown]).Append('\n');
		if (Engine.quit) s.Append("== the game has quit ==\n");
		return s.ToString();
	}

	// what the screen can tell of each object that has no seen line, nor a parent with one: a line for each thing,
	// as it would be printed when it changes
	static Dictionary<GameObject, string[]> states()
	{
		Dictionary<GameObject, string[]> all = new Dictionary<GameObject, string[]>();
		foreach (GameObject go in Engine.live)
		{
			Transform up = go.transform;
			while (up != null && !Regex.IsMatch(up.gameObject.name, shown_balls)) up = up.parent;
			if (up != null) continue;
			Renderer shown = go.renderer;
			Light light = go.GetComponent(typeof(Light)) as Light;
			Projector projector = go.GetComponent(typeof(Projector)) as Projector;
			ParticleEmitter particles = go.GetComponent(typeof(ParticleEmitter)) as ParticleEmitter;
			AudioSource sound = go.GetComponent(typeof(AudioSource)) as AudioSource;
			// Six slots in fixed order; a missing component leaves "", so arrays line up by index.
			all[go] = new string[] {
				"moved " + go.name + " " + go.transform.position + ", rotation " + go.transform.eulerAngles,
				shown ? (shown.enabled ? "shown " : "hidden ") + go.name : "",
				light ? string.Format(CultureInfo.InvariantCulture, "light {0}: intensity {1:0.00}", go.name, light.intensity) : "",
				projector ? string.Format(CultureInfo.InvariantCulture, "projector {0}: field of view {1:0.0}", go.name, projector.fieldOfView) : "",
				particles ? "particles " + go.name + (particles.emit ? ": emitting" : ": stopped") : "",
				sound ? string.Format(CultureInfo.InvariantCulture, "audio {0}: volume {1:0.00}", go.name, sound.volume) : "" };
		}
		return all;
	}

	// the objects that appeared or went, one line for the clones of a name, their children with them
	static void count(string what, IEnumerable<GameObject> those)
	{
		List<GameObject> all = those.ToList();
		// An object whose parent is in the same set goes with its parent; three clones of a name
		// give one line counting 3.
		foreach (IGrouping<string, GameObject> same in all.Where(go => go.transform.parent == null || !all.Contains(go.transform.parent.gameObject)).GroupBy(go => go.name))
			changes.Add(what + " " + same.Count() + " " + same.Key);
	}

	// the material and mesh that a ball shows, its own or its core's
	static string look(GameObject go)
	{
		// The first child with a MeshFilter gives its material and mesh instead of the ball's own.
		string material = go.renderer.material ? go.renderer.material.name + " " : "";
		foreach (Transform child in go.transform.children)
		{
			MeshFilter core = child.GetComponent<MeshFilter>();
			if (core) return (child.renderer.material ? child.renderer.material.name + " " : "") + (core.mesh ? core.mesh.name + " " : "");
		}
		return material;
	}
}

// The engine's part, as the player meets it: a person's typed lines played on the stand-in engine,
// and the screen shown as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Play
{
	static int calls_shown, sounds_shown;

	// the build list, then the first scene, as Unity starts the game
	public static void start()
	{
		Engine.reset();
		calls_shown = sounds_shown = 0;
		Scenes.register();
		Engine.load(0);
	}

	// click TEXT | hold KEYS SECONDS | tilt X Y | wait SECONDS
	public static string line(string text)
	{
		string[] word = text.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return "";
		string[] rest = word.Length > 1 ? word[1].Split(' ') : new string[0];
		if (word[0] == "click" && word.Length > 1) return click(word[1]);
		if (word[0] == "hold" && rest.Length == 2)
		{
			foreach (string key in rest[0].Split('+')) Input.keys.Add(key);
			Engine.run(Math.Max(Engine.step, number(rest[1])));
			Input.keys.Clear();
			return settle();
		}
		if (word[0] == "tilt" && rest.Length == 2)
		{
			Input.acceleration = new Vector3(number(rest[0]), number(rest[1]), 0);
			return settle();
		}
		if (word[0] == "wait" && rest.Length == 1)
		{
			Engine.run(number(rest[0]));
			return settle();
		}
		return "say: click TEXT, hold KEYS SECONDS (keys joined by +), tilt X Y or wait SECONDS";
	}

	// one more frame, so that the screen shows what the last one changed (the menu draws at every other frame)
	static string settle()
	{
		if (!Engine.quit) Engine.frame();
		return "";
	}

	static float number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	// the mouse released on the GUI control that shows the text or texture, or over the 3D object of that name
	static string click(string what)
	{
		List<Draw> shown = Engine.screen();
		Draw control = shown.Find(d => d.kind == "button" && d.text == what) ?? shown.Find(d => d.text == what);
		if (control != null)
			Engine.click(control.rect.x + control.rect.width / 2, control.rect.y + control.rect.height / 2);
		else
		{
			GameObject target = null;
			foreach (GameObject go in Engine.live) if (go.name == what) target = go;
			if (target == null) return "nothing shows " + what;
			Camera eye = Camera.main;
			Vector3 at = eye ? eye.world_to_screen(target.transform.position) : new Vector3();
			if (at.z <= 0 || at.x < 0 || at.y < 0 || at.x >= Screen.width || at.y >= Screen.height) return what + " is not in view";
			Engine.click(at.x, Screen.height - at.y);
		}
		Engine.run(0.1f);
		return "";
	}

	public static string screen()
	{
		StringBuilder s = new StringBuilder();
		s.AppendFormat(CultureInfo.InvariantCulture, "== {0}, {1:0.00} s ==\n", Engine.levels[Application.loadedLevel].Key, Time.time);
		foreach (Draw d in Engine.screen()) s.Append(d).Append('\n');
		foreach (GameObject go in Engine.live)
		{
			TextMesh mesh = go.GetComponent(typeof(TextMesh)) as TextMesh;
			GUIText gui = go.GetComponent(typeof(GUIText)) as GUIText;
			string text = mesh ? mesh.text : gui ? gui.text : "";
			if (text.Trim() != "") s.Append("text ").Append(go.transform.parent != null ? go.transform.parent.name : go.name).Append(": ").Append(Regex.Replace(text, @"\s+", " ").Trim()).Append('\n');
			Renderer seen = go.renderer;
			if (seen && seen.enabled && Regex.IsMatch(go.name, @"^(player_ball|shadow_ball|double_ball|display_ball|nav_arrow_\d|pointer|level_end_ring\(Clone\)|.*remains.*\(Clone\))$"))
				s.Append("seen ").Append(go.name).Append(' ').Append(look(go)).Append(go.transform.position).Append('\n');
		}
		for (; sounds_shown < Engine.sounds.Count; sounds_shown++) s.Append("sound ").Append(Engine.sounds[sounds_shown]).Append('\n');
		for (; calls_shown < Engine.external_calls.Count; calls_shown++) s.Append("kongregate ").Append(Engine.external_calls[calls_shown]).Append('\n');
		if (Engine.quit) s.Append("== the game has quit ==\n");
		return s.ToString();
	}

	// the material and mesh that a ball shows, its own or its core's
	static string look(GameObject go)
	{
		string material = go.renderer.material ? go.renderer.material.name + " " : "";
		foreach (Transform child in go.transform.children)
		{
			MeshFilter core = child.GetComponent<MeshFilter>();
			if (core) return (child.renderer.material ? child.renderer.material.name + " " : "") + (core.mesh ? core.mesh.name + " " : "");
		}
		return material;
	}
}

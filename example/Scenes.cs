// The game's scenes, as Unity would load them from the scene files (which are not written): which scripts sit on
// which objects, with which tags, colliders and field values, and the prefabs that the scripts copy.
// Missing art (textures, materials, meshes, fonts, clips) is a blank placeholder named after its field.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The order matters: level() takes a level's position here as its index, sends its exit to the
	/// next entry, and treats entries 1 to 14 as chapter 1 and 15 onward as chapter 2; level_216,
	/// at 30, leads to level_credits.
	/// </summary>
	public static readonly string[] build = {
		"main_menu",
		"level_101", "level_102b", "level_111", "level_104", "level_106", "level_107", "level_108", "level_107b",
		"level_109", "level_113", "level_110", "level_114", "level_115", "level_112",
		"level_202", "level_203", "level_201", "level_205", "level_204", "level_206", "level_208", "level_210",
		"level_207", "level_209", "level_212", "level_215", "level_211", "level_214", "level_213", "level_216",
		"level_credits", "level_quit" };

	/// <summary>
	/// ball() walks these two lists to fill a ball script's fields ball_trail_&lt;colour&gt; and
	/// player_ball_remains_&lt;core&gt; by name; a script without such a field is passed over by
	/// set().
	/// </summary>
	static readonly string[] colors = { "red", "gold", "green", "cyan", "violet", "silver" };
	static readonly string[] cores = { "iso", "pyramid", "cube", "cross", "star", "sphere" };

	/// <summary>
	/// Clearing first keeps a second call from adding each scene twice; each entry pairs a scene
	/// name with an action that builds that scene only when invoked, so Engine.levels lists the
	/// scenes in the order of build.
	/// </summary>
	public static void register()
	{
		Engine.levels.Clear();
		foreach (string name in build)
		{
			string scene = name;
			Engine.levels.Add(new KeyValuePair<string, Action>(scene, () => make(scene)));
		}
	}

	/// <summary>
	/// level_quit matches none of the branches and builds nothing, so its scene stays empty.
	/// </summary>
	static void make(string name)
	{
		if (name == "main_menu") main_menu();
		else if (name == "level_credits") credits();
		else if (name != "level_quit") level(name);
	}

	// the main menu: the GUI menu, the music, Kongregate's API, and the 3D menu of the web version
	static void main_menu()
	{
		// The MainCamera tag is what Camera.main searches for, so this camera is the one it
		// returns in the menu.
		GameObject eye = thing("Main Camera", 0, 0, "MainCamera");
		eye.AddComponent<Camera>();
		camera_menu camera = add<camera_menu>(eye);
		// 90 is the same yaw as the main board set up below.
		camera.rotation_target_back = 90;

		GameObject shell = visible("display_ball", 6, -3, "ball_shell");
		// The core is a child of the shell at the same spot, and its MeshFilter becomes
		// ball_core_display.
		GameObject core = visible("display_ball_core", 6, -3, parent: shell.transform);
		GameObject gui = thing("main_menu_gui");
		gui.AddComponent<AudioSource>();
		main_menu_gui menu = add<main_menu_gui>(gui);
		menu.ball_core_display = core.AddComponent<MeshFilter>();
		menu.ball_with_shell = shell;
		menu.the_camera = (Camera)eye.GetComponent(typeof(Camera));
		menu.ball_core_prefab = visible("ball_core_prefab", prefab: true);
		menu.ball_shell_prefab = visible("ball_shell_prefab", prefab: true);
		// Each texture array holds count blanks named after the field, as level_view_0 to
		// level_view_29 here.
		menu.level_view = textures("level_view", 30);
		menu.achievement_view = textures("achievement_view", 12);
		menu.star_textures = textures("star_textures", 4);
		menu.single_fragment_texture = textures("single_fragment_texture", 6);
		menu.fonts = new Font[6];
		// Six blank fonts, font_0 to font_5.
		for (int i = 0; i < 6; i++) menu.fonts[i] = new Font { name = "font_" + i };

		GameObject music = thing("music");
		music.AddComponent<AudioSource>();
		sound_source songs = add<sound_source>(music);
		// "audio_0" + i gives audio_01 to audio_08, each set to a 60-second clip named song_01 to
		// song_08; a name that sound_source lacks is skipped by set().
		for (int i = 1; i <= 8; i++) set(songs, "audio_0" + i, new AudioClip { name = "song_0" + i, length = 60 });
		songs.the_audiosource = (AudioSource)music.GetComponent(typeof(AudioSource));
		add<sound_source_manager>(thing("music_manager"));

		// The API object comes from Engine.prefab instead of the scene, and the controller reaches
		// it through api_object.
		GameObject api = Engine.prefab("KongregateAPI");
		add<KongregateAPI>(api);
		add<kongregateAPI_controller>(thing("kongregate")).api_object = api;

		menu_manager manager = add<menu_manager>(thing("menu_manager"));
		manager.camera_menu = camera;
		List<menu_item> items = new List<menu_item>(), credit_items = new List<menu_item>();
		// the boards, each where camera_menu turns the camera
		Vector3 main = new Vector3(0, 90, 0), select = new Vector3(0, 345, 0), chapter_2 = new Vector3(0, 265, 0);
		Vector3 trophies = new Vector3(63, 90, 0), stats = new Vector3(85, 90, 0), about = new Vector3(0, 180, 0);
		string[] main_texts = { "new game", "continue", "select level", "achievements", "credits", "quit" };
		// The main board is a 3-by-2 grid with ids 1 to 6: i = 4, credits, lands at column 1, row
		// 1 with id 5; rank then takes id 8 below the middle column.
		for (int i = 0; i < 6; i++) items.Add(item(camera, main, i % 3, i / 3, i + 1, main_texts[i], ""));
		items.Add(item(camera, main, 1, 2, 8, "rank", ""));
		string[] numbers = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14" };
		// Chapter-1 levels sit five to a row: the first nine get ids 31 to 39 and the rest 310 to
		// 314 (301 + i for i = 9..13), with extended texts 1-01 to 1-14.
		for (int i = 0; i < 14; i++) items.Add(item(camera, select, i % 5, i / 5, i < 9 ? 31 + i : 301 + i, "?", "1-" + numbers[i].PadLeft(2, '0')));
		// The chapter 2 button, id 7, takes column 4 of row 2, the cell the 14 levels leave free
		// after i = 13 at column 3.
		items.Add(item(camera, select, 4, 2, 7, "?", "chapter 2"));
		// Every back button has id 99, so the suffix is what keeps their object names apart, as
		// menu_99_select.
		items.Add(item(camera, select, 4, 3, 99, "back", "", "_select"));
		// Sixteen chapter-2 levels, ids 315 to 330, texts 2-01 to 2-16, in rows of five; i = 15
		// lands at column 0 of row 3, leaving column 4 of that row for the back button.
		for (int i = 0; i < 16; i++) items.Add(item(camera, chapter_2, i % 5, i / 5, 315 + i, "?", "2-" + (i + 1).ToString().PadLeft(2, '0')));
		items.Add(item(camera, chapter_2, 4, 3, 99, "back", "", "_chapter_2"));
		// Eight trophies in a 4-by-2 grid, ids 41 to 48.
		for (int i = 0; i < 8; i++) items.Add(item(camera, trophies, i % 4, i / 4, 41 + i, "?", ""));
		items.Add(item(camera, trophies, 0, 2, 401, "statistics", ""));
		items.Add(item(camera, trophies, 1, 2, 99, "back", "", "_achievements"));
		// Four stat slots, ids 411 to 414, start with empty text.
		for (int i = 0; i < 4; i++) items.Add(item(camera, stats, i, 0, 411 + i, "", ""));
		items.Add(item(camera, stats, 0, 1, 402, "reset", ""));
		items.Add(item(camera, stats, 1, 1, 666, "unlock all", ""));
		items.Add(item(camera, stats, 2, 1, 99, "back", "", "_statistics"));
		string[] credits_texts = { "created by", "erik sommer", "music", "j.s. bach", "johannes brahms", "frederic chopin", "comfortaa font", "henrik dalberg", "beethoven" };
		// The credits board's items go to their own list, ids 51 to 59 in a 3-by-3 grid, while its
		// back button joins the main list.
		for (int i = 0; i < 9; i++) credit_items.Add(item(camera, about, i % 3, i / 3, 51 + i, credits_texts[i], ""));
		items.Add(item(camera, about, 1, 3, 99, "back", "", "_credits"));
		manager.menu_items = items.ToArray();
		manager.credit_items = credit_items.ToArray();
	}

	// a 3D menu item named menu_<id>, on the board that the camera sees when turned by euler
	static menu_item item(camera_menu camera, Vector3 euler, int column, int row, int id, string text, string extended, string suffix = "")
	{
		// The grid is laid out in front of the origin and turned by euler: column c gives x = 3c -
		// 6 (columns 0 to 4 give -6 to 6), row r gives y = 3 - 2.5r, depth 12; column 1, row 2
		// starts as (-3, -2, 12) before turning.
		Vector3 at = Vector3.rotate(euler, new Vector3(column * 3 - 6, 3 - row * 2.5f, 12));
		GameObject go = visible("menu_" + id + suffix, at.x, at.z);
		// visible() places objects at height 0, so the full turned position, height included, is
		// set afterwards.
		go.transform.position = at;
		// Spheres of radius 0.9 span 1.8, less than the 2.5 between rows and the 3 between
		// columns, so neighbouring items never overlap.
		go.AddComponent<Collider>().radius = 0.9f;
		menu_item script = add<menu_item>(go);
		script.the_camera = camera;
		script.button_id = id;
		script.shell = visible("menu_" + id + suffix + "_shell", parent: go.transform);
		script.text_object = thing("menu_" + id + suffix + "_text", parent: go.transform).AddComponent<TextMesh>();
		script.show_text_standard = text;
		script.show_text_extended = extended;
		return script;
	}

	// a level: the ball, its pickups along the d diagonal, the secret along w, a mini fragment along a,
	// the level's mechanics along s, the exit, the displays; chapter 2 adds the shadow and double balls
	static void level(string name)
	{
		// A name not in build gives -1 here, and build[0] would become the next level; make() only
		// passes names from build.
		int index = Array.IndexOf(build, name);
		// The player ball starts at the origin, tagged Player, with remains not marked as shadow
		// remains.
		player_ball player = ball<player_ball>("player_ball", "Player", 0, 0, false);
		GameObject blob_object = thing("player_ball_blob");
		add<shadow_blob_player>(blob_object).shadow_projector = blob_object.AddComponent<Projector>();
		// The respawn point and the trigger that selects it both sit at the origin with the ball.
		GameObject respawn = thing("respawn_point");
		add<respawn_point>(respawn);
		add<respawn_point_changer>(trigger("respawn_trigger", 0, 0, 1)).respawn_point = respawn;

		// The two fragments, and in chapter 2 the shadow pickup, are parented here, and the exit's
		// level_changer receives this parent.
		Transform fragments = thing("fragments").transform;
		blob<shadow_blob_pickup>("fragment_1", pickup<pickup_fragment>("fragment_1", 3, 3, fragments));
		blob<shadow_blob_pickup>("fragment_2", pickup<pickup_fragment>("fragment_2", 6, 6, fragments));
		// Stars at 9, 11 and 13 on both axes, between the fragments at 3 and 6 and the mini
		// fragment at 15.
		for (int i = 1; i <= 3; i++) blob<shadow_blob_star>("star_" + i, pickup<pickup_star>("star_" + i, 7 + 2 * i, 7 + 2 * i));
		blob<shadow_pickup_mini>("mini_fragment_1", pickup<pickup_mini_fragment>("mini_fragment_1", 15, 15));
		blob<shadow_pickup_mini>("mini_fragment_2", pickup<pickup_mini_fragment>("mini_fragment_2", -3, -3));
		pickup_fragment_secret secret = pickup<pickup_fragment_secret>("secret", -3, 3);
		secret.current_level = name;
		secret.text_3d = thing("secret_text", -3, 3);
		secret.text_3d.AddComponent<TextMesh>();
		blob<shadow_pickup_secret>("secret", secret);

		GameObject exit = trigger("level_exit", 18, 18, 1, "Finish");
		exit.AddComponent<Renderer>();
		exit.AddComponent<AudioSource>();
		level_changer changer = add<level_changer>(exit);
		changer.current_level = name;
		// Every level has a next entry, because build ends with the credits and quit scenes after
		// level_216.
		changer.next_level = build[index + 1];
		changer.fragments = fragments;
		changer.level_end_ring_effect = visible("level_end_ring", prefab: true);
		add<level_changer_ring>(changer.level_end_ring_effect);

		// The first four displays use GUIText, the last three TextMesh.
		add<level_changer_score_display>(gui_text("score_display")).current_level = name;
		add<level_changer_score_display_02>(gui_text("score_display_02"));
		add<level_changer_score_display_03>(gui_text("score_display_03"));
		add<point_display_old>(gui_text("point_display_old"));
		add<point_display>(text_mesh("point_display"));
		add<point_display_bonus>(text_mesh("point_display_bonus"));
		add<point_display_death>(text_mesh("point_display_death"));

		GameObject pointer = visible("pointer");
		pointer_to_level_changer arrow = add<pointer_to_level_changer>(pointer);
		arrow.final_target = exit.transform;
		arrow.shell = visible("pointer_shell", parent: pointer.transform);
		navigation_arrows navigation = add<navigation_arrows>(thing("nav_arrows"));
		// Eight arrows, each with its shell as a child.
		navigation.nav_arrow = new Transform[8];
		for (int i = 0; i < 8; i++)
		{
			GameObject nav = visible("nav_arrow_" + i);
			add<nav_arrows_shell>(nav).shell = visible("nav_arrow_" + i + "_shell", parent: nav.transform);
			navigation.nav_arrow[i] = nav.transform;
		}

		// Level-specific objects come before the chapter 2 objects, and levels with no branch in
		// mechanics() get none.
		mechanics(name, player);
		// Indices 1 to 14 are chapter 1 and stop here; from level_202 (15) on, the shadow ball,
		// its pickup, the double ball and the kill zone are added.
		if (index < 15) return;
		player.respawn_delay = 1;
		// The shadow ball sits 30 below the origin on z with the tag shadowball, and its remains
		// are marked as shadow remains.
		ball<player_ball_shadow>("shadow_ball", "shadowball", 0, -30, true);
		// The shadow pickup at (-3, -33) is offset (-3, -3) from the shadow ball, and it joins the
		// fragments parent.
		blob<shadow_blob_pickup_shadow>("shadow_pickup", pickup<pickup_shadow>("shadow_pickup", -3, -33, fragments));
		// The double ball sits 30 above the origin on z and shares the Player tag with the player
		// ball.
		ball<player_ball_double>("double_ball", "Player", 0, 30, false);
		add<killzone_shadow_ball>(trigger("kill_zone", -7, 7, 1)).current_level = name;
	}

	// the mechanics of the levels, along the s diagonal (hold s): see the README
	static void mechanics(string name, player_ball player)
	{
		// Each branch lays its objects on the s diagonal, x = -z, stepping mostly by 3 from (3,
		// -3).
		if (name == "level_101")
		{
			GameObject intro = trigger("intro_trigger", 0, 0, 1);
			light_level_101 light = add<light_level_101>(intro);
			light.light_source = thing("intro_light").transform;
			light.light_source.gameObject.AddComponent<Light>();
			shadow_level_101 shadow = add<shadow_level_101>(intro);
			shadow.proj = thing("intro_shadow").AddComponent<Projector>();
			// 110 widens the projector from the default of 60.
			shadow.proj.fieldOfView = 110;
			GameObject title = visible("title_text", 0, 8);
			title.AddComponent<AudioSource>();
			unstoppaball_text melting = add<unstoppaball_text>(title);
			melting.core = visible("title_text_core", 0, 8, parent: title.transform);
			melting.text_broken = visible("title_text_broken", prefab: true);
			add<broken_text>(melting.text_broken);
			GameObject hint = trigger("hint_text", 3, -3, 1);
			hint.AddComponent<TextMesh>();
			add<text_activator>(hint).text_display = "roll on to the exit";
			GameObject moving = text_mesh("intro_text");
			((TextMesh)moving.GetComponent(typeof(TextMesh))).text = "collect all fragments";
			add<text_mover>(moving).translation_y = 1;
			background_terrain_creator terrain = add<background_terrain_creator>(thing("terrain_creator"));
			terrain.origin_point_y = -20;
			terrain.the_object = visible("terrain_cube", prefab: true);
		}
		else if (name == "level_102b")
		{
			GameObject button = trigger("button_ch01", 3, -3, 1);
			button_ch01_trigger pressed = add<button_ch01_trigger>(button);
			pressed.barrier = new button_ch01_barrier[] { add<button_ch01_barrier>(visible("barrier_ch01", 5, -5)) };
			pressed.particle_effect = thing("button_particles", 3, -3).transform;
			pressed.particle_effect.gameObject.AddComponent<ParticleEmitter>();
			add<button_ch01_controller>(button).button_switch = visible("button_switch", 3, -3);
			add<rotation>(visible("rotating_cube", 6, -6));
			add<random_rotation>(visible("random_cube", 9, -9));
		}
		else if (name == "level_111")
		{
			lift mover = add<lift>(visible("lift", 5, -5));
			mover.target_position = 4;
			mover.move_axis = "y";
			// The trigger takes an array of general_mover, here holding the lift as its only
			// entry.
			add<trigger_lift>(trigger("lift_trigger", 3, -3, 1)).lift = new general_mover[] { mover };
			add<trigger_sliding_door>(trigger("door_trigger", 6, -6, 1)).door = new sliding_door[] { add<sliding_door>(visible("sliding_door", 7, -7)) };
			add<button_pressure>(trigger("pressure_button", 9, -9, 1)).affected_door_01 = add<button_pressure_door>(visible("pressure_door", 10, -10));
			button_pressure both = add<button_pressure>(trigger("pressure_button_2", 12, -12, 1));
			// For this button two_doors is set and both door fields are filled, with doors at (13,
			// -13) and (13, -11).
			both.two_doors = true;
			both.affected_door_01 = add<button_pressure_door>(visible("pressure_door_2a", 13, -13));
			both.affected_door_02 = add<button_pressure_door>(visible("pressure_door_2b", 13, -11));
		}
		else if (name == "level_104")
		{
			add<wind>(trigger("wind", 3, -3, 1.5f));
			teleporter_entrance teleporter = add<teleporter_entrance>(trigger("teleporter", 6, -6, 1));
			// The exit is a plain object at (0, -10), and the teleporter holds the player ball's
			// GameObject.
			teleporter.teleporter_exit = thing("teleporter_exit", 0, -10);
			teleporter.player_ball = player.gameObject;
			add<upward_force>(trigger("updraft", 9, -9, 1));
		}
		else if (name == "level_106")
		{
			add<terrain_cube_normal>(trigger("floor_tile", 3, -3, 1)).gameObject.AddComponent<Renderer>();
			GameObject crate = visible("crate", 6, -6, "Finish");
			// The crate has a solid collider and drag 1, and its respawn_point sits at its own
			// start, (6, -6).
			crate.AddComponent<Rigidbody>().drag = 1;
			crate.AddComponent<Collider>();
			moveable_crate box = add<moveable_crate>(crate);
			box.respawn_point = thing("crate_respawn", 6, -6);
			box.crate_remains = visible("crate_remains", prefab: true);
			box.crate_remains.AddComponent<AudioSource>();
			add<movable_crate_broken>(box.crate_remains);
			button_ch02_controller button = add<button_ch02_controller>(trigger("button_ch02", 9, -9, 1));
			button.affected_door = add<button_ch02_barrier>(visible("door_ch02", 10, -10));
			button.affected_button = visible("button_ch02_top", 9, -9);
		}
		else if (name == "level_109" || name == "level_214")
			add<achievement_trigger>(trigger(name == "level_109" ? "drop_trigger" : "long_jump_trigger", 3, -3, 1)).current_level = name == "level_109" ? 109 : 214;
	}

	// the credits level: the final score display, active, and the hidden cursor
	static void credits()
	{
		// The final display starts active.
		add<level_changer_score_display_final>(gui_text("score_display_final")).activated = true;
		add<mouse_cursor>(thing("mouse_cursor"));
	}

	// a ball with its core, its trails of every colour and its remains of every core
	static T ball<T>(string name, string tag, float x, float z, bool shadow) where T : Component
	{
		GameObject go = visible(name, x, z, tag);
		Rigidbody body = go.AddComponent<Rigidbody>();
		// With mass 1.25, AddForce changes the velocity by 0.8 times the force times the fixed
		// step.
		body.mass = 1.25f;
		body.drag = 1;
		go.AddComponent<Collider>();
		go.AddComponent<AudioSource>();
		T script = add<T>(go);
		set(script, "ball_core", visible(name + "_core", x, z, parent: go.transform).AddComponent<MeshFilter>());
		foreach (string color in colors) set(script, "ball_trail_" + color, visible(name + "_trail_" + color, x, z, parent: go.transform));
		// One remains prefab per core, six in all, each with a self_destruct script and the shadow
		// flag.
		foreach (string core in cores)
		{
			GameObject remains = visible(name + "_remains_" + core, prefab: true);
			add<ball_remains_controller>(remains).shadow_ball = shadow;
			add<self_destruct>(remains);
			set(script, "player_ball_remains_" + core, remains);
		}
		return script;
	}

	static T pickup<T>(string name, float x, float z, Transform parent = null) where T : Component
	{
		// A pickup is a trigger sphere of radius 1, optionally parented, with its core as a
		// visible child named <name>_core.
		GameObject go = trigger(name, x, z, 1);
		if (parent != null) go.transform.set_parent(parent);
		go.AddComponent<Renderer>();
		go.AddComponent<AudioSource>();
		T script = add<T>(go);
		set(script, "core_object", visible(name + "_core", x, z, parent: go.transform));
		return script;
	}

	static void blob<T>(string name, Component pickup) where T : Component
	{
		// The projector goes into proj and the pickup component into pickup_object, by name, so
		// each blob script type with these fields gets both.
		GameObject go = thing(name + "_blob");
		T script = add<T>(go);
		set(script, "proj", go.AddComponent<Projector>());
		set(script, "pickup_object", pickup);
	}

	/// <summary>
	/// Every object starts at height 0; prefab = true takes the object from Engine.prefab instead
	/// of creating it in the scene, and the parent is linked only after the position is set.
	/// </summary>
	static GameObject thing(string name, float x = 0, float z = 0, string tag = "Untagged", Transform parent = null, bool prefab = false)
	{
		GameObject go = prefab ? Engine.prefab(name) : new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, 0, z);
		if (parent != null) go.transform.set_parent(parent);
		return go;
	}

	static GameObject visible(string name, float x = 0, float z = 0, string tag = "Untagged", Transform parent = null, bool prefab = false)
	{
		GameObject go = thing(name, x, z, tag, parent, prefab);
		go.AddComponent<Renderer>();
		return go;
	}

	/// <summary>
	/// Triggers are spheres at their position, with the given radius.
	/// </summary>
	static GameObject trigger(string name, float x, float z, float radius, string tag = "Untagged")
	{
		GameObject go = thing(name, x, z, tag);
		Collider c = go.AddComponent<Collider>();
		c.isTrigger = true;
		c.radius = radius;
		return go;
	}

	static GameObject gui_text(string name)
	{
		GameObject go = thing(name);
		go.AddComponent<GUIText>();
		return go;
	}

	static GameObject text_mesh(string name)
	{
		GameObject go = thing(name);
		go.AddComponent<TextMesh>();
		return go;
	}

	static Texture[] textures(string name, int count)
	{
		Texture[] all = new Texture[count];
		for (int i = 0; i < count; i++) all[i] = new Texture2D { name = name + "_" + i };
		return all;
	}

	static void set(object script, string field, object value)
	{
		// GetField(string) finds public fields only, so a private field of that name is left
		// alone, like a missing one.
		FieldInfo f = script.GetType().GetField(field);
		if (f != null) f.SetValue(script, value);
	}

	// a script with its missing art filled in by placeholders named after their fields
	static T add<T>(GameObject go) where T : Component
	{
		// Only public instance fields that are still null get filled: fields the script already
		// initialises keep their value, and fields of other reference types, such as GameObject,
		// stay null for the scene code to set.
		T script = go.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(Material)) f.SetValue(script, new Material { name = f.Name });
			else if (typeof(Texture).IsAssignableFrom(f.FieldType)) f.SetValue(script, new Texture2D { name = f.Name });
			else if (f.FieldType == typeof(Mesh)) f.SetValue(script, new Mesh { name = f.Name });
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(GUISkin)) f.SetValue(script, new GUISkin { name = f.Name });
			else if (f.FieldType == typeof(GUIStyle)) f.SetValue(script, new GUIStyle());
		}
		return script;
	}
}

/*
 * Plays the game scene for 26 frames at the level from the first command-line argument, or 0
 * without one. It prints each frame's labels, time scale, GUI mode, fire permission and player z.
 * game_scene rebuilds that scene after reset(): a camera with GameManager, the player, the GUI,
 * inactive wave and level objects holding start positions, and a game_starter.
 */
using UnityEngine;
using static game_scene;

GameManager.level_no = args.Length > 0 ? int.Parse(args[0]) : 0;
make();
for (int frame = 1; frame <= 26; frame++)
{
	// A tap begins on frame 4 and ends on frame 5; play_frame empties the touches after every
	// frame, so each phase holds for one frame only.
	if (frame is 4 or 5) Input.touches = new[] { new Touch(frame == 4 ? TouchPhase.Began : TouchPhase.Ended) };
	game_loop.play_frame();
	Console.WriteLine($"{frame}: {string.Join(" ", GUI.labels)} | time scale {Time.timeScale} | mode {gui.Mode} | can fire {gui.can_fire} | player z {player.position.z:0.0}");
}

public static class game_scene {
	public static Transform player => GameObject.FindGameObjectWithTag("Player").transform;
	public static InGameGUI gui => GameObject.FindGameObjectWithTag("ingamegui").GetComponent<InGameGUI>();
	static Transform at(float z) => new Transform { position = new Vector3(0, 0, z) };
	public static game_starter make()
	{
		game_loop.reset();
		var camera = new GameObject { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		camera.AddComponent<GameManager>().open_fire = new AudioClip { name = "open fire" };
		new GameObject { tag = "Player" }.AddComponent<move_player>();
		new GameObject { tag = "ingamegui" }.AddComponent<InGameGUI>();
		var wave = new GameObject { tag = "wave" };
		wave.SetActive(false);
		var level = new GameObject { tag = "level" };
		level.SetActive(false);
		var starts = level.AddComponent<array_start_pos>();
		starts.player_start_pos = at(-3);
		starts.wave_obj = wave;
		// Wave spots sit at z 20 to 30, and player spots at z 0, 3 and so on up to 27.
		starts.wave_trans = Enumerable.Range(0, 11).Select(i => at(20 + i)).ToArray();
		starts.player_poses = Enumerable.Range(0, 10).Select(i => at(3 * i)).ToArray();
		var briefing = new GameObject().AddComponent<game_starter>();
		briefing.env_array = new[] { null, level, level };
		briefing.env_array_pos = new[] { at(0), at(50), at(100) };
		briefing.skin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle() } };
		briefing.gui_btns = new GameObject();
		return briefing;
	}
}

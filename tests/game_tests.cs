/*
 * Drives the scene from make() frame by frame. load sets the level, rebuilds the scene and plays a
 * given number of frames. The checks then read positions of active tagged objects, GUI labels and
 * matrix, time scale and GUI state. Each load discards the previous scene, but the Screen size and
 * the redirected console stay changed for later tests.
 */
using UnityEngine;
using Xunit;
using static game_scene;

// One class: tests that share static state must not run in parallel.
public class game_tests {
	static Vector3[] placed(string tag) => game_loop.scene.Where(o => o.activeSelf && o.tag == tag).Select(o => o.transform.position).ToArray();
	static game_starter load(int level, int frames = 1)
	{
		GameManager.level_no = level;
		var s = make();
		play(frames);
		return s;
	}
	static void play(int frames) { while (frames-- > 0) game_loop.play_frame(); }

	[Fact]
	public void level_load()
	{
		foreach (var level in new[] { 0, 7 })
		{
			var s = load(level);
			// Both level 0 and level 7 are expected to come back as level 1, with only the level
			// object placed at env_array_pos[1], z 50.
			Assert.Equal(1, GameManager.level_no);
			Assert.Equal(new[] { s.env_array_pos[1].position }, placed("level"));
		}
		load(2, 0).play_it_is = true;
		play(1);
		Assert.Empty(placed("level"));
	}

	[Fact]
	public void waves()
	{
		load(1);
		var a = game_loop.scene.Last(o => o.tag == "level").GetComponent<array_start_pos>();
		Assert.Equal(a.player_start_pos.position, player.position);
		Assert.Equal(new[] { a.wave_trans[0].position }, placed("wave"));
		a.generate_next_wave(12);
		Assert.Equal(a.wave_trans[10].position, placed("wave").Last());
		Time.timeScale = 1;
		play(120);
		Assert.Equal(a.player_poses[9].position, player.position);
	}

	[Fact]
	public void player_movement()
	{
		load(1);
		Time.timeScale = 2;
		play(1);
		// The player starts at player_start_pos z -3, so one frame at time scale 2 moves it 0.6;
		// twenty more frames reach player_poses[1] at z 3.
		Assert.Equal(-2.4f, player.position.z, 0.001f);
		play(20);
		Assert.Equal(3, player.position.z);
	}

	[Fact]
	public void briefing()
	{
		(Screen.width, Screen.height) = (1920, 1200);
		var s = load(2);
		Assert.Equal((0f, -1, false), (Time.timeScale, gui.Mode, s.gui_btns.activeSelf));
		Assert.Contains("# 2", GUI.labels);
		// Scale 1.5 matches 1920/1280 and 1200/800 on both axes.
		Assert.Equal(new Vector3(1.5f, 1.5f, 1), GUI.matrix.scale);
		load(25, 0).env_array = new GameObject[30];
		play(1);
		Assert.Contains("level statement is not in the listing", GUI.labels);
	}

	[Fact]
	public void start()
	{
		var s = load(1);
		Input.touches = new[] { new Touch(TouchPhase.Began) };
		play(1);
		Assert.Equal(0, Time.timeScale);
		var console = new StringWriter();
		Console.SetOut(console);
		Input.touches = new[] { new Touch(TouchPhase.Ended) };
		play(1);
		Assert.Equal((1f, 0, true, false), (Time.timeScale, gui.Mode, s.gui_btns.activeSelf, gui.can_fire));
		Assert.Contains("sound: open fire", console.ToString());
		play(1);
		Assert.Equal((0, true), (GUI.labels.Count, gui.can_fire));
		load(1);
		Input.mouse_up = true;
		play(1);
		Assert.Equal(1, Time.timeScale);
		// GUI.Button returns true only for the rect equal to GUI.clicked, so this presses
		// touch_to_startR on the next frame; play_frame clears clicked afterwards.
		GUI.clicked = load(1).touch_to_startR;
		play(1);
		Assert.Equal(1, Time.timeScale);
	}
}

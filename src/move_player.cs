using UnityEngine;

public class move_player : MonoBehaviour {

	private bool start_moving;
	private Vector3 for_pos;
	void Update()
	{
		if(start_moving)
		{
			// Step is 0.3 units per frame times timeScale, so movement halts while paused.
			transform.position = Vector3.MoveTowards(transform.position,for_pos,Time.timeScale * 0.3f);
			if(transform.position == for_pos)
			{
				start_moving = false;
			}
		}
	}
	public void move_player_towards(Vector3 next_x)
	{
		start_moving = true;
		for_pos = next_x;
	}
}

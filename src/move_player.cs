/*
 * Moves the object toward the point given to move_player_towards at 0.3 units per frame times
 * timeScale, so a paused game holds it still.
 */
using UnityEngine;

public class move_player : MonoBehaviour {

	private bool start_moving;
	private Vector3 target_pos;
	void Update()
	{
		if(start_moving)
		{
			transform.position = Vector3.MoveTowards(transform.position,target_pos,Time.timeScale * 0.3f);
			if(transform.position == target_pos)
			{
				start_moving = false;
			}
		}
	}
	public void move_player_towards(Vector3 next_pos)
	{
		start_moving = true;
		target_pos = next_pos;
	}
}

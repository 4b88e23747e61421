/*
 * Spawns an enemy wave at a stored position and sends the player toward the next stand point;
 * Awake first puts the tagged Player at player_start_pos.
 */
using UnityEngine;

public class array_start_pos : MonoBehaviour {

	private GameObject player_obj;
	public Transform[] array_enemy_pos ;
	public int[] level_elements;
	public Transform player_start_pos;
	public GameObject wave_obj;
	public Transform[] wave_trans;
	public Transform[]player_poses;	// positions where player needs to go
	public Vector3 rot_x_limits = new Vector3(-360,360,0);
	void Awake()
	{
		player_obj = GameObject.FindGameObjectWithTag ("Player");
		player_obj.transform.position = player_start_pos.position;
	}
	void Start () {
	
	}
	public void generate_next_wave(int wave_number)
	{
		// Wave 3 spawns at wave_trans[3] and moves the player to player_poses[4]; wave 9 or higher
		// uses player_poses[9], so wave_trans needs 11 entries.
		if(wave_number >= 10)
		{
			wave_number = 10;
		}
		Instantiate(wave_obj,wave_trans[wave_number].position,Quaternion.identity);
	
		wave_number++;
		if(wave_number > 9)
		{
			wave_number = 9;
		}
	print(wave_number);
		player_obj.SendMessage("move_player_towards",player_poses[wave_number].position);
	}

}

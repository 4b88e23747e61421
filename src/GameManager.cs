using UnityEngine;

public class GameManager : MonoBehaviour {

	public static int level_no;	// chosen before the game scene loads
	public AudioClip open_fire;
	void play_open_fire_sound()
	{
		GetComponent<AudioSource>().PlayOneShot(open_fire);
	}
}

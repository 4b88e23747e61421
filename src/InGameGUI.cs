using System.Collections;
using UnityEngine;

public class InGameGUI : MonoBehaviour {

	public int Mode;	// -1 while the briefing shows, 0 once the game runs
	public bool can_fire;
	public IEnumerator permit_to_fire()
	{
		yield return null;
		can_fire = true;
	}
}

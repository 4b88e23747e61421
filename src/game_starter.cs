/*
 * Shows a scaled mission briefing over a paused game and starts play on a tap, click or button
 * press. Awake picks the level from GameManager.level_no, spawns its environment and sends it
 * generate_next_wave with 0. OnEnable pauses time, Update hides the in-game buttons, and
 * start_the_game restores both and disables this component so the briefing stops drawing.
 */
using UnityEngine;

public class game_starter : MonoBehaviour {
	private float native_width = 1280f;
	private float native_height = 800f;

	private const float WAIT_TIME = 0.01f;
	private string wholeText = "Eliminate AAA units\nThreat Analysis:\nAnti Aircraft Guns";
	private string typewriterText = string.Empty;
	private bool is_game_started;
	public bool play_it_is;
	public GUISkin skin;	// fonts
	public GameObject[] prefabs_enemy_objs;
	public GameObject[] env_array;
	public Transform[] env_array_pos;
	public Texture2D statement_bg;
	public Rect statement_bgR;
	public Rect state_labelR;
	private float waitTimer;
	public Rect typeWrighterR;
	private int level_no;
	private int currentIndex;
	private int counter;
	private string[] mission_statements;
	
	
	public Rect start_briefing_labelR;
	
	public GUIStyle touch_to_start;
	public Rect touch_to_startR;
	
	private InGameGUI gui_script;
	public Rect mission_labelR;
	public GameObject gui_btns;
	void Awake()
	{
		// When set, no level environment is spawned and no wave is requested here.
		if(play_it_is)
	{
		return;
		
	}
		level_no = GameManager.level_no;
		if(level_no == 0)
		{
		level_no = 1;
			GameManager.level_no = level_no;
		}
		// Level 0, or any number past env_array, becomes 1 and is written back to GameManager;
		// env_array_pos must be as long as env_array.
		if(level_no >= env_array.Length)
		{
		Debug.Log("level number is greater than what we have made");
			level_no = 1;
			GameManager.level_no = level_no;
		}
		if(env_array[level_no] != null)
		{
		GameObject level_obj = Instantiate(env_array[level_no],env_array_pos[level_no].position,env_array_pos[level_no].rotation);
			
				level_obj.SendMessage("generate_next_wave",0);
			
		}
		
	}
	void OnEnable()
	{
		gui_script = GameObject.FindGameObjectWithTag("ingamegui").GetComponent<InGameGUI>();
		gui_script.Mode = -1;	// state normal game state
		// Only the first enable freezes time; later enables leave timeScale as it is.
		if(!is_game_started)
		{
			is_game_started = true;
			Time.timeScale = 0f;
		}
		
	}
	void Start () {
		gui_script.Mode = -1;	// state normal game state
		mission_statements = new string[]{"level zero is selected", " 1" , " 2"," 3" , " 4", " 5"," 6"," 7"," 8"," 9"," 10"," 11"," 12"," 13"," 14"," 15"," 16"," 17"," 18"," 19"," 20"};
		
		gui_btns_hidden = false;

		
	}
	
	private bool gui_btns_hidden;
	void Update () {
		
		if(!gui_btns_hidden)
		{
			gui_btns_hidden = true;
			if(gui_btns != null)
			{
				gui_btns.SetActive(false);
			}
		}
	}
	void OnGUI()
	{
		
		// Layout is designed for 1280x800; at 1920x1200 both factors are 1.5, so every Rect scales
		// alike.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity , new Vector3(rx,ry,1));
		GUI.DrawTexture(new Rect(0,0,native_width,native_height), statement_bg);
		
		if(Input.touchCount > 0 || Input.GetMouseButtonUp(0) || GUI.Button(touch_to_startR,string.Empty , touch_to_start))
		{
			if(Input.touchCount > 0)
			{
				// With touches present, only a touch that has ended starts the game and asks the
				// main camera for its fire sound; a mouse release or button press starts it
				// directly.
				foreach(Touch touch in Input.touches)
				{
					if(touch.phase == TouchPhase.Ended)
					{
						start_the_game();
						Camera.main.SendMessage("play_open_fire_sound",SendMessageOptions.DontRequireReceiver);
					}
				}
			}
			else
			{
				start_the_game();
			}
		}
		if(level_no < mission_statements.Length)
		{
			GUI.Label(start_briefing_labelR, "#" + mission_statements[level_no],skin.customStyles[1]);
		}
		else
		{
			GUI.Label(start_briefing_labelR,"level statement is not in the listing",skin.customStyles[1]);
		}
		
	
		
	}
	void start_the_game()
	{
		
		
		Time.timeScale = 1f;
		gui_script.Mode = 0;
		
		if(gui_btns != null)
		{
			gui_btns.SetActive(true);
		}
		StartCoroutine(gui_script.permit_to_fire());
		
		// Disabling stops OnGUI and Update, so the briefing is no longer drawn.
		enabled = false;
	}
}

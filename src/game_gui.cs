/*
 * Draws a score HUD and a game-over screen with immediate-mode GUI in a fixed 800 by 1280 space,
 * branching on the static main_flow.game_state. Start finds the main_flow component on the object
 * named "mainflow" and places the game-over title and buttons off screen. LateUpdate stores a new
 * best score in PlayerPrefs and fades in the overlay while the state is 10. OnGUI then draws the
 * HUD in states 0 and 1, or the overlay, title and buttons in state 10, with each element easing
 * toward its resting spot.
 */
using UnityEngine;

[System.Serializable]
public class game_gui : MonoBehaviour
{
    private float Swidth;

    private float Sheight;

    private int best_score;

    private int best_level;

    public Vector2 pos;

    public virtual void Start()
    {
        this.Swidth = 800;

        this.Sheight = 1280;

        this.gui_alpha = 0;

        this.game_over_pos = -500;

        // Slots 0, 2 and 3 hold the moving coordinates of the game-over buttons; they start far
        // off screen so the buttons slide in.
        this.buttons_ = new float[5];

        this.buttons_[0] = -500;

        this.buttons_[1] = 1500;

        this.buttons_[2] = 2500;

        this.buttons_[3] = 4500;

        // A missing key reads as 0, so any positive score becomes a new best.
        this.best_score = PlayerPrefs.GetInt("best", 0);

        this.Main_flow = (main_flow)GameObject.Find("mainflow").GetComponent(typeof(main_flow));

        this.windowRect = new Rect(-10, 0, this.Swidth + 10, 150);
    }

    private float game_over_pos;

    private float[] buttons_;

    public GUISkin gui_skin;

    private main_flow Main_flow;

    public GameObject leaderboard;

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Main");
        }
    }

    public virtual void LateUpdate()
    {
        // Writes the new best, then reads it back into best_score so that both this comparison and
        // the HUD use the stored value.
        if (this.best_score < this.Main_flow.game_score)
        {
            PlayerPrefs.SetInt("best", this.Main_flow.game_score);

            this.best_score = PlayerPrefs.GetInt("best", 0);
        }

        if (main_flow.game_state == 10)
        {
            // Alpha rises by half the frame time, so it reaches 1 two seconds after the game ends;
            // hud2 applies it.
            this.gui_alpha += Time.deltaTime / 2;
        }
    }

    public Texture transparent;

    public Texture bottom_box;

    private Rect windowRect;

    private float gui_alpha;

    public virtual void DoMyWindow(int windowID)
    {
    }

    private void OnGUI()
    {
        game_gui.AutoResize((int)this.Swidth, (int)this.Sheight);

        if (main_flow.game_state == 0 || main_flow.game_state == 1)
        {
            this.hud();
        }

        if (main_flow.game_state == 10)
        {
            this.hud2();

            this.Game_Over();
        }
    }

    private void Game_Over()
    {
        this.gui_skin.customStyles[0].fontSize = 90;

        this.gui_skin.customStyles[0].normal.textColor = Color.red;

        // Frame-rate-based easing: at 60 fps t is about 0.033, so from -500 the title moves about
        // 27 units toward 300 on the first frame and slows as it nears.
        this.game_over_pos = Mathf.Lerp(this.game_over_pos, 300, Time.deltaTime * 2);

        GUI.Label(new Rect(335, this.game_over_pos, 100, 100), "GameOver", this.gui_skin.customStyles[0]);

        this.gui_skin.customStyles[0].fontSize = 60;

        this.gui_skin.customStyles[0].normal.textColor = Color.red;

        this.gui_skin.customStyles[0].hover.textColor = Color.green;

        this.buttons_[0] = Mathf.Lerp(this.buttons_[0], 465, Time.deltaTime * 2);

        if (GUI.Button(new Rect(this.buttons_[0], 760, 280, 100), "Main Menu", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            Application.LoadLevel("Main");
        }

        // Restart rides the same slot as Main Menu, 400 units to its left, and reloads the current
        // scene by build index.
        if (GUI.Button(new Rect(this.buttons_[0] - 400, 760, 280, 100), "Restart", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            Application.LoadLevel(Application.loadedLevel);
        }

        this.buttons_[2] = Mathf.Lerp(this.buttons_[2], 900, Time.deltaTime * 2);

        if (GUI.Button(new Rect(200, this.buttons_[2], 420, 100), "More Games", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            Application.OpenURL("https://store.example/apps/developer?id=Sample+Studio");
        }

        this.buttons_[2] = Mathf.Lerp(this.buttons_[2], 900, Time.deltaTime * 2);

        // LeaderBoard sits 100 units below More Games and activates the leaderboard object instead
        // of leaving the scene.
        if (GUI.Button(new Rect(200, this.buttons_[2] + 100, 420, 100), "LeaderBoard", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            this.leaderboard.SetActive(true);
        }

        this.buttons_[3] = Mathf.Lerp(this.buttons_[3], 1100, Time.deltaTime * 2);

        if (GUI.Button(new Rect(265, this.buttons_[3], 280, 100), "Rate", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            Application.OpenURL("https://store.example/apps/details?id=com.example.lanegame");
        }
    }

    private void hud()
    {
        // A full-width bar at the bottom, sized by bottom_box. In state 0 a click plays the sound
        // and switches to state 1; in state 1 the click does nothing.
        if (GUI.Button(new Rect(0, this.Sheight - this.bottom_box.height, this.bottom_box.width, this.bottom_box.height), string.Empty, this.gui_skin.customStyles[2]) && main_flow.game_state == 0)
        {
            this.audio.Play();

            main_flow.game_state = 1;
        }

        GUI.DrawTexture(this.windowRect, this.transparent);

        this.gui_skin.customStyles[0].normal.textColor = Color.white;

        this.gui_skin.customStyles[0].fontSize = 60;

        GUI.Label(new Rect(345, 0, 100, 100), this.Main_flow.game_score.ToString(), this.gui_skin.customStyles[0]);

        this.gui_skin.customStyles[0].normal.textColor = Color.white;

        this.gui_skin.customStyles[0].fontSize = 60;

        // The leading newline drops this label one line below the score drawn at nearly the same
        // spot.
        GUI.Label(new Rect(345, 20, 100, 100), "\nBest " + this.best_score, this.gui_skin.customStyles[0]);
    }

    private void hud2()
    {
        var @__c = GUI.color;

        // GUI.color stays in effect for the controls drawn after it, so the overlay, and in state
        // 10 everything Game_Over draws, fades in with gui_alpha.
        @__c.a = this.gui_alpha;

        GUI.color = @__c;

        GUI.DrawTexture(new Rect(0, 0, this.Swidth, this.Sheight), this.transparent);

        this.gui_skin.customStyles[0].normal.textColor = Color.white;

        this.gui_skin.customStyles[0].fontSize = 60;

        GUI.Label(new Rect(95, 475, 100, 100), "Score", this.gui_skin.customStyles[0]);

        this.gui_skin.customStyles[0].normal.textColor = Color.white;

        this.gui_skin.customStyles[0].fontSize = 60;

        GUI.Label(new Rect(95, 500, 100, 100), "\n" + this.Main_flow.game_score, this.gui_skin.customStyles[0]);

        this.gui_skin.customStyles[0].fontSize = 70;

        this.gui_skin.customStyles[0].normal.textColor = Color.green;

        GUI.Label(new Rect(600, 475, 100, 100), "Best", this.gui_skin.customStyles[0]);

        this.gui_skin.customStyles[0].normal.textColor = Color.white;

        this.gui_skin.customStyles[0].fontSize = 60;

        GUI.Label(new Rect(600, 500, 100, 100), "\n " + this.best_score, this.gui_skin.customStyles[0]);
    }

    /// <summary>
    /// Builds a scale matrix from the design size to the real screen. On a 400x640 screen both
    /// factors are 0.5; a different aspect ratio stretches the layout along one axis.
    /// </summary>
    public static void AutoResize(int screenWidth, int screenHeight)
    {
        var @__resizeRatio = new Vector2(Screen.width / (float)screenWidth, Screen.height / (float)screenHeight);

        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(@__resizeRatio.x, @__resizeRatio.y, 1.0f));
    }
}

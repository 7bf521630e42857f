/*
 * Draws the level-mode GUI in an 800 by 1280 space, keyed to main_flow.game_state. OnGUI shows the
 * score HUD in states 0 and 1, a fading overlay with a "Level Failed" panel in state 10, and a
 * "Completed" panel in state 5, which also unlocks the next level in PlayerPrefs. LateUpdate
 * handles Escape and raises the overlay alpha in states 5 and 10. Each panel element eases in from
 * the off-screen positions set in Start, at rate deltaTime*5.
 */
using UnityEngine;

[System.Serializable]
public class game_gui_level : MonoBehaviour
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

        // Slots 0 to 3 each hold one button's moving coordinate; each starts off screen and Lerp
        // pulls it to its target.
        this.buttons_ = new float[5];

        this.buttons_[0] = -500;

        this.buttons_[1] = 1500;

        this.buttons_[2] = 2500;

        this.buttons_[3] = 4500;

        this.Main_flow = (main_flow)GameObject.Find("mainflow").GetComponent(typeof(main_flow));

        this.windowRect = new Rect(-10, 0, this.Swidth + 10, 150);
    }

    private float game_over_pos;

    private float[] buttons_;

    public GUISkin gui_skin;

    private main_flow Main_flow;

    public virtual void LateUpdate()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Main");
        }

        if (main_flow.game_state == 10 || main_flow.game_state == 5)
        {
            // gui_alpha reaches 1 two seconds after a win or a loss.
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
        // Calls game_gui's AutoResize; this class's own copy does the same scaling.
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

        if (main_flow.game_state == 5)
        {
            this.hud2();

            this.Level_Clear();
        }
    }

    private void Level_Clear()
    {
        // Runs on every OnGUI call while the state is 5, but only the first call raises the count.
        // With this scene at build index 3 and a stored value of 1, the value becomes 2, and after
        // that 2 no longer equals 3 - 2. A missing key reads as 1.
        if (PlayerPrefs.GetInt("Levels_Unlocked", 1) == Application.loadedLevel - 2)
        {
            PlayerPrefs.SetInt("Levels_Unlocked", Application.loadedLevel - 1);
        }

        this.gui_skin.customStyles[0].fontSize = 90;

        this.gui_skin.customStyles[0].normal.textColor = Color.green;

        // At rate deltaTime*5, about 0.083 per frame at 60 fps, the title settles well before the
        // 2x easing used in game_gui would.
        this.game_over_pos = Mathf.Lerp(this.game_over_pos, 300, Time.deltaTime * 5);

        GUI.Label(new Rect(335, this.game_over_pos, 100, 100), "Completed", this.gui_skin.customStyles[0]);

        this.gui_skin.customStyles[0].fontSize = 60;

        this.gui_skin.customStyles[0].normal.textColor = Color.red;

        this.gui_skin.customStyles[0].hover.textColor = Color.green;

        this.buttons_[0] = Mathf.Lerp(this.buttons_[0], 265, Time.deltaTime * 5);

        if (GUI.Button(new Rect(this.buttons_[0], 760, 280, 100), "Next Level", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            // Next Level loads the scene at the following build index, so levels must sit in
            // consecutive build order.
            Application.LoadLevel(Application.loadedLevel + 1);
        }

        this.buttons_[1] = Mathf.Lerp(this.buttons_[1], 850, Time.deltaTime * 5);

        if (GUI.Button(new Rect(200, this.buttons_[1], 420, 100), "Menu", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            Application.LoadLevel("Level_Screen");
        }

        this.buttons_[2] = Mathf.Lerp(this.buttons_[2], 900, Time.deltaTime * 5);

        // More Games is drawn 100 units below its slot value, so with target 900 it rests at y
        // 1000, between Menu at 850 and Rate at 1100.
        if (GUI.Button(new Rect(200, this.buttons_[2] + 100, 420, 100), "More Games", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            Application.OpenURL("https://store.example/apps/developer?id=Sample+Studio");
        }

        this.buttons_[3] = Mathf.Lerp(this.buttons_[3], 1100, Time.deltaTime * 5);

        if (GUI.Button(new Rect(265, this.buttons_[3], 280, 100), "Rate", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            Application.OpenURL("https://store.example/apps/details?id=com.example.lanegame");
        }
    }

    private void Game_Over()
    {
        this.gui_skin.customStyles[0].fontSize = 90;

        this.gui_skin.customStyles[0].normal.textColor = Color.red;

        this.game_over_pos = Mathf.Lerp(this.game_over_pos, 300, Time.deltaTime * 5);

        GUI.Label(new Rect(335, this.game_over_pos, 100, 100), "Level Failed", this.gui_skin.customStyles[0]);

        this.gui_skin.customStyles[0].fontSize = 60;

        this.gui_skin.customStyles[0].normal.textColor = Color.red;

        this.gui_skin.customStyles[0].hover.textColor = Color.green;

        this.buttons_[0] = Mathf.Lerp(this.buttons_[0], 265, Time.deltaTime * 5);

        // Restart reloads this scene by build index and leaves the level-unlock count as it was.
        if (GUI.Button(new Rect(this.buttons_[0], 760, 280, 100), "Restart", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            Application.LoadLevel(Application.loadedLevel);
        }

        this.buttons_[1] = Mathf.Lerp(this.buttons_[1], 850, Time.deltaTime * 5);

        if (GUI.Button(new Rect(200, this.buttons_[1], 420, 100), "Menu", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            Application.LoadLevel("Level_Screen");
        }

        this.buttons_[2] = Mathf.Lerp(this.buttons_[2], 900, Time.deltaTime * 5);

        if (GUI.Button(new Rect(200, this.buttons_[2] + 100, 420, 100), "More Games", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            Application.OpenURL("https://store.example/apps/developer?id=Sample+Studio");
        }

        this.buttons_[3] = Mathf.Lerp(this.buttons_[3], 1100, Time.deltaTime * 5);

        if (GUI.Button(new Rect(265, this.buttons_[3], 280, 100), "Rate", this.gui_skin.customStyles[0]))
        {
            this.audio.Play();

            Application.OpenURL("https://store.example/apps/details?id=com.example.lanegame");
        }
    }

    private void hud()
    {
        // The bottom bar starts play only from state 0; the label below shows only the score,
        // since this HUD keeps no best.
        if (GUI.Button(new Rect(0, this.Sheight - this.bottom_box.height, this.bottom_box.width, this.bottom_box.height), string.Empty, this.gui_skin.customStyles[2]) && main_flow.game_state == 0)
        {
            this.audio.Play();

            main_flow.game_state = 1;
        }

        GUI.DrawTexture(this.windowRect, this.transparent);

        this.gui_skin.customStyles[0].normal.textColor = Color.white;

        this.gui_skin.customStyles[0].fontSize = 60;

        GUI.Label(new Rect(345, 0, 100, 100), this.Main_flow.game_score.ToString(), this.gui_skin.customStyles[0]);
    }

    private void hud2()
    {
        var @__c = GUI.color;

        @__c.a = this.gui_alpha;

        // hud2 leaves the alpha set in GUI.color, so the Completed or Level Failed panel drawn
        // after it fades in too.
        GUI.color = @__c;

        GUI.DrawTexture(new Rect(0, 0, this.Swidth, this.Sheight), this.transparent);

        this.gui_skin.customStyles[0].normal.textColor = Color.white;

        this.gui_skin.customStyles[0].fontSize = 60;

        GUI.Label(new Rect(350, 475, 100, 100), "Score", this.gui_skin.customStyles[0]);

        this.gui_skin.customStyles[0].normal.textColor = Color.white;

        this.gui_skin.customStyles[0].fontSize = 60;

        GUI.Label(new Rect(350, 500, 100, 100), "\n" + this.Main_flow.game_score, this.gui_skin.customStyles[0]);
    }

    public static void AutoResize(int screenWidth, int screenHeight)
    {
        // The same scaling as game_gui.AutoResize; level_gui calls this copy.
        var @__resizeRatio = new Vector2(Screen.width / (float)screenWidth, Screen.height / (float)screenHeight);

        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(@__resizeRatio.x, @__resizeRatio.y, 1.0f));
    }
}

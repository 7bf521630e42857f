/*
 * Draws the level-select screen: a title and a grid of buttons for levels 1 to 20 in 5 rows and 4
 * columns, scaled from an 800 by 1280 design. Start reads how many levels are unlocked from
 * PlayerPrefs, defaulting to 1. LateUpdate keeps the current level's text colour pulsing through
 * Color_Transform. Clicking an unlocked button plays this object's audio and loads the scene named
 * "level-" plus its number; Escape returns to "Main".
 */
using UnityEngine;

[System.Serializable]
public class level_gui : MonoBehaviour
{
    public Texture level_texture;

    public virtual void Start()
    {
        this.Swidth = 800;

        this.Sheight = 1280;

        this.level_unlocked = PlayerPrefs.GetInt("Levels_Unlocked", 1);

        this.time_count = 0;
    }

    private void LateUpdate()
    {
        this.Color_Transform();

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Main");
        }
    }

    private float Swidth;

    private float Sheight;

    public GUISkin gui_skin;

    private int level_unlocked;

    private Vector4 color_current_level;

    private Vector4 color_current_level2;

    private float time_count;

    public Vector2 pos;

    public virtual void OnGUI()
    {
        game_gui_level.AutoResize((int)this.Swidth, (int)this.Sheight);

        this.gui_skin.customStyles[0].fontSize = 120;

        GUI.Label(new Rect(325, 70, 100, 100), "Space", this.gui_skin.customStyles[0]);

        this.Level_Buttons();
    }

    private void Level_Buttons()
    {
        var @__level = 0;

        // Row j and column i give level = 4j + i + 1, so the top row holds 1 to 4 and the bottom
        // row 17 to 20.
        for (var @__j = 0; @__j < 5; @__j++)
        {
            for (var @__i = 0; @__i < 4; @__i++)
            {
                @__level += 1;

                // Lower levels are green, the highest unlocked one pulses, and higher ones are
                // gray; the single shared style is recoloured before each button is drawn.
                if (@__level < this.level_unlocked)
                {
                    this.gui_skin.customStyles[6].normal.textColor = Color.green;

                    this.gui_skin.customStyles[6].hover.textColor = Color.red;
                }
                else
                {
                    if (@__level == this.level_unlocked)
                    {
                        this.gui_skin.customStyles[6].normal.textColor = this.color_current_level;

                        this.gui_skin.customStyles[6].hover.textColor = Color.red;
                    }
                    else
                    {
                        this.gui_skin.customStyles[6].normal.textColor = Color.gray;

                        this.gui_skin.customStyles[6].hover.textColor = Color.gray;
                    }
                }

                // x = i * width - 50 - 50 * i; with a 200-wide texture the columns sit at -50,
                // 100, 250 and 400, and the rows at y 200 to 1000. Locked buttons still draw but
                // ignore clicks.
                if (GUI.Button(new Rect(@__i * level_texture.width - 50 - 50 * @__i, 200 * (@__j + 1), level_texture.width, level_texture.height), @__level.ToString(), this.gui_skin.customStyles[6]) && @__level <= this.level_unlocked)
                {
                    this.audio.Play();

                    Application.LoadLevel("level-" + @__level);
                }
            }
        }
    }

    private void Color_Transform()
    {
        // Moves the colour a deltaTime*3 share of the way toward the target each frame, so it
        // seldom fully reaches green or black before the target flips.
        this.color_current_level = Vector4.Lerp(this.color_current_level, this.color_current_level2, Time.deltaTime * 3);

        this.time_count += Time.deltaTime;

        // Every half second the target flips between green and black, giving a one-second pulse.
        if (this.time_count > 0.5f)
        {
            this.time_count = 0;

            if (this.color_current_level2 == (Vector4)Color.green)
            {
                this.color_current_level2 = Color.black;
            }
            else
            {
                this.color_current_level2 = Color.green;
            }
        }
    }
}

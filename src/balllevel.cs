/*
 * Runs a level from the shared main_flow.game_state. It does nothing in states 0, 5 and 10, glides
 * the ball onto the finish in state 4, and otherwise raycasts under the ball and applies touch
 * steering. A miss or a hit on "out_track" plays this object's audio and sets state 10. A hit on
 * "end" plays the Sounds object's clip, stores the end's position and starts state 4, which
 * Move_Position turns into state 5 after a second. Touch_Controls feeds startPos, currentPos and
 * ismove to the steering.
 */
using UnityEngine;

[System.Serializable]
public class balllevel : MonoBehaviour
{
    public virtual void Start()
    {
    }

    private Vector3 startPos;

    private Vector3 currentPos;

    private bool ismove;

    public GameObject ball;

    private Vector2 collider_pos;

    private float time_count;

    public virtual void Update()
    {
        if (main_flow.game_state == 10 || main_flow.game_state == 0 || main_flow.game_state == 5)
        {
            return;
        }

        if (main_flow.game_state == 4)
        {
            this.Move_Position();
        }
        else
        {
            // The screen-space round trip yields a ray through the ball's on-screen point, so
            // Physics2D.Raycast finds the collider beneath the ball.
            var @__screen_point = Camera.main.WorldToScreenPoint(this.ball.transform.position);

            var @__ray = Camera.main.ScreenPointToRay(@__screen_point);

            var hit = Physics2D.Raycast(@__ray.origin, @__ray.direction);

            if (hit.transform == null || hit.transform.name == "out_track")
            {
                this.audio.Play();

                main_flow.game_state = 10;
            }
            else
            {
                if (hit.transform.name == "end")
                {
                    ((Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds))).Level_Clear();

                    main_flow.game_state = 4;

                    // Captured once here; on later frames Move_Position eases toward this point.
                    this.collider_pos = hit.transform.position;

                    // Restarts the one-second timer that Move_Position checks.
                    this.time_count = 0;
                }
            }

            if (Input.touchCount == 1)
            {
                this.Touch_Controls();

                if (this.ismove)
                {
                    var @__pos = this.ball.transform.position;

                    @__pos.x = this.ball.transform.position.x + (this.currentPos.x - this.startPos.x);

                    this.ball.transform.position = @__pos;
                }

                this.startPos.x = this.currentPos.x;
            }
        }
    }

    public virtual void Touch_Controls()
    {
        var @__touch = Input.GetTouch(0);

        var @__phase = @__touch.phase;

        if (@__phase == TouchPhase.Began)
        {
            this.ismove = false;

            this.startPos = Camera.main.ScreenToWorldPoint(@__touch.position);

            this.currentPos = Camera.main.ScreenToWorldPoint(@__touch.position);
        }

        if (@__phase == TouchPhase.Moved)
        {
            this.ismove = true;

            this.currentPos = Camera.main.ScreenToWorldPoint(@__touch.position);
        }

        if (@__phase == TouchPhase.Ended)
        {
            this.ismove = false;
        }
    }

    private void Move_Position()
    {
        var @__pos = this.ball.transform.position;

        // Each frame closes 10% of the remaining gap on each axis: a gap of 1.0 becomes 0.9, then
        // 0.81, so the ball approaches the end without landing exactly on it.
        @__pos.y = Mathf.Lerp(this.ball.transform.position.y, this.collider_pos.y, 0.1f);

        this.ball.transform.position = @__pos;

        @__pos = this.ball.transform.position;

        @__pos.x = Mathf.Lerp(this.ball.transform.position.x, this.collider_pos.x, 0.1f);

        this.ball.transform.position = @__pos;

        this.time_count += Time.deltaTime;

        // After more than one second of frame time, state 5 stops this Update, and game_gui_level
        // then shows its completion panel.
        if (this.time_count > 1)
        {
            main_flow.game_state = 5;
        }
    }
}

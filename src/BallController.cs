/*
 * Each frame, unless main_flow.game_state is 0 or 10, casts a ray through the tracked object's
 * screen position to find the collider beneath it. A miss, or a hit on "out_track", plays this
 * object's audio, sets the shared state to 10 and shows post_score. While exactly one touch is
 * down, the object then slides along x by the finger's world-space travel, which Touch_Controls
 * records in startPos, currentPos and ismove.
 */
using UnityEngine;

/// <summary>
/// Steers the ball in endless mode and ends the run when the ball is over the object named
/// "out_track", or over no collider at all.
/// </summary>
[System.Serializable]
public class BallController : MonoBehaviour
{
    public virtual void Start()
    {
    }

    private Vector3 startPos;

    private Vector3 currentPos;

    private bool ismove;

    public virtual void Update()
    {
        if (main_flow.game_state == 10 || main_flow.game_state == 0)
        {
            return;
        }

        // Going to screen space and back gives a ray through the object's on-screen point, so the
        // 2D raycast reports whichever collider lies under it.
        var @__screen_point = Camera.main.WorldToScreenPoint(this.TrackedObject.transform.position);

        var @__ray = Camera.main.ScreenPointToRay(@__screen_point);

        var hit = Physics2D.Raycast(@__ray.origin, @__ray.direction);

        if (hit.transform == null || hit.transform.name == "out_track")
        {
            this.audio.Play();

            main_flow.game_state = 10;

            this.post_score.SetActive(true);
        }

        if (Input.touchCount == 1)
        {
            this.Touch_Controls();

            if (this.ismove)
            {
                var @__pos = this.TrackedObject.transform.position;

                // Adds only the travel since the last frame: with startPos.x 1.0 and currentPos.x
                // 1.3 the object moves +0.3 in x.
                @__pos.x = this.TrackedObject.transform.position.x + (this.currentPos.x - this.startPos.x);

                this.TrackedObject.transform.position = @__pos;
            }

            // Moving the anchor up keeps the next frame from adding the same travel again.
            this.startPos.x = this.currentPos.x;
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

    public GameObject TrackedObject;

    public GameObject post_score;
}

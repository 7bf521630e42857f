/*
 * Lets the mouse drag this object sideways. OnMouseDown stores the cursor's world point, and each
 * OnMouseDrag shifts the cached transform's x by the cursor's x travel, doing nothing while
 * main_flow.game_state is 1.
 */
using UnityEngine;

[System.Serializable]
public class drag_obj : MonoBehaviour
{
    public virtual void Start()
    {
        // Cached once so every drag frame reuses it.
        this.transform_ = this.transform;
    }

    public virtual void OnMouseDown()
    {
        this.last_mouse_pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
    }

    private Vector3 last_mouse_pos;

    private Transform transform_;

    public virtual void OnMouseDrag()
    {
        if (main_flow.game_state == 1)
        {
            return;
        }

        var @__v = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

        var @__pos = this.transform_.position;

        @__pos.x = this.transform_.position.x + (@__v.x - this.last_mouse_pos.x);

        this.transform_.position = @__pos;

        // The next drag frame measures only the mouse travel since this one, as the ball's steering does.
        this.last_mouse_pos = @__v;
    }
}

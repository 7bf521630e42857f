using UnityEngine;
using Xunit;

/// <summary>
/// Runs drag_obj through the engine stand-in: the lane follows the mouse, but not while playing.
/// </summary>
public class DragTests
{
    [Fact]
    public void LaneMovesWithTheMouseButNotWhilePlaying()
    {
        GameObject.all.Clear();
        Screen.width = 1080;
        Screen.height = 1920;
        var camera = (Camera)new GameObject("Main Camera").AddComponent(typeof(Camera));
        camera.orthographicSize = 5;
        camera.transform.position = new Vector3(0, 0, -10);
        var lane = (drag_obj)new GameObject("track").AddComponent(typeof(drag_obj));
        lane.Start();
        main_flow.game_state = 0;
        Input.mousePosition = new Vector3(540, 960, 0);
        lane.OnMouseDown();
        Input.mousePosition = new Vector3(732, 960, 0);
        lane.OnMouseDrag();
        Assert.Equal(1f, lane.transform.position.x, 3);
        main_flow.game_state = 1;
        lane.OnMouseDrag();
        Assert.Equal(1f, lane.transform.position.x, 3);
    }
}

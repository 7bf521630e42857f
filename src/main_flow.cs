using UnityEngine;

/// <summary>
/// Holds the game state that every script reads, and counts the score while playing.
/// </summary>
[System.Serializable]
public class main_flow : MonoBehaviour
{
    // 0 waits for the start button, 1 playing, 4 pulled to the end, 5 level cleared, 10 lost.
    public static int game_state;

    public int game_score;

    public virtual void Start()
    {
        // A static outlives a scene load, so a reloaded scene starts again from state 0.
        main_flow.game_state = 0;
    }

    public virtual void Update()
    {
        if (main_flow.game_state == 1)
        {
            this.game_score += 1;
        }
    }
}

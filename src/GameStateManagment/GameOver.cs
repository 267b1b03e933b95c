namespace GameEngine.GameStateManagment
{
    /// <summary>
    /// Screen for state 5. Nothing switches to it yet, so like Pausemenue it draws nothing.
    /// </summary>
    public class GameOver : GameScreen
    {
    }
}

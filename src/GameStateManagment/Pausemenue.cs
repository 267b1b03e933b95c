/*
 * A screen with no behavior of its own: each override only calls the empty base method, so while
 * GameState is 4 nothing is updated or drawn and nothing here changes GameState.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameEngine.GameStateManagment
{
    public class Pausemenue : GameScreen
    {
        public override void LoadContent(ContentManager Content)
        {
            base.LoadContent(Content);
        }

        public override void Update()
        {
            base.Update();
        }

        public override void Draw()
        {
            base.Draw();
        }
    }
}

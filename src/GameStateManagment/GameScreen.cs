/*
 * Base for all screens: every hook is an empty virtual method, so a subclass overrides only those
 * it needs.
 */
using Microsoft.Xna.Framework.Content;

namespace GameEngine.GameStateManagment
{
    public class GameScreen
    {
        public virtual void LoadContent(ContentManager Content)
        {

        }

        public virtual void Init()
        {

        }

        public virtual void Update()
        {

        }

        public virtual void Draw()
        {

        }
    }
}

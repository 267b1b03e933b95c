/*
 * Keeps the static player and enemies for the game screen. LoadContent creates them, so it must
 * run before Update, Draw or DrawShadows. Update advances only the player. Draw renders the player
 * and the enemies in separate batches, while DrawShadows draws them for a light area inside a
 * batch the caller has begun.
 */
using GameEngine.Graphics.Light;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameEngine.Mate;

namespace GameEngine.Help
{
    static class GameObjektManager
    {
        static Gegner[] _Gegner;
        static Spieler _Spieler;

        public static void Init()
        {

        }
        
        public static void LoadContent(ContentManager Content)
        {
            //Gegner
            _Gegner = new Gegner[2];
            // Enemies start at fixed points, and this array's size sets how many there are.
            _Gegner[0] = new Gegner(Content, new Vector2(500, 500));
            _Gegner[1] = new Gegner(Content, new Vector2(650, 500));

            //Spieler
            _Spieler = new Spieler();
            _Spieler.LoadContent(Content);
        }

        public static void Update()
        {
            //Spieler
            _Spieler.Update();
        }

        public static void Draw()
        {
            //Spieler
            _Spieler.Draw(Graphics.Camera.SpriteBatch);

            //Gegner
            Graphics.Camera.SpriteBatch.Begin();
            for (int i = 0; i < _Gegner.Length; i++)
            {
                // Each enemy gets the player's fixed screen point, the same (512, 362) where
                // Spieler draws.
                _Gegner[i].Draw(new Vector2(512, 362));
            }
            Graphics.Camera.SpriteBatch.End();
        }

        public static void DrawShadows(LightArea LA)
        {
            //Spieler
            Graphics.Camera.SpriteBatch.Draw(_Spieler.Back, LA.ToRelativePosition(new Vector2(512, 362)), null, Color.White, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
            
            //Gegner
            for (int i = 0; i < _Gegner.Length; i++)
            {
                _Gegner[i].DrawShadows(LA);
            }
        }
    }
}

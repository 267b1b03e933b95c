/*
 * Runs a fixed set of six screens from static state. Init builds them and calls each one's Init,
 * LoadContent then loads all of them, and on each frame Update and Draw forward only to the screen
 * whose index equals GameState. Screens switch to one another by assigning GameState, and they
 * draw through the shared SpriteBatch stored here.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
namespace GameEngine.GameStateManagment
{
    public class GameStateManagment
    {
        //Prpoperty- Attribute - Variablen (Start) //
        private static int _GameState;
        private static SpriteBatch _SpriteBatch;
        private static GameScreen[] _GameScreens;
        private static bool _EndGame;

        public static int GameState
        {
            get { return _GameState; }
            set { _GameState = value; }
        }

        public static SpriteBatch SpriteBatch
        {
            get { return _SpriteBatch; }
            set { _SpriteBatch = value; }
        }

        public static GameScreen[] GameScreens
        {
            get { return _GameScreens; }
            set { _GameScreens = value; }
        }

        public static bool EndGame
        {
            get { return _EndGame; }
            set { _EndGame = value; }
        }
        //------- Ende -----------//


        public static void Init(SpriteBatch SpriteBatch)
        {
            _SpriteBatch = SpriteBatch;
            // The batch is stored before the screens are rebuilt, so it is already set when each
            // screen's Init runs.
            Init();
        }

        public static void Init()
        {
            _GameState = 0;
            _EndGame = false;
            // Calling Init again replaces every screen with a fresh instance that has no content
            // loaded, so LoadContent must run again afterward.
            _GameScreens = new GameScreen[6];
            // A screen's array position is its GameState value: 0 LadeScreenBeginn, 1 Hauptmenue,
            // 2 LadeScreenSpiel, 3 SinglePlayer, 4 Pausemenue, 5 GameOver.
            _GameScreens[0] = new LadeScreenBeginn();                
            _GameScreens[1] = new Hauptmenue();
            _GameScreens[2] = new LadeScreenSpiel();
            _GameScreens[3] = new SinglePlayer();
            _GameScreens[4] = new Pausemenue();
            _GameScreens[5] = new GameOver();

            for (int i = 0; i < _GameScreens.Length; i++)
            {
                _GameScreens[i].Init();
            }
        }

        public static void LoadContent(ContentManager Content)
        {
            // Requires Init to have run first; before that _GameScreens is null and reading Length
            // throws a NullReferenceException.
            for (int i = 0; i < _GameScreens.Length; i++)
            {
                _GameScreens[i].LoadContent(Content);
            }
        }

        public static void Update()
        {
            switch (_GameState)
            {
                case 0:
                    _GameScreens[0].Update();
                    break;
                case 1:
                    _GameScreens[1].Update();
                    break;
                case 2:
                    _GameScreens[2].Update();
                    break;
                case 3:
                    _GameScreens[3].Update();
                    break;
                case 4:
                    _GameScreens[4].Update();
                    break;
                case 5:
                    _GameScreens[5].Update();
                    break;
            }
        }


        public static void Draw()
        {
            switch (_GameState)
            {
                case 0:
                    _GameScreens[0].Draw();
                    break;
                case 1:
                    _GameScreens[1].Draw();
                    break;
                case 2:
                    _GameScreens[2].Draw();
                    break;
                case 3:

                    _GameScreens[3].Draw();
                    break;
                case 4:
                    _GameScreens[4].Draw();
                    break;
                case 5:
                    _GameScreens[5].Draw();
                    break;
            }
         }
    }
}

/*
 * Builds a main menu of two buttons that share one font and one pair of textures, and turns a left
 * click on one of them into a state change. LoadContent must run first, because Update and Draw
 * use the buttons it creates. Single Player sets GameState to 2, the game loading screen. Exit
 * sets EndGame, which Game1 reads after each state update before it calls Exit. Draw wraps the
 * buttons in its own Begin and End on the shared SpriteBatch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.GameStateManagment
{
    /// <summary>
    /// Main menu: "Single Player" switches to the game loading screen, "Exit" ends the game.
    /// </summary>
    public class Hauptmenue : GameScreen
    {
        private Button SinglePlayerButton;
        private Button ExitButton;

        public override void LoadContent(ContentManager Content)
        {
            base.LoadContent(Content);
            SinglePlayerButton = NeuerButton(Content, "Single Player", new Vector2(362, 300));
            ExitButton = NeuerButton(Content, "Exit", new Vector2(362, 400));
        }

        //Erstellt einen Button mit der Schrift des Ladescreens
        private Button NeuerButton(ContentManager Content, string Text, Vector2 Position)
        {
            Button button = new Button();
            button.Texture = Content.Load<Texture2D>("GameStateManagment\\Hauptmenue\\Button");
            button.TextureAktiv = Content.Load<Texture2D>("GameStateManagment\\Hauptmenue\\ButtonAktiv");
            button.Schriftart = Content.Load<SpriteFont>("GameStateManagment\\LadeScreenBeginn\\Font");
            button.Text = Text;
            button.Position = Position;
            // The label sits 20 right of and 15 below the button's corner, so Single Player at
            // 362,300 writes its text at 382,315.
            button.SchriftPosition = Position + new Vector2(20, 15);
            return button;
        }

        public override void Update()
        {
            // A button acts while the left mouse button is down over it.
            if (Input.MS.LeftButton == ButtonState.Pressed)
            {
                // Both buttons are checked on the same press rather than as else-if.
                if (SinglePlayerButton.IsActive())
                {
                    GameStateManagment.GameState = 2;
                }
                if (ExitButton.IsActive())
                {
                    GameStateManagment.EndGame = true;
                }
            }
            base.Update();
        }

        public override void Draw()
        {
            GameStateManagment.SpriteBatch.Begin();
            SinglePlayerButton.Draw(GameStateManagment.SpriteBatch);
            ExitButton.Draw(GameStateManagment.SpriteBatch);
            GameStateManagment.SpriteBatch.End();
            base.Draw();
        }
    }
}

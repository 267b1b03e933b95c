/*
 * Shows a start screen whose progress bar grows by a fixed step each frame; once the bar is full,
 * a prompt appears and Space switches GameState to 1. The background and bar frame go through
 * Camera.TryDraw, which shifts them by Input.Movement and skips them when off screen. The bar and
 * the text are drawn directly at fixed positions.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.GameStateManagment
{
    public class LadeScreenBeginn : GameScreen
    {
        public Texture2D Ladebalken;
        private Texture2D Hintergrund;
        private Texture2D LadebalkenHintergrund;
        private SpriteFont Font;
        private SpriteFont InfoFont;
        public Rectangle RectLadebalken;

        public override void LoadContent(ContentManager Content)
        {
            base.LoadContent(Content);
            Ladebalken = Content.Load<Texture2D>("GameStateManagment\\LadeScreenBeginn\\LadeBalken");
            Hintergrund = Content.Load<Texture2D>("GameStateManagment\\LadeScreenBeginn\\LadeScreen1");
            LadebalkenHintergrund = Content.Load<Texture2D>("GameStateManagment\\LadeScreenBeginn\\Hintergrund");

            Font = Content.Load<SpriteFont>("GameStateManagment\\LadeScreenBeginn\\Font");
            InfoFont = Content.Load<SpriteFont>("GameStateManagment\\LadeScreenBeginn\\InfoFont");

            // The bar starts with zero width at (150, 700) and takes its height from the bar
            // texture; Draw stretches the texture over this rectangle.
            RectLadebalken = new Rectangle(150, 700, 0, Ladebalken.Height);
        }

        public override void Update()
        {
            // Because of <= the bar grows past the texture width: for a 700-pixel texture the
            // width runs 0, 7, ..., 700, 707 and stops after 101 updates.
            if (RectLadebalken.Width <= Ladebalken.Width)
            {
                RectLadebalken.Width += 7;
            }
            else
            {
                // Space is read as a held state, not a fresh press, so holding it while the bar
                // fills switches screens on the first frame it is full.
                if (Input.KS.IsKeyDown(Keys.Space))
                {
                    GameStateManagment.GameState = 1;
                }
                
            }
            base.Update();
        }

        public override void Draw()
        {
            GameStateManagment.SpriteBatch.Begin();
            Graphics.Camera.TryDraw(Hintergrund, new Vector2(0, 0), Color.White);
            Graphics.Camera.TryDraw(LadebalkenHintergrund, new Vector2(142, 697), Color.White);

            GameStateManagment.SpriteBatch.Draw(Ladebalken, RectLadebalken ,Color.White);
            if (RectLadebalken.Width >= Ladebalken.Width)
            {
                GameStateManagment.SpriteBatch.DrawString(Font, "Press Space to Enter", new Vector2(400, 650), Color.White);
            }

            GameStateManagment.SpriteBatch.DrawString(InfoFont, "Robot War 0.03 alpha", new Vector2(5, 10), Color.White);
            GameStateManagment.SpriteBatch.DrawString(InfoFont, "Programming by Alex ...", new Vector2(5, 25), Color.White);
            GameStateManagment.SpriteBatch.DrawString(InfoFont, "Graphic Design by Sam ...", new Vector2(5, 40), Color.White);
            GameStateManagment.SpriteBatch.End(); 
            base.Draw();
        }
    }
}

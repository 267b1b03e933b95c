using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameEngine.Graphics.Light;

namespace GameEngine
{
    /// <summary>
    /// Der Start: erstellt den SpriteBatch, die Kamera, den LightManager und die
    /// GameStateManagment und lässt sie laufen.
    /// </summary>
    public class Game1 : Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1024;
            graphics.PreferredBackBufferHeight = 768;
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
            // LightManager moves its lights in Draw by this update's movement, so every Update
            // needs its own Draw.
            IsFixedTimeStep = false;
        }

        protected override void LoadContent()
        {
            // Camera and the screens share one batch: LadeScreenBeginn begins one and draws
            // through both.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            Graphics.Camera.Init(spriteBatch, new Vector2(graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight));
            GameStateManagment.GameStateManagment.Init(spriteBatch);
            LightManager.Init(GraphicsDevice, this);
            LightManager.LoadContent(Content);
            GameStateManagment.GameStateManagment.LoadContent(Content);
        }

        protected override void Update(GameTime gameTime)
        {
            Input.Update();
            GameStateManagment.GameStateManagment.Update();
            if (GameStateManagment.GameStateManagment.EndGame)
            {
                Exit();
            }
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            GameStateManagment.GameStateManagment.Draw();
            base.Draw(gameTime);
        }
    }
}

/*
 * Renders 2D lighting over a tile map using ten fixed lights. For each light, the shadow casters
 * (tiles with a texture index above 10, plus game objects) are drawn into its LightArea and
 * resolved into a shadow map. All shadow maps are then summed additively into one target. That
 * target is multiplied over the ground tiles, and the wall tiles are drawn on top. All state lives
 * in static fields, so every instance shares it. Init must run before LoadContent, which needs the
 * device and Render, and LoadContent before Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameEngine.TileMap;
using GameEngine.Help;
namespace GameEngine.Graphics.Light
{
    public class LightManager
    {
        /// <summary>
        /// Index i pairs with LightArea[i] and Colors[i]; all three arrays must keep the same
        /// length, because Draw loops over LightPosition.Length and indexes the others with it.
        /// </summary>
        private static Vector2[] LightPosition;

        private static QuadRenderComponent Render;

        private static ShadowmapResolver shadowmapResolver;

        private static LightArea[] LightArea;

        /// <summary>
        /// Accumulates every light's shadow map; it is cleared to black each frame, so areas no
        /// light reaches stay black.
        /// </summary>
        private static RenderTarget2D scrennShadows;

        private static GraphicsDevice graphicsDevice;

        private static Color[] Colors;

        private static BlendState bs;

        public static QuadRenderComponent QRC
        {
            get { return Render; }
            set { Render = value; }
        }

        public static GraphicsDevice GraphicsDevice
        {
            get { return LightManager.graphicsDevice; }
            set { LightManager.graphicsDevice = value; }
        }
        /// <summary>
        /// Stores the device behind the GraphicsDevice property and creates the
        /// QuadRenderComponent; LoadContent reads both.
        /// </summary>
        public static void Init(GraphicsDevice GD, Microsoft.Xna.Framework.Game game)
        {
            graphicsDevice = GD;
            Render = new QuadRenderComponent(game);
        }

        static Vector2[] LightPositionOriginal;
        static Texture2D TEST;
      public static void LoadContent(ContentManager Content)
        {
            shadowmapResolver = new ShadowmapResolver(graphicsDevice, Render, ShadowmapSize.Size256, ShadowmapSize.Size1024);
            shadowmapResolver.LoadContent(Content);
            LightPosition = new Vector2[10];
            LightPosition[0] = new Vector2(20, 140);
            LightPosition[1] = new Vector2(800, 500);
            LightPosition[2] = new Vector2(200, 900);
            LightPosition[3] = new Vector2(200, 2000);
            LightPosition[4] = new Vector2(200, 1300);
            LightPosition[5] = new Vector2(1200, 1200);
            LightPosition[6] = new Vector2(600, 1000);
            LightPosition[7] = new Vector2(300, 1700);
            LightPosition[8] = new Vector2(200, 500);
            LightPosition[9] = new Vector2(600, 300);
            LightArea = new LightArea[10];
            LightArea[0] = new LightArea(GraphicsDevice, ShadowmapSize.Size512);
            LightArea[1] = new LightArea(GraphicsDevice, ShadowmapSize.Size512);
            LightArea[2] = new LightArea(GraphicsDevice, ShadowmapSize.Size512);
            LightArea[3] = new LightArea(GraphicsDevice, ShadowmapSize.Size512);
            LightArea[4] = new LightArea(GraphicsDevice, ShadowmapSize.Size512);
            LightArea[5] = new LightArea(GraphicsDevice, ShadowmapSize.Size512);
            LightArea[6] = new LightArea(GraphicsDevice, ShadowmapSize.Size512);
            LightArea[7] = new LightArea(GraphicsDevice, ShadowmapSize.Size512);
            LightArea[8] = new LightArea(GraphicsDevice, ShadowmapSize.Size512);
            LightArea[9] = new LightArea(GraphicsDevice, ShadowmapSize.Size512);
            Colors = new Color[10];
            Colors[0] = Color.White;
            Colors[1] = Color.White;
            Colors[2] = Color.White;
            Colors[3] = Color.Red;
            Colors[4] = Color.White;
            Colors[5] = Color.White;
            Colors[6] = Color.White;
            Colors[7] = Color.White;
            Colors[8] = Color.White;
            Colors[9] = Color.White;
            // The target is the viewport width by twice the viewport height.
            scrennShadows = new RenderTarget2D(GraphicsDevice, GraphicsDevice.Viewport.Width, GraphicsDevice.Viewport.Height*2);
            Render.LoadContent();
            // Made once here, not every frame. Result is the source color times the destination
            // color, doubled: white light brightens the ground, black shadow darkens it fully.
            bs = new BlendState();
            bs.ColorSourceBlend = Blend.DestinationColor;
            bs.ColorDestinationBlend = Blend.SourceColor;
            TEST = Content.Load<Texture2D>("TileMap\\TextureMap\\EasyWall");
            // This assigns the same array reference, so the per-frame shifts in Draw change
            // LightPositionOriginal too.
            LightPositionOriginal = LightPosition;
        }
        public void Update()
        {
        }
        public void Draw(TileMap.TileMap Map) 
        {

            for (int i = 0; i < LightPosition.Length; i++)
            {
                // The offset accumulates across frames: a light at (20,140) with movement (-5,0)
                // for ten frames ends at (-30,140).
                LightPosition[i] += Input.MovementNow();
                LightArea[i].LightPosition = LightPosition[i];
                LightArea[i].BeginDrawingShadowCasters();
                DrawCasters(LightArea[i], Map);
                LightArea[i].EndDrawingShadowCasters();
                // Resolves in place, with the same render target as both source and result, so
                // each LightArea holds its finished shadow map before the compositing pass.
                shadowmapResolver.ResolveShadows(LightArea[i].RenderTarget, LightArea[i].RenderTarget, LightPosition[i]);
            }

            graphicsDevice.SetRenderTarget(scrennShadows);
            graphicsDevice.Clear(Color.Black);

            Camera.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

            for (int i = 0; i < LightPosition.Length; i++)
            {
                // Centres each light's map on its position: with a LightAreaSize of (512,512), a
                // light at (800,500) is drawn from (544,244).
                Camera.TryDraw(LightArea[i].RenderTarget, LightPosition[i] - LightArea[i].LightAreaSize * 0.5f, Colors[i]);
            }
            
            Camera.SpriteBatch.End();

            // Back to the back buffer. The order below matters: the ground first, then the light
            // target multiplied over it, then the walls, which are drawn after blending and so are
            // not darkened.
            GraphicsDevice.SetRenderTarget(null);
            GraphicsDevice.Clear(Color.Black);

            DrawGround(Map);

            Camera.SpriteBatch.Begin(SpriteSortMode.Immediate, bs);
            Camera.TryDraw(scrennShadows, new Vector2(0, 0), Color.White);
            Camera.SpriteBatch.End();

            DrawScrene(Map);

        }

        void DrawCasters(LightArea lightArea, GameEngine.TileMap.TileMap Map)
        {
            Camera.SpriteBatch.Begin();
            for (int i = 0; i < Map.TilesY; i++)
            {
                for (int j = 0; j < Map.TilesX; j++)
                {
                        // Tile (i,j) is placed at (i*50, j*50), so i=2, j=3 gives (100,150); this
                        // is then converted into the light area's local coordinates.
                        Vector2 Position = new Vector2(i * 50, j * 50);
                        Position = lightArea.ToRelativePosition(Position); 
              
                        // Only texture indices above 10 cast shadows, drawn black with
                        // LightMapTexture[1].
                        if (Map.TextureMap[j, i] > 10)
                        {
                            Camera.TryDrawCasters(Map.LightMapTexture[1], Position, Color.Black);
                        }
                }
            }
            // Game objects add their casters inside the same open sprite batch, so this call must
            // stay before End.
            Help.GameObjektManager.DrawShadows(lightArea);
            Camera.SpriteBatch.End();
        }


        void DrawScrene(GameEngine.TileMap.TileMap Map)
        {

            Camera.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            for (int i = 0; i < Map.TilesY; i++)
            {
                for (int j = 0; j < Map.TilesX; j++)
                {
                    Vector2 Position = new Vector2(i * 100, j * 100);
                    // Indices above 10 are drawn here, and those below 10 in DrawGround, so index
                    // exactly 10 is drawn by neither.
                    if (Map.TextureMap[j, i] > 10)
                    {
                        Camera.TryDraw(Map.TextureMapTexture[Map.TextureMap[j, i]], Position, null, Color.White, 0, Position, 0.5f, SpriteEffects.None, 0);
                    }
                }
            }
            Camera.SpriteBatch.End();
        }


        void DrawGround(GameEngine.TileMap.TileMap Map)
        {

            Camera.SpriteBatch.Begin();

            for (int i = 0; i < Map.TilesY; i++)
            {
                for (int j = 0; j < Map.TilesX; j++)
                {
                    Vector2 Position = new Vector2(i * 100, j * 100);
                    if (Map.TextureMap[j, i] < 10)
                    {
                        Camera.TryDraw(Map.TextureMapTexture[Map.TextureMap[j, i]], Position, null, Color.White, 0, Position, 0.5f, SpriteEffects.None, 0);
                    }
                }
            }
            Camera.SpriteBatch.End();
        }
    }
}

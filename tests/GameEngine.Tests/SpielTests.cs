/*
 * xUnit tests that drive one shared Game1 by setting the static state manager and Input directly,
 * then read back game state, render targets or the back buffer. The constructor resets before each
 * test the statics that earlier tests change.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using GameEngine;
using GameEngine.Graphics;
using GameEngine.Graphics.Light;
using GameEngine.GameStateManagment;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;
using GSM = GameEngine.GameStateManagment.GameStateManagment;

// One Game1 under Xvfb for all tests: RunOneFrame creates the device and loads the built content
// the way the start does.
public class SpielFixture : IDisposable
{
    public Game1 Spiel = new Game1();
    public SpielFixture() { Spiel.RunOneFrame(); }
    public void Dispose() { Spiel.Dispose(); }
}

public class SpielTests : IClassFixture<SpielFixture>
{
    readonly Game1 Spiel;

    public SpielTests(SpielFixture fixture)
    {
        Spiel = fixture.Spiel;
        // xUnit builds a new SpielTests for each test while Game1 and the statics live on, so the
        // screens are set up again, all keys are released, the keyboard is read again and the
        // accumulated map shift is cleared.
        GSM.Init();
        GSM.LoadContent(Spiel.Content);
        HalteTasten();
        Input.Update();
        Input.Movement = Vector2.Zero;
    }

    // Holds keys as SDL's key events would; Keyboard.GetState() then reports them.
    static void HalteTasten(params Keys[] tasten)
    {
        typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new List<Keys>(tasten) });
    }

    static MouseState Maus(int x, int y, ButtonState links = ButtonState.Released)
    {
        return new MouseState(x, y, 0, links, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
    }

    [Theory]
    [InlineData(0, 1)] // start loading screen opens the menu
    [InlineData(2, 3)] // game loading screen enters the level
    public void LadeScreen_SpaceWirktErstMitVollemBalken(int screen, int naechster)
    {
        GSM.GameState = screen;
        // KS is set directly because the loop calls GSM.Update without Input.Update, which is the
        // step where Game1 reads the keyboard again.
        Input.KS = new KeyboardState(Keys.Space);
        for (int i = 0; i < 101; i++)
        {
            GSM.Update();
            GSM.Draw();
        }
        // Space is held from the first frame, yet after 101 updates and draws the screen is
        // unchanged; the 102nd update switches it.
        Assert.Equal(screen, GSM.GameState);
        GSM.Update();
        Assert.Equal(naechster, GSM.GameState);
    }

    [Theory]
    [InlineData(400, 320, 2, false)] // Single Player
    [InlineData(400, 420, 1, true)]  // Exit
    [InlineData(100, 320, 1, false)] // beside the buttons
    public void Hauptmenue_KlickAufButton(int x, int y, int zustand, bool ende)
    {
        GSM.GameState = 1;
        Mouse.SetPosition(x, y);
        Input.MS = Maus(x, y);
        GSM.Update();
        Assert.Equal(1, GSM.GameState);
        Input.MS = Maus(x, y, ButtonState.Pressed);
        GSM.Update();
        // The buttons start at x 362 with y 300 and 400. So 400,320 lies 38 right of and 20 below
        // Single Player's corner, 400,420 lies the same way from Exit, and x 100 is left of both.
        Assert.Equal(zustand, GSM.GameState);
        Assert.Equal(ende, GSM.EndGame);
    }

    [Fact]
    public void Level_BodenUmLichterHellSonstDunkel_WaendeDarueber()
    {
        GSM.GameState = 3;
        GSM.Draw();
        Color[] bild = new Color[1024 * 768];
        Spiel.GraphicsDevice.GetBackBufferData(bild);
        Assert.True(bild[480 * 1024 + 820].R > 150);                  // near light 1 at 800,500
        Assert.Equal(Color.Black, bild[130 * 1024 + 300]);              // out of every light's reach
        Assert.Equal(new Color(0x6a, 0x4a, 0x3a), bild[250 * 1024 + 750]); // wall block at 700,200
    }

    [Fact]
    public void ShadowmapResolver_SchattenHinterCasterUndEcke()
    {
        GraphicsDevice gd = Spiel.GraphicsDevice;
        LightArea area = new LightArea(gd, ShadowmapSize.Size512);
        // Size256 gives a radius of 256 and a 512-pixel side that matches the Size512 area, with
        // the light at its centre 256,256.
        ShadowmapResolver resolver = new ShadowmapResolver(gd, LightManager.QRC, ShadowmapSize.Size256, ShadowmapSize.Size1024);
        resolver.LoadContent(Spiel.Content);
        area.BeginDrawingShadowCasters();
        Camera.SpriteBatch.Begin();
        Camera.SpriteBatch.Draw(Spiel.Content.Load<Texture2D>("TileMap\\LightMap\\Schatten"), new Vector2(300, 231), Color.Black);
        Camera.SpriteBatch.End();
        area.EndDrawingShadowCasters();
        // The caster target also receives the result; this works because ResolveShadows copies its
        // pixels into an array before writing them back.
        resolver.ResolveShadows(area.RenderTarget, area.RenderTarget, area.LightPosition);

        Color[] karte = new Color[512 * 512];
        area.RenderTarget.GetData(karte);
        // Row 256 runs through the light. Pixel 280 is 24 from it and gets about 1 - 24/256 ≈
        // 0.91, while the caster starts at x 300.
        Assert.True(karte[256 * 512 + 280].R > 0);      // before the caster
        Assert.Equal(Color.Black, karte[256 * 512 + 400]); // behind it, 144 from the light
        Assert.True(karte[256 * 512 + 112].R > 0);      // 144 from the light on an open ray
        // The corner is about 362 from the centre, beyond the radius of 256, so its light max(0, 1
        // - 362/256) is 0.
        Assert.Equal(Color.Black, karte[0]);            // the area's corner
    }

    [Fact]
    public void TileMap_LaedtGroesseUndWaende()
    {
        GameEngine.TileMap.TileMap map = new GameEngine.TileMap.TileMap();
        map.Init();
        map.LoadContent(Spiel.Content);
        Assert.Equal(42, map.TilesX);
        Assert.Equal(42, map.TilesY);
        Assert.True(map.TextureMap[0, 5] > 10);
        Assert.True(map.TextureMap[5, 5] < 10);
        // LoadContent gives a texture only to indices 0 and 11, so these checks pass only if the
        // map values are 0 and 11.
        Assert.NotNull(map.TextureMapTexture[map.TextureMap[0, 5]]);
        Assert.NotNull(map.TextureMapTexture[map.TextureMap[5, 5]]);
    }

    [Fact]
    public void Input_WASDBewegtNurImLevel()
    {
        HalteTasten(Keys.D, Keys.W);
        GSM.GameState = 1;
        Input.Update();
        Assert.Equal(Vector2.Zero, Input.MovementNow());
        GSM.GameState = 3;
        Input.Update();
        Input.Update();
        Assert.Equal(new Vector2(-5, 5), Input.MovementNow());
        // Each update in state 3 adds -5 for D and +5 for W. The state-1 update added nothing and
        // the constructor zeroed Movement, so two updates give -10,10.
        Assert.Equal(new Vector2(-10, 10), Input.Movement);
    }

    [Theory]
    [InlineData(512, 100, 1)]
    [InlineData(800, 100, 2)]
    [InlineData(800, 362, 3)]
    [InlineData(800, 600, 4)]
    [InlineData(512, 600, 5)]
    [InlineData(200, 600, 6)]
    [InlineData(200, 362, 7)]
    [InlineData(200, 100, 8)]
    public void Input_RichtungZurMaus(int x, int y, int richtung)
    {
        Input.MS = Maus(x, y);
        // The points circle around x 512, y 362 clockwise from straight up, so the expected
        // directions run from 1 to 8.
        Assert.Equal(richtung, Input.Richtung());
    }

    [Fact]
    public void Weapon_SpaceSchiesstEinmalUndKugelVergeht()
    {
        Weapon waffe = new Weapon();
        waffe.ListeKugeln = new List<Bullet>();
        waffe.Kugel = Spiel.Content.Load<Texture2D>("Kugel1");
        waffe.LifetimeBullet = 50;
        HalteTasten(Keys.Space);
        waffe.Update(new Vector2(512, 362), 4, new List<Rectangle>(), 0, 0);
        waffe.Update(new Vector2(512, 362), 4, new List<Rectangle>(), 0, 0);
        Assert.Single(waffe.ListeKugeln);
        // Space is held over both updates, yet only one bullet exists; it sits 5 right of and 5
        // below 512,362 for direction 4.
        Assert.Equal(new Vector2(517, 367), waffe.ListeKugeln[0].Position);
        for (int i = 0; i < 48; i++)
        {
            waffe.Update(new Vector2(512, 362), 4, new List<Rectangle>(), 0, 0);
        }
        Assert.Single(waffe.ListeKugeln);
        waffe.Update(new Vector2(512, 362), 4, new List<Rectangle>(), 0, 0);
        // With LifetimeBullet 50, the bullet survives 50 updates in all and is gone after the
        // 51st.
        Assert.Empty(waffe.ListeKugeln);
    }

    [Fact]
    public void Gegner_WirftSchattenWoSeineRaederSind()
    {
        Gegner gegner = new Gegner(Spiel.Content, new Vector2(500, 500));
        LightArea area = new LightArea(Spiel.GraphicsDevice, ShadowmapSize.Size512);
        area.LightPosition = new Vector2(600, 550);
        area.BeginDrawingShadowCasters();
        Camera.SpriteBatch.Begin();
        gegner.DrawShadows(area);
        Camera.SpriteBatch.End();
        area.EndDrawingShadowCasters();

        Color[] caster = new Color[512 * 512];
        area.RenderTarget.GetData(caster);
        // The area's corner is 600-256, 550-256 = 344,294, so the enemy at 500,500 maps to
        // 156,206. DrawShadows also adds Input.Movement, which is zero from the constructor.
        Assert.Equal(255, caster[250 * 512 + 200].A); // wheels at 156,206 to 256,306
        Assert.Equal(0, caster[100 * 512 + 100].A);
    }
}

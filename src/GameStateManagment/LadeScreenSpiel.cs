/*
 * Grows a loading bar each update by widening RectLadebalken 7 pixels until it is wider than
 * Ladebalken, then sets the game state to 3 when Space is held.
 */
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Runtime.CompilerServices;
using GameEngine.GameStateManagment;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using GameEngine.TileMap;

namespace GameEngine.GameStateManagment
{
    public class LadeScreenSpiel : LadeScreenBeginn

    {
        public override void Update()
        {
                    if (RectLadebalken.Width > Ladebalken.Width)
                    {
                        // Space is read only after the bar has overfilled; for example, from width
                        // 0 against 700, that takes 101 updates (707 > 700).
                        if(Input.KS.IsKeyDown(Keys.Space))
                        GameStateManagment.GameState = 3;
                            }
                    else
                    {
                        RectLadebalken.Width = RectLadebalken.Width + 7;
                    }
        }
    }
}

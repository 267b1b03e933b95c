/*
 * Turns the cursor position into an angle around the fixed screen point (512, 362) where the
 * player is drawn.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

namespace GameEngine.Mate
{
    class Vektor
    {
        /// <summary>Diese Methode rechnet den Winkel des Cursors aus</summary>
        /// <returns>float</returns>
        public static float Winkel()
        {
            int dx = Input.MS.X - 512;
            int dy = Input.MS.Y -362;
            // Gives a fraction of a full turn measured from straight up: the cursor above gives 0,
            // right or left gives 0.25, and below gives 0.5, so left and right are not told apart.
            return (float)(Math.Acos(-dy / Math.Sqrt(dx * dx + dy *dy))) / ((float)Math.PI * 2);
            
        }

         /// <summary>Diese Methode rechnet den Winkel des Cursors aus</summary>
        /// <returns>float</returns>
        public static float Winkel2()
        {
            Vector2 v1 = new Vector2(Input.MS.X, Input.MS.Y);
            Vector2 v2 = new Vector2(512, 362);

            return (float)Math.Atan2((v1 - v2).X, (v1 - v2).Y);
        }
    }
}

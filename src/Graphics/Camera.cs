using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameEngine.Graphics
{
    /// <summary>
    /// Static camera that shifts positions by Input.Movement and culls against the screen rectangle
    /// set in Init. Init must run first, and the batch must be begun before any draw.
    /// </summary>
    public class Camera
    {
        //Property- Attribute - Variablen (Start) //
        private static SpriteBatch _SpriteBatch;
        private static Vector2 _Position;
        private static Rectangle _Screen;

        public static SpriteBatch SpriteBatch
        {
            get { return Camera._SpriteBatch; }
            set { Camera._SpriteBatch = value; }
        }
        //------- Ende -----------//

        //Initialisiert die Glöße des Windows zur Liste von Rect.
        public static void Init(SpriteBatch sb, Vector2 SizeofScreen)
        {
            _Position = new Vector2(SizeofScreen.X / 2, SizeofScreen.Y / 2);
            // The culling rectangle starts at 0,0 with the given size. For example, 1024x768
            // covers 0,0 to 1024,768.
            _Screen = new Rectangle(0, 0, (int)SizeofScreen.X, (int)SizeofScreen.Y);
            _SpriteBatch = sb;
        }

        //Untersucht ob die Kameraposition sich mit dem Object schneidet. Wenn es sich schneidet wird das Objekt gezeichnet wenn es sich nicht schneidet muss es nicht gezeichnet werden
        public static void TryDraw(Texture2D texture, Vector2 position, Color color)
        {
            //Berechnet den Vector.
            Rectangle pos = new Rectangle((int)Math.Round(position.X + Input.Movement.X, 0), (int)Math.Round(position.Y + Input.Movement.Y, 0), texture.Width, texture.Height);
            
            //Überprüft ob der Vektor sich im Rect (ScreenGröße) befindet
            if (_Screen.Intersects(pos) == true)
            {
                //Zeichnet das Objekt wenn es der Fall ist
                _SpriteBatch.Draw(texture, position + Input.Movement, color);
            }
        }

        /// <summary>
        /// Shifts by Input.Movement like TryDraw but never culls, so partly or fully off-screen
        /// objects still draw.
        /// </summary>
        public static void TryDrawCasters(Texture2D texture, Vector2 position, Color color)
        {
             _SpriteBatch.Draw(texture, position + Input.Movement, color);
        }

        //Untersucht ob die Kameraposition sich mit dem Object schneidet. Wenn es sich schneidet wird das Objekt gezeichnet wenn es sich nicht schneidet muss es nicht gezeichnet werden
        //überlädt die Methode Camera.TryDraw(Texture2D....)
        public static void TryDraw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color,
        float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            // This overload shifts by Input.Movement but does no culling. Origin, rotation and
            // scale apply around the shifted position.
            _SpriteBatch.Draw(texture,position + Input.Movement ,sourceRectangle,color,rotation,origin,scale,effects,layerDepth);
        }

        //Diese Methode zeichnet den Spielerziel.
        public static void TryDraw(RenderTarget2D target, Vector2 position, Color color)
        {
            // The render target is drawn at the given position with no shift and no culling.
            _SpriteBatch.Draw(target, position, color);
        }

        /// <summary>
        /// Shifts by Input.Movement and culls just like the first TryDraw. With no movement, a
        /// 64x64 texture at -70,0 ends at -6 and is skipped, while at -60,0 it overlaps by 4 and
        /// draws. Math.Round rounds halves to even, so 2.5 becomes 2.
        /// </summary>
        public static void DrawWithoutMovement(Texture2D texture, Vector2 position, Color color)
        {
            //Berechnet den Vector.
            Rectangle pos = new Rectangle((int)Math.Round(position.X + Input.Movement.X, 0), (int)Math.Round(position.Y + Input.Movement.Y, 0), texture.Width, texture.Height);

            //Überprüft ob der Vektor sich im Rect (ScreenGröße) befindet
            if (_Screen.Intersects(pos) == true)
            {
                //Zeichnet das Objekt wenn es der Fall ist
                _SpriteBatch.Draw(texture, position + Input.Movement, color);
            }
        }
    }
}

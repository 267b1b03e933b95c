using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameEngine.Graphics;
using GameEngine.Graphics.Light;

namespace GameEngine
{
    /// <summary>
    /// An enemy robot at a fixed map position. It is drawn like the player, wheels at its position
    /// and body turned toward the player; it does not move, shoot or get hit.
    /// </summary>
    class Gegner
    {
        //Property- Attribute - Variablen (Start) //
        private Vector2 _Position;
        private Texture2D _Back;
        private Texture2D _Front;
        //------------ Ende ------------//

        //Konstruktor
        public Gegner(ContentManager Content, Vector2 Position)
        {
            _Position = Position;
            _Back = Content.Load<Texture2D>("Gegner\\Robot_Wheels");
            _Front = Content.Load<Texture2D>("Gegner\\Robot_Body_Red");
        }

        //Gibt den Gegner aus, der Körper schaut zum Spieler
        public void Draw(Vector2 PlayerPosition)
        {
            // Both positions are top left corners, so the angle between them is the one between
            // the bodies. Like Spieler, the sprite points up at 90 degrees.
            Vector2 Bildschirm = _Position + Input.Movement;
            double piTeiler = Math.Atan2(Bildschirm.Y - PlayerPosition.Y, Bildschirm.X - PlayerPosition.X);
            Camera.TryDraw(_Back, _Position, null, Color.White, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
            Camera.TryDraw(_Front, _Position + new Vector2(50, 50), null, Color.White, (float)piTeiler - MathHelper.ToRadians(90), new Vector2(_Front.Width / 2), 0.5f, SpriteEffects.None, 0f);
        }

        //Zeichnet die Räder als Schattenwerfer in die LightArea
        public void DrawShadows(LightArea LA)
        {
            Camera.SpriteBatch.Draw(_Back, LA.ToRelativePosition(_Position + Input.Movement), null, Color.White, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
        }
    }
}

/*
 * Draws a rectangular button that swaps to a highlight texture while the mouse cursor is over it,
 * puts a text label on top, and reports whether the cursor is over it. The hit area comes from
 * Texture's size at Position, so Texture must be set before Draw or IsActive is called, or reading
 * its Width throws.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

namespace GameEngine
{
    class Button
    {
        //Property- Attribute - Variablen (Start) //
        private Vector2 _Position;
        private Vector2 _SchriftPosition;
        private SpriteFont _Schriftart;
        private Texture2D _Texture;
        private Texture2D _TextureAktiv;
        private string _Text;

        public Vector2 Position
        {
            set { _Position = value; }
            get { return _Position; }
        }

        public Vector2 SchriftPosition
        {
            set { _SchriftPosition = value; }
            get { return _SchriftPosition; }
        }

        public SpriteFont Schriftart
        {
            set { _Schriftart = value; }
            get { return _Schriftart; }
        }

        public Texture2D Texture
        {
            set { _Texture = value; }
            get { return _Texture; }
        }

        public Texture2D TextureAktiv
        {
            set { _TextureAktiv = value; }
            get { return _TextureAktiv; }
        }

        public string Text
        {
            set { _Text = value; }
            get { return _Text; }
        }
        //--------------- Ende --------------//
        public void Draw(SpriteBatch sb)
        {
            MouseState MS = Mouse.GetState();
            // The comparisons are strict, so a cursor exactly on an edge counts as outside. The
            // hit box uses Texture's size even while TextureAktiv is drawn. The caller must
            // already have begun the batch.
            if (MS.X > _Position.X && MS.X < _Position.X + _Texture.Width && MS.Y > _Position.Y && MS.Y < _Position.Y + _Texture.Height)
            {
                sb.Draw(_TextureAktiv, _Position, Color.White);
            }
            else
            {
                sb.Draw(_Texture, _Position, Color.White);
            }

            // The label is placed at SchriftPosition, independent of Position, so moving the
            // button does not move its text.
            sb.DrawString(_Schriftart, _Text, _SchriftPosition, Color.Black);
        }

        //Überprüft ob der Button aktiv ist
        //Gibt den Bool "false" zurück wenn der Button deaktiviert ist 
        public bool IsActive()
        {
            MouseState MS = Mouse.GetState();
            // Only hover is tested; no mouse button state is read.
            if (MS.X > _Position.X && MS.X < _Position.X + _Texture.Width && MS.Y > _Position.Y && MS.Y < _Position.Y + _Texture.Height)
            {
                return true;
            } return false;
        }
    }
}

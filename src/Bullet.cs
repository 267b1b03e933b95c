/*
 * Holds one projectile that moves a fixed step on each Update and flags itself for removal when
 * its frame count runs out; Weapon calls Update, reads Position for hit tests and may set Die
 * early.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameEngine
{
    public class Bullet
    {
        //Property- Attribute - Variablen (Start) //
        private Vector2 _Position;
        private int _Lifetime;
        private Vector2 _Movement;
        private bool _Die;
        //--------End -------- //

        //Konstruktor
        public Bullet(Vector2 Position, int Lifetime, Vector2 Movement)
        {
            _Position = Position;
            _Lifetime = Lifetime;
            _Movement = Movement;
        }

        //Gibt die Kugel aus
        public void Draw(SpriteBatch spriteBatch, Texture2D Texture)
        {
            spriteBatch.Draw(Texture, _Position, Color.White);
        }

        //Berechne die Kugel
        public Vector2 Update()
        {
            _Position += _Movement;
            _Lifetime--;
            // With Lifetime 50, the 50th Update brings the count to 0 and sets Die; a start value
            // of 0 or less dies on the first Update.
            if(_Lifetime <= 0)
            {
                _Die = true;
            }
            return _Position;
        } 
        
        public bool Die
        {
            set { _Die = value;}
            get { return _Die;}
        }

        public Vector2 Position
        {
            get { return _Position;}
        }
    }
}

/*
 * Manages one weapon's bullets. Each Update moves the bullets and drops expired ones, spawns a new
 * bullet on a fresh Space press in one of eight directions, then tests every bullet against the
 * given enemy rectangles and records hits in EnemyDie. Draw renders the weapon turned toward the
 * cursor at the same pivot Spieler uses, followed by all live bullets. ListeKugeln and Kugel must
 * be set before use.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameEngine
{
    public class Weapon
    {
        //Property- Attribute - Variablen (Start) //
        private Texture2D _Texture;
        private Texture2D  _Kugel;
        private List<Bullet> _ListeKugeln;
        /// <summary>
        /// Keyboard state from the previous Update; its default has every key up, so the first
        /// frame with Space down fires.
        /// </summary>
        private KeyboardState _KSOld;
        private int _LifetimeBullet;
        /// <summary>
        /// Rebuilt on every Update with one entry per enemy rectangle, true where a bullet
        /// overlapped that enemy this frame.
        /// </summary>
        private List<bool> _EnemyDie;
        private List<Rectangle> _TexListe;

        //------- Ende -----------//

        //Property- Attribute - Variablen (Start) //
        public Texture2D Texturs
        {
            get { return _Texture; }
            set { _Texture = value; }
        }

        public Texture2D Kugel
        {
            get { return _Kugel; }
            set { _Kugel = value; }
        }

        public List<Bullet> ListeKugeln
        {
            get { return _ListeKugeln; }
            set { _ListeKugeln = value; }
        }

        public int LifetimeBullet
        {
            get { return _LifetimeBullet; }
            set { _LifetimeBullet = value; }
        }

        public List<bool> EnemyDie
        {
            get { return _EnemyDie; }
            set { _EnemyDie = value; }
        }

        public List<Rectangle> TexListe
        {
            get { return _TexListe; }
            set { _TexListe = value; }
        }

        //------- Ende -----------//

        //Updatet den Schuss
        public void Update(Vector2 Position,int PlayerDirection, List<Rectangle> Enemy ,float movex ,float movey)
        {
            //Bewegung der Kugeln
            try
            {
                for (int i = 0; i < _ListeKugeln.Count; i++)
                {
                    //Bewegt die Kugeln
                    _ListeKugeln[i].Update();

                    //Enfernt die Kugeln von der List wenn die Lifetime vorbei ist
                    if (_ListeKugeln[i].Die == true)
                    {
                        // Stepping i back keeps the next bullet from being skipped: in [A, B, C],
                        // removing B at 1 moves C to index 1, which the loop then checks.
                        _ListeKugeln.RemoveAt(i);
                        i--;
                    }
                }
            }
            catch { }

            // Space must be down now and up in the previous Update, so holding it fires only one
            // bullet. The new bullet is added after the move loop, so its first step comes on the
            // next Update.
            KeyboardState KS = Keyboard.GetState();
            //Wen du Leertaste drückst werden Kugeln erstellt
            if (KS.IsKeyDown(Keys.Space) && _KSOld.IsKeyUp(Keys.Space))
            {
                //Ermirttelt die Movement von der Kugel
                Vector2 Movement = new Vector2(0,0);

                // Directions run clockwise: 1 is up, 3 right, 5 down and 7 left. Any other value
                // leaves a zero step, so that bullet stays put until its lifetime ends.
                switch (PlayerDirection)
                {
                    case 1:
                        Movement = new Vector2(0, -5);
                        break;
                    case 2:
                        Movement = new Vector2(5, -5);
                        break;
                    case 3:
                        Movement = new Vector2(5, 0);
                        break;
                    case 4:
                        Movement = new Vector2(5, 5);
                        break;
                    case 5:
                        Movement = new Vector2(0, 5);
                        break;
                    case 6:
                        Movement = new Vector2(-5, 5);
                        break;
                    case 7:
                        Movement = new Vector2(-5, 0);
                        break;
                    case 8:
                        Movement = new Vector2(-5, -5);
                        break;
                }
                    //Ermittelt die Position der Kugel
                    Vector2 newPosition = new Vector2(Position.X, Position.Y);

                    //Erstellt die Kugel
                    Bullet Kugel = new Bullet(newPosition, _LifetimeBullet, Movement);

                    //Fügt sie in die Liste ein
                    _ListeKugeln.Add(Kugel);
            }

            _EnemyDie = new List<bool>();
            for (int i = 0; i < Enemy.Count; i++)
            {
                _EnemyDie.Add(false);
            }

                // Hit bullets are only flagged here, so they are still drawn this frame. They are
                // removed at the start of the next Update, after one more step.
                for (int j = 0; j < _ListeKugeln.Count; j++)
                {
                    // The bullet's box is its position truncated to whole pixels, sized like the
                    // bullet texture.
                    Rectangle BulletRect = new Rectangle((int)_ListeKugeln[j].Position.X, (int)_ListeKugeln[j].Position.Y, _Kugel.Width, _Kugel.Height);
                    for (int i = 0; i < Enemy.Count; i++)
                    {
                        if (BulletRect.Intersects(Enemy[i]) == true)
                        {
                            _ListeKugeln[j].Die = true;
                            _EnemyDie[i] = true;
                        }
                    }
                }
            _KSOld = KS;
        }

        //Gibt die Kugeln und die Waffe aus
        public void Draw(SpriteBatch spriteBatch, Vector2 PlayerPosition)
        {
            try
            {
                // Uses the same angle and pivot as the body in Spieler, so weapon and body turn
                // together; the bullets are drawn unrotated at their top-left positions.
                double piTeiler = Math.Atan2(412 - Input.MS.Y, 562 - Input.MS.X);
                spriteBatch.Draw(_Texture, new Vector2(562, 412), null, Color.White, (float)piTeiler - MathHelper.ToRadians(90), new Vector2(_Texture.Width / 2), 0.5f, SpriteEffects.None, 0f);
                for (int i = 0; i < _ListeKugeln.Count; i++)
                {
                    _ListeKugeln[i].Draw(spriteBatch, _Kugel);
                }
            }
            catch { }
        }
    }
}

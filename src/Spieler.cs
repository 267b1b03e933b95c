/*
 * Draws and updates the player robot at the fixed screen point (512, 362): wheels, one weapon and
 * a body that turns to face the cursor. LoadContent must run before Update or Draw, since it
 * creates the weapon array.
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
using GameEngine.Mate;

namespace GameEngine
{
    class Spieler
    {
        //Property- Attribute - Variablen (Start) //
        public Texture2D Back;
        public Texture2D Front;
        private Weapon[] Waffen;
        //------------ Ende ------------//

        //Initializiert die Variablen des Spielers
        public void Init()
        {

        }

        //Lädt die Grafiken für den Spieler
        public void LoadContent(ContentManager Content)
        {
            //Spieler
            Waffen = new Weapon[1];
            Back = Content.Load<Texture2D>("Spieler\\Robot_Wheels");
            Front = Content.Load<Texture2D>("Spieler\\Body\\Robot_Body_Yellow");
            
            Waffen[0] = new Weapon();
            Waffen[0].Texturs = Content.Load<Texture2D>("Spieler\\Weapons\\Robot_Weapon_Rocket-Launcher");
            Waffen[0].ListeKugeln = new List<Bullet>();
            Waffen[0].Kugel = Content.Load<Texture2D>("Kugel1");
            // Each bullet lives 50 updates, so at 5 pixels per step it travels 250 pixels along
            // each axis it moves on before it is removed.
            Waffen[0].LifetimeBullet = 50;
        }

        //Updatet den Spieler
        public void Update()
        {
            // An empty enemy list is passed, so no bullet hits are tested.
            Waffen[0].Update(new Vector2(512,362),Input.Richtung() ,new List<Rectangle>(), Input.Movement.X, Input.Movement.Y);
        }

        //Gibt den Spieler aus
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            // Angle of the line from the cursor to the pivot (562, 412), which lies 50 pixels
            // right of and below the wheel position. With the cursor straight above at (562, 312)
            // the angle is pi/2, and subtracting 90 degrees leaves a rotation of 0.
            double piTeiler = Math.Atan2(412 - Input.MS.Y, 562 - Input.MS.X);
            spriteBatch.Draw(Back, new Vector2(512, 362), null, Color.White, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
            Waffen[0].Draw(spriteBatch, new Vector2(512, 362));
            spriteBatch.Draw(Front, new Vector2(562, 412), null, Color.White, (float)piTeiler - MathHelper.ToRadians(90), new Vector2(Front.Width / 2), 0.5f, SpriteEffects.None, 0f);
            spriteBatch.End();
        }

    }
}

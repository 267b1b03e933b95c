using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GameEngine.Mate;

namespace GameEngine
{
    /// <summary>
    /// Static input: keyboard and mouse are read once per update. W/A/S/D move the player 5 pixels
    /// per update in the level; the player stays at the screen centre, so the map is shifted the
    /// other way.
    /// </summary>
    public class Input
    {
        //Property- Attribute - Variablen (Start) //
        private static KeyboardState _KS;
        private static MouseState _MS;
        private static Vector2 _Movement;
        private static Vector2 _MovementNow;

        public static KeyboardState KS
        {
            get { return _KS; }
            set { _KS = value; }
        }

        public static MouseState MS
        {
            get { return _MS; }
            set { _MS = value; }
        }

        public static Vector2 Movement
        {
            get { return _Movement; }
            set { _Movement = value; }
        }
        //------- Ende -----------//

        //Verschiebung der Karte in diesem Update
        public static Vector2 MovementNow()
        {
            return _MovementNow;
        }

        //Liest Tastatur und Maus und verschiebt die Karte
        public static void Update()
        {
            _KS = Keyboard.GetState();
            _MS = Mouse.GetState();

            // Only the level moves: the lights start at their map places when it is entered.
            _MovementNow = Vector2.Zero;
            if (GameStateManagment.GameStateManagment.GameState == 3)
            {
                if (_KS.IsKeyDown(Keys.W)) _MovementNow.Y += 5;
                if (_KS.IsKeyDown(Keys.S)) _MovementNow.Y -= 5;
                if (_KS.IsKeyDown(Keys.A)) _MovementNow.X += 5;
                if (_KS.IsKeyDown(Keys.D)) _MovementNow.X -= 5;
            }
            _Movement += _MovementNow;
        }

        //Gibt die Richtung zur Maus zurück: 1 (oben) bis 8 im Uhrzeigersinn
        public static int Richtung()
        {
            // Winkel2 is 0 straight down, pi/2 to the right and pi up, so pi minus it is the
            // angle clockwise from up. Each eighth spans 45 degrees around its direction.
            double Uhrzeigersinn = Math.PI - Vektor.Winkel2();
            return (int)Math.Floor((Uhrzeigersinn + Math.PI / 8) / (Math.PI / 4)) % 8 + 1;
        }
    }
}

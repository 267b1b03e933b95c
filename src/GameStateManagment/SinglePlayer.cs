/*
 * Runs the single-player game by combining a tile map, a light manager and the static
 * GameObjektManager. Init must come before LoadContent because Init creates the map. Each frame
 * updates the map, then the lights, then the objects, and draws the light manager with the map
 * before drawing the objects on top.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameEngine.TileMap;
using GameEngine.Graphics.Light;
using GameEngine.Help;


namespace GameEngine.GameStateManagment
{
    public class SinglePlayer : GameScreen
    {
        TileMap.TileMap Map;
        LightManager LM;



        public override void Init()
        {
            LM = new LightManager();
            Map = new TileMap.TileMap();
            Map.Init();
            GameObjektManager.Init();
            base.Init();
        }

        public override void LoadContent(ContentManager Content)
        {
            Map.LoadContent(Content);
            GameObjektManager.LoadContent(Content);
            base.LoadContent(Content);
        }

        public override void Update()
        {
            Map.Update();
            LM.Update();
            GameObjektManager.Update();
            base.Update();
        }

        public override void Draw()
        {
            // The map is handed to LM.Draw rather than drawn here.
            LM.Draw(Map);
            GameObjektManager.Draw();
            base.Draw();

        }
        
        
    }
}

using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.TileMap
{
    /// <summary>
    /// The level's tiles, read from Content\TileMap\Map.txt: one line per row, values separated by
    /// spaces. Values below 10 are ground, above 10 walls that cast shadows; each value is also
    /// the index of its texture in TextureMapTexture.
    /// </summary>
    public class TileMap
    {
        //Property- Attribute - Variablen (Start) //
        private int _TilesX;
        private int _TilesY;
        private int[,] _TextureMap;
        private Texture2D[] _TextureMapTexture;
        private Texture2D[] _LightMapTexture;

        public int TilesX
        {
            get { return _TilesX; }
        }

        public int TilesY
        {
            get { return _TilesY; }
        }

        public int[,] TextureMap
        {
            get { return _TextureMap; }
        }

        public Texture2D[] TextureMapTexture
        {
            get { return _TextureMapTexture; }
        }

        public Texture2D[] LightMapTexture
        {
            get { return _LightMapTexture; }
        }
        //------- Ende -----------//

        public void Init()
        {
            _TextureMapTexture = new Texture2D[12];
            _LightMapTexture = new Texture2D[2];
        }

        public void LoadContent(ContentManager Content)
        {
            _TextureMapTexture[0] = Content.Load<Texture2D>("TileMap\\TextureMap\\Boden");
            _TextureMapTexture[11] = Content.Load<Texture2D>("TileMap\\TextureMap\\EasyWall");
            _LightMapTexture[1] = Content.Load<Texture2D>("TileMap\\LightMap\\Schatten");

            // Read as TextureMap[row, column], the way LightManager's loops index it.
            string[] Zeilen;
            using (StreamReader reader = new StreamReader(TitleContainer.OpenStream(Path.Combine(Content.RootDirectory, "TileMap", "Map.txt"))))
            {
                Zeilen = reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            _TilesX = Zeilen.Length;
            _TilesY = Zeilen[0].Split(' ', StringSplitOptions.RemoveEmptyEntries).Length;
            _TextureMap = new int[_TilesX, _TilesY];
            for (int j = 0; j < _TilesX; j++)
            {
                string[] Werte = Zeilen[j].Split(' ', StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < _TilesY; i++)
                {
                    _TextureMap[j, i] = int.Parse(Werte[i]);
                }
            }
        }

        public void Update()
        {
        }
    }
}

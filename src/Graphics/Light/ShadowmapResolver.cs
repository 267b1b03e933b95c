using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.Graphics.Light
{
    /// <summary>
    /// Turns a light area's shadow casters into its light map on the CPU (GetData/SetData), as
    /// HLSL effects cannot be built here. The light sits at the area's centre; a pixel is lit when
    /// no caster lies on its ray before it, from white at the centre to black at the edge.
    /// </summary>
    class ShadowmapResolver
    {
        //Property- Attribute - Variablen (Start) //
        private int _Radius;
        private int _Strahlen;
        private int _Seite;
        private int[] _StrahlPixel;
        private int[] _Strahl;
        private float[] _Abstand;
        private Color[] _Licht;
        private int[] _Tiefe;
        private Color[] _Pixel;
        //------- Ende -----------//

        public ShadowmapResolver(GraphicsDevice GraphicsDevice, QuadRenderComponent QuadRender, ShadowmapSize maxShadowmapSize, ShadowmapSize maxDepthBufferSize)
        {
            // Rays reach from the centre to the area's edge, so an area's side is twice the
            // shadow map size: Size256 serves the 512-pixel light areas. The depth buffer holds
            // one caster distance per ray.
            _Radius = 2 << (int)maxShadowmapSize;
            _Strahlen = 2 << (int)maxDepthBufferSize;
            _Seite = 2 * _Radius;
        }

        //Berechnet für jedes Pixel einmal Strahl, Abstand und Licht, und für jeden Strahl seine Pixel
        public void LoadContent(ContentManager Content)
        {
            _Pixel = new Color[_Seite * _Seite];
            _Strahl = new int[_Pixel.Length];
            _Abstand = new float[_Pixel.Length];
            _Licht = new Color[_Pixel.Length];
            _Tiefe = new int[_Strahlen];
            _StrahlPixel = new int[_Strahlen * _Radius];

            for (int p = 0; p < _Pixel.Length; p++)
            {
                int dx = p % _Seite - _Radius;
                int dy = p / _Seite - _Radius;
                _Abstand[p] = (float)Math.Sqrt(dx * dx + dy * dy);
                _Strahl[p] = ((int)Math.Round(Math.Atan2(dy, dx) * _Strahlen / (2 * Math.PI)) + _Strahlen) % _Strahlen;
                _Licht[p] = new Color(new Vector3(Math.Max(0, 1 - _Abstand[p] / _Radius)));
            }

            for (int r = 0; r < _Strahlen; r++)
            {
                double Winkel = r * 2 * Math.PI / _Strahlen;
                for (int s = 0; s < _Radius; s++)
                {
                    int x = _Radius + (int)Math.Round(Math.Cos(Winkel) * s);
                    int y = _Radius + (int)Math.Round(Math.Sin(Winkel) * s);
                    _StrahlPixel[r * _Radius + s] = y * _Seite + x;
                }
            }
        }

        public void ResolveShadows(RenderTarget2D shadowCasters, RenderTarget2D result, Vector2 lightPosition)
        {
            shadowCasters.GetData(_Pixel);

            // Each ray ends at its first caster pixel (alpha above 0).
            for (int r = 0; r < _Strahlen; r++)
            {
                _Tiefe[r] = _Radius;
                for (int s = 0; s < _Radius; s++)
                {
                    if (_Pixel[_StrahlPixel[r * _Radius + s]].A > 0)
                    {
                        _Tiefe[r] = s;
                        break;
                    }
                }
            }

            for (int p = 0; p < _Pixel.Length; p++)
            {
                _Pixel[p] = _Abstand[p] < _Tiefe[_Strahl[p]] ? _Licht[p] : Color.Black;
            }
            result.SetData(_Pixel);
        }
    }
}

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.Graphics.Light
{
    /// <summary>
    /// The square area around one light. Its shadow casters are drawn into RenderTarget, which
    /// ShadowmapResolver then turns into the light's shadow map.
    /// </summary>
    class LightArea
    {
        //Property- Attribute - Variablen (Start) //
        private GraphicsDevice _GraphicsDevice;
        private RenderTarget2D _RenderTarget;
        private Vector2 _LightPosition;
        private Vector2 _LightAreaSize;

        public Vector2 LightPosition
        {
            get { return _LightPosition; }
            set { _LightPosition = value; }
        }

        public RenderTarget2D RenderTarget
        {
            get { return _RenderTarget; }
        }

        public Vector2 LightAreaSize
        {
            get { return _LightAreaSize; }
        }
        //------- Ende -----------//

        public LightArea(GraphicsDevice GraphicsDevice, ShadowmapSize Size)
        {
            // Size512 = 8 gives 2 << 8 = 512.
            int Seite = 2 << (int)Size;
            _GraphicsDevice = GraphicsDevice;
            _RenderTarget = new RenderTarget2D(GraphicsDevice, Seite, Seite);
            _LightAreaSize = new Vector2(Seite, Seite);
        }

        //Rechnet eine Bildschirmposition in eine Position in der Fläche um
        public Vector2 ToRelativePosition(Vector2 WorldPosition)
        {
            return WorldPosition - (_LightPosition - _LightAreaSize / 2);
        }

        public void BeginDrawingShadowCasters()
        {
            _GraphicsDevice.SetRenderTarget(_RenderTarget);
            _GraphicsDevice.Clear(Color.Transparent);
        }

        public void EndDrawingShadowCasters()
        {
            _GraphicsDevice.SetRenderTarget(null);
        }
    }
}

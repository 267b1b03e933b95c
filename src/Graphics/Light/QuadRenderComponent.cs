using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.Graphics.Light
{
    /// <summary>
    /// Draws one quad with user primitives on the current render target.
    /// </summary>
    public class QuadRenderComponent
    {
        GraphicsDevice GraphicsDevice;
        VertexPositionTexture[] verts = null;
        short[] ib = null;

        public QuadRenderComponent(Game game)
        {
            GraphicsDevice = game.GraphicsDevice;
        }

        /// <summary>
        /// Inits the verteces/indicies to a VertexPositionTexture.  The
        /// user should set their texture coords as desired.
        /// </summary>
        public void LoadContent()
        {
            // Only texture coordinates are fixed here, and Render fills in the positions.
            // LoadContent must run before Render.
            verts = new VertexPositionTexture[] {
                new VertexPositionTexture(new Vector3(0, 0, 0), new Vector2(1,1)),
                new VertexPositionTexture(new Vector3(0, 0, 0), new Vector2(0,1)),
                new VertexPositionTexture(new Vector3(0, 0, 0), new Vector2(0,0)),
                new VertexPositionTexture(new Vector3(0, 0, 0), new Vector2(1,0)),
            };

            // Two triangles, 0-1-2 and 2-3-0, share the diagonal from vertex 0 to vertex 2.
            ib = new short[] { 0, 1, 2, 2, 3, 0 };
        }

        /// <summary>
        /// Renders the quad to the active rendertarget.  v1 and v2 are the
        /// xy coords (z is set to 0).  v2 should be the lower right corner.
        /// It assume's the rendertarget's spritebatch state has been "begin"'ed
        /// already.
        /// </summary>
        public void Render(Vector2 v1, Vector2 v2)
        {
            // U runs from 0 at v1.X to 1 at v2.X, and V from 1 at v1.Y to 0 at v2.Y. The vertex
            // array is reused, so each call overwrites the last positions.
            verts[0].Position.X = v2.X;
            verts[0].Position.Y = v1.Y;

            verts[1].Position.X = v1.X;
            verts[1].Position.Y = v1.Y;

            verts[2].Position.X = v1.X;
            verts[2].Position.Y = v2.Y;

            verts[3].Position.X = v2.X;
            verts[3].Position.Y = v2.Y;

            // Draws 4 vertices as 2 triangles using whatever shaders and states the caller has
            // applied. Nothing is set here.
            GraphicsDevice.DrawUserIndexedPrimitives<VertexPositionTexture>(
                PrimitiveType.TriangleList,
                verts, 0, 4,
                ib, 0, 2
            );
        }
    }
}

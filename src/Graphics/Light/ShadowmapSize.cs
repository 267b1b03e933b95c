using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.Graphics.Light
{
    /// <summary>
    /// The size is 2 shifted left by the value, so 8 gives 2 &lt;&lt; 8 = 512.
    /// </summary>
    enum ShadowmapSize
    {
        Size128 = 6,
        Size256 = 7,
        Size512 = 8,
        Size1024 = 9,
        Size2048 = 10
    }
}

// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices, which MonoGame does not ship.
// The game only names the namespace in using lines, so it stays empty.
namespace Microsoft.Xna.Framework.GamerServices
{
}

/*
 * Base for drawn objects: a texture at a position, whose hit box is the texture's size at the
 * position truncated to integers, e.g. (30.7, 300) with a 20x20 texture gives 30,300,20,20.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LD28_OneWall
{
    class Thing
    {
        public Vector2 pos;
        public Texture2D tex;
        public Thing(Texture2D tex)
        {
            this.tex = tex;
        }
        public Rectangle rect()
        {
            return new Rectangle((int)pos.X, (int)pos.Y, tex.Width, tex.Height);
        }
        public void draw(SpriteBatch sb)
        {
            sb.Draw(tex, pos, Color.White);
        }
    }
}

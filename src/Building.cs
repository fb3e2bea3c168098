/*
 * Holds a building's health, starting at 20, and whether it is broken.
 */
using Microsoft.Xna.Framework.Graphics;

namespace LD28_OneWall
{
    class Building : Thing
    {
        public bool broken;
        public float health = 20;
        public Building(Texture2D tex) : base(tex) { }
    }
}

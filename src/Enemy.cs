/*
 * Walks an enemy right at 60 pixels per second; while it overlaps an unbroken building it stays
 * put and drains that building's health by the elapsed seconds instead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LD28_OneWall
{
    class Enemy : Thing
    {
        public bool dead;
        public int getMoneyFromDead = 10;
        public Enemy(Texture2D tex) : base(tex) { }
        public Thing[] update(Thing[] building, GameTime gt)
        {
            float s = (float)gt.ElapsedGameTime.TotalSeconds;
            foreach (Building b in building)
            {
                if (b != null && !b.broken && rect().Intersects(b.rect()))
                {
                    b.health -= s;
                    b.broken = b.health <= 0;
                    // Only the first overlapping building is hit, and the enemy does not move this
                    // frame.
                    return building;
                }
            }
            pos.X += 60 * s;
            return building;
        }
    }
}

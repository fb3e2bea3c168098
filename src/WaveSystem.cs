/*
 * Spawns growing waves of enemies left of the screen and steps them each frame against a shared
 * building array. update moves enemies, sums money from the dead, calls nextwave once every slot
 * is null, and clears broken buildings. It returns true when an enemy escapes right. e1 and
 * building must be set before nextwave and update run.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace LD28_OneWall
{
    class WaveSystem
    {
           public int wave;
           public Thing[] enemy = new Enemy[0];
           public int nullCount;
           public int spawnArea;
           public int money;
           public Thing[] building;
           public Texture2D e1;
           public WaveSystem(int ground)
           {
               spawnArea = ground;
           }
           public void nextwave()
           {
               Random r = new Random(Guid.NewGuid().GetHashCode());
               // The wave size is 10w + w², so wave 0 gives an empty array and wave 3 gives 39
               // enemies.
               enemy = new Enemy[wave * 10 + wave * wave];
               for (int i = 0; i < enemy.Length; i++)
               {
                   Random r2 = new Random(i * 3 + r.Next(34, 34506));
                   Texture2D tex = e1;
                   // X falls further left for each index, so enemies arrive staggered, and Y lies
                   // within the ground band.
                   Vector2 vec = new Vector2(-i * 20 - r2.Next(100, 320), Game.screenHeight - r2.Next(10, spawnArea-10)-tex.Width);
                   enemy[i] = new Enemy(tex);
                   enemy[i].pos = vec;
               }
               wave++;
           }
           public bool update(GameTime gt)
           {
               // Money is reset every frame, so it holds only what this frame's deaths earned.
               money = 0;
               nullCount = 0;
               for (int i = 0; i < enemy.Length; i++)
               {
                   if (enemy[i] == null)
                   {
                       nullCount++;
                       continue;
                   }
                   Enemy c = (Enemy)enemy[i];
                   building = c.update(building, gt);
                   if (c.pos.X > Game.screenWidth + c.tex.Width)
                   {
                       // Returning here skips the remaining enemies, the wave check and the
                       // building cleanup for this frame.
                       return true;
                   }
                   if (c.dead)
                   {
                       money += c.getMoneyFromDead;
                       enemy[i] = null;
                   }
                   else
                   {
                       enemy[i] = c;
                   }
               }
               // An empty array counts as cleared, so wave 0 leads straight into the next wave.
               if (nullCount >= enemy.Length)
               {
                   nextwave();
               }
               for (int i = 0; i < building.Length; i++)
               {
                   if (building[i] == null)
                       continue;
                   Building c = (Building)building[i];
                   if (c.broken)
                   {
                       c = null;
                   }
                   building[i] = c;
               }
               return false;
           }
           public void draw(SpriteBatch sb)
           {
               foreach (Enemy z in enemy)
               {
                   if(z!= null)
                       z.draw(sb);
               }
               foreach (Building z in building)
               {
                   if (z != null)
                       z.draw(sb);
               }
           }
    }
}

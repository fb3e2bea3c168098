/*
 * Lists the enemy kinds; Normal is the only member declared.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LD28_OneWall
{
    public enum EnemyType
    {
        Normal
    }
    
}

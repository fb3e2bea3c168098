/*
 * Names the game states: playing, buying, choosing a wall, and lost.
 */
namespace LD28_OneWall
{
    public enum GS
    {
        Playing,
        Buying,
        Choosing_Wall,
        Lost
    }
}

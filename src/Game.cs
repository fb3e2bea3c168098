/*
 * Runs a state machine over a WaveSystem. Clicking in Choosing_Wall places a wall in the single
 * building slot and starts Playing, where clicks mark enemies under the cursor dead. Each Playing
 * frame updates the waves and adds their money; a true update result means Lost, and an emptied
 * wall slot means Buying. In Buying, a click spends 50 on a new wall, or resumes play without one.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace LD28_OneWall
{
    class Game : Microsoft.Xna.Framework.Game
    {
        public static int screenWidth = 800;
        public static int screenHeight = 480;
        public GS state = GS.Choosing_Wall;
        public int money;
        public WaveSystem waves = new WaveSystem(200);
        SpriteBatch sb;
        public Texture2D wall;
        /// <summary>
        /// Previous left-button state; a click fires only on the released-to-pressed edge, so
        /// holding the button does not repeat it.
        /// </summary>
        ButtonState last;
        public Game()
        {
            GraphicsDeviceManager g = new GraphicsDeviceManager(this);
            g.PreferredBackBufferWidth = screenWidth;
            g.PreferredBackBufferHeight = screenHeight;
            IsMouseVisible = true;
            // One slot: click fills slot 0, and Update watches it to detect a lost wall.
            waves.building = new Thing[1];
        }
        static void Main()
        {
            new Game().Run();
        }
        /// <summary>
        /// Builds a solid-colour texture by filling a w*h pixel array with c.
        /// </summary>
        Texture2D blank(int w, int h, Color c)
        {
            Texture2D t = new Texture2D(GraphicsDevice, w, h);
            Color[] data = new Color[w * h];
            Array.Fill(data, c);
            t.SetData(data);
            return t;
        }
        protected override void LoadContent()
        {
            sb = new SpriteBatch(GraphicsDevice);
            waves.e1 = blank(20, 20, Color.Red);
            wall = blank(20, 200, Color.Gray);
        }
        public void click(int x, int y)
        {
            if (state == GS.Choosing_Wall)
            {
                // The wall's bottom sits on the screen's bottom: y = 480 - 200 = 280, with x taken
                // from the click.
                waves.building[0] = new Building(wall) { pos = new Vector2(x, screenHeight - wall.Height) };
                state = GS.Playing;
            }
            else if (state == GS.Playing)
            {
                foreach (Enemy e in waves.enemy)
                    if (e != null && e.rect().Contains(x, y))
                        e.dead = true;
            }
            else if (state == GS.Buying)
            {
                if (money >= 50)
                {
                    money -= 50;
                    state = GS.Choosing_Wall;
                }
                else
                    state = GS.Playing;
            }
        }
        protected override void Update(GameTime gt)
        {
            MouseState m = Mouse.GetState();
            if (m.LeftButton == ButtonState.Pressed && last == ButtonState.Released)
                click(m.X, m.Y);
            last = m.LeftButton;
            if (state == GS.Playing)
            {
                // Snapshot taken before the update, so Buying triggers only when a wall that
                // existed this frame is gone afterwards.
                Thing stood = waves.building[0];
                bool lost = waves.update(gt);
                money += waves.money;
                if (lost)
                    state = GS.Lost;
                else if (stood != null && waves.building[0] == null)
                    state = GS.Buying;
            }
            Window.Title = state + "  money " + money + "  wave " + waves.wave;
            base.Update(gt);
        }
        protected override void Draw(GameTime gt)
        {
            GraphicsDevice.Clear(state == GS.Lost ? Color.DarkRed : Color.CornflowerBlue);
            sb.Begin();
            waves.draw(sb);
            sb.End();
            base.Draw(gt);
        }
    }
}

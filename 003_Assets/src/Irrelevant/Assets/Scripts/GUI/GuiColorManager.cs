/*
 * Maps a player id or a team to a GUI color, with ids cycling through a fixed ten-color palette.
 */
using UnityEngine;
using GameEngine.Data;

namespace Irrelevant.Assets.Scripts.GUI
{
    public class GuiColorManager
    {
        private static readonly Color[] Colors = new[]
        {
            new Color(233f / 255f, 0f, 0f),
            new Color(233f / 255f, 0f, 181f / 255f),
            new Color(143f / 255f, 0f, 233f / 255f),
            new Color(0f, 77f / 255f, 233f / 255f),
            new Color(0f, 203f / 255f, 233f / 255f),
            new Color(0f, 255f / 255f, 132f / 255f),
            new Color(0f, 151f / 255f, 46f / 255f),
            new Color(138f / 255f, 217f / 255f, 0f),
            new Color(233f / 255f, 219f / 255f, 0f),
            new Color(232f / 255f, 109f / 255f, 0f)
        };

        public static Color GetColorById(int userId)
        {
            // Uses the id modulo 10, so id 23 gets entry 3 and ids ten apart share a color. A
            // negative id gives a negative remainder in C#, which falls outside the array.
            return Colors[userId % Colors.Length];
        }
        
        public static Color GetColorByTeam(Team team)
        {
            // Team1 is green, Team2 red, and any other value white.
            switch (team)
            {
                case Team.Team1:
                    return Color.green;
                case Team.Team2:
                    return Color.red;
                default:
                    return Color.white;
            }
        }
    }
}

using UnityEngine;
using UnityEngine.Internal;

namespace Player
{
    // The game's project settings, which Unity keeps beside its scenes: its Input Manager's axes, as its keyboard tutorial
    // tells them (the helicopter turns with the left and right arrows, flies forward and back with W and S or the up and
    // down arrows, strafes with A and D, climbs and sinks with Page Up and Page Down, the mouse wheel in the game, fires
    // the gun with Space, a rocket with R and a homing missile with T); its user layers, by number as its Layer enum gives
    // them (Helicopter 8 ... NotReflectInWater 13), then those of its mission scripts, which name them only; and its
    // sounds' folder.
    public static class ProjectSettings
    {
        public static void Register()
        {
            Engine.RegisterAxis("Horizontal", KeyCode.LeftArrow, KeyCode.RightArrow);
            Engine.RegisterAxis("Vertical", KeyCode.DownArrow, KeyCode.UpArrow, KeyCode.S, KeyCode.W);
            Engine.RegisterAxis("Strafe", KeyCode.A, KeyCode.D);
            Engine.RegisterAxis("Altitude", KeyCode.PageDown, KeyCode.PageUp);
            Engine.RegisterAxis("Bullet", KeyCode.None, KeyCode.Space);
            Engine.RegisterAxis("Rocket", KeyCode.None, KeyCode.R);
            Engine.RegisterAxis("AutoRocket", KeyCode.None, KeyCode.T);
            string[] layers = { "Helicopter", "Vehicle", "BonusObject", "Barrel", "Explosion", "NotReflectInWater", "Actor", "Special" };
            for (int i = 0; i < layers.Length; i++)
            {
                Engine.RegisterLayer(8 + i, layers[i]);
            }
            Engine.RegisterAssetFolder("AudioSources/", typeof(AudioClip));
        }
    }
}

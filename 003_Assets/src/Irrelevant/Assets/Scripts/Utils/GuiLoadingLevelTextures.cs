/*
 * Supplies ten constant path strings under GUI/Textures/Menu3/ and nothing else; callers read them
 * by name, and being const, each value is copied into the code that uses it.
 */
namespace Irrelevant.Assets.Scripts.Utils
{
    internal class GuiLoadingLevelTextures
    {
        /// <summary>
        /// Four base names have a twin whose path ends in HD, e.g. MenuLoadingBack and
        /// MenuLoadingBackHD; the tournament back and finger-touch entries have no twin.
        /// </summary>
        public const string TextureLoadingBack = "GUI/Textures/Menu3/MenuLoadingBack";
        public const string TextureLoadingBackHD = "GUI/Textures/Menu3/MenuLoadingBackHD";
        public const string TextureLoadingBackTournament = "GUI/Textures/Menu3/MenuLoadingBackTournament";
        public const string TextureLoadingLogo = "GUI/Textures/Menu3/MenuLoadingLogo";
        public const string TextureLoadingLogoHD = "GUI/Textures/Menu3/MenuLoadingLogoHD";
        public const string TextureLoadingOff = "GUI/Textures/Menu3/MenuLoadingOff";
        public const string TextureLoadingOffHD = "GUI/Textures/Menu3/MenuLoadingOffHD";
        public const string TextureLoadingOn = "GUI/Textures/Menu3/MenuLoadingOn";
        public const string TextureLoadingOnHD = "GUI/Textures/Menu3/MenuLoadingOnHD";
        public const string TextureFingerTouch = "GUI/Textures/Menu3/MenuFingerTouch";
    }
}

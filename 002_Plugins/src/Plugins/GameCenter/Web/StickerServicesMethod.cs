/*
 * Holds sticker service paths in the same "Controller/Action" form, but as assignable static
 * fields rather than constants.
 */
namespace Plugins.GameCenter.Web
{
    public class StickerServicesMethod
    {
        public StickerServicesMethod()
        {
        }


        public static string GetStickers = "Sticker/" + "GetStickers";
        public static string GetStickersBase64 = "Sticker/" + "GetStickersBase64";
        public static string GetStickerNames = "Sticker/" + "GetStickerNames";
    }
}

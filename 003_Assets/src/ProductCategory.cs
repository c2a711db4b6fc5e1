/// <summary>
/// What a game-center gift holds: its category id as the gift service stores it (Gift.ProductCategoryId).
/// </summary>
public enum ProductCategory
{
    Armory = 1,
    Boost = 2,
    Gold = 3,
    Silver = 4,
    Skin = 5,
    Sticker = 6,
    VipAccaunt = 7
}

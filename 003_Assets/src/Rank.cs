/// <summary>
/// Declared in ascending order with consecutive values: ranks are compared and stepped with + 1.
/// </summary>
public enum Rank
{
    Recruit,
    Corporal,
    Sergeant,
    SecondLieutenant,
    FirstLieutenant,
    Captain,
    Major,
    LieutenantColonel,
    Colonel,
    BrigadierGeneral,
    MajorGeneral,
    LieutenantGeneral,
    Marshal,
    Knight
}

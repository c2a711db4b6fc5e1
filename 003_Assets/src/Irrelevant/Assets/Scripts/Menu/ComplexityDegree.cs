/*
 * Values are explicit and halve from Hard 200 to Normal 100 to Easy 50.
 */
namespace Irrelevant.Assets.Scripts.Menu
{
    public enum ComplexityDegree
    {
        Hard = 200,
        Normal = 100,
        Easy = 50
    }
}

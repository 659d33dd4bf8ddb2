/*
 * Identifies the three suits; their underlying values decide how suits sort.
 */
namespace RuleOfReady.Core.DomainModels
{
    public enum MahjongSuitType
    {
        bamboo = 3,
        character = 1,
        circle = 2
    }
}

/*
 * Numbers the seven honor tiles: winds one to four, then dragons five to seven.
 */
namespace RuleOfReady.Core.DomainModels
{
    public enum MahjongHonorType
    {
        EastWind = 1,
        SouthWind = 2,
        WestWind = 3,
        NorthWind = 4,
        RedDragon = 5,
        WhiteDragon = 6,
        GreenDragon = 7
    }
}

/*
 * Names the face values of a suit tile; each member equals its number, one to nine.
 */
namespace RuleOfReady.Core.DomainModels
{
    public enum MahjongSuitNumber
    {
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
        Nine = 9
    }
}

namespace RuleOfReady.Core.DomainModels
{
    /// <summary>
    /// Values set the suit sort order and start at 1.
    /// </summary>
    public enum MahjongSuitType
    {
        Bamboo = 1,
        Character = 2,
        Dot = 3
    }
}

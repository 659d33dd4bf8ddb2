/*
 * Builds a mixed list of honor and suit tiles, sorts it and prints each tile, then prints whether
 * a red and a plain bamboo five compare equal, and shows the error from a suit number of 10.
 */
using System;
using System.Collections.Generic;
using RuleOfReady.Core.DomainModels;

var tiles = new List<MahjongTile>
{
    new MahjongHonorTile(MahjongHonorType.RedDragon),
    new MahjongSuitTile(MahjongSuitType.bamboo, 5, isRedBonus: true),
    new MahjongHonorTile(MahjongHonorType.EastWind),
    new MahjongSuitTile(MahjongSuitType.character, MahjongSuitNumber.Nine),
    new MahjongSuitTile(MahjongSuitType.circle, 2),
    new MahjongSuitTile(MahjongSuitType.character, 1),
};
// The printed order comes from the tiles' own default comparison.
tiles.Sort();

foreach (var tile in tiles)
{
    // Any tile that is not a suit tile is cast to an honor tile, so another subtype would throw
    // InvalidCastException.
    if (tile is MahjongSuitTile suit)
        Console.WriteLine("{0} {1}{2}", suit.SuitType, suit.SuitNumber, suit.IsRedBonus ? " (red)" : "");
    else
        Console.WriteLine(((MahjongHonorTile) tile).HonorType);
}

var redFive = new MahjongSuitTile(MahjongSuitType.bamboo, 5, isRedBonus: true);
var plainFive = new MahjongSuitTile(MahjongSuitType.bamboo, 5);
Console.WriteLine("red five equals plain five: {0}", redFive == plainFive);

try
{
    // Only ArgumentException is caught, so any other exception would stop the program.
    new MahjongSuitTile(MahjongSuitType.circle, 10);
}
catch (ArgumentException e)
{
    Console.WriteLine("suit number 10: {0}", e.Message);
}

/*
 * Unit tests for the tile domain model that pin down how MahjongSuitTile and MahjongHonorTile
 * behave on their own and through the MahjongTile base type. Equality is checked by value, and the
 * red bonus flag is ignored. Ordering is checked both inside each tile kind and across kinds. The
 * suit and honor constructors are expected to reject out-of-range values with an ArgumentException
 * that names the offending parameter. Null is checked against the operators, Equals and CompareTo,
 * and a HashSet run shows that the 34 distinct tiles stay distinct while fresh copies find their
 * matches.
 */
namespace RuleOfReady.Core.Test.DomainModelTest
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using RuleOfReady.Core.DomainModels;

    /// <summary>
    /// Each test builds fresh tile instances and shares no state, so the tests can run in any
    /// order.
    /// </summary>
    [TestClass]
    public class MahjongTileTests
    {
        #region Tests

        #region Equals & Equality

        /// <summary>
        /// Same suit and number must be equal even across separate instances, and a differing suit
        /// or number must break equality.
        /// </summary>
        [TestMethod]
        public void SuitTileEquality()
        {
            var fourCharacter = new MahjongSuitTile(MahjongSuitType.character, MahjongSuitNumber.Four);
            var fiveBamboo = new MahjongSuitTile(MahjongSuitType.bamboo, MahjongSuitNumber.Five);

            var fourCharacter2 = new MahjongSuitTile(MahjongSuitType.character, MahjongSuitNumber.Four);

            // A red dora five of bamboo; the asserts below require it to equal
            // the plain bamboo five, so the dora mark must stay out of equality.
            var redFiveBamboo = new MahjongSuitTile(MahjongSuitType.bamboo, MahjongSuitNumber.Five, isRedBonus: true);

            // The int overload of the constructor must give the same tile as the enum overload, so
            // 5 matches MahjongSuitNumber.Five.
            var fiveBambooFromInt = new MahjongSuitTile(MahjongSuitType.bamboo, 5);


            Assert.AreNotEqual(fourCharacter, fiveBamboo);
            Assert.AreEqual(fourCharacter, fourCharacter2);
            Assert.AreEqual(fourCharacter, fourCharacter);
            Assert.AreEqual(fiveBamboo, redFiveBamboo);
            Assert.AreNotEqual(fourCharacter, redFiveBamboo);
            Assert.AreEqual(fiveBamboo, fiveBambooFromInt);

            var fiveCharacter = new MahjongSuitTile(MahjongSuitType.character, MahjongSuitNumber.Five);
            Assert.AreNotEqual(fourCharacter, fiveCharacter);
            // The casts make the compiler bind the == and != operators declared for MahjongTile,
            // because operator choice follows the static type.
            Assert.IsTrue((MahjongTile)fourCharacter == (MahjongTile)fourCharacter2);
            Assert.IsFalse((MahjongTile)fourCharacter == (MahjongTile)redFiveBamboo);
            // A red five and a plain five of bamboo must not count as different under != either,
            // keeping != the exact inverse of ==.
            Assert.IsFalse((MahjongTile)fiveBamboo != (MahjongTile)redFiveBamboo);
        }

        /// <summary>
        /// Two honor tiles are equal only when their honor type matches.
        /// </summary>
        [TestMethod]
        public void HonorTileEquality()
        {
            var whtDrgn = new MahjongHonorTile(MahjongHonorType.WhiteDragon);
            var whtDrgn2 = new MahjongHonorTile(MahjongHonorType.WhiteDragon);
            var eastWind = new MahjongHonorTile(MahjongHonorType.EastWind);

            Assert.AreEqual(whtDrgn, whtDrgn2);
            Assert.AreNotEqual(whtDrgn2, eastWind);
            Assert.IsTrue((MahjongTile)whtDrgn == (MahjongTile)whtDrgn2);
            Assert.IsFalse((MahjongTile)whtDrgn == (MahjongTile)eastWind);
        }

        /// <summary>
        /// Both variables are typed as the base class, so Equals and == are reached through
        /// MahjongTile rather than through the suit subclass.
        /// </summary>
        [TestMethod]
        public void TileEquality()
        {
            MahjongTile fiveBambooTile = new MahjongSuitTile(MahjongSuitType.bamboo, MahjongSuitNumber.Five);
            MahjongTile redFiveBambooTile = new MahjongSuitTile(MahjongSuitType.bamboo, MahjongSuitNumber.Five, isRedBonus: true);

            Assert.AreEqual(fiveBambooTile, redFiveBambooTile);
            Assert.IsTrue(fiveBambooTile == redFiveBambooTile);
        }

        #endregion // EqualsEquality

        #region Comparison

        /// <summary>
        /// Honor tiles order by honor type, and per these asserts the green dragon sorts above the
        /// west wind.
        /// </summary>
        [TestMethod]
        public void HonorTileCompare()
        {
            var grnDrgn = new MahjongHonorTile(MahjongHonorType.GreenDragon);
            var westWind = new MahjongHonorTile(MahjongHonorType.WestWind);
            var grnDrgn2 = new MahjongHonorTile(MahjongHonorType.GreenDragon);

            Assert.IsTrue(grnDrgn.CompareTo(westWind) > 0);
            Assert.IsTrue(grnDrgn.CompareTo(grnDrgn2) == 0);
            Assert.IsTrue(grnDrgn > westWind);
            // Checking <= and >= together on equal tiles confirms that both operators agree with a
            // CompareTo result of zero.
            Assert.IsTrue(grnDrgn <= grnDrgn2 && grnDrgn >= grnDrgn2);
        }

        /// <summary>
        /// Per these asserts, bamboo sorts above both character and circle, and the suit is
        /// compared before the number.
        /// </summary>
        [TestMethod]
        public void SuitTileCompare()
        {
            var threeCircle = new MahjongSuitTile(MahjongSuitType.circle, MahjongSuitNumber.Three);
            var fiveCircle = new MahjongSuitTile(MahjongSuitType.circle, MahjongSuitNumber.Five);
            var onechr = new MahjongSuitTile(MahjongSuitType.character, MahjongSuitNumber.One);
            var onebmboo = new MahjongSuitTile(MahjongSuitType.bamboo, MahjongSuitNumber.One);
            var onebmboo2 = new MahjongSuitTile(MahjongSuitType.bamboo, MahjongSuitNumber.One);

            Assert.IsTrue(threeCircle.CompareTo(fiveCircle) < 0);
            Assert.IsTrue(onechr.CompareTo(onebmboo) < 0);
            // The one of bamboo outranks the three of circle, which only holds if the suit decides
            // before the number is looked at.
            Assert.IsTrue(onebmboo.CompareTo(threeCircle) > 0);
            Assert.IsTrue(onebmboo.CompareTo(onebmboo2) == 0);
            Assert.IsTrue(threeCircle < fiveCircle);
            Assert.IsTrue(onechr < onebmboo);
            Assert.IsTrue(onebmboo > threeCircle);
            Assert.IsTrue(onebmboo <= onebmboo2 && onebmboo >= onebmboo2);
        }

        /// <summary>
        /// Tiles of different kinds are compared through the base type to check the order between
        /// kinds.
        /// </summary>
        [TestMethod]
        public void TileCompare()
        {
            MahjongTile eastWind = new MahjongHonorTile(MahjongHonorType.EastWind);
            MahjongTile nineBmboo = new MahjongSuitTile(MahjongSuitType.bamboo, MahjongSuitNumber.Nine);

            MahjongTile eastWind2 = new MahjongHonorTile(MahjongHonorType.EastWind);
            MahjongTile nineBmboo2 = new MahjongSuitTile(MahjongSuitType.bamboo, MahjongSuitNumber.Nine);

            // An honor tile must sort after even the highest suit tile, the nine of bamboo.
            Assert.IsTrue(eastWind.CompareTo(nineBmboo) > 0);
            Assert.IsTrue(eastWind.CompareTo(eastWind2) == 0);
            Assert.IsTrue(nineBmboo.CompareTo(nineBmboo2) == 0);

            Assert.IsTrue(eastWind > nineBmboo);
            Assert.IsTrue(eastWind <= eastWind2 && eastWind >= eastWind2);
            Assert.IsTrue(nineBmboo <= nineBmboo2 && nineBmboo >= nineBmboo2);
        }

        #endregion // Comparison

        /// <summary>
        /// ExpectedException fails the test if no ArgumentException leaves the method, so the catch
        /// below must rethrow after its own check.
        /// </summary>
        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void ExceptionForBadSuitValue()
        {
            try
            {
                // 20 lies outside the suit numbers 1 to 9, so the int constructor must reject it.
                MahjongTile bogusTile = new MahjongSuitTile(MahjongSuitType.character, 20);
                // Earlier statement should provoke exception. 
                // We should never get here.
            }
            catch (ArgumentException e)
            {
                // The parameter name must be suitNumber, which lets callers see which argument was
                // rejected.
                Assert.IsTrue(e.ParamName == "suitNumber");
                // Re-throw the original Exception.
                throw;
            }
        }

        [TestMethod]
        public void ExceptionForUndefinedTypes()
        {
            // ThrowsExactly fails for subclasses such as ArgumentOutOfRangeException, so the
            // constructors must throw ArgumentException itself.
            var suitError = Assert.ThrowsExactly<ArgumentException>(
                () => new MahjongSuitTile((MahjongSuitType)4, MahjongSuitNumber.One));
            Assert.AreEqual("suitType", suitError.ParamName);

            // As with the suit type, this cast value is expected to be rejected, and the error
            // must name honorType.
            var honorError = Assert.ThrowsExactly<ArgumentException>(
                () => new MahjongHonorTile((MahjongHonorType)8));
            Assert.AreEqual("honorType", honorError.ParamName);
        }

        /// <summary>
        /// Null must be handled by the operators and by each subclass's Equals and CompareTo
        /// without any exception.
        /// </summary>
        [TestMethod]
        public void NullTileBranches()
        {
            MahjongTile tile = new MahjongHonorTile(MahjongHonorType.EastWind);
            MahjongTile none = null;

            // Because MahjongTile overloads ==, this comparison runs the operator with two nulls,
            // and it must report them equal.
            Assert.IsTrue(none == null);
            Assert.IsFalse(none != null);
            // Null must be handled on either side of == and !=, since each side reaches a
            // different branch of the operator.
            Assert.IsFalse(tile == none);
            Assert.IsFalse(none == tile);
            Assert.IsTrue(tile != none);

            // Each tile class has its own null branches in EqualToImpl and CompareToImpl.
            foreach (var each in new[] { tile, new MahjongSuitTile(MahjongSuitType.circle, 1) })
            {
                // A tile never equals null.
                Assert.IsFalse(each.Equals(null));
                // A non-null tile must sort after null, so a positive CompareTo result is
                // required.
                Assert.IsTrue(each.CompareTo(null) > 0);
            }
        }
        
        /// <summary>
        /// The HashSet depends on GetHashCode and Equals agreeing, so this checks the two together
        /// across every distinct tile.
        /// </summary>
        [TestMethod]
        public void TileHashCodesUnique()
        {
            var tileTypes = new HashSet<MahjongTile>();
            AddEveryTile(tileTypes);

            // 34 is 27 suit tiles (three suits times nine numbers) plus 7 honor tiles, so no two
            // different tiles may collide as equal.
            Assert.IsTrue(tileTypes.Count == 34);
            // A second pass adds new instances equal to those already stored, so the count stays
            // at 34 only if each one is found as a duplicate.
            AddEveryTile(tileTypes);
            Assert.IsTrue(tileTypes.Count == 34);

            // Lookups use fresh instances, so Contains must match by value and not by reference.
            CheckForEveryTile(tileTypes);
        }

        #endregion // Tests

        #region Helper Functions
        /// <summary>
        /// Adds one new instance of each of the 34 tiles, with the suit tiles built through the int
        /// overload for numbers 1 to 9. It takes ICollection so any collection type can be filled.
        /// </summary>
        private void AddEveryTile(ICollection<MahjongTile> tileTypes)
        {
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.character, 1));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.character, 2));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.character, 3));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.character, 4));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.character, 5));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.character, 6));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.character, 7));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.character, 8));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.character, 9));

            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.bamboo, 1));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.bamboo, 2));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.bamboo, 3));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.bamboo, 4));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.bamboo, 5));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.bamboo, 6));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.bamboo, 7));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.bamboo, 8));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.bamboo, 9));

            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.circle, 1));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.circle, 2));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.circle, 3));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.circle, 4));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.circle, 5));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.circle, 6));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.circle, 7));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.circle, 8));
            tileTypes.Add(new MahjongSuitTile(MahjongSuitType.circle, 9));

            tileTypes.Add(new MahjongHonorTile(MahjongHonorType.EastWind));
            tileTypes.Add(new MahjongHonorTile(MahjongHonorType.SouthWind));
            tileTypes.Add(new MahjongHonorTile(MahjongHonorType.WestWind));
            tileTypes.Add(new MahjongHonorTile(MahjongHonorType.NorthWind));
            tileTypes.Add(new MahjongHonorTile(MahjongHonorType.RedDragon));
            tileTypes.Add(new MahjongHonorTile(MahjongHonorType.WhiteDragon));
            tileTypes.Add(new MahjongHonorTile(MahjongHonorType.GreenDragon));
        }

        /// <summary>
        /// Asserts that the collection holds a value-equal match for each of the 34 tiles, building
        /// new instances so that no reference from AddEveryTile is reused.
        /// </summary>
        private void CheckForEveryTile(ICollection<MahjongTile> tileTypes)
        {
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.character, 1)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.character, 2)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.character, 3)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.character, 4)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.character, 5)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.character, 6)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.character, 7)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.character, 8)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.character, 9)));

            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.bamboo, 1)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.bamboo, 2)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.bamboo, 3)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.bamboo, 4)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.bamboo, 5)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.bamboo, 6)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.bamboo, 7)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.bamboo, 8)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.bamboo, 9)));

            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.circle, 1)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.circle, 2)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.circle, 3)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.circle, 4)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.circle, 5)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.circle, 6)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.circle, 7)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.circle, 8)));
            Assert.IsTrue(tileTypes.Contains(new MahjongSuitTile(MahjongSuitType.circle, 9)));

            Assert.IsTrue(tileTypes.Contains(new MahjongHonorTile(MahjongHonorType.EastWind)));
            Assert.IsTrue(tileTypes.Contains(new MahjongHonorTile(MahjongHonorType.SouthWind)));
            Assert.IsTrue(tileTypes.Contains(new MahjongHonorTile(MahjongHonorType.WestWind)));
            Assert.IsTrue(tileTypes.Contains(new MahjongHonorTile(MahjongHonorType.NorthWind)));
            Assert.IsTrue(tileTypes.Contains(new MahjongHonorTile(MahjongHonorType.RedDragon)));
            Assert.IsTrue(tileTypes.Contains(new MahjongHonorTile(MahjongHonorType.WhiteDragon)));
            Assert.IsTrue(tileTypes.Contains(new MahjongHonorTile(MahjongHonorType.GreenDragon)));
        }
        #endregion // Helper Functions
    }
}

/*
 * Models a numbered suit tile and supplies the equality, hash and ordering hooks that the
 * MahjongTile base class calls. Both constructors end in the check for undefined suit or number
 * values, so every instance holds a valid pair. Equality and the hash ignore the red bonus flag,
 * so a red bonus Five equals a plain Five of the same suit.
 */
using System;

namespace RuleOfReady.Core.DomainModels
{
    public class MahjongSuitTile: MahjongTile
    {
        public MahjongSuitType SuitType { get; private set; }
        public MahjongSuitNumber SuitNumber { get; private set; }
        public bool IsRedBonus { get; private set; }

        public MahjongSuitTile(MahjongSuitType suitType, MahjongSuitNumber suitNumber, bool isRedBonus = false)
        {
            if (!Enum.IsDefined(typeof(MahjongSuitType), suitType))
                throw new ArgumentException(String.Format("'{0}' is not a valid suit type", suitType), "suitType");
            if (!Enum.IsDefined(typeof(MahjongSuitNumber), suitNumber))
                throw new ArgumentException(String.Format("'{0}' is not a valid suit number", suitNumber),
                    "suitNumber");
            this.SuitType = suitType;
            this.SuitNumber = suitNumber;
            this.IsRedBonus = isRedBonus;
        }

        /// <summary>
        /// Casts the int to the number enum; values outside one to nine, such as 0 or 10, then fail
        /// the IsDefined check in the other constructor and throw ArgumentException.
        /// </summary>
        public MahjongSuitTile(MahjongSuitType suitType, int suitNumber, bool isRedBonus = false)
            : this(suitType, (MahjongSuitNumber) suitNumber, isRedBonus)
        {
        }

        protected override bool EqualToImpl(MahjongTile other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(other, this))
            {
                return true;
            }

            // The cast yields null for any other subclass, so a non-suit tile is never equal to a
            // suit tile.
            MahjongSuitTile otherMj = other as MahjongSuitTile;
            if (ReferenceEquals(otherMj, null))
            {
                return false;
            }
            
            return (this.SuitType == otherMj.SuitType && this.SuitNumber == otherMj.SuitNumber);
        }

        protected override int GetHashCodeImpl()
        {
            // Shifting the number by four bits keeps it clear of suit values 1 to 3, e.g. bamboo Five
            // gives 3 ^ 80 = 83.
            return this.SuitType.GetHashCode() ^ (this.SuitNumber.GetHashCode() << 4);
        }

        protected override int CompareToImpl(MahjongTile other)
        {
            if (ReferenceEquals(other, null))
            {
                // A suit tile sorts after null.
                return 1;
            }

            MahjongSuitTile otherMj = other as MahjongSuitTile;
            if (ReferenceEquals(otherMj, null))
            {
                // Returning -1 for any non-suit tile puts suit tiles before every other kind of
                // tile.
                return -1;
            }
            
            // Enum subtraction yields the difference of the underlying values, so suits order
            // character, circle, bamboo.
            int comparisonResult = this.SuitType - otherMj.SuitType;
            
            if (comparisonResult != 0)
            {
                return comparisonResult;
            }

            // Within one suit, order by face value, e.g. Two minus Seven gives -5.
            return this.SuitNumber - otherMj.SuitNumber;
        }
    }
}

/*
 * Models a wind or dragon tile by its HonorType alone. It supplies the equality, hash and ordering
 * hooks that the MahjongTile base routes every Equals, operator and CompareTo call through.
 */
using System;

namespace RuleOfReady.Core.DomainModels
{
    /// <summary>
    /// An honor tile; it sorts after every numbered tile.
    /// </summary>
    public class MahjongHonorTile : MahjongTile
    {
        public MahjongHonorType HonorType { get; private set; }

        public MahjongHonorTile(MahjongHonorType honorType)
        {
            // Rejects values outside the enum, such as a cast integer, so every constructed tile
            // holds a named honor.
            if (Enum.IsDefined(typeof(MahjongHonorType), honorType) == false)
                throw new ArgumentException(string.Format("'{0}' is not a valid honor type", honorType), "honorType");

            this.HonorType = honorType;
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

            // A suit tile never equals an honor tile, even when their underlying enum values
            // match.
            MahjongHonorTile otherMj = other as MahjongHonorTile;
            if (ReferenceEquals(otherMj, null))
            {
                return false;
            }

            return (this.HonorType == otherMj.HonorType);
        }

        protected override int GetHashCodeImpl()
        {
            // Equal tiles share a HonorType, so hashing it alone stays consistent with
            // EqualToImpl.
            return this.HonorType.GetHashCode();
        }

        protected override int CompareToImpl(MahjongTile other)
        {
            if (ReferenceEquals(other, null))
            {
                // A null other sorts before any tile.
                return 1;
            }

            MahjongHonorTile otherMj = other as MahjongHonorTile;
            if (ReferenceEquals(otherMj, null))
            {
                // Returns 1 so honors follow suit tiles, mirroring the -1 in MahjongSuitTile.
                return 1;
            }

            // Values are 1 to 7, so the difference never overflows; winds come before dragons.
            return this.HonorType - otherMj.HonorType;
        }
    }
}

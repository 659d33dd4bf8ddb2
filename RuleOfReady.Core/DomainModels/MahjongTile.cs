/*
 * Gives every tile kind one public surface for equality, hashing and ordering, and forwards each
 * call to three abstract hooks that subclasses implement. Equals, GetHashCode, CompareTo and all
 * comparison operators go through those hooks, so a subclass defines tile identity and order in
 * one place.
 */
using System;

namespace RuleOfReady.Core.DomainModels
{
    public abstract class MahjongTile: IEquatable<MahjongTile>, IComparable<MahjongTile>
    {
        protected abstract int CompareToImpl(MahjongTile other);
        protected abstract bool EqualToImpl(MahjongTile other);
        protected abstract int GetHashCodeImpl();

        public override bool Equals(object obj)
        {
            // The "as" cast turns a non-tile argument into null, so the hook receives null and
            // decides the result.
            return EqualToImpl(obj as MahjongTile);
        }

        public override int GetHashCode()
        {
            return GetHashCodeImpl();
        }

        public bool Equals(MahjongTile other)
        {
            return EqualToImpl(other);
        }

        public int CompareTo(MahjongTile other)
        {
            return CompareToImpl(other);
        }
        
        public static bool operator ==(MahjongTile left, MahjongTile right)
        {
            // ReferenceEquals is used because comparing with == here would call this operator
            // again and recurse.
            var leftIsNull = ReferenceEquals(left, null);
            var rightIsNull = ReferenceEquals(right, null);

            if (leftIsNull && rightIsNull)
            {
                return true;
            }

            if (leftIsNull || rightIsNull)
            {
                return false;
            }

            return left.EqualToImpl(right);
        }

        public static bool operator !=(MahjongTile left, MahjongTile right)
        {
            return !(left == right);
        }

        /// <summary>
        /// The ordering operators call CompareTo on the left operand, so a null left throws
        /// NullReferenceException, while a null right is passed to the hook.
        /// </summary>
        public static bool operator <(MahjongTile left, MahjongTile right)
        {
            return left.CompareTo(right) < 0;
        }
        
        public static bool operator >(MahjongTile left, MahjongTile right)
        {
            return left.CompareTo(right) > 0;
        }

        public static bool operator <=(MahjongTile left, MahjongTile right)
        {
            return left.CompareTo(right) <= 0;
        }

        public static bool operator >=(MahjongTile left, MahjongTile right)
        {
            return left.CompareTo(right) >= 0;
        }
    }
}

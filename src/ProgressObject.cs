/*
 * Wraps a mutable integer count, plus a separately stored Maximum, in a reference type that
 * compares by count. Equals, GetHashCode and all six comparison operators look only at the count
 * and ignore Maximum. Increment and decrement change the instance in place, so every list or
 * variable holding it sees the new count at once. An implicit conversion lets the object be passed
 * where a ushort is expected.
 */
using System;

namespace Advanced.Progress
{
    public class ProgressObject
    {
        /// <summary>
        /// The count that equality, hashing, ordering and the ushort conversion all read.
        /// </summary>
        private int value;
        /// <summary>
        /// Stored and returned only through the Maximum property; no other member of this class
        /// reads it.
        /// </summary>
        private int maximum;

        public int Value
        {
            get { return value; }
            set
            {
                this.value = value;
            }
        }

        public int Maximum
        {
            get { return maximum; }
            set
            {
                this.maximum = value;
            }
        }

        /// <summary>
        /// Maximum is not set here and keeps the int default of 0 until assigned.
        /// </summary>
        public ProgressObject(int value)
        {
            this.value = value;
        }

        public static implicit operator ushort(ProgressObject progress_object)
        {
            return (ushort)progress_object.Value;
        }

        public override int GetHashCode()
        {
            // Hashes the same field Equals compares, so two objects with equal counts give equal
            // hash codes.
            return value.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            ProgressObject progress_object = obj as ProgressObject;

            if (ReferenceEquals(progress_object, null)) return false;

            return (value == progress_object.value);
        }

        public static ProgressObject operator ++(ProgressObject progress_object)
        {
            // Changes this instance rather than a copy and returns the same reference.
            progress_object.value++;
            return progress_object;
        }

        public static ProgressObject operator --(ProgressObject progress_object)
        {
            progress_object.value--;
            return progress_object;
        }

        public static bool operator ==(ProgressObject progress_object1, ProgressObject progress_object2)
        {
            // Same reference, including both null, counts as equal before any field is read.
            if (ReferenceEquals(progress_object1, progress_object2))
                return true;

            if (ReferenceEquals(progress_object1, null))
                return false;

            if (ReferenceEquals(progress_object2, null))
                return false;

            return progress_object1.value == progress_object2.value;
        }

        public static bool operator !=(ProgressObject progress_object1, ProgressObject progress_object2)
        {
            return !(progress_object1 == progress_object2);
        }

        public static bool operator >(ProgressObject progress_object1, ProgressObject progress_object2)
        {
            // Same reference gives false for the strict operators but true for >= and <=; a null
            // on only one side gives false for all four, so for null x, x < y and x >= y are both
            // false.
            if (ReferenceEquals(progress_object1, progress_object2))
                return false;

            if (ReferenceEquals(progress_object1, null))
                return false;

            if (ReferenceEquals(progress_object2, null))
                return false;

            return progress_object1.value > progress_object2.value;
        }

        public static bool operator <(ProgressObject progress_object1, ProgressObject progress_object2)
        {
            if (ReferenceEquals(progress_object1, progress_object2))
                return false;

            if (ReferenceEquals(progress_object1, null))
                return false;

            if (ReferenceEquals(progress_object2, null))
                return false;

            return progress_object1.value < progress_object2.value;
        }

        public static bool operator >=(ProgressObject progress_object1, ProgressObject progress_object2)
        {
            if (ReferenceEquals(progress_object1, progress_object2))
                return true;

            if (ReferenceEquals(progress_object1, null))
                return false;

            if (ReferenceEquals(progress_object2, null))
                return false;

            return progress_object1.value >= progress_object2.value;
        }

        public static bool operator <=(ProgressObject progress_object1, ProgressObject progress_object2)
        {
            if (ReferenceEquals(progress_object1, progress_object2))
                return true;

            if (ReferenceEquals(progress_object1, null))
                return false;

            if (ReferenceEquals(progress_object2, null))
                return false;

            return progress_object1.value <= progress_object2.value;
        }
    }
}

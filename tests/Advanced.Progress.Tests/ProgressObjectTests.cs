/*
 * Pins down ProgressObject's operator rules. ++ and -- change the instance in place and return it,
 * so every holder sees the new Value. Equality, hashing and ordering look only at Value and ignore
 * Maximum. Ordering with a single null operand is always false.
 */
using System.Collections.Generic;
using Xunit;

namespace Advanced.Progress.Tests
{
    public class ProgressObjectTests
    {
        [Fact]
        public void StepsChangeTheInstanceEveryHolderSees()
        {
            ProgressObject progress_object = new ProgressObject(5);
            ProgressObject holder = progress_object;

            // Starting from 5, two steps reach 7 and one decrement brings it back to 6.
            progress_object++;
            ++progress_object;
            Assert.Same(holder, progress_object);
            Assert.Equal(7, holder.Value);

            progress_object--;
            Assert.Same(holder, progress_object);
            Assert.Equal(6, holder.Value);

            // The conversion to ushort is implicit and needs no cast.
            ushort converted = holder;
            Assert.Equal((ushort)6, converted);
        }

        [Fact]
        public void ComparisonsUseValueOnly()
        {
            ProgressObject low = new ProgressObject(1) { Maximum = 9 };
            ProgressObject same = new ProgressObject(1) { Maximum = 2 };
            ProgressObject high = new ProgressObject(2);

            Assert.True(low == same);
            Assert.False(low != same);
            Assert.True(low.Equals(same));
            // This lookup succeeds only if hash codes also agree for equal Values with different
            // Maximums.
            Assert.Contains(same, new HashSet<ProgressObject> { low });
            Assert.True(low != high);
            Assert.True(low < high && high > low);
            Assert.False(high < low || low > high);
            Assert.True(low <= same && low >= same);
            Assert.True(low <= high && high >= low);
            Assert.False(high <= low || low >= high);
        }

        [Fact]
        public void NullRulesForOperatorsAndEquals()
        {
            ProgressObject instance = new ProgressObject(0);
            ProgressObject none = null;

            Assert.True(none == null);
            Assert.False(instance == none || none == instance);
            Assert.True(instance != none && none != instance);

            // Unlike ==, every ordering operator answers false when exactly one side is null.
            Assert.False(instance < none || instance > none || instance <= none || instance >= none);
            Assert.False(none < instance || none > instance || none <= instance || none >= instance);

#pragma warning disable CS1718 // comparing a reference with itself is the case under test
            // A reference compared with itself passes the non-strict checks only. Two nulls count
            // as both less-or-equal and greater-or-equal.
            Assert.True(instance <= instance && instance >= instance);
            Assert.False(instance < instance || instance > instance);
            Assert.True(none <= none && none >= none);
            Assert.False(none < none || none > none);
#pragma warning restore CS1718

            Assert.False(instance.Equals(null));
            // A boxed int with the same Value is not equal, so only another ProgressObject can
            // match.
            Assert.False(instance.Equals(0));
        }
    }
}

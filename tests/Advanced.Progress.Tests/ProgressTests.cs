/*
 * Checks that Progress.Value is the truncated integer percent of the summed values over the summed
 * maximums. The result follows objects stepped after they were added, skips null entries and gives
 * 0 when the maximum total is zero or less. Clear empties only the values.
 */
using Xunit;

namespace Advanced.Progress.Tests
{
    public class ProgressTests
    {
        /// <summary>
        /// The two lists are filled independently, so their lengths need not match.
        /// </summary>
        private static Progress Make(int[] values, int[] maximums)
        {
            Progress progress = new Progress();
            foreach (int value in values)
                progress.ProgressObjects.Add(new ProgressObject(value));
            foreach (int maximum in maximums)
                progress.ProgressMaximumObjects.Add(new ProgressObject(maximum));
            return progress;
        }

        [Fact]
        public void ValueIsTruncatedPercentAndFollowsSteppedObjects()
        {
            Progress progress = Make(new[] { 1, 2 }, new[] { 4, 4 });
            // (1 + 2) / (4 + 4) is 37.5, which is truncated to 37.
            Assert.Equal(37, progress.Value);

            ProgressObject first = progress.ProgressObjects[0];
            // Stepping the copy changes the listed instance without adding an entry, giving (2 +
            // 2) / 8 = 50.
            first++;
            Assert.Equal(2, progress.ProgressObjects.Count);
            Assert.Equal(50, progress.Value);
        }

        [Fact]
        public void NullEntriesAreSkipped()
        {
            Progress progress = Make(new[] { 1 }, new[] { 4 });
            progress.ProgressObjects.Add(null);
            progress.ProgressMaximumObjects.Add(null);
            Assert.Equal(25, progress.Value);
        }

        [Fact]
        public void TotalMaximumOfZeroOrLessGivesZero()
        {
            Assert.Equal(0, Make(new[] { 3 }, new[] { 0 }).Value);
            // A negative total gives 0 rather than a negative percent.
            Assert.Equal(0, Make(new[] { 3 }, new[] { -4 }).Value);
        }

        [Fact]
        public void ClearEmptiesValuesAndKeepsMaximums()
        {
            Progress progress = Make(new[] { 1, 2 }, new[] { 4, 4 });
            progress.Clear();

            Assert.Empty(progress.ProgressObjects);
            Assert.Equal(2, progress.ProgressMaximumObjects.Count);
            Assert.Equal(0, progress.Value);

            progress.ProgressObjects.Add(new ProgressObject(2));
            // The kept maximums still sum to 8, so 2 / 8 gives 25.
            Assert.Equal(25, progress.Value);
        }
    }
}

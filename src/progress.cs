/*
 * Turns two lists of ProgressObject counts into a whole-number percentage. One list holds amounts
 * done and the other holds totals. Value recomputes the ratio on every read, and callers fill the
 * exposed lists directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Advanced.Progress
{
    public class Progress
    {
        private List<ProgressObject> progress_objects;
        private List<ProgressObject> progress_maximum_objects;

        public List<ProgressObject> ProgressObjects { 
            get { return progress_objects; } 
        }

        public List<ProgressObject> ProgressMaximumObjects
        {
            get { return progress_maximum_objects; }
        }

        public int Value { get { return CalculateValue(); } }

        public Progress()
        {
            progress_objects = new List<ProgressObject>();
            progress_maximum_objects = new List<ProgressObject>();
        }

        public void Clear()
        {
            // Empties only the done list; the totals in progress_maximum_objects stay.
            progress_objects.Clear();
        }

        private int CalculateValue()
        {
            // Percent below is computed as a sum of values over a sum of maxima.
            int maximum = 0; // Getting from Max , Because the count may vary with time ...
            int value = 0;
            int percent = 0;

            foreach (ProgressObject progressObject in progress_objects)
            {
                // Null entries are skipped in both sums.
                if (progressObject != null)
                    value += progressObject.Value;
            }

            foreach (ProgressObject progressObject in progress_maximum_objects)
            {
                if (progressObject != null)
                    maximum += progressObject.Value;
            }

            // With no positive total the result stays 0; integer division drops the fraction, e.g.
            // 1 of 3 gives 100/3 = 33, and 150 of 100 gives 150 since nothing caps it.
            if (maximum > 0)
                percent = ((value * 100) / maximum);

            return percent;
        }

    }
}

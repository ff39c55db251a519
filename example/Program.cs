/*
 * Builds a Progress from command-line tasks and prints its percentage three times: as parsed,
 * after stepping every value by one, and after Clear. The stepping works only because ++ changes
 * the shared instance, so the objects in the list move too.
 */
using System;
using Advanced.Progress;

namespace Example
{
    /// <summary>
    /// Each argument is one task written value/maximum, e.g. 1/4 2/4.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Progress progress = new Progress();

            foreach (string task in args)
            {
                // parts[0] becomes the value and parts[1] the maximum; an argument without a slash
                // fails at parts[1].
                string[] parts = task.Split('/');
                progress.ProgressObjects.Add(new ProgressObject(int.Parse(parts[0])));
                progress.ProgressMaximumObjects.Add(new ProgressObject(int.Parse(parts[1])));
            }

            Console.WriteLine(progress.Value + "%");

            foreach (ProgressObject progress_object in progress.ProgressObjects)
            {
                // A foreach variable cannot be incremented, so a copy is stepped instead; it is
                // the same instance as the list entry.
                ProgressObject stepped = progress_object;
                stepped++;
            }

            Console.WriteLine(progress.Value + "%");

            // Clear keeps the maximums, so the last line prints 0.
            progress.Clear();
            Console.WriteLine(progress.Value + "%");
        }
    }
}

/*
 * Sorts file paths in natural order, so "page2" comes before "page10". Each path is split into
 * text and digit runs, which are compared pairwise: numerically where both parse as integers,
 * otherwise as text.
 */
namespace Welsavex.GdPictureWrapper.Utilities
{
    using System.Text.RegularExpressions;
    using System.Collections.Generic;
    using System.Linq;

    internal static class NumericalOrderingFileSorter
    {
        public static List<string> SortFiles(List<string> files)
        {
            // The capture group keeps the digit runs in the split result, so "scan10.tif" yields
            // "scan", "10", ".tif". The empty pieces left by a leading or trailing number are
            // dropped.
            return files.OrderBy(str => Regex.Split(str, "([0-9]+)").Where(x => !string.IsNullOrEmpty(x)), new EnumerableComparer<object>()).ToList();
        }

        private class EnumerableComparer<T> : IComparer<IEnumerable<T>>
        {
            private IComparer<T> comp;

            public EnumerableComparer()
            {
                this.comp = Comparer<T>.Default;
            }

            public int Compare(IEnumerable<T> x, IEnumerable<T> y)
            {
                using (var e1 = x.GetEnumerator())
                using (var e2 = y.GetEnumerator())
                {
                    while (true)
                    {
                        bool b1 = e1.MoveNext();
                        bool b2 = e2.MoveNext();

                        if (!(b1 || b2))
                        {
                            return 0;
                        }

                        // A sequence that runs out first is a prefix of the other, so it sorts
                        // before it.
                        if (!b1)
                        {
                            return -1;
                        }

                        if (!b2)
                        {
                            return 1;
                        }

                        var c = this.TryNumericalCompare(e1.Current, e2.Current);
                        if (c != 0)
                        {
                            return c;
                        }
                    }
                }
            }

            private int TryNumericalCompare(T x, T y)
            {
                int yInt = 0;
                // Digit runs beyond the int range, or equal values such as "07" and "7", fall
                // through to the default comparison below.
                if (int.TryParse(x.ToString(), out int xInt) && int.TryParse(y.ToString(), out yInt))
                {
                    if (xInt < yInt)
                    {
                        return -1;
                    }

                    if (xInt > yInt)
                    {
                        return 1;
                    }
                }

                // For strings, this uses their culture-sensitive CompareTo.
                return this.comp.Compare(x, y);
            }
        }
    }
}

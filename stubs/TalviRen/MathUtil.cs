// Stand-in for the maker's TalviRen utility library, which can't be had: only what PXPLibWF calls.
using System;

namespace TalviRen.Maths
{
    public static class MathUtil
    {
        /// <summary>
        /// Wraps value into [min, max) by whole periods of (max - min).
        /// </summary>
        public static double Rerange(double value, double min, double max)
        {
            double period = max - min;
            return value - period * Math.Floor((value - min) / period);
        }
    }
}

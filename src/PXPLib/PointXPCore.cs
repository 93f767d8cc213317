/*
 * Stores calibration points by 1-based number, raising ModelChanged on an add or a use change and
 * SelectionChanged on a selection change.
 */
using System;
using System.Collections.Generic;

namespace PXPLib
{
    /// <summary>
    /// Keeps the calibration points, numbered from 1 to NumCalPoints, and tells its listeners when
    /// they or the selection change.
    /// </summary>
    public class PointXPCore
    {
        readonly List<CalPoint> _calPoints = new List<CalPoint>();

        public event Action ModelChanged;
        public event Action SelectionChanged;

        public int NumCalPoints
        {
            get { return _calPoints.Count; }
        }

        public CalPoint GetCalPoint(int pointNum)
        {
            // Point 1 is index 0; 0 or a number above NumCalPoints makes the list throw
            // ArgumentOutOfRangeException.
            return _calPoints[pointNum - 1];
        }

        public void AddCalPoint(CalPoint pt)
        {
            _calPoints.Add(pt);
            // Raised after the add, so listeners already see the new point in NumCalPoints.
            ModelChanged?.Invoke();
        }

        public void UseCalPoint(int pointNum, bool use)
        {
            GetCalPoint(pointNum).Used = use;
            ModelChanged?.Invoke();
        }

        public void SelectCalPoint(int pointNum, bool select)
        {
            GetCalPoint(pointNum).IsSelected = select;
            SelectionChanged?.Invoke();
        }
    }
}

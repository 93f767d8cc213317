using System;

namespace PXPLib
{
    /// <summary>
    /// One calibration point: where the telescope pointed, where the object was, and the errors
    /// between them. Angles and errors are in radians.
    /// </summary>
    public class CalPoint
    {
        public bool IsSelected { get; set; }
        public bool Used { get; set; }

        public double Theta { get; set; }
        public double Phi { get; set; }
        public double ZenithDist { get; set; }
        public double Azimuth { get; set; }
        public double LSTMark { get; set; }
        public double RA { get; set; }
        public double Dec { get; set; }

        public double ThetaErrRad { get; set; }
        public double PhiErrRad { get; set; }
        public double RAErrRad { get; set; }
        public double DecErrRad { get; set; }
        public double AzmErr { get; set; }
        public double AltErr { get; set; }
        public double DistErrRad { get; set; }

        public DateTime ParsedDateTime { get; set; }
    }
}

/*
 * Runs a demo of the graph: it opens the log window and sends Log output to it. It then fills a
 * PointXPCore with twelve made-up calibration points, selects one, and runs the graph window over
 * that core until the window is closed.
 */
using System;
using System.Windows.Forms;
using PXPLib;
using PXPLibWF;

namespace Example
{
    /// <summary>
    /// Shows the log window and the graph over a dozen made-up calibration points.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            LogForm logForm = new LogForm();
            // Log output reaches a window only once this is assigned, so it is set before the
            // points are loaded and counted.
            Log.LogForm = logForm;
            logForm.Show();

            PointXPCore core = new PointXPCore();
            // A fixed seed gives the same random errors on every run, so the plot looks the same
            // each time.
            Random random = new Random(1);
            DateTime start = new DateTime(2026, 3, 14, 21, 0, 0);
            for (int i = 0; i < 12; ++i)
            {
                // Zenith distance steps 6 degrees from 10, reaching 76 for the last point. Azimuth
                // steps 137 degrees modulo 360, which scatters the points around the horizon.
                double zenithDist = (10 + 6 * i) * Math.PI / 180;
                double azimuth = (i * 137 % 360) * Math.PI / 180;
                double lst = (150 + 7.5 * i) * Math.PI / 180;
                // Points with i = 3 and 8 are unused, so some disabled points appear. Each error
                // lies within ±5e-5 rad, except the distance error, which is never negative.
                core.AddCalPoint(new CalPoint
                {
                    Used = i % 5 != 3,
                    Theta = zenithDist,
                    Phi = azimuth,
                    ZenithDist = zenithDist,
                    Azimuth = azimuth,
                    LSTMark = lst,
                    RA = lst + (i * 29 % 120 - 60) * Math.PI / 180,
                    Dec = (70 - 9 * i) * Math.PI / 180,
                    ThetaErrRad = (random.NextDouble() - 0.5) * 1e-4,
                    PhiErrRad = (random.NextDouble() - 0.5) * 1e-4,
                    RAErrRad = (random.NextDouble() - 0.5) * 1e-4,
                    DecErrRad = (random.NextDouble() - 0.5) * 1e-4,
                    AzmErr = (random.NextDouble() - 0.5) * 1e-4,
                    AltErr = (random.NextDouble() - 0.5) * 1e-4,
                    DistErrRad = random.NextDouble() * 1e-4,
                    ParsedDateTime = start.AddMinutes(20 * i),
                });
            }
            // The index is 1-based, as the tests show, so this selects i = 4, at 34 degrees zenith
            // distance.
            core.SelectCalPoint(5, true);

            Log.WriteLine("Loaded {0} calibration points", core.NumCalPoints);
            Application.Run(new GraphForm(core));
        }
    }
}

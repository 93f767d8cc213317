/*
 * Tests GraphForm and the log window from start to end. Helpers build a PointXPCore, show a
 * GraphForm on it and force a paint so the ZedGraph curves are rebuilt. They then read the
 * Selected, Enabled or Disabled curve back, rounded to six decimals. Axis choices go through the
 * form's combo boxes by their display text. Mouse input is simulated by calling Control's
 * protected handlers through reflection. Expected Y values are theta errors converted from radians
 * to arcseconds, so 1e-5 rad appears as 2.062648.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PXPLib;
using PXPLibWF;
using Xunit;
using ZedGraph;

namespace PXPLibWF.Tests
{
    /// <summary>
    /// Drives real forms over a real PointXPCore, as the example joins them. WinForms under Mono
    /// wants its windows on one thread, so every test stays in this one class.
    /// </summary>
    public class GraphFormTests
    {
        /// <summary>
        /// Theta is given in degrees and converted to radians, while the error stays in radians, as
        /// CalPoint stores it.
        /// </summary>
        static CalPoint Point(double thetaDeg, double thetaErrRad, bool used)
        {
            return new CalPoint { Theta = thetaDeg * Math.PI / 180, ThetaErrRad = thetaErrRad, Used = used };
        }

        /// <summary>
        /// Points are added in argument order, so the first argument becomes point 1 for
        /// SelectCalPoint and GetCalPoint.
        /// </summary>
        static PointXPCore Core(params CalPoint[] points)
        {
            PointXPCore core = new PointXPCore();
            foreach (CalPoint pt in points)
            {
                core.AddCalPoint(pt);
            }
            return core;
        }

        static GraphForm Show(PointXPCore core)
        {
            GraphForm form = new GraphForm(core);
            form.Show();
            return form;
        }

        /// <summary>
        /// Paints the graph, which rebuilds its curves, and returns it.
        /// </summary>
        static ZedGraphControl Painted(GraphForm form)
        {
            ZedGraphControl graph = (ZedGraphControl)form.Controls["graph"];
            // Refresh paints at once rather than queuing an invalidate, so the curves are current
            // when they are read.
            graph.Refresh();
            return graph;
        }

        /// <summary>
        /// The points of the named curve, rounded to six decimals.
        /// </summary>
        static double[][] Plotted(ZedGraphControl graph, string curve)
        {
            IPointList points = graph.GraphPane.CurveList[curve].Points;
            // Rounding makes the arcsecond conversions compare exactly, for example 3e-5 rad
            // becomes 6.187944.
            return Enumerable.Range(0, points.Count).Select(i => new[] { Math.Round(points[i].X, 6), Math.Round(points[i].Y, 6) }).ToArray();
        }

        static void Choose(GraphForm form, string comboBox, string option)
        {
            ComboBox box = (ComboBox)form.Controls[comboBox];
            // Combo box items are compared by reference, so the existing item is found by its text
            // instead of building a new one.
            box.SelectedItem = box.Items.Cast<object>().Single(item => item.ToString() == option);
        }

        static void Raise(Control control, string handler, MouseEventArgs e)
        {
            // OnMouseMove and OnMouseClick are protected, so reflection is the only way to feed
            // them synthetic events from outside.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        [Fact]
        public void PlotsEachPointInItsCurveAsThetaAgainstThetaError()
        {
            PointXPCore core = Core(Point(10, 1e-5, true), Point(20, 2e-5, true), Point(30, 3e-5, true), Point(40, 4e-5, false));
            // Selecting point 2 moves the 20-degree point out of Enabled into Selected, while the
            // unused 40-degree point lands in Disabled.
            core.SelectCalPoint(2, true);
            using (GraphForm form = Show(core))
            {
                ZedGraphControl graph = Painted(form);

                Assert.Equal(new[] { new[] { 20, 4.125296 } }, Plotted(graph, "Selected"));
                Assert.Equal(new[] { new[] { 10, 2.062648 }, new[] { 30, 6.187944 } }, Plotted(graph, "Enabled"));
                Assert.Equal(new[] { new[] { 40, 8.250592 } }, Plotted(graph, "Disabled"));
                Assert.Equal("Theta (degs)", graph.GraphPane.XAxis.Title.Text);
                Assert.Equal("Theta error (arcsec)", graph.GraphPane.YAxis.Title.Text);
            }
        }

        [Fact]
        public void AxisChoicesPlotTheChosenQuantity()
        {
            CalPoint pt = new CalPoint
            {
                Used = true,
                ZenithDist = 30 * Math.PI / 180,
                LSTMark = 10 * Math.PI / 180,
                RA = 200 * Math.PI / 180,
                ParsedDateTime = new DateTime(2026, 3, 14, 21, 0, 0),
            };
            // The second point gives Point Number two entries, so it checks that numbering runs 1,
            // 2.
            using (GraphForm form = Show(Core(pt, Point(0, 0, true))))
            {
                Choose(form, "comboBoxXAxis", "Altitude");
                // Altitude is 90 minus the 30-degree zenith distance.
                Assert.Equal(60, Plotted(Painted(form), "Enabled")[0][0]);

                Choose(form, "comboBoxXAxis", "Hour Angle");
                // The hour angle is LST minus RA, 10 − 200 = −190 degrees, which appears wrapped
                // by a full turn to 170.
                Assert.Equal(170, Plotted(Painted(form), "Enabled")[0][0]);

                Choose(form, "comboBoxXAxis", "Point Number");
                Assert.Equal(new[] { 1.0, 2.0 }, Plotted(Painted(form), "Enabled").Select(p => p[0]));

                Choose(form, "comboBoxXAxis", "Time");
                ZedGraphControl graph = Painted(form);
                Assert.Equal(AxisType.Date, graph.GraphPane.XAxis.Type);
                // Time is plotted as an OLE Automation date on a date axis, compared here to six
                // decimals.
                Assert.Equal(pt.ParsedDateTime.ToOADate(), Plotted(graph, "Enabled")[0][0], 6);

                Choose(form, "comboBoxXAxis", "Theta");
                // Switching back must return the axis to linear, not leave it as a date axis.
                Assert.Equal(AxisType.Linear, Painted(form).GraphPane.XAxis.Type);
            }
        }

        [Fact]
        public void ShowDisabledPointsCheckBoxHidesAndShowsUnusedPoints()
        {
            using (GraphForm form = Show(Core(Point(10, 0, true), Point(20, 0, false))))
            {
                CheckBox showDisabled = (CheckBox)form.Controls["checkBoxShowDisabledPoints"];

                showDisabled.Checked = false;
                Assert.Empty(Plotted(Painted(form), "Disabled"));

                showDisabled.Checked = true;
                Assert.Equal(new[] { new[] { 20.0, 0 } }, Plotted(Painted(form), "Disabled"));
            }
        }

        [Fact]
        public void ClickOnAPointTogglesItsUseAndSelectionMovesIt()
        {
            PointXPCore core = Core(Point(10, 1e-5, true), Point(80, -1e-5, true));
            using (GraphForm form = Show(core))
            {
                ZedGraphControl graph = Painted(form);
                // This converts the plotted coordinates of point 1 to pixels so the synthetic
                // mouse events land exactly on it.
                PointF pixel = graph.GraphPane.GeneralTransform(10, 2.062648, CoordType.AxisXYScale);
                MouseEventArgs atPoint = new MouseEventArgs(MouseButtons.Left, 1, (int)pixel.X, (int)pixel.Y, 0);

                Raise(graph, "OnMouseMove", atPoint);
                // A hand cursor while hovering shows that the point was hit.
                Assert.Equal(Cursors.Hand, graph.Cursor);

                Raise(graph, "OnMouseClick", atPoint);
                Assert.False(core.GetCalPoint(1).Used);
                // The click turns Used off, so the point moves to the Disabled curve.
                Assert.Equal(new[] { new[] { 10, 2.062648 } }, Plotted(Painted(form), "Disabled"));

                core.SelectCalPoint(2, true);
                Assert.Equal(new[] { new[] { 80, -2.062648 } }, Plotted(Painted(form), "Selected"));
                // With point 1 disabled and point 2 selected, no point is left in Enabled.
                Assert.Empty(Plotted(graph, "Enabled"));
            }
        }

        [Fact]
        public void LogWritesTimestampedLinesOnceItHasAWindowThatHidesOnClose()
        {
            Log.LogForm = null;
            // With no window assigned, this line is discarded; the later text check holds only the
            // "3 points" line.
            Log.WriteLine("dropped");
            using (LogForm logForm = new LogForm())
            {
                logForm.Show();
                Log.LogForm = logForm;
                DateTime before = DateTime.Now;
                Log.WriteLine("{0} points", 3);
                // Log.LogForm is static, so it is cleared again to keep later writes from reaching
                // this form after disposal.
                Log.LogForm = null;

                string text = logForm.Controls["textBoxLog"].Text;
                Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} 3 points" + Environment.NewLine + "$", text);
                // The timestamp takes the first 23 characters of its fixed format.
                DateTime stamp = DateTime.ParseExact(text.Substring(0, 23), "yyyy-MM-dd HH:mm:ss.fff", null);
                // The formatted stamp drops sub-millisecond time, so it may fall just below the
                // value taken before the write.
                Assert.InRange(stamp, before.AddMilliseconds(-1), DateTime.Now);

                // Closing hides the form but keeps it alive and keeps its text.
                logForm.Close();
                Assert.False(logForm.Visible);
                Assert.False(logForm.IsDisposed);
                Assert.Equal(text, logForm.Controls["textBoxLog"].Text);
            }
        }
    }
}

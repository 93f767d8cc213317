using System;
using System.Linq;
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
        static CalPoint Point(double thetaDeg, double thetaErrRad, bool used)
        {
            return new CalPoint { Theta = thetaDeg * Math.PI / 180, ThetaErrRad = thetaErrRad, Used = used };
        }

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
            graph.Refresh();
            return graph;
        }

        /// <summary>
        /// The points of the named curve, rounded to six decimals.
        /// </summary>
        static double[][] Plotted(ZedGraphControl graph, string curve)
        {
            IPointList points = graph.GraphPane.CurveList[curve].Points;
            return Enumerable.Range(0, points.Count).Select(i => new[] { Math.Round(points[i].X, 6), Math.Round(points[i].Y, 6) }).ToArray();
        }

        [Fact]
        public void PlotsEachPointInItsCurveAsThetaAgainstThetaError()
        {
            PointXPCore core = Core(Point(10, 1e-5, true), Point(20, 2e-5, true), Point(30, 3e-5, true), Point(40, 4e-5, false));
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
    }
}

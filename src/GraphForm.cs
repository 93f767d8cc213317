/*
 * Plots the calibration points of a PointXPCore as a scatter chart, with a chosen position
 * quantity on the X axis and a chosen pointing error on the Y axis, and lets a click on a point
 * toggle whether it is used. Model and selection events, both combo boxes and the checkbox all
 * call PointsHaveChanged, which only sets a flag and invalidates the chart, and the Paint handler
 * then rebuilds all three curves in one pass. Each rebuild also fills three maps from a point's
 * position within its curve back to its 1-based calibration point number. The click handler reads
 * these maps to learn which calibration point was hit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PXPLib;
using TalviRen.Forms;
using ZedGraph;
using TalviRen.ComboBoxItems;
using TalviRen.Maths;

namespace PXPLibWF
{
    public partial class GraphForm : SingleInstanceForm
    {
        /// <summary>
        /// The selected combo box item is compared to these instances by reference in
        /// RecalculatePoints, so each option must be added to its box as this same object; any
        /// other item makes the rebuild throw.
        /// </summary>
        readonly ComboBoxItem OptionTheta = new ComboBoxItem("Theta");
        readonly ComboBoxItem OptionPhi = new ComboBoxItem("Phi");
        readonly ComboBoxItem OptionAzimuth = new ComboBoxItem("Azimuth");
        readonly ComboBoxItem OptionAltitude = new ComboBoxItem("Altitude");
        readonly ComboBoxItem OptionZenithDistance = new ComboBoxItem("Zenith Distance");
        readonly ComboBoxItem OptionHourAngle = new ComboBoxItem("Hour Angle");
        readonly ComboBoxItem OptionDeclination = new ComboBoxItem("Declination");
        readonly ComboBoxItem OptionDateTime = new ComboBoxItem("Time");
        readonly ComboBoxItem OptionPointNumber = new ComboBoxItem("Point Number");
        readonly ComboBoxItem OptionThetaError = new ComboBoxItem("Error in Theta");
        readonly ComboBoxItem OptionPhiError = new ComboBoxItem("Error in Phi");
        readonly ComboBoxItem OptionRaError = new ComboBoxItem("Error in RA");
        readonly ComboBoxItem OptionDecError = new ComboBoxItem("Error in Dec");
        readonly ComboBoxItem OptionAltError = new ComboBoxItem("Error in Altitude");
        readonly ComboBoxItem OptionAzmError = new ComboBoxItem("Error in Azimuth");
        readonly ComboBoxItem OptionTotalError = new ComboBoxItem("Total Error");

        PointXPCore _pxp;
        /// <summary>
        /// Marks the curves as out of date; it is cleared and acted on only in graph_Paint.
        /// </summary>
        bool _pointsHaveChanged = false;

        LineItem _disabledPoints;
        LineItem _enabledPoints;
        LineItem _selectedPoints;

        /// <summary>
        /// Each map is keyed by a point's index within its curve and holds the calibration point
        /// number, for example key 2 for the third point added to the enabled curve.
        /// </summary>
        Dictionary<int, int> _disabledPointsToCalPointIndex = new Dictionary<int, int>();
        Dictionary<int, int> _enabledPointsToCalPointIndex = new Dictionary<int, int>();
        Dictionary<int, int> _selectedPointsToCalPointIndex = new Dictionary<int, int>();

        /// <summary>
        /// Counts rebuilds; its value is shown by labelUpdateCount, which the designer creates
        /// hidden.
        /// </summary>
        int _numTimesDrawn = 0;

        public GraphForm(PointXPCore pxp)
        {
            InitializeComponent();

            _pxp = pxp;
            _pxp.ModelChanged += Pxp_ModelChanged;
            _pxp.SelectionChanged += Pxp_SelectionChanged;

            GraphPane pane = graph.GraphPane;

            #region Color style conversion attempt
            // The flag is set to true here, so the dark colors below are always applied; a single
            // Fill instance is shared by the pane, the chart area and the legend.
            bool darkTheme = true;
            if (darkTheme)
            {
                Color bgColor = Color.Black;
                Fill bgFill = new Fill(bgColor);
                Color fgColor = Color.FromArgb(255, 169, 169, 169);

                pane.Fill = pane.Chart.Fill = bgFill;
                pane.Chart.Border.Color = fgColor;

                pane.Legend.Fill = bgFill;
                pane.Legend.FontSpec.FontColor = fgColor;

                pane.XAxis.Color = fgColor;
                pane.XAxis.MajorGrid.Color = fgColor;
                pane.XAxis.MajorTic.Color = fgColor;
                pane.XAxis.MinorTic.Color = fgColor;
                pane.XAxis.Scale.FontSpec.FontColor = fgColor;
                pane.XAxis.Title.FontSpec.FontColor = fgColor;

                pane.YAxis.Color = fgColor;
                pane.YAxis.MajorGrid.Color = fgColor;
                pane.YAxis.MajorTic.Color = fgColor;
                pane.YAxis.MinorTic.Color = fgColor;
                pane.YAxis.Scale.FontSpec.FontColor = fgColor;
                pane.YAxis.Title.FontSpec.FontColor = fgColor;
            }
            #endregion

            pane.IsFontsScaled = false; // Gives fonts a consistent size throughout
            pane.Title.IsVisible = false;
            pane.Legend.IsVisible = true;
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;

            #region Curves

            Color enabledPointsColor = Color.FromArgb(181, 230, 29);
            Color disabledPointsColor = Color.FromArgb(237, 28, 36);
            Color selectedPointsColor = Color.FromArgb(0, 162, 232);

            // The three curves start with no points and draw symbols only; selected points use a
            // larger circle and disabled ones a cross.
            _selectedPoints = pane.AddCurve("Selected", null, selectedPointsColor);
            _selectedPoints.Symbol.Fill = new Fill(selectedPointsColor);
            _selectedPoints.Symbol.IsVisible = true;
            _selectedPoints.Symbol.Type = SymbolType.Circle;
            _selectedPoints.Symbol.Size = 7;
            _selectedPoints.Line.IsVisible = false;

            _enabledPoints = pane.AddCurve("Enabled", null, enabledPointsColor);
            _enabledPoints.Symbol.Fill = new Fill(enabledPointsColor);
            _enabledPoints.Symbol.IsVisible = true;
            _enabledPoints.Symbol.Type = SymbolType.Circle;
            _enabledPoints.Symbol.Size = 4;
            _enabledPoints.Line.IsVisible = false;

            _disabledPoints = pane.AddCurve("Disabled", null, disabledPointsColor);
            _disabledPoints.Symbol.Fill = new Fill(disabledPointsColor);
            _disabledPoints.Symbol.IsVisible = true;
            _disabledPoints.Symbol.Type = SymbolType.XCross;
            _disabledPoints.Line.IsVisible = false;
            #endregion

            #region X Axis combo box options
            comboBoxXAxis.Items.Add(OptionTheta);
            comboBoxXAxis.Items.Add(OptionPhi);
            comboBoxXAxis.Items.Add(OptionAzimuth);
            comboBoxXAxis.Items.Add(OptionAltitude);
            comboBoxXAxis.Items.Add(OptionZenithDistance);
            comboBoxXAxis.Items.Add(OptionHourAngle);
            comboBoxXAxis.Items.Add(OptionDeclination);
            comboBoxXAxis.Items.Add(OptionDateTime);
            comboBoxXAxis.Items.Add(OptionPointNumber);

            // Setting SelectedIndex raises SelectedIndexChanged, but that handler only flags and
            // invalidates, so no rebuild runs before the Y combo box has its items.
            comboBoxXAxis.SelectedIndex = 0;
            #endregion

            #region Y Axis combo box options
            comboBoxYAxis.Items.Add(OptionThetaError);
            comboBoxYAxis.Items.Add(OptionPhiError);
            comboBoxYAxis.Items.Add(OptionRaError);
            comboBoxYAxis.Items.Add(OptionDecError);
            comboBoxYAxis.Items.Add(OptionAltError);
            comboBoxYAxis.Items.Add(OptionAzmError);
            comboBoxYAxis.Items.Add(OptionTotalError);
            
            comboBoxYAxis.SelectedIndex = 0;
            #endregion

            // Forces the first rebuild on the first paint after the form is shown.
            PointsHaveChanged();
        }

        void Pxp_ModelChanged()
        {
            PointsHaveChanged();
        }

        void Pxp_SelectionChanged()
        {
            PointsHaveChanged();
        }


        /// <summary>
        /// Defers the rebuild to the next paint, so several changes that arrive before it cost one
        /// rebuild rather than one each.
        /// </summary>
        internal void PointsHaveChanged()
        {
            _pointsHaveChanged = true;
            graph.Invalidate();
        }

        private void graph_Paint(object sender, PaintEventArgs e)
        {
            if (_pointsHaveChanged)
            {
                // The flag is cleared before the rebuild, so a paint triggered during it does not
                // start another one.
                _pointsHaveChanged = false;
                RecalculatePoints();
            }
        }

        /// <summary>
        /// Empties every curve and map, then walks every calibration point and appends it to
        /// exactly one curve, picked by its selected or used state.
        /// </summary>
        private void RecalculatePoints()
        {
            // Shows the count before it is incremented, so the first rebuild reads "Update 0".
            labelUpdateCount.Text = "Update " + _numTimesDrawn.ToString();
            _numTimesDrawn++;

            _disabledPoints.Clear();
            _enabledPoints.Clear();
            _selectedPoints.Clear();

            _disabledPointsToCalPointIndex.Clear();
            _enabledPointsToCalPointIndex.Clear();
            _selectedPointsToCalPointIndex.Clear();

            // The axis is reset to linear on every rebuild, so leaving the Time option drops the
            // date format set below.
            graph.GraphPane.XAxis.Type = AxisType.Linear;
            graph.GraphPane.XAxis.Scale.Format = "f0";

            // Calibration points are numbered from 1 to NumCalPoints inclusive.
            for (int pointNum = 1; pointNum <= _pxp.NumCalPoints; ++pointNum)
            {
                CalPoint pt = _pxp.GetCalPoint(pointNum);

                LineItem curve;
                Dictionary<int, int> pointIndex;
                // Selection wins over the used flag, so a selected point appears only on the
                // selected curve, whether it is used or not.
                if (pt.IsSelected)
                {
                    curve = _selectedPoints;
                    pointIndex = _selectedPointsToCalPointIndex;
                }
                else if (pt.Used)
                {
                    curve = _enabledPoints;
                    pointIndex = _enabledPointsToCalPointIndex;
                }
                else
                {
                    // A hidden disabled point gets no map entry, so it cannot be clicked.
                    if (!checkBoxShowDisabledPoints.Checked)
                        continue;

                    curve = _disabledPoints;
                    pointIndex = _disabledPointsToCalPointIndex;
                }

                // Angles are held in radians and shown in degrees.
                double pointTheta = pt.Theta * 180 / Math.PI;
                double pointPhi = pt.Phi * 180 / Math.PI;
                double pointZenithDist = pt.ZenithDist * 180 / Math.PI;
                double pointAzimuth = pt.Azimuth * 180 / Math.PI;
                // For example, a zenith distance of 30 degrees gives an altitude of 60 degrees.
                double pointAltitude = 90 - pointZenithDist;
                // The hour angle is the mark's sidereal time minus right ascension, converted to
                // degrees and passed through MathUtil.Rerange with the bounds -180 and 180.
                double pointHourAngle =
                    MathUtil.Rerange((pt.LSTMark - pt.RA) * 180 / Math.PI, -180, 180);
                double pointDeclination = pt.Dec * 180 / Math.PI;

                // Errors are converted from radians to arcseconds; for example, 1e-5 rad times
                // 180/π times 3600 gives about 2.06 arcsec.
                double pointThetaErr = pt.ThetaErrRad * 180 / Math.PI * 3600;
                double pointPhiErr = pt.PhiErrRad * 180 / Math.PI * 3600;
                double pointRaErr = pt.RAErrRad * 180 / Math.PI * 3600;
                double pointDecErr = pt.DecErrRad * 180 / Math.PI * 3600;
                double pointAzmErr = pt.AzmErr * 180 / Math.PI * 3600;
                double pointAltErr = pt.AltErr * 180 / Math.PI * 3600;
                double pointTotalErr = pt.DistErrRad * 180 / Math.PI * 3600;

                double x, y;
                string xlabel, ylabel;
                if (comboBoxXAxis.SelectedItem == OptionTheta)
                {
                    x = pointTheta;
                    xlabel = "Theta (degs)";
                }
                else if (comboBoxXAxis.SelectedItem == OptionPhi)
                {
                    x = pointPhi;
                    xlabel = "Phi (degs)";
                }
                else if (comboBoxXAxis.SelectedItem == OptionAzimuth)
                {
                    x = pointAzimuth;
                    xlabel = "Azimuth (degs)";
                }
                else if (comboBoxXAxis.SelectedItem == OptionAltitude)
                {
                    x = pointAltitude;
                    xlabel = "Altitude (degs)";
                }
                else if (comboBoxXAxis.SelectedItem == OptionZenithDistance)
                {
                    x = pointZenithDist;
                    xlabel = "Zenith Distance (degs)";
                }
                else if (comboBoxXAxis.SelectedItem == OptionHourAngle)
                {
                    x = pointHourAngle;
                    xlabel = "Hour Angle (degs)";
                }
                else if (comboBoxXAxis.SelectedItem == OptionDeclination)
                {
                    x = pointDeclination;
                    xlabel = "Declination (degs)";
                }
                else if (comboBoxXAxis.SelectedItem == OptionDateTime)
                {
                    // Time is plotted as an OLE Automation date (days as a double), and the axis
                    // is switched to a date scale with a two-line date and time label.
                    x = pt.ParsedDateTime.ToOADate();
                    xlabel = "Time";
                    graph.GraphPane.XAxis.Type = AxisType.Date;
                    graph.GraphPane.XAxis.Scale.MajorUnit = DateUnit.Hour;
                    graph.GraphPane.XAxis.Scale.Format = "yyyy-MM-dd" + Environment.NewLine + "HH:mm:ss";
                }
                else if (comboBoxXAxis.SelectedItem == OptionPointNumber)
                {
                    x = pointNum;
                    xlabel = "Point Number";
                }
                else
                {
                    // Reached only if the selected item is not one of the option objects above.
                    throw new Exception("Unexpected selection");
                }

                if (comboBoxYAxis.SelectedItem == OptionThetaError)
                {
                    y = pointThetaErr;
                    ylabel = "Theta error (arcsec)";
                }
                else if (comboBoxYAxis.SelectedItem == OptionPhiError)
                {
                    y = pointPhiErr;
                    ylabel = "Phi error (arcsec)";
                }
                else if (comboBoxYAxis.SelectedItem == OptionRaError)
                {
                    y = pointRaErr;
                    ylabel = "RA error (arcsec)";
                }
                else if (comboBoxYAxis.SelectedItem == OptionDecError)
                {
                    y = pointDecErr;
                    ylabel = "Dec error (arcsec)";
                }
                else if (comboBoxYAxis.SelectedItem == OptionAltError)
                {
                    y = pointAltErr;
                    ylabel = "Altitude error (arcsec)";
                }
                else if (comboBoxYAxis.SelectedItem == OptionAzmError)
                {
                    y = pointAzmErr;
                    ylabel = "Azimuth error (arcsec)";
                }
                else if (comboBoxYAxis.SelectedItem == OptionTotalError)
                {
                    y = pointTotalErr;
                    ylabel = "Total error (arcsec)";
                }
                else
                {
                    throw new Exception("Unexpected selection");
                }

                // The key is NPts taken before AddPoint, which is the index the new point will
                // have in the curve.
                pointIndex[curve.NPts] = pointNum;
                curve.AddPoint(x, y);

                // Titles are set inside the loop, so if no point is plotted they keep their
                // previous text.
                graph.GraphPane.XAxis.Title.Text = xlabel;
                graph.GraphPane.YAxis.Title.Text = ylabel;

            }

            // Recomputes the axis ranges from the new curve data.
            graph.AxisChange();
        }

        private void ComboBoxXAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            PointsHaveChanged();
        }

        private void ComboBoxYAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            PointsHaveChanged();
        }

        private void CheckBoxShowDisabledPoints_CheckedChanged(object sender, EventArgs e)
        {
            PointsHaveChanged();
        }

        /// <summary>
        /// Toggles the used state of the calibration point nearest the click, whichever of the
        /// three curves it lies on.
        /// </summary>
        private void Graph_MouseClick(object sender, MouseEventArgs e)
        {
            object obj;
            int index;

            // FindNearestObject needs a Graphics to measure with; it is disposed as soon as the
            // search returns.
            using (Graphics g = this.CreateGraphics())
            {
                graph.GraphPane.FindNearestObject(new PointF(e.X, e.Y), g, out obj, out index);
            }

            // index is the point's position within the curve that was hit, which is the key used
            // when the maps were filled.
            if (obj != null && obj is LineItem)
            {
                int calPointIndex = 0;

                if (obj == _disabledPoints) // Left click on disabled point -> enable it
                    calPointIndex = _disabledPointsToCalPointIndex[index];
                else if (obj == _enabledPoints) // Left click on enabled point -> disable it
                    calPointIndex = _enabledPointsToCalPointIndex[index];
                else if (obj == _selectedPoints)
                    calPointIndex = _selectedPointsToCalPointIndex[index];
                else
                    throw new Exception("This shouldn't happen");

                // A selected point is toggled on its current used state, the same as an unselected
                // one.
                bool isUsed = _pxp.GetCalPoint(calPointIndex).Used;
                _pxp.UseCalPoint(calPointIndex, !isUsed);
            }
        }

        /// <summary>
        /// Shows a hand cursor while the mouse is over a curve.
        /// </summary>
        bool graph_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            object obj;
            int index;

            using (Graphics g = this.CreateGraphics())
            {
                graph.GraphPane.FindNearestObject(new PointF(e.X, e.Y), g, out obj, out index);
            }

            // Returning true tells ZedGraph the move was handled; false lets it carry on with its
            // own handling.
            if (obj != null && obj is LineItem)
            {
                graph.Cursor = Cursors.Hand;
                return true;
            }
            return false;
        }
    }

}

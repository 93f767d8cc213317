namespace PXPLibWF
{
    partial class GraphForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphForm));
            this.labelUpdateCount = new System.Windows.Forms.Label();
            this.graph = new ZedGraph.ZedGraphControl();
            this.comboBoxXAxis = new System.Windows.Forms.ComboBox();
            this.comboBoxYAxis = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxShowDisabledPoints = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelUpdateCount
            // 
            this.labelUpdateCount.AutoSize = true;
            this.labelUpdateCount.Location = new System.Drawing.Point(450, 15);
            this.labelUpdateCount.Name = "labelUpdateCount";
            this.labelUpdateCount.Size = new System.Drawing.Size(16, 13);
            this.labelUpdateCount.TabIndex = 0;
            this.labelUpdateCount.Text = "---";
            this.labelUpdateCount.Visible = false;
            // 
            // graph
            // 
            this.graph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graph.Location = new System.Drawing.Point(12, 39);
            this.graph.Name = "graph";
            this.graph.ScrollGrace = 0D;
            this.graph.ScrollMaxX = 0D;
            this.graph.ScrollMaxY = 0D;
            this.graph.ScrollMaxY2 = 0D;
            this.graph.ScrollMinX = 0D;
            this.graph.ScrollMinY = 0D;
            this.graph.ScrollMinY2 = 0D;
            this.graph.Size = new System.Drawing.Size(523, 302);
            this.graph.TabIndex = 1;
            this.graph.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.graph_MouseMoveEvent);
            this.graph.Paint += new System.Windows.Forms.PaintEventHandler(this.graph_Paint);
            this.graph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Graph_MouseClick);
            // 
            // comboBoxXAxis
            // 
            this.comboBoxXAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxXAxis.FormattingEnabled = true;
            this.comboBoxXAxis.Location = new System.Drawing.Point(57, 12);
            this.comboBoxXAxis.Name = "comboBoxXAxis";
            this.comboBoxXAxis.Size = new System.Drawing.Size(85, 21);
            this.comboBoxXAxis.TabIndex = 2;
            this.comboBoxXAxis.SelectedIndexChanged += new System.EventHandler(this.ComboBoxXAxis_SelectedIndexChanged);
            // 
            // comboBoxYAxis
            // 
            this.comboBoxYAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxYAxis.FormattingEnabled = true;
            this.comboBoxYAxis.Location = new System.Drawing.Point(204, 12);
            this.comboBoxYAxis.Name = "comboBoxYAxis";
            this.comboBoxYAxis.Size = new System.Drawing.Size(85, 21);
            this.comboBoxYAxis.TabIndex = 2;
            this.comboBoxYAxis.SelectedIndexChanged += new System.EventHandler(this.ComboBoxYAxis_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "X Axis:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(159, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Y Axis:";
            // 
            // checkBoxShowDisabledPoints
            // 
            this.checkBoxShowDisabledPoints.AutoSize = true;
            this.checkBoxShowDisabledPoints.Checked = true;
            this.checkBoxShowDisabledPoints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowDisabledPoints.Location = new System.Drawing.Point(307, 14);
            this.checkBoxShowDisabledPoints.Name = "checkBoxShowDisabledPoints";
            this.checkBoxShowDisabledPoints.Size = new System.Drawing.Size(126, 17);
            this.checkBoxShowDisabledPoints.TabIndex = 4;
            this.checkBoxShowDisabledPoints.Text = "Show disabled points";
            this.checkBoxShowDisabledPoints.UseVisualStyleBackColor = true;
            this.checkBoxShowDisabledPoints.CheckedChanged += new System.EventHandler(this.CheckBoxShowDisabledPoints_CheckedChanged);
            // 
            // GraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 353);
            this.Controls.Add(this.checkBoxShowDisabledPoints);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxYAxis);
            this.Controls.Add(this.comboBoxXAxis);
            this.Controls.Add(this.graph);
            this.Controls.Add(this.labelUpdateCount);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GraphForm";
            this.Text = "Graphical error analysis";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelUpdateCount;
        private ZedGraph.ZedGraphControl graph;
        private System.Windows.Forms.ComboBox comboBoxXAxis;
        private System.Windows.Forms.ComboBox comboBoxYAxis;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxShowDisabledPoints;
    }
}

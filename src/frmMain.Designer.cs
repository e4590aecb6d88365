using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Steema.TeeChart;

namespace PCSpaceCheck
{
    partial class frmMain
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private string SystemPath = null;

        private string currentPath = null;

        private DriveShow[] drivesArr = null;

        private Random randCol = new Random();

        private driveMap[] dirMapping = new driveMap[1];

        [System.Runtime.InteropServices.DllImport("shell32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern uint SHEmptyRecycleBin(IntPtr hwnd, String pszRootPath, RecycleFlags dwFlags);
        [Flags]
        private enum RecycleFlags : uint
        {
            SHERB_NOCONFIRMATION = 0x01,
            SHERB_NOPROGRESSUI = 0x02,
            SHERB_NOSOUND = 0x04
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.panDrives = new System.Windows.Forms.Panel();
            this.lbRefresh = new System.Windows.Forms.Label();
            this.linkPal = new System.Windows.Forms.LinkLabel();
            this.lbDefrag = new System.Windows.Forms.Label();
            this.lbPrograms = new System.Windows.Forms.Label();
            this.lbClean = new System.Windows.Forms.Label();
            this.lbIEtemp = new System.Windows.Forms.Label();
            this.lbRecycle = new System.Windows.Forms.Label();
            this.chMainChart = new Steema.TeeChart.TChart();
            this.pie1 = new Steema.TeeChart.Styles.Pie();
            this.lbLoading = new System.Windows.Forms.Label();
            this.pbDiscScan = new System.Windows.Forms.ProgressBar();
            this.pbExplorer = new System.Windows.Forms.PictureBox();
            this.pbUpDir = new System.Windows.Forms.PictureBox();
            this.pbRecycle = new System.Windows.Forms.PictureBox();
            this.pbIEtemp = new System.Windows.Forms.PictureBox();
            this.pbClean = new System.Windows.Forms.PictureBox();
            this.pbPrograms = new System.Windows.Forms.PictureBox();
            this.pbDefrag = new System.Windows.Forms.PictureBox();
            this.panDrives.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRecycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIEtemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrograms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDefrag)).BeginInit();
            this.SuspendLayout();
            // 
            // panDrives
            // 
            this.panDrives.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.panDrives.AutoScroll = true;
            this.panDrives.BackColor = System.Drawing.Color.Transparent;
            this.panDrives.Controls.Add(this.lbRefresh);
            this.panDrives.Location = new System.Drawing.Point(509, 12);
            this.panDrives.Name = "panDrives";
            this.panDrives.Size = new System.Drawing.Size(323, 503);
            this.panDrives.TabIndex = 0;
            // 
            // lbRefresh
            // 
            this.lbRefresh.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lbRefresh.AutoSize = true;
            this.lbRefresh.Location = new System.Drawing.Point(115, 60);
            this.lbRefresh.Name = "lbRefresh";
            this.lbRefresh.Size = new System.Drawing.Size(99, 13);
            this.lbRefresh.TabIndex = 0;
            this.lbRefresh.Text = "Refreshing drive list";
            this.lbRefresh.Visible = false;
            // 
            // linkPal
            // 
            this.linkPal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.linkPal.Location = new System.Drawing.Point(12, 502);
            this.linkPal.Name = "linkPal";
            this.linkPal.Size = new System.Drawing.Size(259, 18);
            this.linkPal.TabIndex = 1;
            // 
            // lbDefrag
            // 
            this.lbDefrag.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbDefrag.AutoSize = true;
            this.lbDefrag.BackColor = System.Drawing.Color.Transparent;
            this.lbDefrag.Location = new System.Drawing.Point(12, 468);
            this.lbDefrag.Name = "lbDefrag";
            this.lbDefrag.Size = new System.Drawing.Size(39, 13);
            this.lbDefrag.TabIndex = 3;
            this.lbDefrag.Text = "Defrag";
            this.lbDefrag.Click += new System.EventHandler(this.lbDefrag_Click);
            this.lbDefrag.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbDefrag_MouseMove);
            // 
            // lbPrograms
            // 
            this.lbPrograms.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbPrograms.AutoSize = true;
            this.lbPrograms.Location = new System.Drawing.Point(67, 468);
            this.lbPrograms.Name = "lbPrograms";
            this.lbPrograms.Size = new System.Drawing.Size(71, 26);
            this.lbPrograms.TabIndex = 5;
            this.lbPrograms.Text = "Add/Remove\r\n   Programs";
            this.lbPrograms.Click += new System.EventHandler(this.lbPrograms_Click);
            this.lbPrograms.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbPrograms_MouseMove);
            // 
            // lbClean
            // 
            this.lbClean.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbClean.AutoSize = true;
            this.lbClean.Location = new System.Drawing.Point(147, 468);
            this.lbClean.Name = "lbClean";
            this.lbClean.Size = new System.Drawing.Size(49, 26);
            this.lbClean.TabIndex = 7;
            this.lbClean.Text = "Clean up\r\n Wizard";
            this.lbClean.Click += new System.EventHandler(this.lbClean_Click);
            this.lbClean.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbClean_MouseMove);
            // 
            // lbIEtemp
            // 
            this.lbIEtemp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbIEtemp.AutoSize = true;
            this.lbIEtemp.Location = new System.Drawing.Point(207, 468);
            this.lbIEtemp.Name = "lbIEtemp";
            this.lbIEtemp.Size = new System.Drawing.Size(67, 26);
            this.lbIEtemp.TabIndex = 9;
            this.lbIEtemp.Text = " Temporary\r\nInternet Files";
            this.lbIEtemp.Click += new System.EventHandler(this.lbIEtemp_Click);
            this.lbIEtemp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbIEtemp_MouseMove);
            // 
            // lbRecycle
            // 
            this.lbRecycle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbRecycle.AutoSize = true;
            this.lbRecycle.Location = new System.Drawing.Point(279, 468);
            this.lbRecycle.Margin = new System.Windows.Forms.Padding(0);
            this.lbRecycle.Name = "lbRecycle";
            this.lbRecycle.Size = new System.Drawing.Size(78, 26);
            this.lbRecycle.TabIndex = 11;
            this.lbRecycle.Text = "Empty Recycle\r\n        Bin";
            this.lbRecycle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbRecycle_MouseMove);
            // 
            // chMainChart
            // 
            this.chMainChart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chMainChart.Aspect.Chart3DPercent = 20;
            this.chMainChart.Aspect.Elevation = 316;
            this.chMainChart.Aspect.ElevationFloat = 316D;
            this.chMainChart.Aspect.Orthogonal = false;
            this.chMainChart.Aspect.Perspective = 0;
            this.chMainChart.Aspect.Rotation = 354;
            this.chMainChart.Aspect.RotationFloat = 354D;
            this.chMainChart.Aspect.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.chMainChart.Aspect.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.chMainChart.Aspect.VertOffset = 12;
            this.chMainChart.Aspect.View3D = false;
            this.chMainChart.Aspect.Zoom = 95;
            this.chMainChart.Axes.Bottom.Automatic = true;
            this.chMainChart.Axes.Bottom.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chMainChart.Axes.Bottom.Grid.ZPosition = 0D;
            this.chMainChart.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            this.chMainChart.Axes.Bottom.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Axes.Bottom.Labels.Shadow.Visible = false;
            this.chMainChart.Axes.Bottom.Title.Font.Shadow.Visible = false;
            this.chMainChart.Axes.Bottom.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Axes.Bottom.Title.Shadow.Visible = false;
            this.chMainChart.Axes.Depth.Automatic = true;
            this.chMainChart.Axes.Depth.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chMainChart.Axes.Depth.Grid.ZPosition = 0D;
            this.chMainChart.Axes.Depth.Labels.Font.Shadow.Visible = false;
            this.chMainChart.Axes.Depth.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Axes.Depth.Labels.Shadow.Visible = false;
            this.chMainChart.Axes.Depth.Title.Font.Shadow.Visible = false;
            this.chMainChart.Axes.Depth.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Axes.Depth.Title.Shadow.Visible = false;
            this.chMainChart.Axes.DepthTop.Automatic = true;
            this.chMainChart.Axes.DepthTop.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chMainChart.Axes.DepthTop.Grid.ZPosition = 0D;
            this.chMainChart.Axes.DepthTop.Labels.Font.Shadow.Visible = false;
            this.chMainChart.Axes.DepthTop.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Axes.DepthTop.Labels.Shadow.Visible = false;
            this.chMainChart.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            this.chMainChart.Axes.DepthTop.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Axes.DepthTop.Title.Shadow.Visible = false;
            this.chMainChart.Axes.Left.Automatic = true;
            this.chMainChart.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chMainChart.Axes.Left.Grid.ZPosition = 0D;
            this.chMainChart.Axes.Left.Labels.Font.Shadow.Visible = false;
            this.chMainChart.Axes.Left.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Axes.Left.Labels.Shadow.Visible = false;
            this.chMainChart.Axes.Left.Title.Font.Shadow.Visible = false;
            this.chMainChart.Axes.Left.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Axes.Left.Title.Shadow.Visible = false;
            this.chMainChart.Axes.Left.Visible = false;
            this.chMainChart.Axes.Right.Automatic = true;
            this.chMainChart.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chMainChart.Axes.Right.Grid.ZPosition = 0D;
            this.chMainChart.Axes.Right.Labels.Font.Shadow.Visible = false;
            this.chMainChart.Axes.Right.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Axes.Right.Labels.Shadow.Visible = false;
            this.chMainChart.Axes.Right.Title.Font.Shadow.Visible = false;
            this.chMainChart.Axes.Right.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Axes.Right.Title.Shadow.Visible = false;
            this.chMainChart.Axes.Top.Automatic = true;
            this.chMainChart.Axes.Top.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chMainChart.Axes.Top.Grid.ZPosition = 0D;
            this.chMainChart.Axes.Top.Labels.Font.Shadow.Visible = false;
            this.chMainChart.Axes.Top.Labels.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Axes.Top.Labels.Shadow.Visible = false;
            this.chMainChart.Axes.Top.Title.Font.Shadow.Visible = false;
            this.chMainChart.Axes.Top.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Axes.Top.Title.Shadow.Visible = false;
            this.chMainChart.BackColor = System.Drawing.Color.Transparent;
            this.chMainChart.Cursor = System.Windows.Forms.Cursors.Default;
            this.chMainChart.Footer.Font.Shadow.Visible = false;
            this.chMainChart.Footer.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Footer.Shadow.Visible = false;
            this.chMainChart.Header.Alignment = System.Drawing.StringAlignment.Near;
            this.chMainChart.Header.Font.Brush.Color = System.Drawing.SystemColors.ControlText;
            this.chMainChart.Header.Font.Shadow.Visible = false;
            this.chMainChart.Header.Font.Size = 9;
            this.chMainChart.Header.Font.SizeFloat = 9F;
            this.chMainChart.Header.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Header.Lines = new string[] {
        "Chart Title"};
            this.chMainChart.Header.Shadow.Visible = false;
            this.chMainChart.Legend.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.chMainChart.Legend.Font.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.chMainChart.Legend.Font.Shadow.Visible = false;
            this.chMainChart.Legend.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Palette;
            this.chMainChart.Legend.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chMainChart.Legend.Symbol.DefaultPen = false;
            this.chMainChart.Legend.Symbol.Squared = true;
            this.chMainChart.Legend.Symbol.Width = 15;
            this.chMainChart.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.chMainChart.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Plain;
            this.chMainChart.Legend.Title.Font.Bold = true;
            this.chMainChart.Legend.Title.Font.Shadow.Visible = false;
            this.chMainChart.Legend.Title.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.Legend.Title.Pen.Visible = false;
            this.chMainChart.Legend.Title.Shadow.Visible = false;
            this.chMainChart.Legend.Transparent = true;
            this.chMainChart.Location = new System.Drawing.Point(15, 12);
            this.chMainChart.Name = "chMainChart";
            this.chMainChart.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.chMainChart.Panel.MarginBottom = 1D;
            this.chMainChart.Panel.MarginLeft = 1D;
            this.chMainChart.Panel.MarginRight = 1D;
            this.chMainChart.Panel.MarginTop = 1D;
            this.chMainChart.Panel.Shadow.Visible = false;
            this.chMainChart.Series.Add(this.pie1);
            this.chMainChart.Size = new System.Drawing.Size(475, 399);
            this.chMainChart.SubFooter.Font.Shadow.Visible = false;
            this.chMainChart.SubFooter.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.SubFooter.Shadow.Visible = false;
            this.chMainChart.SubHeader.Font.Shadow.Visible = false;
            this.chMainChart.SubHeader.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.chMainChart.SubHeader.Shadow.Visible = false;
            this.chMainChart.TabIndex = 12;
            this.chMainChart.Walls.Back.AutoHide = false;
            this.chMainChart.Walls.Back.Shadow.Visible = false;
            this.chMainChart.Walls.Bottom.AutoHide = false;
            this.chMainChart.Walls.Bottom.Shadow.Visible = false;
            this.chMainChart.Walls.Left.AutoHide = false;
            this.chMainChart.Walls.Left.Shadow.Visible = false;
            this.chMainChart.Walls.Right.AutoHide = false;
            this.chMainChart.Walls.Right.Shadow.Visible = false;
            this.chMainChart.Zoom.MinPixels = 0;
            this.chMainChart.ClickSeries += new Steema.TeeChart.TChart.SeriesEventHandler(this.chMainChart_ClickSeries);
            // 
            // pie1
            // 
            this.pie1.Brush.Color = System.Drawing.Color.Red;
            this.pie1.Circled = true;
            this.pie1.LabelMember = "Labels";
            this.pie1.Labels = ((Steema.TeeChart.Styles.StringList)(resources.GetObject("pie1.Labels")));
            this.pie1.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            this.pie1.Marks.Callout.ArrowHeadSize = 8;
            this.pie1.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
            this.pie1.Marks.Callout.Distance = 0;
            this.pie1.Marks.Callout.Draw3D = false;
            this.pie1.Marks.Callout.Length = 8;
            this.pie1.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.pie1.Marks.Font.Shadow.Visible = false;
            this.pie1.Marks.Font.Unit = System.Drawing.GraphicsUnit.World;
            this.pie1.Marks.Visible = false;
            this.pie1.Shadow.Height = 20;
            this.pie1.Shadow.Width = 20;
            this.pie1.Title = "pie1";
            this.pie1.XValues.DataMember = "Angle";
            this.pie1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.pie1.YValues.DataMember = "Pie";
            // 
            // lbLoading
            // 
            this.lbLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbLoading.AutoSize = true;
            this.lbLoading.BackColor = System.Drawing.Color.Transparent;
            this.lbLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLoading.Location = new System.Drawing.Point(144, 186);
            this.lbLoading.Name = "lbLoading";
            this.lbLoading.Size = new System.Drawing.Size(239, 15);
            this.lbLoading.TabIndex = 13;
            this.lbLoading.Text = "Scanning all directories on selected drive...";
            this.lbLoading.Visible = false;
            // 
            // pbDiscScan
            // 
            this.pbDiscScan.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbDiscScan.Location = new System.Drawing.Point(143, 204);
            this.pbDiscScan.Name = "pbDiscScan";
            this.pbDiscScan.Size = new System.Drawing.Size(240, 17);
            this.pbDiscScan.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbDiscScan.TabIndex = 14;
            this.pbDiscScan.Visible = false;
            // 
            // pbExplorer
            // 
            this.pbExplorer.Image = PCSpaceCheck.Properties.Resources.explorerS;
            this.pbExplorer.Location = new System.Drawing.Point(57, 54);
            this.pbExplorer.Name = "pbExplorer";
            this.pbExplorer.Size = new System.Drawing.Size(35, 31);
            this.pbExplorer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbExplorer.TabIndex = 16;
            this.pbExplorer.TabStop = false;
            this.pbExplorer.Click += new System.EventHandler(this.pbExplorer_Click);
            // 
            // pbUpDir
            // 
            this.pbUpDir.Image = ((System.Drawing.Image)(resources.GetObject("pbUpDir.Image")));
            this.pbUpDir.Location = new System.Drawing.Point(23, 54);
            this.pbUpDir.Name = "pbUpDir";
            this.pbUpDir.Size = new System.Drawing.Size(34, 31);
            this.pbUpDir.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbUpDir.TabIndex = 15;
            this.pbUpDir.TabStop = false;
            this.pbUpDir.Click += new System.EventHandler(this.pbUpDir_Click);
            // 
            // pbRecycle
            // 
            this.pbRecycle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.pbRecycle.Image = PCSpaceCheck.Properties.Resources.BinS;
            this.pbRecycle.Location = new System.Drawing.Point(296, 417);
            this.pbRecycle.Name = "pbRecycle";
            this.pbRecycle.Size = new System.Drawing.Size(44, 51);
            this.pbRecycle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbRecycle.TabIndex = 10;
            this.pbRecycle.TabStop = false;
            this.pbRecycle.Click += new System.EventHandler(this.pbRecycle_Click);
            this.pbRecycle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbRecycle_MouseMove);
            // 
            // pbIEtemp
            // 
            this.pbIEtemp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.pbIEtemp.Image = PCSpaceCheck.Properties.Resources.InternetS;
            this.pbIEtemp.Location = new System.Drawing.Point(218, 427);
            this.pbIEtemp.Name = "pbIEtemp";
            this.pbIEtemp.Size = new System.Drawing.Size(44, 41);
            this.pbIEtemp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbIEtemp.TabIndex = 8;
            this.pbIEtemp.TabStop = false;
            this.pbIEtemp.Click += new System.EventHandler(this.pbIEtemp_Click);
            this.pbIEtemp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbIEtemp_MouseMove);
            // 
            // pbClean
            // 
            this.pbClean.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.pbClean.Image = PCSpaceCheck.Properties.Resources.cleanS;
            this.pbClean.Location = new System.Drawing.Point(144, 427);
            this.pbClean.Name = "pbClean";
            this.pbClean.Size = new System.Drawing.Size(50, 41);
            this.pbClean.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbClean.TabIndex = 6;
            this.pbClean.TabStop = false;
            this.pbClean.Click += new System.EventHandler(this.pbClean_Click);
            this.pbClean.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbClean_MouseMove);
            // 
            // pbPrograms
            // 
            this.pbPrograms.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.pbPrograms.Image = ((System.Drawing.Image)(resources.GetObject("pbPrograms.Image")));
            this.pbPrograms.Location = new System.Drawing.Point(80, 427);
            this.pbPrograms.Name = "pbPrograms";
            this.pbPrograms.Size = new System.Drawing.Size(45, 41);
            this.pbPrograms.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbPrograms.TabIndex = 4;
            this.pbPrograms.TabStop = false;
            this.pbPrograms.Click += new System.EventHandler(this.pbPrograms_Click);
            this.pbPrograms.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbPrograms_MouseMove);
            // 
            // pbDefrag
            // 
            this.pbDefrag.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.pbDefrag.BackColor = System.Drawing.Color.Transparent;
            this.pbDefrag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbDefrag.Image = PCSpaceCheck.Properties.Resources.defragS;
            this.pbDefrag.Location = new System.Drawing.Point(12, 427);
            this.pbDefrag.Name = "pbDefrag";
            this.pbDefrag.Size = new System.Drawing.Size(45, 41);
            this.pbDefrag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbDefrag.TabIndex = 2;
            this.pbDefrag.TabStop = false;
            this.pbDefrag.MouseLeave += new System.EventHandler(this.pbDefrag_MouseLeave);
            this.pbDefrag.Click += new System.EventHandler(this.pbDefrag_Click);
            this.pbDefrag.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbDefrag_MouseMove);
            this.pbDefrag.MouseEnter += new System.EventHandler(this.pbDefrag_MouseEnter);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 527);
            this.Controls.Add(this.pbExplorer);
            this.Controls.Add(this.pbUpDir);
            this.Controls.Add(this.pbDiscScan);
            this.Controls.Add(this.lbLoading);
            this.Controls.Add(this.chMainChart);
            this.Controls.Add(this.lbIEtemp);
            this.Controls.Add(this.lbRecycle);
            this.Controls.Add(this.pbRecycle);
            this.Controls.Add(this.pbIEtemp);
            this.Controls.Add(this.lbClean);
            this.Controls.Add(this.pbClean);
            this.Controls.Add(this.lbPrograms);
            this.Controls.Add(this.pbPrograms);
            this.Controls.Add(this.pbDefrag);
            this.Controls.Add(this.lbDefrag);
            this.Controls.Add(this.linkPal);
            this.Controls.Add(this.panDrives);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(707, 395);
            this.Name = "frmMain";
            this.Text = "PCSpaceCheck";
            this.MouseEnter += new System.EventHandler(this.frmMain_MouseEnter);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.panDrives.ResumeLayout(false);
            this.panDrives.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRecycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIEtemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrograms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDefrag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //Create full user interface

        public frmMain()
        {
            InitializeComponent();
        }

        string getUnit(double bytes)
        {
            string unit = "B";
            string result;

            if (bytes > 1024)
            {
                bytes = bytes / 1024;
                unit = "KB";
            }

            if (bytes > 1024)
            {
                bytes = bytes / 1024;
                unit = "MB";
            }

            if (bytes > 1024)
            {
                bytes = bytes / 1024;
                unit = "GB";
            }

            if (bytes > 1024)
            {
                bytes = bytes / 1024;
                unit = "TB";
            }

            if (bytes > 1024)
            {
                bytes = bytes / 1024;
                unit = "PB";
            }

            if (bytes > 1024)
            {
                bytes = bytes / 1024;
                unit = "EB";
            }

            result = Convert.ToString(bytes, System.Globalization.CultureInfo.InvariantCulture);
            if (result.IndexOf(".") >= 0) result = result.Substring(0, result.IndexOf(".") + 2);

            unit = unit.Insert(0,result + " ");

            return unit;
        }

        //Gets all drives found

        void getDrives()
        {
            lbRefresh.Visible = true;

            if (drivesArr != null) foreach (DriveShow old in drivesArr) old.Dispose();
            drivesArr = null;
            panDrives.Controls.Clear();

            string[] logicalDrives = Environment.GetLogicalDrives();

            Array.Resize<DriveShow>(ref drivesArr, logicalDrives.Length);

            double totalSize = 0, totalFree = 0;

            for (int i = 0; i < logicalDrives.Length; i++)
            {
                DriveInfo info = new DriveInfo(logicalDrives[i]);

                drivesArr[i] = new DriveShow();
                drivesArr[i].OnClick += new DriveShow.driveGroupClicked(driveSelected);
                drivesArr[i].info = info;
                panDrives.Controls.Add(drivesArr[i]);

                if (i != 0) drivesArr[i].Top += drivesArr[i].Top + drivesArr[i - 1].Bottom;

                drivesArr[i].setGroupName();

                try
                {
                    drivesArr[i].setSystemType(info.DriveFormat);
                    drivesArr[i].setTotal(getUnit(info.TotalSize));

                    totalSize += info.TotalSize;
                    totalFree += info.TotalFreeSpace;

                    drivesArr[i].setFree(getUnit(info.TotalFreeSpace));

                    long btotS = info.TotalSize, btotF = info.TotalFreeSpace;

                    while (btotS > 1048576)
                    {
                        btotS = btotS / 1024;
                        btotF = btotF / 1024;
                    }

                    drivesArr[i].setBar(btotS - btotF, btotS);

                    drivesArr[i].setLabel();
                }
                catch
                {
                    drivesArr[i].setSystemType("Not ready");
                    drivesArr[i].setTotal("");
                    drivesArr[i].setFree("");
                    drivesArr[i].setBar(0, 0);
                }

                if (info.DriveType == DriveType.Fixed) drivesArr[i].setImage(PCSpaceCheck.Properties.Resources.HDDs);
                else if (info.DriveType == DriveType.CDRom) drivesArr[i].setImage(PCSpaceCheck.Properties.Resources.CDDVDs);
                else if (info.DriveType == DriveType.Network) drivesArr[i].setImage(PCSpaceCheck.Properties.Resources.NetDriveS);
                else if (info.DriveType == DriveType.Ram) drivesArr[i].setImage(PCSpaceCheck.Properties.Resources.RamS);
                else if (info.DriveType == DriveType.Removable) drivesArr[i].setImage(PCSpaceCheck.Properties.Resources.RemovableS);
                else drivesArr[i].setImage(PCSpaceCheck.Properties.Resources.UnknownS);
            }

            panDrives.Update();

            lbRefresh.Visible = false;
        }

        public void setAllDrives(double totalSpace, double totalAvailable, string title)
        {
            try{
            chMainChart.Header.Text = title;
            chMainChart.Series[0].Clear();
            chMainChart.Series[0].Add(totalSpace - totalAvailable, getUnit(totalSpace - totalAvailable) + " Used", Color.LightBlue);
            chMainChart.Series[0].Add(totalAvailable, getUnit(totalAvailable) + " Available", Color.PaleGreen);
            }
            catch { }

        }

        public void driveSelected(Object sender, EventArgs e, DriveShow current)
        {
            try
            {
                string name = current.info.DriveFormat;

                DirectoryInfo dir = current.info.RootDirectory;

                currentPath = dir.FullName;

                Array.Resize<driveMap>(ref dirMapping, 0);

                lbLoading.Visible = true;
                lbLoading.Update();

                pbDiscScan.Maximum = (int)((current.info.TotalSize - current.info.AvailableFreeSpace) / 1024 / 1024);
                pbDiscScan.Value = 0;
                pbDiscScan.Visible = true;
                pbDiscScan.Update();

                mapDrive(currentPath);

                lbLoading.Visible = false;
                lbLoading.Update();

                addChartInfo();

                pbDiscScan.Visible = false;
                pbDiscScan.Update();
            }
            catch
            {
                lbLoading.Visible = false;
                pbDiscScan.Visible = false;
                MessageBox.Show("An error occured.");
            }
        }

        //Adds the current view's info to the chart

        public void addChartInfo()
        {
            try
            {
                getDrives();
                chMainChart.Series[0].Clear();
                string name = currentPath;
                chMainChart.Header.Text = name;
                if (name.IndexOf(Path.DirectorySeparatorChar) >= 0)
                {
                    DirectoryInfo dir = new DirectoryInfo(currentPath);
                    try
                    {
                        DirectoryInfo[] dirs = dir.GetDirectories();
                        for (int i = 0; i < dirs.Length; i++)
                        {
                            DirectoryInfo curDir = dirs[i];

                            double size = getDirSize(curDir.FullName);

                            name = curDir.FullName;

                            int dLocat = name.LastIndexOf(Path.DirectorySeparatorChar);



                            if (size < 100 * 1024) size = 100 * 1024;

                            chMainChart.Series[0].Add(size, getUnit(size) + " " + name.Substring(dLocat + 1, name.Length - dLocat - 1), Color.FromArgb(randCol.Next() % 255, randCol.Next() % 255, randCol.Next() % 255));
                        }
                    }
                    catch
                    {
                        currentPath = "All drives detected";
                        calcShowDriveSizes();
                    }
                }
                else
                {
                    if (name == "All used")
                    {
                        for (int i = 0; i < drivesArr.Length; i++)
                        {
                            try
                            {
                                chMainChart.Series[0].Add(drivesArr[i].info.TotalSize - drivesArr[i].info.AvailableFreeSpace + 100 * 1024, getUnit(drivesArr[i].info.TotalSize - drivesArr[i].info.AvailableFreeSpace) + " " + drivesArr[i].info.Name);
                            }
                            catch { }
                        }
                    }
                    else if (name == "All free")
                    {
                        for (int i = 0; i < drivesArr.Length; i++)
                        {
                            try
                            {
                                chMainChart.Series[0].Add(drivesArr[i].info.AvailableFreeSpace + 100 * 1024, getUnit(drivesArr[i].info.AvailableFreeSpace) + " " + drivesArr[i].info.Name);
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }

        private void chMainChart_ClickSeries(object sender, Steema.TeeChart.Styles.Series s, int valueIndex, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                string folstr = s[valueIndex].Label;

                if (folstr.IndexOf("Used") >= 0 && chMainChart.Header.Text == "All drives detected")
                {
                    currentPath = "All used";
                    addChartInfo();
                }
                else if (folstr.IndexOf("Available") >= 0 && chMainChart.Header.Text == "All drives detected")
                {
                    currentPath = "All free";
                    addChartInfo();
                }
                else
                {

                    int nom = folstr.IndexOf(':');

                    if (nom >= 0) currentPath = folstr.Substring(nom - 1, folstr.Length - nom + 1);
                    else
                    {
                        nom = folstr.IndexOf(' ');
                        folstr = folstr.Remove(0, nom + 1);

                        nom = folstr.IndexOf(' ');
                        folstr = folstr.Remove(0, nom + 1);

                        currentPath = Path.Combine(currentPath, folstr);
                    }

                    if (currentPath.Substring(currentPath.Length - 1, 1) != Path.DirectorySeparatorChar.ToString()) currentPath += Path.DirectorySeparatorChar;

                    if (chMainChart.Header.Text == "All free" || chMainChart.Header.Text == "All used")
                    {
                        DriveShow driveShw = null;
                        DirectoryInfo dirs = null;

                        for (int i = 0; i < drivesArr.Length; i++)
                        {
                            try
                            {
                                dirs = drivesArr[i].info.RootDirectory;

                                if (dirs.FullName.TrimEnd(Path.DirectorySeparatorChar) == currentPath.TrimEnd(Path.DirectorySeparatorChar))
                                {
                                    driveShw = drivesArr[i];
                                    break;
                                }
                            }
                            catch { }
                        }

                        dirs = driveShw.info.RootDirectory;
                        currentPath = dirs.FullName;

                        driveSelected(sender, e, driveShw);
                    }
                    addChartInfo();
                }
            }
            catch { }
        }

        public double getDirSize(string path)
        {
            for (int i = 0; i < dirMapping.Length; i++)
            {
                if (dirMapping[i].path == path) return dirMapping[i].size;
            }
            return 0;
        }

        public double mapDrive(string directory)
        {
            double size = 0;

            DirectoryInfo dir = new DirectoryInfo(directory);

            FileInfo[] fls = dir.GetFiles();

            for (int i = 0; i < fls.Length; i++)
            {
                try
                {
                    size += fls[i].Length;
                }
                catch { }
            }

            pbDiscScan.Value = Math.Min(pbDiscScan.Maximum, pbDiscScan.Value + (int)(size / 1024 / 1024));

            DirectoryInfo[] subDir = dir.GetDirectories();

            for (int i = 0; i < subDir.Length; i++)
            {
                try
                {
                    size += mapDrive(subDir[i].FullName);
                }
                catch { }
            }

            Array.Resize<driveMap>(ref dirMapping, dirMapping.Length + 1);

            dirMapping[dirMapping.Length - 1] = new driveMap();

            dirMapping[dirMapping.Length - 1].path = dir.FullName;
            dirMapping[dirMapping.Length - 1].size = size;

            return size;
        }

        void frmMain_Load(object sender, EventArgs e)
        {
            getDrives();
            calcShowDriveSizes();

            SystemPath = Environment.GetFolderPath(Environment.SpecialFolder.System);

            linkPal.LinkClicked += new LinkLabelLinkClickedEventHandler(linkPal_LinkClicked);

            linkPal.Links.Add(0, 50, "https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=donations%40mail%2eexample&no_shipping=0&no_note=1&tax=0&currency_code=USD&lc=ZA&bn=PP%2dDonationsBF&charset=UTF%2d8");
            linkPal.Text = "Show your support and donate through PayPal!";

            currentPath = "All";

            if ((string)linkPal.Links[0].LinkData !=
                "https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=donations%40mail%2eexample&no_shipping=0&no_note=1&tax=0&currency_code=USD&lc=ZA&bn=PP%2dDonationsBF&charset=UTF%2d8")
                Application.Exit();
        }

        void linkPal_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            string target = e.Link.LinkData as string;

            System.Diagnostics.Process.Start(target);
        }

        public void calcShowDriveSizes()
        {
            long size = 0;
            long free = 0;

            for (int i = 0; i < drivesArr.Length; i++)
            {
                try
                {
                    size += drivesArr[i].info.TotalSize;
                    free += drivesArr[i].info.AvailableFreeSpace;
                }
                catch { }
            }

            setAllDrives(size, free, "All drives detected");
        }

        private void pbUpDir_Click(object sender, EventArgs e)
        {
            if (currentPath.LastIndexOf(Path.DirectorySeparatorChar) < 4 && currentPath.LastIndexOf(Path.DirectorySeparatorChar) >= 0)
            {
                currentPath = "All used";
                addChartInfo();
            }
            else if (currentPath != "All used" && currentPath != "All free")
            {
                if (currentPath.LastIndexOf(Path.DirectorySeparatorChar) != currentPath.IndexOf(Path.DirectorySeparatorChar))
                {
                    currentPath = currentPath.Remove(currentPath.Length - 2, 2);

                    int ulast = currentPath.LastIndexOf(Path.DirectorySeparatorChar);

                    currentPath = currentPath.Remove(ulast + 1, currentPath.Length - ulast - 1);

                    addChartInfo();
                }
            }
            else calcShowDriveSizes();
        }

        void pbDefrag_MouseEnter(Object sender, EventArgs e)
        {
            pbDefrag.BorderStyle = BorderStyle.FixedSingle;
        }

        void pbDefrag_MouseLeave(Object sender, EventArgs e)
        {
            pbDefrag.BorderStyle = BorderStyle.None;
        }

        void frmMain_MouseEnter(Object sender, EventArgs e)
        {
            pbDefrag.BorderStyle = BorderStyle.None;
            pbPrograms.BorderStyle = BorderStyle.None;
            pbClean.BorderStyle = BorderStyle.None;
            pbIEtemp.BorderStyle = BorderStyle.None;
            pbRecycle.BorderStyle = BorderStyle.None;
        }

        void pbDefrag_MouseMove(Object sender, MouseEventArgs e)
        {
            if (pbDefrag.BorderStyle != BorderStyle.FixedSingle)
                pbDefrag.BorderStyle = BorderStyle.FixedSingle;
        }

        void lbDefrag_MouseMove(Object sender, MouseEventArgs e)
        {
            pbDefrag_MouseMove(sender, e);
        }

        void pbDefrag_Click(Object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(SystemPath + "\\dfrgui.exe");
            }
            catch
            {
                try
                {
                    System.Diagnostics.Process.Start(SystemPath + "\\dfrg.msc");
                }
                catch { }
            }
        }

        void lbDefrag_Click(Object sender, EventArgs e)
        {
            pbDefrag_Click(sender, e);
        }

        private void pbPrograms_MouseMove(object sender, MouseEventArgs e)
        {
            if (pbPrograms.BorderStyle != BorderStyle.FixedSingle)
                pbPrograms.BorderStyle = BorderStyle.FixedSingle;
        }

        void lbPrograms_MouseMove(Object sender, MouseEventArgs e)
        {
            pbPrograms_MouseMove(sender, e);
        }

        private void pbPrograms_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(SystemPath + "\\appwiz.cpl");
            }
            catch
            {
                MessageBox.Show("You need administrator privlages to run this program.");
            }
        }

        void lbPrograms_Click(Object sender, EventArgs e)
        {
            pbPrograms_Click(sender, e);
        }

        void pbClean_MouseMove(Object sender, MouseEventArgs e)
        {
            if (pbClean.BorderStyle != BorderStyle.FixedSingle)
                pbClean.BorderStyle = BorderStyle.FixedSingle;
        }

        void lbClean_MouseMove(Object sender, MouseEventArgs e)
        {
            pbClean_MouseMove(sender, e);
        }

        void pbClean_Click(Object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(SystemPath+"\\cleanmgr.exe");
            }
            catch
            {
                MessageBox.Show("You need administrator privlages to run this program.");
            }
        }


        void lbClean_Click(Object sender, EventArgs e)
        {
            pbClean_Click(sender, e);
        }

        void pbIEtemp_MouseMove(Object sender, MouseEventArgs e)
        {
            if (pbIEtemp.BorderStyle != BorderStyle.FixedSingle)
                pbIEtemp.BorderStyle = BorderStyle.FixedSingle;
        }

        void lbIEtemp_MouseMove(Object sender, MouseEventArgs e)
        {
            pbIEtemp_MouseMove(sender, e);
        }

        void pbIEtemp_Click(Object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(SystemPath + "\\inetcpl.cpl");
            }
            catch
            {
                MessageBox.Show("You need administrator privlages to run this program.");
            }
        }

        void lbIEtemp_Click(Object sender, EventArgs e)
        {
            pbIEtemp_Click(sender, e);
        }

        void pbRecycle_MouseMove(Object sender, MouseEventArgs e)
        {
            if (pbRecycle.BorderStyle != BorderStyle.FixedSingle)
                pbRecycle.BorderStyle = BorderStyle.FixedSingle;
        }

        void lbRecycle_MouseMove(Object sender, MouseEventArgs e)
        {
            pbRecycle_MouseMove(sender, e);
        }

        void pbRecycle_Click(Object sender, EventArgs e)
        {
            try
            {
                SHEmptyRecycleBin(IntPtr.Zero, null, 0);
            }
            catch
            {
                MessageBox.Show("An error occured.");
            }
        }

        void pbExplorer_Click(Object sender, EventArgs e)
        {
            if (currentPath.IndexOf(Path.DirectorySeparatorChar) < 0)
            {
                try
                {
                    System.Diagnostics.Process.Start("explorer");
                }
                catch { }
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start("explorer", currentPath);
                }
                catch { }
            }
        }
    }
}

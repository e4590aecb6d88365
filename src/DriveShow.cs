/*
 * A user control showing one drive as a captioned group with a type icon, file-system and size
 * texts, a usage bar and a percentage. The owner fills it through the set methods. Clicks on the
 * control or on any child reach OnClick, which carries this control.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PCSpaceCheck
{
    /// <summary>
    /// One drive's entry in the drive list: its name, file system, sizes, usage and type icon.
    /// </summary>
    public class DriveShow : UserControl
    {
        /// <summary>
        /// The third argument is the clicked entry, so one handler can serve every DriveShow in a
        /// list.
        /// </summary>
        public delegate void driveGroupClicked(Object sender, EventArgs e, DriveShow current);

        /// <summary>
        /// Raised with the entry itself when the user clicks anywhere on it.
        /// </summary>
        public new event driveGroupClicked OnClick;

        public DriveInfo info;

        private System.Windows.Forms.GroupBox gbDrive;
        private System.Windows.Forms.PictureBox pbType;
        private System.Windows.Forms.Label lbSystem;
        private System.Windows.Forms.Label lbTotalCaption;
        private System.Windows.Forms.Label lbTotal;
        private System.Windows.Forms.Label lbFreeCaption;
        private System.Windows.Forms.Label lbFree;
        private System.Windows.Forms.ProgressBar pbUsage;
        private System.Windows.Forms.Label lbUsed;

        public DriveShow()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gbDrive = new System.Windows.Forms.GroupBox();
            this.pbType = new System.Windows.Forms.PictureBox();
            this.lbSystem = new System.Windows.Forms.Label();
            this.lbTotalCaption = new System.Windows.Forms.Label();
            this.lbTotal = new System.Windows.Forms.Label();
            this.lbFreeCaption = new System.Windows.Forms.Label();
            this.lbFree = new System.Windows.Forms.Label();
            this.pbUsage = new System.Windows.Forms.ProgressBar();
            this.lbUsed = new System.Windows.Forms.Label();
            this.gbDrive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbType)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDrive
            // 
            this.gbDrive.Controls.Add(this.pbType);
            this.gbDrive.Controls.Add(this.lbSystem);
            this.gbDrive.Controls.Add(this.lbTotalCaption);
            this.gbDrive.Controls.Add(this.lbTotal);
            this.gbDrive.Controls.Add(this.lbFreeCaption);
            this.gbDrive.Controls.Add(this.lbFree);
            this.gbDrive.Controls.Add(this.pbUsage);
            this.gbDrive.Controls.Add(this.lbUsed);
            this.gbDrive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDrive.Name = "gbDrive";
            this.gbDrive.Click += new System.EventHandler(this.driveShow_Click);
            // 
            // pbType
            // 
            this.pbType.Location = new System.Drawing.Point(8, 20);
            this.pbType.Name = "pbType";
            this.pbType.Size = new System.Drawing.Size(32, 32);
            this.pbType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbType.Click += new System.EventHandler(this.driveShow_Click);
            // 
            // lbSystem
            // 
            this.lbSystem.Location = new System.Drawing.Point(48, 16);
            this.lbSystem.Name = "lbSystem";
            this.lbSystem.Size = new System.Drawing.Size(120, 15);
            this.lbSystem.Click += new System.EventHandler(this.driveShow_Click);
            // 
            // lbTotalCaption
            // 
            this.lbTotalCaption.Location = new System.Drawing.Point(48, 32);
            this.lbTotalCaption.Name = "lbTotalCaption";
            this.lbTotalCaption.Size = new System.Drawing.Size(34, 15);
            this.lbTotalCaption.Text = "Total:";
            this.lbTotalCaption.Click += new System.EventHandler(this.driveShow_Click);
            // 
            // lbTotal
            // 
            this.lbTotal.Location = new System.Drawing.Point(82, 32);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new System.Drawing.Size(76, 15);
            this.lbTotal.Click += new System.EventHandler(this.driveShow_Click);
            // 
            // lbFreeCaption
            // 
            this.lbFreeCaption.Location = new System.Drawing.Point(160, 32);
            this.lbFreeCaption.Name = "lbFreeCaption";
            this.lbFreeCaption.Size = new System.Drawing.Size(32, 15);
            this.lbFreeCaption.Text = "Free:";
            this.lbFreeCaption.Click += new System.EventHandler(this.driveShow_Click);
            // 
            // lbFree
            // 
            this.lbFree.Location = new System.Drawing.Point(192, 32);
            this.lbFree.Name = "lbFree";
            this.lbFree.Size = new System.Drawing.Size(98, 15);
            this.lbFree.Click += new System.EventHandler(this.driveShow_Click);
            // 
            // pbUsage
            // 
            this.pbUsage.Location = new System.Drawing.Point(48, 50);
            this.pbUsage.Name = "pbUsage";
            this.pbUsage.Size = new System.Drawing.Size(242, 12);
            this.pbUsage.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbUsage.Click += new System.EventHandler(this.driveShow_Click);
            // 
            // lbUsed
            // 
            this.lbUsed.Location = new System.Drawing.Point(180, 16);
            this.lbUsed.Name = "lbUsed";
            this.lbUsed.Size = new System.Drawing.Size(110, 15);
            this.lbUsed.Click += new System.EventHandler(this.driveShow_Click);
            // 
            // DriveShow
            // 
            this.Controls.Add(this.gbDrive);
            this.Name = "DriveShow";
            this.Size = new System.Drawing.Size(300, 70);
            this.Click += new System.EventHandler(this.driveShow_Click);
            this.gbDrive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        void driveShow_Click(Object sender, EventArgs e)
        {
            if (OnClick != null) OnClick(this, e, this);
        }

        public void setGroupName()
        {
            gbDrive.Text = info.Name;
        }

        public void setSystemType(string type)
        {
            lbSystem.Text = type;
        }

        public void setTotal(string total)
        {
            lbTotal.Text = total;
        }

        public void setFree(string free)
        {
            lbFree.Text = free;
        }

        public void setBar(long used, long total)
        {
            // Maximum is set first because a Value above Maximum throws
            // ArgumentOutOfRangeException, so used must lie in 0..total.
            pbUsage.Maximum = (int)total;
            pbUsage.Value = (int)used;
        }

        //Shows how full the drive is, from the values setBar was given

        public void setLabel()
        {
            // Integer division truncates: a Value of 30 with a Maximum of 120 gives 3000 / 120 =
            // 25, shown as "25% used". A Maximum of 0 throws DivideByZeroException.
            lbUsed.Text = (pbUsage.Value * 100 / pbUsage.Maximum) + "% used";
        }

        public void setImage(Image image)
        {
            pbType.Image = image;
        }
    }
}

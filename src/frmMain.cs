/*
 * Declares the main form's controls; the other half of this partial class creates them in
 * InitializeComponent and fills them from drive and folder scans.
 */
using System.Windows.Forms;
using Steema;

namespace PCSpaceCheck
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Holds one DriveShow row per logical drive, stacked vertically; getDrives clears and
        /// rebuilds it.
        /// </summary>
        private System.Windows.Forms.Panel panDrives;
        private System.Windows.Forms.LinkLabel linkPal;
        private System.Windows.Forms.PictureBox pbDefrag;
        private System.Windows.Forms.Label lbDefrag;
        private System.Windows.Forms.PictureBox pbPrograms;
        private System.Windows.Forms.Label lbPrograms;
        private System.Windows.Forms.PictureBox pbClean;
        private System.Windows.Forms.Label lbClean;
        private System.Windows.Forms.PictureBox pbIEtemp;
        private System.Windows.Forms.Label lbIEtemp;
        private System.Windows.Forms.PictureBox pbRecycle;
        private System.Windows.Forms.Label lbRecycle;
        private Steema.TeeChart.TChart chMainChart;
        private System.Windows.Forms.Label lbLoading;
        /// <summary>
        /// Counts in megabytes: the maximum is the drive's used space, and mapDrive adds each
        /// folder's file bytes, capped at that maximum.
        /// </summary>
        private System.Windows.Forms.ProgressBar pbDiscScan;
        private System.Windows.Forms.PictureBox pbUpDir;
        private System.Windows.Forms.PictureBox pbExplorer;
        private Steema.TeeChart.Styles.Pie pie1;
        private System.Windows.Forms.Label lbRefresh;
    }
}

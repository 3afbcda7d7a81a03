/*
 * Groups dropped files and folders into combinations that each fit one disc of the chosen size, in
 * a tabbed Windows Forms window. Each dropped path becomes a FileData entry in FileStore and a row
 * in FileInfoLV. StatsCalculate turns the total size, DiskSize and the efficiency percentage into
 * an estimated disc count. Pressing Optimise sorts FileStore and builds a fresh Combinations over
 * it, then runs one of two searches on OptimWorker or one of two BinPacking calls directly. Both
 * routes end in DisplayCombinations and DisplayFiles. Results can then be copied to the clipboard,
 * deleted, or saved to and loaded from a text file that holds one path per line and "//_//" after
 * each combination.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DiskOptimise
{
    /// <summary>
    /// Main window for splitting files across discs.
    /// </summary>
    public class DVDOptimise : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl OptimiseTabs;
        private System.Windows.Forms.TabPage SelectFilesTab;
        private System.Windows.Forms.TabPage OptimiseTab;
        private System.Windows.Forms.TabPage FinalResultsTab;
        private System.Windows.Forms.TabPage TestingTab;
        private System.Windows.Forms.GroupBox FileInfoGB;
        private System.Windows.Forms.ListView FileStatsLV;
        private System.Windows.Forms.ListView FileInfoLV;
        private System.Windows.Forms.ColumnHeader FileNameCol;
        private System.Windows.Forms.ColumnHeader TagsCol;
        private System.Windows.Forms.ColumnHeader FileExtCol;
        private System.Windows.Forms.ColumnHeader FileSizeCol;
        private System.Windows.Forms.ColumnHeader FilePathCol;
        private System.Windows.Forms.ColumnHeader Stats;
        private System.Windows.Forms.Button ProcessListB;
        private System.Windows.Forms.Button ShuffleB;
        private System.Windows.Forms.Button ProcessFilesB;
        private System.Windows.Forms.Button TagsB;
        private System.Windows.Forms.Button OptimiseB;
        private System.Windows.Forms.ImageList ImageList;
        private System.Windows.Forms.TextBox EfficiencyTB;
        private System.Windows.Forms.ComboBox ProcessingTypeCB;
        private System.Windows.Forms.ComboBox TimesToShuffleCB;
        private System.Windows.Forms.Label PartialTypeShufflesL;
        private System.Windows.Forms.Label ProcessingTypeL;
        private System.Windows.Forms.Label EfficiencyL;
        private System.Windows.Forms.Label DiscSizeL;
        private System.Windows.Forms.GroupBox OptimisationGB;
        private System.Windows.Forms.ListView OptimisationLV;
        private System.Windows.Forms.ColumnHeader OptimisationCol;
        private System.Windows.Forms.Label PartialProgressL;
        private System.Windows.Forms.ProgressBar PartialProgressPB;
        private System.Windows.Forms.Label TotalProgresL;
        private System.Windows.Forms.ProgressBar TotalProgressPB;
        private BackgroundWorker TotalProgressBW;
        private BackgroundWorker PartialProgressBW;
        private GroupBox ResultsFileInfoGB;
        private ListView ResultsFileStatsLV;
        private ColumnHeader ResultsFileInfoCol;
        private ColumnHeader ResultsFileInfoCol2;
        private TreeView InfoTV;
        private Button DeleteFilesB;
        private Button SaveComboB;
        private Button CopyComboB;
        private CheckBox DeleteFilesCB;
        private GroupBox TasksGB;
        private ListView ObjectAdderLV;
        private ColumnHeader ObjNameCol;
        private ColumnHeader ObjSizeCol;
        private Label ObjSizeL;
        private Label ObjTypeL;
        private Label ObjNameL;
        private TextBox ObjSizeTB;
        private TextBox ObjTypeTB;
        private TextBox ObjNameTB;
        private GroupBox TestFileAttGB;
        private GroupBox FileTestGB;
        private ColumnHeader Value;
        private ComboBox DiscSizeCB;
        private System.ComponentModel.BackgroundWorker OptimWorker;
        private Button LoadComboB;
        private ProgressBar FileAddPB;
        private Button DeleteSelB;
        private ColumnHeader ValCol;
        private Label OptTimeL;
        private TextBox OptTimeTB;
        private System.Windows.Forms.Timer TimeKeep;
        private Button ShowComboB;
        private SaveFileDialog SaveCombo;
        private OpenFileDialog LoadCombo;
        private Button TestDelB;
        private Button TestAddB;
        private ColumnHeader ObjIDCol;
        private ColumnHeader ObjPathCol;
        private ImageList OtherImages;
        private Button CancelOptB;
        private ListView FileNotUsedLV;
        private ColumnHeader UnUsedFilesCol;
        private ListView FileUsedLV;
        private ColumnHeader UsedCol;

        /// <summary>
        /// Every file the user has added, in the same order as the rows of FileInfoLV; the delete
        /// handlers remove by position and rely on that match.
        /// </summary>
        private Files FileStore;
        /// <summary>
        /// The current results, read by the display, copy, delete, save and load handlers and
        /// replaced on each Optimise press.
        /// </summary>
        private Combinations CombinationStore;
        /// <summary>
        /// Capacity of one disc in bytes, set from DiscSizeCB: index 0 ("4.7 GB DVD") gives
        /// 4699999000 and index 1 ("700 MB CD") gives 699999000.
        /// </summary>
        public long DiskSize;
        // The least size a combination may have: DiskSize at the chosen efficiency, read on the
        // window's thread when Optimise is pressed.
        public long MinSize;
        public long FileSize;
        /// <summary>
        /// Disc count last worked out by StatsCalculate and shown again by ComboStatsCalc on the
        /// results tab.
        /// </summary>
        public long MaximumDisks;
        /// <summary>
        /// Start of the current optimisation; TimeKeep_Tick and ComboStatsCalc both show the time
        /// elapsed since this moment.
        /// </summary>
        public DateTime OptTime;
        public int Timed;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DVDOptimise()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Both stores exist from the start, so Load, Show Current Combos and the result
            // handlers have something to work on before any optimisation runs.
            FileStore = new Files();
            CombinationStore = new Combinations(FileStore, PartialProgressPB, TotalProgressPB);
            // Same value that index 0 of DiscSizeCB selects, so the first stats match the default
            // disc choice.
            DiskSize = 4699999000;
            Timed = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVDOptimise));
            this.OptimiseTabs = new System.Windows.Forms.TabControl();
            this.SelectFilesTab = new System.Windows.Forms.TabPage();
            this.DeleteSelB = new System.Windows.Forms.Button();
            this.FileAddPB = new System.Windows.Forms.ProgressBar();
            this.DiscSizeCB = new System.Windows.Forms.ComboBox();
            this.PartialTypeShufflesL = new System.Windows.Forms.Label();
            this.ProcessingTypeL = new System.Windows.Forms.Label();
            this.EfficiencyL = new System.Windows.Forms.Label();
            this.DiscSizeL = new System.Windows.Forms.Label();
            this.ProcessingTypeCB = new System.Windows.Forms.ComboBox();
            this.TimesToShuffleCB = new System.Windows.Forms.ComboBox();
            this.EfficiencyTB = new System.Windows.Forms.TextBox();
            this.OptimiseB = new System.Windows.Forms.Button();
            this.ProcessListB = new System.Windows.Forms.Button();
            this.ShuffleB = new System.Windows.Forms.Button();
            this.ProcessFilesB = new System.Windows.Forms.Button();
            this.TagsB = new System.Windows.Forms.Button();
            this.FileInfoGB = new System.Windows.Forms.GroupBox();
            this.FileStatsLV = new System.Windows.Forms.ListView();
            this.Stats = new System.Windows.Forms.ColumnHeader();
            this.Value = new System.Windows.Forms.ColumnHeader();
            this.FileInfoLV = new System.Windows.Forms.ListView();
            this.FileNameCol = new System.Windows.Forms.ColumnHeader();
            this.FileSizeCol = new System.Windows.Forms.ColumnHeader();
            this.FileExtCol = new System.Windows.Forms.ColumnHeader();
            this.FilePathCol = new System.Windows.Forms.ColumnHeader();
            this.TagsCol = new System.Windows.Forms.ColumnHeader();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.OptimiseTab = new System.Windows.Forms.TabPage();
            this.OptimisationGB = new System.Windows.Forms.GroupBox();
            this.ShowComboB = new System.Windows.Forms.Button();
            this.OptTimeL = new System.Windows.Forms.Label();
            this.OptTimeTB = new System.Windows.Forms.TextBox();
            this.PartialProgressL = new System.Windows.Forms.Label();
            this.PartialProgressPB = new System.Windows.Forms.ProgressBar();
            this.TotalProgresL = new System.Windows.Forms.Label();
            this.TotalProgressPB = new System.Windows.Forms.ProgressBar();
            this.OptimisationLV = new System.Windows.Forms.ListView();
            this.OptimisationCol = new System.Windows.Forms.ColumnHeader();
            this.ValCol = new System.Windows.Forms.ColumnHeader();
            this.FinalResultsTab = new System.Windows.Forms.TabPage();
            this.TasksGB = new System.Windows.Forms.GroupBox();
            this.LoadComboB = new System.Windows.Forms.Button();
            this.DeleteFilesCB = new System.Windows.Forms.CheckBox();
            this.DeleteFilesB = new System.Windows.Forms.Button();
            this.SaveComboB = new System.Windows.Forms.Button();
            this.CopyComboB = new System.Windows.Forms.Button();
            this.ResultsFileInfoGB = new System.Windows.Forms.GroupBox();
            this.InfoTV = new System.Windows.Forms.TreeView();
            this.ResultsFileStatsLV = new System.Windows.Forms.ListView();
            this.ResultsFileInfoCol = new System.Windows.Forms.ColumnHeader();
            this.ResultsFileInfoCol2 = new System.Windows.Forms.ColumnHeader();
            this.TestingTab = new System.Windows.Forms.TabPage();
            this.TestFileAttGB = new System.Windows.Forms.GroupBox();
            this.ObjSizeL = new System.Windows.Forms.Label();
            this.ObjTypeL = new System.Windows.Forms.Label();
            this.ObjNameL = new System.Windows.Forms.Label();
            this.ObjSizeTB = new System.Windows.Forms.TextBox();
            this.ObjTypeTB = new System.Windows.Forms.TextBox();
            this.ObjNameTB = new System.Windows.Forms.TextBox();
            this.FileTestGB = new System.Windows.Forms.GroupBox();
            this.ObjectAdderLV = new System.Windows.Forms.ListView();
            this.ObjNameCol = new System.Windows.Forms.ColumnHeader();
            this.ObjSizeCol = new System.Windows.Forms.ColumnHeader();
            this.TotalProgressBW = new System.ComponentModel.BackgroundWorker();
            this.PartialProgressBW = new System.ComponentModel.BackgroundWorker();
            this.OptimWorker = new System.ComponentModel.BackgroundWorker();
            this.TimeKeep = new System.Windows.Forms.Timer(this.components);
            this.SaveCombo = new System.Windows.Forms.SaveFileDialog();
            this.LoadCombo = new System.Windows.Forms.OpenFileDialog();
            this.TestAddB = new System.Windows.Forms.Button();
            this.TestDelB = new System.Windows.Forms.Button();
            this.ObjIDCol = new System.Windows.Forms.ColumnHeader();
            this.ObjPathCol = new System.Windows.Forms.ColumnHeader();
            this.OtherImages = new System.Windows.Forms.ImageList(this.components);
            this.CancelOptB = new System.Windows.Forms.Button();
            this.FileNotUsedLV = new System.Windows.Forms.ListView();
            this.UnUsedFilesCol = new System.Windows.Forms.ColumnHeader();
            this.FileUsedLV = new System.Windows.Forms.ListView();
            this.UsedCol = new System.Windows.Forms.ColumnHeader();
            this.OptimiseTabs.SuspendLayout();
            this.SelectFilesTab.SuspendLayout();
            this.FileInfoGB.SuspendLayout();
            this.OptimiseTab.SuspendLayout();
            this.OptimisationGB.SuspendLayout();
            this.FinalResultsTab.SuspendLayout();
            this.TasksGB.SuspendLayout();
            this.ResultsFileInfoGB.SuspendLayout();
            this.TestingTab.SuspendLayout();
            this.TestFileAttGB.SuspendLayout();
            this.FileTestGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // OptimiseTabs
            // 
            this.OptimiseTabs.Controls.Add(this.SelectFilesTab);
            this.OptimiseTabs.Controls.Add(this.OptimiseTab);
            this.OptimiseTabs.Controls.Add(this.FinalResultsTab);
            this.OptimiseTabs.Controls.Add(this.TestingTab);
            this.OptimiseTabs.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptimiseTabs.Location = new System.Drawing.Point(-2, 4);
            this.OptimiseTabs.Name = "OptimiseTabs";
            this.OptimiseTabs.SelectedIndex = 0;
            this.OptimiseTabs.Size = new System.Drawing.Size(805, 462);
            this.OptimiseTabs.TabIndex = 0;
            // 
            // SelectFilesTab
            // 
            this.SelectFilesTab.BackColor = System.Drawing.Color.SteelBlue;
            this.SelectFilesTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SelectFilesTab.Controls.Add(this.DeleteSelB);
            this.SelectFilesTab.Controls.Add(this.FileAddPB);
            this.SelectFilesTab.Controls.Add(this.DiscSizeCB);
            this.SelectFilesTab.Controls.Add(this.PartialTypeShufflesL);
            this.SelectFilesTab.Controls.Add(this.ProcessingTypeL);
            this.SelectFilesTab.Controls.Add(this.EfficiencyL);
            this.SelectFilesTab.Controls.Add(this.DiscSizeL);
            this.SelectFilesTab.Controls.Add(this.ProcessingTypeCB);
            this.SelectFilesTab.Controls.Add(this.TimesToShuffleCB);
            this.SelectFilesTab.Controls.Add(this.EfficiencyTB);
            this.SelectFilesTab.Controls.Add(this.OptimiseB);
            this.SelectFilesTab.Controls.Add(this.ProcessListB);
            this.SelectFilesTab.Controls.Add(this.ShuffleB);
            this.SelectFilesTab.Controls.Add(this.ProcessFilesB);
            this.SelectFilesTab.Controls.Add(this.TagsB);
            this.SelectFilesTab.Controls.Add(this.FileInfoGB);
            this.SelectFilesTab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SelectFilesTab.Location = new System.Drawing.Point(4, 24);
            this.SelectFilesTab.Name = "SelectFilesTab";
            this.SelectFilesTab.Padding = new System.Windows.Forms.Padding(3);
            this.SelectFilesTab.Size = new System.Drawing.Size(797, 434);
            this.SelectFilesTab.TabIndex = 0;
            this.SelectFilesTab.Text = "Select Files";
            // 
            // DeleteSelB
            // 
            this.DeleteSelB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteSelB.ForeColor = System.Drawing.Color.LightBlue;
            this.DeleteSelB.Location = new System.Drawing.Point(8, 375);
            this.DeleteSelB.Name = "DeleteSelB";
            this.DeleteSelB.Size = new System.Drawing.Size(152, 23);
            this.DeleteSelB.TabIndex = 21;
            this.DeleteSelB.Text = "Delete";
            this.DeleteSelB.UseVisualStyleBackColor = true;
            this.DeleteSelB.Click += new System.EventHandler(this.DeleteSelB_Click);
            // 
            // FileAddPB
            // 
            this.FileAddPB.ForeColor = System.Drawing.Color.Goldenrod;
            this.FileAddPB.Location = new System.Drawing.Point(165, 403);
            this.FileAddPB.Name = "FileAddPB";
            this.FileAddPB.Size = new System.Drawing.Size(619, 23);
            this.FileAddPB.TabIndex = 20;
            // 
            // DiscSizeCB
            // 
            this.DiscSizeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DiscSizeCB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiscSizeCB.FormattingEnabled = true;
            this.DiscSizeCB.Items.AddRange(new object[] {
            "4.7 GB DVD",
            "700 MB CD"});
            this.DiscSizeCB.Location = new System.Drawing.Point(487, 302);
            this.DiscSizeCB.Name = "DiscSizeCB";
            this.DiscSizeCB.Size = new System.Drawing.Size(297, 22);
            this.DiscSizeCB.TabIndex = 19;
            this.DiscSizeCB.SelectedIndexChanged += new System.EventHandler(this.DiscSizeCB_SelectedIndexChanged);
            // 
            // PartialTypeShufflesL
            // 
            this.PartialTypeShufflesL.AutoSize = true;
            this.PartialTypeShufflesL.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PartialTypeShufflesL.ForeColor = System.Drawing.Color.LightBlue;
            this.PartialTypeShufflesL.Location = new System.Drawing.Point(355, 384);
            this.PartialTypeShufflesL.Name = "PartialTypeShufflesL";
            this.PartialTypeShufflesL.Size = new System.Drawing.Size(123, 14);
            this.PartialTypeShufflesL.TabIndex = 16;
            this.PartialTypeShufflesL.Text = "Partial Type Shuffles:";
            this.PartialTypeShufflesL.Visible = false;
            // 
            // ProcessingTypeL
            // 
            this.ProcessingTypeL.AutoSize = true;
            this.ProcessingTypeL.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProcessingTypeL.ForeColor = System.Drawing.Color.LightBlue;
            this.ProcessingTypeL.Location = new System.Drawing.Point(355, 357);
            this.ProcessingTypeL.Name = "ProcessingTypeL";
            this.ProcessingTypeL.Size = new System.Drawing.Size(103, 14);
            this.ProcessingTypeL.TabIndex = 15;
            this.ProcessingTypeL.Text = "Processing Type:";
            // 
            // EfficiencyL
            // 
            this.EfficiencyL.AutoSize = true;
            this.EfficiencyL.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EfficiencyL.ForeColor = System.Drawing.Color.LightBlue;
            this.EfficiencyL.Location = new System.Drawing.Point(355, 331);
            this.EfficiencyL.Name = "EfficiencyL";
            this.EfficiencyL.Size = new System.Drawing.Size(74, 14);
            this.EfficiencyL.TabIndex = 14;
            this.EfficiencyL.Text = "% Efficiency:";
            this.EfficiencyL.Click += new System.EventHandler(this.EfficiencyL_Click);
            // 
            // DiscSizeL
            // 
            this.DiscSizeL.AutoSize = true;
            this.DiscSizeL.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiscSizeL.ForeColor = System.Drawing.Color.LightBlue;
            this.DiscSizeL.Location = new System.Drawing.Point(355, 305);
            this.DiscSizeL.Name = "DiscSizeL";
            this.DiscSizeL.Size = new System.Drawing.Size(59, 14);
            this.DiscSizeL.TabIndex = 13;
            this.DiscSizeL.Text = "Disc Size:";
            // 
            // ProcessingTypeCB
            // 
            this.ProcessingTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProcessingTypeCB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProcessingTypeCB.FormattingEnabled = true;
            this.ProcessingTypeCB.Items.AddRange(new object[] {
            "Complete optimsation (10 or less files)",
            "Partial Optimisation (15 or less files)",
            "Use fewest disks (1 < files)",
            "Use most disks (1 < files, Efficiency Independent)"});
            this.ProcessingTypeCB.Location = new System.Drawing.Point(487, 353);
            this.ProcessingTypeCB.Name = "ProcessingTypeCB";
            this.ProcessingTypeCB.Size = new System.Drawing.Size(297, 22);
            this.ProcessingTypeCB.TabIndex = 11;
            // 
            // TimesToShuffleCB
            // 
            this.TimesToShuffleCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimesToShuffleCB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimesToShuffleCB.FormattingEnabled = true;
            this.TimesToShuffleCB.Items.AddRange(new object[] {
            "1",
            "10",
            "100",
            "1000",
            "Random 1000+"});
            this.TimesToShuffleCB.Location = new System.Drawing.Point(487, 380);
            this.TimesToShuffleCB.Name = "TimesToShuffleCB";
            this.TimesToShuffleCB.Size = new System.Drawing.Size(297, 22);
            this.TimesToShuffleCB.TabIndex = 10;
            this.TimesToShuffleCB.Visible = false;
            // 
            // EfficiencyTB
            // 
            this.EfficiencyTB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EfficiencyTB.Location = new System.Drawing.Point(487, 327);
            this.EfficiencyTB.Name = "EfficiencyTB";
            this.EfficiencyTB.Size = new System.Drawing.Size(297, 20);
            this.EfficiencyTB.TabIndex = 9;
            // 
            // OptimiseB
            // 
            this.OptimiseB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptimiseB.ForeColor = System.Drawing.Color.LightBlue;
            this.OptimiseB.Location = new System.Drawing.Point(8, 404);
            this.OptimiseB.Name = "OptimiseB";
            this.OptimiseB.Size = new System.Drawing.Size(152, 22);
            this.OptimiseB.TabIndex = 7;
            this.OptimiseB.Text = "Optimise";
            this.OptimiseB.UseVisualStyleBackColor = true;
            this.OptimiseB.Click += new System.EventHandler(this.OptimiseB_Click);
            // 
            // ProcessListB
            // 
            this.ProcessListB.Location = new System.Drawing.Point(165, 319);
            this.ProcessListB.Name = "ProcessListB";
            this.ProcessListB.Size = new System.Drawing.Size(152, 22);
            this.ProcessListB.TabIndex = 6;
            this.ProcessListB.Text = "Process List";
            this.ProcessListB.UseVisualStyleBackColor = true;
            this.ProcessListB.Visible = false;
            // 
            // ShuffleB
            // 
            this.ShuffleB.Location = new System.Drawing.Point(7, 319);
            this.ShuffleB.Name = "ShuffleB";
            this.ShuffleB.Size = new System.Drawing.Size(152, 22);
            this.ShuffleB.TabIndex = 5;
            this.ShuffleB.Text = "Shuffle";
            this.ShuffleB.UseVisualStyleBackColor = true;
            this.ShuffleB.Visible = false;
            // 
            // ProcessFilesB
            // 
            this.ProcessFilesB.Location = new System.Drawing.Point(165, 291);
            this.ProcessFilesB.Name = "ProcessFilesB";
            this.ProcessFilesB.Size = new System.Drawing.Size(152, 22);
            this.ProcessFilesB.TabIndex = 4;
            this.ProcessFilesB.Text = "Process Files";
            this.ProcessFilesB.UseVisualStyleBackColor = true;
            this.ProcessFilesB.Visible = false;
            // 
            // TagsB
            // 
            this.TagsB.Location = new System.Drawing.Point(7, 291);
            this.TagsB.Name = "TagsB";
            this.TagsB.Size = new System.Drawing.Size(152, 22);
            this.TagsB.TabIndex = 3;
            this.TagsB.Text = "Tags";
            this.TagsB.UseVisualStyleBackColor = true;
            this.TagsB.Visible = false;
            this.TagsB.Click += new System.EventHandler(this.TagsB_Click);
            // 
            // FileInfoGB
            // 
            this.FileInfoGB.BackColor = System.Drawing.Color.SteelBlue;
            this.FileInfoGB.Controls.Add(this.FileStatsLV);
            this.FileInfoGB.Controls.Add(this.FileInfoLV);
            this.FileInfoGB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileInfoGB.ForeColor = System.Drawing.Color.LightBlue;
            this.FileInfoGB.Location = new System.Drawing.Point(8, 6);
            this.FileInfoGB.Name = "FileInfoGB";
            this.FileInfoGB.Size = new System.Drawing.Size(784, 280);
            this.FileInfoGB.TabIndex = 2;
            this.FileInfoGB.TabStop = false;
            this.FileInfoGB.Text = "File Information and Stats";
            // 
            // FileStatsLV
            // 
            this.FileStatsLV.BackColor = System.Drawing.Color.LightBlue;
            this.FileStatsLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Stats,
            this.Value});
            this.FileStatsLV.ForeColor = System.Drawing.Color.SteelBlue;
            this.FileStatsLV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.FileStatsLV.Location = new System.Drawing.Point(477, 13);
            this.FileStatsLV.Name = "FileStatsLV";
            this.FileStatsLV.Size = new System.Drawing.Size(302, 260);
            this.FileStatsLV.TabIndex = 1;
            this.FileStatsLV.UseCompatibleStateImageBehavior = false;
            this.FileStatsLV.View = System.Windows.Forms.View.Details;
            // 
            // Stats
            // 
            this.Stats.Text = "";
            this.Stats.Width = 169;
            // 
            // Value
            // 
            this.Value.Text = "";
            this.Value.Width = 129;
            // 
            // FileInfoLV
            // 
            this.FileInfoLV.AllowColumnReorder = true;
            this.FileInfoLV.AllowDrop = true;
            this.FileInfoLV.AutoArrange = false;
            this.FileInfoLV.BackColor = System.Drawing.Color.LightBlue;
            this.FileInfoLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FileNameCol,
            this.FileSizeCol,
            this.FileExtCol,
            this.FilePathCol,
            this.TagsCol});
            this.FileInfoLV.ForeColor = System.Drawing.Color.SteelBlue;
            this.FileInfoLV.FullRowSelect = true;
            this.FileInfoLV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.FileInfoLV.Location = new System.Drawing.Point(7, 13);
            this.FileInfoLV.Name = "FileInfoLV";
            this.FileInfoLV.Size = new System.Drawing.Size(465, 260);
            this.FileInfoLV.SmallImageList = this.ImageList;
            this.FileInfoLV.TabIndex = 0;
            this.FileInfoLV.UseCompatibleStateImageBehavior = false;
            this.FileInfoLV.View = System.Windows.Forms.View.Details;
            // 
            // FileNameCol
            // 
            this.FileNameCol.Text = "File Name";
            this.FileNameCol.Width = 148;
            // 
            // FileSizeCol
            // 
            this.FileSizeCol.Text = "File Size";
            this.FileSizeCol.Width = 95;
            // 
            // FileExtCol
            // 
            this.FileExtCol.Text = "File Extension";
            this.FileExtCol.Width = 92;
            // 
            // FilePathCol
            // 
            this.FilePathCol.Text = "File Path";
            this.FilePathCol.Width = 194;
            // 
            // TagsCol
            // 
            this.TagsCol.Text = "Tags";
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "folder.bmp");
            // 
            // OptimiseTab
            // 
            this.OptimiseTab.BackColor = System.Drawing.Color.SteelBlue;
            this.OptimiseTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OptimiseTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OptimiseTab.Controls.Add(this.OptimisationGB);
            this.OptimiseTab.Location = new System.Drawing.Point(4, 24);
            this.OptimiseTab.Name = "OptimiseTab";
            this.OptimiseTab.Padding = new System.Windows.Forms.Padding(3);
            this.OptimiseTab.Size = new System.Drawing.Size(797, 434);
            this.OptimiseTab.TabIndex = 1;
            this.OptimiseTab.Text = "Optimise";
            this.OptimiseTab.UseVisualStyleBackColor = true;
            // 
            // OptimisationGB
            // 
            this.OptimisationGB.Controls.Add(this.FileUsedLV);
            this.OptimisationGB.Controls.Add(this.FileNotUsedLV);
            this.OptimisationGB.Controls.Add(this.CancelOptB);
            this.OptimisationGB.Controls.Add(this.ShowComboB);
            this.OptimisationGB.Controls.Add(this.OptTimeL);
            this.OptimisationGB.Controls.Add(this.OptTimeTB);
            this.OptimisationGB.Controls.Add(this.PartialProgressL);
            this.OptimisationGB.Controls.Add(this.PartialProgressPB);
            this.OptimisationGB.Controls.Add(this.TotalProgresL);
            this.OptimisationGB.Controls.Add(this.TotalProgressPB);
            this.OptimisationGB.Controls.Add(this.OptimisationLV);
            this.OptimisationGB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptimisationGB.ForeColor = System.Drawing.Color.LightBlue;
            this.OptimisationGB.Location = new System.Drawing.Point(8, 7);
            this.OptimisationGB.Name = "OptimisationGB";
            this.OptimisationGB.Size = new System.Drawing.Size(776, 417);
            this.OptimisationGB.TabIndex = 0;
            this.OptimisationGB.TabStop = false;
            this.OptimisationGB.Text = "Optimisation";
            // 
            // ShowComboB
            // 
            this.ShowComboB.Location = new System.Drawing.Point(392, 89);
            this.ShowComboB.Name = "ShowComboB";
            this.ShowComboB.Size = new System.Drawing.Size(191, 21);
            this.ShowComboB.TabIndex = 7;
            this.ShowComboB.Text = "Show Current Combos";
            this.ShowComboB.UseVisualStyleBackColor = true;
            this.ShowComboB.Click += new System.EventHandler(this.ShowComboB_Click);
            // 
            // OptTimeL
            // 
            this.OptTimeL.AutoSize = true;
            this.OptTimeL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptTimeL.Location = new System.Drawing.Point(389, 44);
            this.OptTimeL.Name = "OptTimeL";
            this.OptTimeL.Size = new System.Drawing.Size(113, 15);
            this.OptTimeL.TabIndex = 6;
            this.OptTimeL.Text = "Optimisation Time:";
            this.OptTimeL.Click += new System.EventHandler(this.OptTimeL_Click);
            // 
            // OptTimeTB
            // 
            this.OptTimeTB.BackColor = System.Drawing.SystemColors.MenuText;
            this.OptTimeTB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptTimeTB.ForeColor = System.Drawing.Color.Lime;
            this.OptTimeTB.Location = new System.Drawing.Point(392, 62);
            this.OptTimeTB.Name = "OptTimeTB";
            this.OptTimeTB.Size = new System.Drawing.Size(191, 21);
            this.OptTimeTB.TabIndex = 5;
            // 
            // PartialProgressL
            // 
            this.PartialProgressL.AutoSize = true;
            this.PartialProgressL.Location = new System.Drawing.Point(3, 322);
            this.PartialProgressL.Name = "PartialProgressL";
            this.PartialProgressL.Size = new System.Drawing.Size(96, 14);
            this.PartialProgressL.TabIndex = 4;
            this.PartialProgressL.Text = "Partial Progress";
            // 
            // PartialProgressPB
            // 
            this.PartialProgressPB.ForeColor = System.Drawing.Color.Lime;
            this.PartialProgressPB.Location = new System.Drawing.Point(6, 338);
            this.PartialProgressPB.Name = "PartialProgressPB";
            this.PartialProgressPB.Size = new System.Drawing.Size(764, 26);
            this.PartialProgressPB.TabIndex = 3;
            // 
            // TotalProgresL
            // 
            this.TotalProgresL.AutoSize = true;
            this.TotalProgresL.Location = new System.Drawing.Point(6, 367);
            this.TotalProgresL.Name = "TotalProgresL";
            this.TotalProgresL.Size = new System.Drawing.Size(89, 14);
            this.TotalProgresL.TabIndex = 2;
            this.TotalProgresL.Text = "Total Progress";
            // 
            // TotalProgressPB
            // 
            this.TotalProgressPB.ForeColor = System.Drawing.Color.Goldenrod;
            this.TotalProgressPB.Location = new System.Drawing.Point(6, 383);
            this.TotalProgressPB.Name = "TotalProgressPB";
            this.TotalProgressPB.Size = new System.Drawing.Size(764, 26);
            this.TotalProgressPB.TabIndex = 1;
            // 
            // OptimisationLV
            // 
            this.OptimisationLV.BackColor = System.Drawing.Color.LightBlue;
            this.OptimisationLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.OptimisationCol,
            this.ValCol});
            this.OptimisationLV.ForeColor = System.Drawing.Color.SteelBlue;
            this.OptimisationLV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.OptimisationLV.Location = new System.Drawing.Point(9, 17);
            this.OptimisationLV.Name = "OptimisationLV";
            this.OptimisationLV.Size = new System.Drawing.Size(374, 129);
            this.OptimisationLV.TabIndex = 0;
            this.OptimisationLV.UseCompatibleStateImageBehavior = false;
            this.OptimisationLV.View = System.Windows.Forms.View.Details;
            // 
            // OptimisationCol
            // 
            this.OptimisationCol.Text = "Optimisation Progress";
            this.OptimisationCol.Width = 153;
            // 
            // ValCol
            // 
            this.ValCol.Text = "";
            this.ValCol.Width = 211;
            // 
            // FinalResultsTab
            // 
            this.FinalResultsTab.BackColor = System.Drawing.Color.SteelBlue;
            this.FinalResultsTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FinalResultsTab.Controls.Add(this.TasksGB);
            this.FinalResultsTab.Controls.Add(this.ResultsFileInfoGB);
            this.FinalResultsTab.ForeColor = System.Drawing.Color.LightBlue;
            this.FinalResultsTab.Location = new System.Drawing.Point(4, 24);
            this.FinalResultsTab.Name = "FinalResultsTab";
            this.FinalResultsTab.Size = new System.Drawing.Size(797, 434);
            this.FinalResultsTab.TabIndex = 2;
            this.FinalResultsTab.Text = "Final Results";
            // 
            // TasksGB
            // 
            this.TasksGB.Controls.Add(this.LoadComboB);
            this.TasksGB.Controls.Add(this.DeleteFilesCB);
            this.TasksGB.Controls.Add(this.DeleteFilesB);
            this.TasksGB.Controls.Add(this.SaveComboB);
            this.TasksGB.Controls.Add(this.CopyComboB);
            this.TasksGB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TasksGB.Location = new System.Drawing.Point(99, 308);
            this.TasksGB.Name = "TasksGB";
            this.TasksGB.Size = new System.Drawing.Size(283, 104);
            this.TasksGB.TabIndex = 6;
            this.TasksGB.TabStop = false;
            this.TasksGB.Text = "Tasks";
            // 
            // LoadComboB
            // 
            this.LoadComboB.BackColor = System.Drawing.Color.SteelBlue;
            this.LoadComboB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoadComboB.ForeColor = System.Drawing.Color.LightBlue;
            this.LoadComboB.Location = new System.Drawing.Point(166, 77);
            this.LoadComboB.Name = "LoadComboB";
            this.LoadComboB.Size = new System.Drawing.Size(106, 22);
            this.LoadComboB.TabIndex = 19;
            this.LoadComboB.Text = "Load";
            this.LoadComboB.UseVisualStyleBackColor = false;
            this.LoadComboB.Click += new System.EventHandler(this.LoadComboB_Click);
            // 
            // DeleteFilesCB
            // 
            this.DeleteFilesCB.AutoSize = true;
            this.DeleteFilesCB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteFilesCB.Location = new System.Drawing.Point(170, 52);
            this.DeleteFilesCB.Name = "DeleteFilesCB";
            this.DeleteFilesCB.Size = new System.Drawing.Size(90, 18);
            this.DeleteFilesCB.TabIndex = 5;
            this.DeleteFilesCB.Text = "Delete Files";
            this.DeleteFilesCB.UseVisualStyleBackColor = true;
            // 
            // DeleteFilesB
            // 
            this.DeleteFilesB.BackColor = System.Drawing.Color.SteelBlue;
            this.DeleteFilesB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteFilesB.ForeColor = System.Drawing.Color.LightBlue;
            this.DeleteFilesB.Location = new System.Drawing.Point(166, 19);
            this.DeleteFilesB.Name = "DeleteFilesB";
            this.DeleteFilesB.Size = new System.Drawing.Size(106, 24);
            this.DeleteFilesB.TabIndex = 3;
            this.DeleteFilesB.Text = "Delete";
            this.DeleteFilesB.UseVisualStyleBackColor = false;
            this.DeleteFilesB.Click += new System.EventHandler(this.DeleteFilesB_Click);
            // 
            // SaveComboB
            // 
            this.SaveComboB.BackColor = System.Drawing.Color.SteelBlue;
            this.SaveComboB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveComboB.ForeColor = System.Drawing.Color.LightBlue;
            this.SaveComboB.Location = new System.Drawing.Point(7, 77);
            this.SaveComboB.Name = "SaveComboB";
            this.SaveComboB.Size = new System.Drawing.Size(105, 22);
            this.SaveComboB.TabIndex = 2;
            this.SaveComboB.Text = "Save";
            this.SaveComboB.UseVisualStyleBackColor = false;
            this.SaveComboB.Click += new System.EventHandler(this.SaveComboB_Click);
            // 
            // CopyComboB
            // 
            this.CopyComboB.BackColor = System.Drawing.Color.SteelBlue;
            this.CopyComboB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CopyComboB.ForeColor = System.Drawing.Color.LightBlue;
            this.CopyComboB.Location = new System.Drawing.Point(7, 19);
            this.CopyComboB.Name = "CopyComboB";
            this.CopyComboB.Size = new System.Drawing.Size(105, 24);
            this.CopyComboB.TabIndex = 1;
            this.CopyComboB.Text = "Copy Combination";
            this.CopyComboB.UseVisualStyleBackColor = false;
            this.CopyComboB.Click += new System.EventHandler(this.CopyComboB_Click);
            // 
            // ResultsFileInfoGB
            // 
            this.ResultsFileInfoGB.BackColor = System.Drawing.Color.SteelBlue;
            this.ResultsFileInfoGB.Controls.Add(this.InfoTV);
            this.ResultsFileInfoGB.Controls.Add(this.ResultsFileStatsLV);
            this.ResultsFileInfoGB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResultsFileInfoGB.ForeColor = System.Drawing.Color.LightBlue;
            this.ResultsFileInfoGB.Location = new System.Drawing.Point(8, 7);
            this.ResultsFileInfoGB.Name = "ResultsFileInfoGB";
            this.ResultsFileInfoGB.Size = new System.Drawing.Size(782, 295);
            this.ResultsFileInfoGB.TabIndex = 0;
            this.ResultsFileInfoGB.TabStop = false;
            this.ResultsFileInfoGB.Text = "File Info";
            // 
            // InfoTV
            // 
            this.InfoTV.BackColor = System.Drawing.Color.LightBlue;
            this.InfoTV.ForeColor = System.Drawing.Color.SteelBlue;
            this.InfoTV.Location = new System.Drawing.Point(6, 19);
            this.InfoTV.Name = "InfoTV";
            this.InfoTV.Size = new System.Drawing.Size(474, 264);
            this.InfoTV.TabIndex = 1;
            // 
            // ResultsFileStatsLV
            // 
            this.ResultsFileStatsLV.BackColor = System.Drawing.Color.LightBlue;
            this.ResultsFileStatsLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ResultsFileInfoCol,
            this.ResultsFileInfoCol2});
            this.ResultsFileStatsLV.ForeColor = System.Drawing.Color.SteelBlue;
            this.ResultsFileStatsLV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ResultsFileStatsLV.Location = new System.Drawing.Point(489, 19);
            this.ResultsFileStatsLV.Name = "ResultsFileStatsLV";
            this.ResultsFileStatsLV.Size = new System.Drawing.Size(285, 264);
            this.ResultsFileStatsLV.TabIndex = 0;
            this.ResultsFileStatsLV.UseCompatibleStateImageBehavior = false;
            this.ResultsFileStatsLV.View = System.Windows.Forms.View.Details;
            // 
            // ResultsFileInfoCol
            // 
            this.ResultsFileInfoCol.Text = "";
            this.ResultsFileInfoCol.Width = 171;
            // 
            // ResultsFileInfoCol2
            // 
            this.ResultsFileInfoCol2.Text = "";
            this.ResultsFileInfoCol2.Width = 106;
            // 
            // TestingTab
            // 
            this.TestingTab.BackColor = System.Drawing.Color.SteelBlue;
            this.TestingTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TestingTab.Controls.Add(this.TestDelB);
            this.TestingTab.Controls.Add(this.TestAddB);
            this.TestingTab.Controls.Add(this.TestFileAttGB);
            this.TestingTab.Controls.Add(this.FileTestGB);
            this.TestingTab.Location = new System.Drawing.Point(4, 24);
            this.TestingTab.Name = "TestingTab";
            this.TestingTab.Size = new System.Drawing.Size(797, 434);
            this.TestingTab.TabIndex = 3;
            this.TestingTab.Text = "Testing";
            // 
            // TestFileAttGB
            // 
            this.TestFileAttGB.Controls.Add(this.ObjSizeL);
            this.TestFileAttGB.Controls.Add(this.ObjTypeL);
            this.TestFileAttGB.Controls.Add(this.ObjNameL);
            this.TestFileAttGB.Controls.Add(this.ObjSizeTB);
            this.TestFileAttGB.Controls.Add(this.ObjTypeTB);
            this.TestFileAttGB.Controls.Add(this.ObjNameTB);
            this.TestFileAttGB.ForeColor = System.Drawing.Color.LightBlue;
            this.TestFileAttGB.Location = new System.Drawing.Point(98, 235);
            this.TestFileAttGB.Name = "TestFileAttGB";
            this.TestFileAttGB.Size = new System.Drawing.Size(306, 96);
            this.TestFileAttGB.TabIndex = 8;
            this.TestFileAttGB.TabStop = false;
            this.TestFileAttGB.Text = "Attributes";
            // 
            // ObjSizeL
            // 
            this.ObjSizeL.AutoSize = true;
            this.ObjSizeL.Location = new System.Drawing.Point(2, 69);
            this.ObjSizeL.Name = "ObjSizeL";
            this.ObjSizeL.Size = new System.Drawing.Size(77, 15);
            this.ObjSizeL.TabIndex = 6;
            this.ObjSizeL.Text = "Size (Bytes):";
            // 
            // ObjTypeL
            // 
            this.ObjTypeL.AutoSize = true;
            this.ObjTypeL.Location = new System.Drawing.Point(2, 43);
            this.ObjTypeL.Name = "ObjTypeL";
            this.ObjTypeL.Size = new System.Drawing.Size(37, 15);
            this.ObjTypeL.TabIndex = 5;
            this.ObjTypeL.Text = "Type:";
            this.ObjTypeL.Visible = false;
            // 
            // ObjNameL
            // 
            this.ObjNameL.AutoSize = true;
            this.ObjNameL.Location = new System.Drawing.Point(2, 16);
            this.ObjNameL.Name = "ObjNameL";
            this.ObjNameL.Size = new System.Drawing.Size(43, 15);
            this.ObjNameL.TabIndex = 4;
            this.ObjNameL.Text = "Name:";
            // 
            // ObjSizeTB
            // 
            this.ObjSizeTB.Location = new System.Drawing.Point(116, 66);
            this.ObjSizeTB.Name = "ObjSizeTB";
            this.ObjSizeTB.Size = new System.Drawing.Size(181, 21);
            this.ObjSizeTB.TabIndex = 3;
            this.ObjSizeTB.TextChanged += new System.EventHandler(this.ObjSizeTB_TextChanged);
            // 
            // ObjTypeTB
            // 
            this.ObjTypeTB.Location = new System.Drawing.Point(117, 40);
            this.ObjTypeTB.Name = "ObjTypeTB";
            this.ObjTypeTB.Size = new System.Drawing.Size(180, 21);
            this.ObjTypeTB.TabIndex = 2;
            this.ObjTypeTB.Visible = false;
            // 
            // ObjNameTB
            // 
            this.ObjNameTB.Location = new System.Drawing.Point(117, 13);
            this.ObjNameTB.Name = "ObjNameTB";
            this.ObjNameTB.Size = new System.Drawing.Size(181, 21);
            this.ObjNameTB.TabIndex = 1;
            // 
            // FileTestGB
            // 
            this.FileTestGB.Controls.Add(this.ObjectAdderLV);
            this.FileTestGB.ForeColor = System.Drawing.Color.LightBlue;
            this.FileTestGB.Location = new System.Drawing.Point(98, 51);
            this.FileTestGB.Name = "FileTestGB";
            this.FileTestGB.Size = new System.Drawing.Size(541, 178);
            this.FileTestGB.TabIndex = 7;
            this.FileTestGB.TabStop = false;
            this.FileTestGB.Text = "Added Test Files";
            // 
            // ObjectAdderLV
            // 
            this.ObjectAdderLV.BackColor = System.Drawing.Color.LightBlue;
            this.ObjectAdderLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ObjNameCol,
            this.ObjSizeCol,
            this.ObjIDCol,
            this.ObjPathCol});
            this.ObjectAdderLV.ForeColor = System.Drawing.Color.SteelBlue;
            this.ObjectAdderLV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ObjectAdderLV.Location = new System.Drawing.Point(6, 18);
            this.ObjectAdderLV.Name = "ObjectAdderLV";
            this.ObjectAdderLV.Size = new System.Drawing.Size(529, 154);
            this.ObjectAdderLV.TabIndex = 0;
            this.ObjectAdderLV.UseCompatibleStateImageBehavior = false;
            this.ObjectAdderLV.View = System.Windows.Forms.View.Details;
            // 
            // ObjNameCol
            // 
            this.ObjNameCol.Text = "Name";
            this.ObjNameCol.Width = 130;
            // 
            // ObjSizeCol
            // 
            this.ObjSizeCol.Text = "Size";
            this.ObjSizeCol.Width = 118;
            // 
            // OptimWorker
            // 
            this.OptimWorker.WorkerSupportsCancellation = true;
            this.OptimWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OptimWorker_DoWork);
            this.OptimWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OptimWorker_RunWorkerCompleted);
            // 
            // TimeKeep
            // 
            this.TimeKeep.Enabled = true;
            this.TimeKeep.Interval = 1000;
            this.TimeKeep.Tick += new System.EventHandler(this.TimeKeep_Tick);
            // 
            // SaveCombo
            // 
            this.SaveCombo.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveCombo_FileOK);
            // 
            // LoadCombo
            // 
            this.LoadCombo.FileOk += new System.ComponentModel.CancelEventHandler(this.LoadCombo_FileOk);
            // 
            // TestAddB
            // 
            this.TestAddB.Location = new System.Drawing.Point(422, 307);
            this.TestAddB.Name = "TestAddB";
            this.TestAddB.Size = new System.Drawing.Size(87, 23);
            this.TestAddB.TabIndex = 9;
            this.TestAddB.Text = "Add";
            this.TestAddB.UseVisualStyleBackColor = true;
            this.TestAddB.Click += new System.EventHandler(this.TestAddB_Click);
            // 
            // TestDelB
            // 
            this.TestDelB.Location = new System.Drawing.Point(515, 307);
            this.TestDelB.Name = "TestDelB";
            this.TestDelB.Size = new System.Drawing.Size(88, 24);
            this.TestDelB.TabIndex = 10;
            this.TestDelB.Text = "Remove";
            this.TestDelB.UseVisualStyleBackColor = true;
            this.TestDelB.Click += new System.EventHandler(this.TestDelB_Click);
            // 
            // ObjIDCol
            // 
            this.ObjIDCol.Text = "FileID";
            // 
            // ObjPathCol
            // 
            this.ObjPathCol.Text = "Path";
            this.ObjPathCol.Width = 214;
            // 
            // OtherImages
            // 
            this.OtherImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("OtherImages.ImageStream")));
            this.OtherImages.TransparentColor = System.Drawing.Color.Transparent;
            this.OtherImages.Images.SetKeyName(0, "test.bmp");
            // 
            // CancelOptB
            // 
            this.CancelOptB.Enabled = false;
            this.CancelOptB.Location = new System.Drawing.Point(392, 125);
            this.CancelOptB.Name = "CancelOptB";
            this.CancelOptB.Size = new System.Drawing.Size(191, 21);
            this.CancelOptB.TabIndex = 8;
            this.CancelOptB.Text = "Cancel Optimisation";
            this.CancelOptB.UseVisualStyleBackColor = true;
            this.CancelOptB.Click += new System.EventHandler(this.CancelOptB_Click);
            // 
            // FileNotUsedLV
            // 
            this.FileNotUsedLV.BackColor = System.Drawing.Color.LightBlue;
            this.FileNotUsedLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.UnUsedFilesCol});
            this.FileNotUsedLV.ForeColor = System.Drawing.Color.SteelBlue;
            this.FileNotUsedLV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.FileNotUsedLV.Location = new System.Drawing.Point(6, 170);
            this.FileNotUsedLV.Name = "FileNotUsedLV";
            this.FileNotUsedLV.Size = new System.Drawing.Size(377, 152);
            this.FileNotUsedLV.TabIndex = 9;
            this.FileNotUsedLV.UseCompatibleStateImageBehavior = false;
            this.FileNotUsedLV.View = System.Windows.Forms.View.Details;
            // 
            // UnUsedFilesCol
            // 
            this.UnUsedFilesCol.Text = "Unused Files";
            this.UnUsedFilesCol.Width = 373;
            // 
            // FileUsedLV
            // 
            this.FileUsedLV.BackColor = System.Drawing.Color.LightBlue;
            this.FileUsedLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.UsedCol});
            this.FileUsedLV.ForeColor = System.Drawing.Color.SteelBlue;
            this.FileUsedLV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.FileUsedLV.Location = new System.Drawing.Point(392, 170);
            this.FileUsedLV.Name = "FileUsedLV";
            this.FileUsedLV.Size = new System.Drawing.Size(378, 152);
            this.FileUsedLV.TabIndex = 10;
            this.FileUsedLV.UseCompatibleStateImageBehavior = false;
            this.FileUsedLV.View = System.Windows.Forms.View.Details;
            // 
            // UsedCol
            // 
            this.UsedCol.Text = "Used Files";
            this.UsedCol.Width = 373;
            // 
            // DVDOptimise
            // 
            this.AcceptButton = this.OptimiseB;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(800, 462);
            this.Controls.Add(this.OptimiseTabs);
            this.ForeColor = System.Drawing.Color.LightBlue;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DVDOptimise";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Disk Optimise";
            this.Load += new System.EventHandler(this.DVDOptimise_Load);
            this.OptimiseTabs.ResumeLayout(false);
            this.SelectFilesTab.ResumeLayout(false);
            this.SelectFilesTab.PerformLayout();
            this.FileInfoGB.ResumeLayout(false);
            this.OptimiseTab.ResumeLayout(false);
            this.OptimisationGB.ResumeLayout(false);
            this.OptimisationGB.PerformLayout();
            this.FinalResultsTab.ResumeLayout(false);
            this.TasksGB.ResumeLayout(false);
            this.TasksGB.PerformLayout();
            this.ResultsFileInfoGB.ResumeLayout(false);
            this.TestingTab.ResumeLayout(false);
            this.TestFileAttGB.ResumeLayout(false);
            this.TestFileAttGB.PerformLayout();
            this.FileTestGB.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void TagsB_Click(object sender, System.EventArgs e)
        {
        }

        private void FileInfoLV_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only file-drop data is accepted, and only as a copy; any other dragged data gets no
            // effect, so DragDrop is not raised for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;

            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void FileInfoLV_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            FileAddPB.Value = 0;
            // One progress step per dropped path, whether it is a file or a folder.
            FileAddPB.Maximum = ((string[])e.Data.GetData(DataFormats.FileDrop)).Length;

            for (int i = 0; i < ((string[])e.Data.GetData(DataFormats.FileDrop)).Length; ++i)
            {
                ListViewItem Lvitem = new ListViewItem();
                string s = ((string[])e.Data.GetData(DataFormats.FileDrop))[i];
                FileData FData = new FileData();
                long size;

                // Any path that is not an existing file is taken as a folder, and its size is the
                // recursive sum from DirectorySize.
                if (!File.Exists(s))
                {
                    // The ID is pre-incremented, so with FileIDCount at 4 the new entry gets 5 and
                    // the counter is left at 5.
                    FData.FileID = ++FileStore.FileIDCount;
                    // A trailing separator marks folders in the name column; LoadCombo_FileOk
                    // builds folder names the same way.
                    FData.FileName = Path.GetFileName(s) + Path.DirectorySeparatorChar;
                    FData.FileSize = DirectorySize(s);
                    FData.FilePath = s;
                    FData.FileExt = "";
                    FData.IsDirectory = true;
                    // Folders use image 0 of ImageList (folder.bmp) instead of an icon of their
                    // own.
                    FData.ImageInd = 0;
                    FData.Allocated = false;

                    FileStore.AryLstOfFileData.Add(FData);

                    Lvitem.Text = FData.FileName;

                    size = FData.FileSize;
                    // Floors to whole thousands of bytes: 2,500,999 becomes 2,500,000 and then
                    // 2500 KB.
                    size = (size - size % 1000) / 1000;

                    Lvitem.SubItems.Add(size.ToString() + " KB");
                    // Folders have no extension, so the extension column is left empty.
                    Lvitem.SubItems.Add("");
                    Lvitem.SubItems.Add(FData.FilePath);

                    Lvitem.ImageIndex = 0;

                    FileInfoLV.Items.Add(Lvitem);

                }
                else
                {
                    FData.FileID = ++FileStore.FileIDCount;
                    FData.FileName = Path.GetFileName(s);
                    FData.FileSize = new FileInfo(s).Length;
                    FData.FilePath = s;
                    FData.FileExt = Path.GetExtension(s);
                    FData.Allocated = false;
                    // The icon is appended after the row is added, so the current image count is
                    // the index that icon will take. With 3 images present, the entry and the row
                    // both use 3, and the new icon becomes image 3.
                    FData.ImageInd = FileInfoLV.SmallImageList.Images.Count;

                    FileStore.AryLstOfFileData.Add(FData);

                    FData.IsDirectory = false;
                    Lvitem.Text = FData.FileName;

                    size = FData.FileSize;
                    size = (size - size % 1000) / 1000;

                    Lvitem.SubItems.Add(size.ToString() + " KB");
                    Lvitem.SubItems.Add(FData.FileExt);
                    Lvitem.SubItems.Add(FData.FilePath);

                    Lvitem.ImageIndex = FileInfoLV.SmallImageList.Images.Count;
                    FileInfoLV.Items.Add(Lvitem);

                    // ExtractAssociatedIcon reads the file's shell icon, and it must be added only
                    // once per file to keep the index counting above in step.
                    FileInfoLV.SmallImageList.Images.Add(Icon.ExtractAssociatedIcon(FData.FilePath));


                }
                FileAddPB.Increment(1);
            }
            FileStore.CalculateTotalSize();

            // Refreshes the file count, total size and disc estimate in FileStatsLV.
            StatsCalculate(FileStore);

        }

        private void DVDOptimise_Load(object sender, System.EventArgs e)
        {
            // Drag handlers are attached here, and AllowDrop on FileInfoLV is already set in the
            // designer.
            FileInfoLV.DragEnter += new DragEventHandler(FileInfoLV_DragEnter);
            FileInfoLV.DragDrop += new DragEventHandler(FileInfoLV_DragDrop);

            // Raises DiscSizeCB_SelectedIndexChanged, which sets DiskSize and runs StatsCalculate.
            // EfficiencyTB is still empty at that point, so that first calculation falls back to
            // 95 %.
            DiscSizeCB.SelectedIndex = 0;
            EfficiencyTB.Text = "95";
            // The handler is attached after the default text is set, so writing "95" does not run
            // the range check or a second StatsCalculate.
            EfficiencyTB.TextChanged += new System.EventHandler(EfficiencyTB_TextChanged);
        }

        /// <summary>
        /// Returns the total bytes of all files under PathName, recursing into each subfolder. For
        /// example, two files of 100 and 200 bytes plus a subfolder holding 50 bytes give 350. An
        /// unreadable folder makes DirectoryInfo throw, and the exception goes to the caller.
        /// </summary>
        public Int64 DirectorySize(string PathName)
        {
            DirectoryInfo files = new DirectoryInfo(PathName);
            FileInfo[] fileArray = files.GetFiles();
            Int64 size = 0;
            for (int i = 0; i < files.GetDirectories().Length; i++)
            {
                size += DirectorySize(files.GetDirectories()[i].FullName);
            }
            for (int i = 0; i < files.GetFiles().Length; i++)
            {
                // fileArray was read once above, and its entries supply the lengths added here.
                size += fileArray[i].Length;
            }
            return size;
        }


        private void StatsCalculate(Files FileList)
        {
            // Rebuilds the panel from scratch with three rows in a fixed order: count, total size
            // and maximum disks.
            FileStatsLV.Items.Clear();
            ListViewItem Lvitem = new ListViewItem();
            
            int StatCounter = FileList.AryLstOfFileData.Count;
            Lvitem.Text = "File Count:";
            Lvitem.SubItems.Add(StatCounter.ToString());
            FileStatsLV.Items.Add(Lvitem);
           
            Lvitem = new ListViewItem();
            FileList.CalculateTotalSize();
            Int64 FileSize = FileList.TotalSize ;
            // Total is floored to KB, and a non-empty list under 1000 bytes shows 1 KB rather than
            // 0.
            FileSize = (FileSize - FileSize %1000)/1000;
            if ((FileSize == 0) && (FileList.AryLstOfFileData.Count > 0))
                FileSize = 1;
            String value = FileSize.ToString();
            Lvitem.Text = "Total Size:";
            Lvitem.SubItems.Add(value + "KB");
            FileStatsLV.Items.Add(Lvitem);

            Lvitem = new ListViewItem();
            FileSize = FileList.TotalSize;
            Int64 EfficiencyValue = 0;
            try
            {
                // A blank or non-numeric efficiency falls back to 95, as does a value below 1. No
                // upper bound is applied here; EfficiencyTB_TextChanged is where the 1–99 range is
                // warned about.
                EfficiencyValue = Int64.Parse(EfficiencyTB.Text);
            }
            catch
            {
                EfficiencyValue = 95;
            }
            if (EfficiencyValue < 1)
                EfficiencyValue = 95;

            // Usable bytes per disc at this efficiency: 4,699,999,000 × 95 / 100 = 4,464,999,050.
            Int64 DiscSize = DiskSize * EfficiencyValue / 100;
            // Floor division by the full disc size. For 10,000,000,000 bytes this gives 2, and the
            // usable size on the next line also gives 2 (3 × 4,464,999,050 is above the total).
            Int64 MaxDisk = (FileSize - FileSize % DiskSize)/DiskSize;
            Int64 MaxEffiDisk = (FileSize - FileSize % DiscSize) / DiscSize;
            Lvitem.Text = "Maximum Disks:";
            // The larger of the two counts is kept. It is stored both in FileStore.MaxDisks for
            // the optimisers and in MaximumDisks for the results panel.
            if (MaxDisk > MaxEffiDisk)
            {
                Lvitem.SubItems.Add(MaxDisk.ToString());
                FileStore.MaxDisks = int.Parse(MaxDisk.ToString());
                MaximumDisks = MaxDisk;
            }
            else
            {
                Lvitem.SubItems.Add(MaxEffiDisk.ToString());
                FileStore.MaxDisks = int.Parse(MaxEffiDisk.ToString());
                MaximumDisks = MaxEffiDisk;
            }

            FileStatsLV.Items.Add(Lvitem);
        }

        private void EfficiencyL_Click(object sender, System.EventArgs e)
        {
        }

        private void EfficiencyTB_TextChanged(object sender, System.EventArgs e)
        {
            int value = 0;
            try
            {
                value = int.Parse(EfficiencyTB.Text);
                // An out-of-range value is made to throw through a parse that cannot succeed, so
                // it ends in the same catch and message as non-numeric text.
                if ((value < 1) || (value > 99))
                    int.Parse("Force an exception");
                // Stats are refreshed only for a valid value; after an invalid entry the panel
                // keeps its last figures.
                StatsCalculate(FileStore);
            }
            catch
            {
                MessageBox.Show("Efficiency is a percentage and can only be an integer between 1 and 99.", "Numerical Error", MessageBoxButtons.OK);
            }


        }

        private void OptimiseB_Click(object sender, System.EventArgs e)
        {
            // Nothing else happens for an empty list: no worker, no tab change and no timer.
            if (FileStore.AryLstOfFileData.Count == 0)
                MessageBox.Show("No files have been added. Optimisation can not begin.", "Files Not Present", MessageBoxButtons.OK);

            else
            {
                CancelOptB.Enabled = true;
                if (ProcessingTypeCB.SelectedIndex >= 0)
                {
                    int Efficiency;
                    // This parse only rejects non-numbers. The range warning comes from the
                    // TextChanged handler.
                    if (!int.TryParse(EfficiencyTB.Text, out Efficiency))
                    {
                        MessageBox.Show("Efficiency is a percentage and can only be an integer between 1 and 99.", "Numerical Error", MessageBoxButtons.OK);
                        return;
                    }
                    // Least size a combination may have, in bytes. For a CD at 95 % this is
                    // 699,999,000 × 95 / 100 = 664,999,050.
                    MinSize = DiskSize * Efficiency / 100;
                    OptTime = DateTime.Now;
                    Timed = 0;
                    // Run before the searches so that MaximumDisks and FileStore.MaxDisks reflect
                    // the current list and settings.
                    StatsCalculate(FileStore);
                    ProcessingTypeCB.BackColor = Color.White;
                    // Stays disabled until results are shown, either below for the direct types or
                    // in OptimWorker_RunWorkerCompleted for the worker types, so a second run
                    // cannot start while the worker is busy.
                    OptimiseB.Enabled = false;
                    // IDs are reset after sorting, then a new Files built from FileStore feeds a
                    // fresh Combinations that replaces the previous results.
                    FileStore.SortFileData();
                    FileStore.ResetID();
                    Files finstore = new Files(FileStore);
                    CombinationStore = new Combinations(finstore, PartialProgressPB, TotalProgressPB);
                    // The file list is cleared while optimising; DisplayFiles fills it again once
                    // results are shown.
                    FileInfoLV.Items.Clear();
                    OptimiseTabs.SelectTab(OptimiseTab);
                    OptimisationLV.Items.Clear();
                    
                    TimeKeep.Start();

                    switch (ProcessingTypeCB.SelectedIndex)
                    {
                        // Types 0 and 1 run on OptimWorker, which reads the index as its argument.
                        case 0:
                            {
                                OptimWorker.RunWorkerAsync(0);
                                break;
                            }
                        case 1:
                            {
                                OptimWorker.RunWorkerAsync(1);
                                break;
                            }
                        // Types 2 and 3 call BinPacking directly on this thread, so the window
                        // waits until they return. Type 2 passes MinSize and type 3 does not.
                        case 2:
                            {
                                  CombinationStore.BinPacking(DiskSize, MinSize, OptimisationLV);
                                  break;
                            }
                        case 3:
                            {
                                CombinationStore.BinPacking(DiskSize, OptimisationLV);
                                break;
                            }
                    }         

                    // Only the direct types finish here; for the worker types the same four steps
                    // run in OptimWorker_RunWorkerCompleted.
                    if (ProcessingTypeCB.SelectedIndex > 1)
                    {
                        OptimiseTabs.SelectTab(FinalResultsTab);
                        DisplayCombinations(CombinationStore);
                        OptimiseB.Enabled = true;
                        DisplayFiles(FileStore);
                        TimeKeep.Stop();
                    }
                }
                else
                {
                    ProcessingTypeCB.BackColor = Color.Yellow;
                    MessageBox.Show("Please select a Processing Type.", "Processing Type Not Selected", MessageBoxButtons.OK);
                }
            }
        }

        private void DisplayCombinations(Combinations CombinationStore)
        {
            // The tree is rebuilt entirely, so node positions always match the current list order.
            InfoTV.Nodes.Clear();
            for (int i = 0; i < CombinationStore.AryLstofCombination.Count; ++i)
            {
                TreeNode ComNode = new TreeNode();
                ((Combination)CombinationStore.AryLstofCombination[i]).CalculateCombinationSize();
                Int64 size = ((Combination)CombinationStore.AryLstofCombination[i]).ComboFileSize;
                // Floors to whole MB, and the efficiency below is a floor percentage of DiskSize.
                // For example, 4,500,000,000 bytes gives 4500 MB and 450,000,000,000 /
                // 4,699,999,000 = 95 %.
                size = (size - size % 1000000) / 1000000;
                ComNode.Text = "Combination " + i +". Size: " + size + 
                    " MB Efficiency: " + ((((Combination)CombinationStore.AryLstofCombination[i]).ComboFileSize * 100) / DiskSize) + " %";
                // Both the combination node and each of its file nodes carry the combination's
                // index in Name. Copy and delete read that index, so selecting a file acts on its
                // whole combination.
                ComNode.Name = i.ToString();
                for (int j = 0; j < ((Combination)CombinationStore.AryLstofCombination[i]).AryLstComboOfData.Count; ++j)
                {
                    TreeNode FileNode = new TreeNode(((FileData)((Combination)CombinationStore.AryLstofCombination[i]).AryLstComboOfData[j]).FileName);
                    FileNode.Name = i.ToString();
                    ComNode.Nodes.Add(FileNode);
                }
                InfoTV.Nodes.Add(ComNode);
            }

            // Summary rows on the results tab are refreshed together with the tree.
            ComboStatsCalc(CombinationStore);
        }

        private void DisplayFiles(Files FileList)
        {
            FileInfoLV.Items.Clear();
            for (int i = 0; i < FileList.AryLstOfFileData.Count; ++i)
            {
                FileData FData = (FileData)FileList.AryLstOfFileData[i];
                ListViewItem Lvitem = new ListViewItem();
                Lvitem.Text = FData.FileName;
                Int64 size = FData.FileSize;
                size = (size - size % 1000) / 1000;

                Lvitem.SubItems.Add(size.ToString() + " KB");
                Lvitem.SubItems.Add(FData.FileExt);
                Lvitem.SubItems.Add(FData.FilePath);

                // Entries with image index -1 (test entries) get a new copy of the test image
                // appended on every redisplay. All other entries use the index stored when they
                // were dropped.
                if (FData.ImageInd != -1)
                {
                    Lvitem.ImageIndex = FData.ImageInd;
                }
                else
                {
                    ImageList.Images.Add(OtherImages.Images[0]);
                    Lvitem.ImageIndex = ImageList.Images.Count - 1;

                }
                FileInfoLV.Items.Add(Lvitem);
            }

            // Rows and stats are refreshed together, so callers do not need a separate
            // StatsCalculate.
            StatsCalculate(FileList);
        }

        private void ComboStatsCalc(Combinations CombinationList)
        {
            ResultsFileStatsLV.Items.Clear();
            ListViewItem Lvitem = new ListViewItem();

            Lvitem.Text = "Maximum Disks:";
            Lvitem.SubItems.Add(MaximumDisks.ToString());
            ResultsFileStatsLV.Items.Add(Lvitem);

            Lvitem = new ListViewItem();
            Lvitem.Text = "Combinations Displayed:";
            Lvitem.SubItems.Add(CombinationList.AryLstofCombination.Count.ToString());
            ResultsFileStatsLV.Items.Add(Lvitem);

            Lvitem = new ListViewItem();
            Lvitem.Text ="Total Efficiency:";
            // Totals the combinations into CombinationList.Size before it is read on the next
            // line.
            CombinationList.ComboSize();
            Int64 FileSize = CombinationList.Size;
            Int64 TotalEfficiency = 0;
            // When the stored total is zero or less, a fixed figure is shown instead of dividing
            // by it.
            if (FileStore.TotalSize <= 0)
                TotalEfficiency = 101;
            else
            {
                FileStore.CalculateTotalSize();
                // Share of all added bytes that ended up in combinations, floored: 9,000 of 10,000
                // gives 90 %.
                TotalEfficiency = (FileSize * 100) / FileStore.TotalSize;
            }
            Lvitem.SubItems.Add(TotalEfficiency.ToString() + " %");
            ResultsFileStatsLV.Items.Add(Lvitem);

            Lvitem = new ListViewItem();
            Lvitem.Text = "Optimisation Time:";
            TimeSpan TimeDifference = DateTime.Now.Subtract(OptTime);
            // Shown in the form hours, minutes, seconds and milliseconds. A span of 1 h 2 min
            // 3.045 s reads "1H2M3S45MS".
            Lvitem.SubItems.Add(TimeDifference.Hours.ToString() + "H" + TimeDifference.Minutes.ToString() +
                "M" + TimeDifference.Seconds.ToString() + "S" + TimeDifference.Milliseconds.ToString() + "MS");
            ResultsFileStatsLV.Items.Add(Lvitem);

            // The last three rows appear only for processing types 0 and 1, the two that run on
            // OptimWorker.
            if (ProcessingTypeCB.SelectedIndex < 2)
            {
                Lvitem = new ListViewItem();
                Lvitem.Text = "Total Combinations:";
                Lvitem.SubItems.Add(CombinationList.TotalCombo.ToString());
                ResultsFileStatsLV.Items.Add(Lvitem);

                Lvitem = new ListViewItem();
                Lvitem.Text = "Valid Combinations:";
                Lvitem.SubItems.Add(CombinationList.ValidCombo.ToString());
                ResultsFileStatsLV.Items.Add(Lvitem);

                Lvitem = new ListViewItem();
                Lvitem.Text = "Average Combo/s:";
                try
                {
                    // The rate is TotalCombo divided by elapsed seconds; if this step throws,
                    // "???" is shown instead.
                    Lvitem.SubItems.Add((CombinationList.TotalCombo / TimeDifference.TotalSeconds).ToString());
                }
                catch
                {
                    Lvitem.SubItems.Add("???");
                }
                ResultsFileStatsLV.Items.Add(Lvitem);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It takes the processing type as its argument and the least
        /// combination size from MinSize, and its changes to OptimisationLV and the used and
        /// unused lists go to the window's thread through Combinations.OnControlThread.
        /// </summary>
        private void OptimWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // ArrayList.Clone is shallow: adding or removing in FileStore's list does not change
            // the worker's list, but both lists hold the same FileData objects.
            ArrayList FileListClone = (ArrayList)FileStore.AryLstOfFileData.Clone();

            BackgroundWorker worker = sender as BackgroundWorker;

            if ((int)e.Argument == 0)
            {
                // The four rows are added in a fixed order, and the combination code updates them
                // by position.
                Combinations.OnControlThread(OptimisationLV, delegate
                {
                    OptimisationLV.Items.Add("Total Branches:");
                    OptimisationLV.Items.Add("Divided Branches:");
                    OptimisationLV.Items.Add("Small Branches:");
                    OptimisationLV.Items.Add("Valid Branches:");
                });
                // Exhaustive search first, then repeated combinations are filtered out of
                // CombinationStore.
                CombinationStore.CompleteComboCreate(FileListClone, DiskSize, MinSize, OptimisationLV, OptimWorker);
                CombinationStore.FilterRepeatedCombinations(OptimWorker, OptimisationLV);
            }
            else if ((int)e.Argument == 1)
            {
                Combinations.OnControlThread(OptimisationLV, delegate
                {
                    OptimisationLV.Items.Add("Total Branches:");
                    OptimisationLV.Items.Add("Divided Branches:");
                    OptimisationLV.Items.Add("Small Branches:");
                    OptimisationLV.Items.Add("Valid Combos:");
                });
                // Carries the used and unused list views into ComboCreate.
                PassClass passclass = new PassClass();
                passclass.UnUsedFiles = FileNotUsedLV;
                passclass.UsedFiles = FileUsedLV;

                // Every file starts in the unused list before ComboCreate runs.
                Combinations.OnControlThread(passclass.UnUsedFiles, delegate
                {
                    for (int i = 0; i < FileListClone.Count; ++i)
                    {
                        passclass.UnUsedFiles.Items.Add(((FileData)FileListClone[i]).FileName);
                    }
                });
               CombinationStore.ComboCreate(FileListClone, DiskSize, MinSize, OptimisationLV, OptimWorker,passclass);
            }
        }

        /// <summary>
        /// Runs when the worker finishes, whether it completed, was cancelled or failed, and
        /// restores the same state that the synchronous path sets up in OptimiseB_Click.
        /// </summary>
        private void OptimWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Timer stops first, so the elapsed time shown no longer advances once the worker has
            // ended.
            TimeKeep.Stop();
            // A failure inside the worker arrives here as e.Error. The results that exist so far
            // are still displayed afterwards.
            if (e.Error != null)
                MessageBox.Show("The optimisation stopped early: " + e.Error.Message, "Optimisation Error", MessageBoxButtons.OK);
            OptimiseTabs.SelectTab(FinalResultsTab);
            DisplayCombinations(CombinationStore);
            OptimiseB.Enabled = true;
            DisplayFiles(FileStore);
            
        }

        private void DeleteSelB_Click(object sender, System.EventArgs e)
        {
            DialogResult DResult = DialogResult.None;
            // With nothing selected and a non-empty list, the user is asked whether to clear
            // everything.
            if ((FileInfoLV.SelectedIndices.Count == 0) && (FileInfoLV.Items.Count != 0))
            {
                DResult = MessageBox.Show("Do you want to delete all displayed files from the list?", "Delete All Files",
                            MessageBoxButtons.YesNo);
                if (DResult == DialogResult.Yes)
                    for (int i = 0; i < FileInfoLV.Items.Count; ++i)
                    {
                        FileInfoLV.Items.RemoveAt(i);
                        // Removes the same position from FileStore, which relies on the rows and
                        // the stored entries being in the same order.
                        FileStore.AryLstOfFileData.RemoveAt(i);
                        i--;
                        }
            }
            else
            {
                if (FileInfoLV.SelectedItems.Count > 0)
                    for (int i = 0; i < FileInfoLV.Items.Count; ++i)
                    {
                        if (FileInfoLV.Items[i].Selected)
                        {
                            FileInfoLV.Items.RemoveAt(i);
                            FileStore.AryLstOfFileData.RemoveAt(i);
                            // Stepping back after a removal stops the row that moved into position
                            // i from being skipped.
                            i--;
                        }
                    }
            }

            StatsCalculate(FileStore);
        }

        private void DiscSizeCB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (DiscSizeCB.SelectedIndex)
            {
                case 0: {DiskSize = 4699999000 ;break;}
                case 1: {DiskSize = 699999000; break;}
                // Any other index, including -1 when nothing is selected, falls back to the DVD
                // size.
                default: {DiskSize = 4699999000; break;}
            }

            StatsCalculate(FileStore);
        }

        private void CopyComboB_Click(object sender, System.EventArgs e)
        {
            System.Collections.Specialized.StringCollection strColl = new System.Collections.Specialized.StringCollection();
            if (InfoTV.SelectedNode != null)
            {
               // Node Name holds the combination index set by DisplayCombinations.
               int index = int.Parse(InfoTV.SelectedNode.Name);

               try
                {
                    for (int i = 0; i < ((Combination)CombinationStore.AryLstofCombination[index]).AryLstComboOfData.Count; i++)
                    {
                        strColl.Add(((FileData)((Combination)CombinationStore.AryLstofCombination[index]).AryLstComboOfData[i]).FilePath);
                    }
                    // Sets the paths as a file-drop list, so they can be pasted as files; any
                    // failure, such as an index out of range, shows the error message.
                    Clipboard.SetFileDropList(strColl);
                    MessageBox.Show("Combination succesfully copied to the clipboard.", "Clipboard Copy", MessageBoxButtons.OK);
                }
                catch
                {
                    MessageBox.Show("An error occured while trying to copy the files to the clipboard.", "Copy Error", MessageBoxButtons.OK);
                }
            }
            else
            {
               MessageBox.Show("Please select a combination before trying to copy it.", "Combo Select", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Removes the selected combination from the results. When Delete Files is checked and
        /// confirmed, it first deletes each path from disk: folders are removed recursively, and a
        /// path that is no longer there is skipped.
        /// </summary>
        private void DeleteFilesB_Click(object sender, System.EventArgs e)
        {
           if (InfoTV.SelectedNode != null)
            {
                // Node Name is the combination index, so a file node picks its whole combination.
                int index = int.Parse(InfoTV.SelectedNode.Name);

                DialogResult DResult = DialogResult.None;

                if (DeleteFilesCB.Checked)
                {
                    DResult = MessageBox.Show("The selected files will be removed permanently. Are you sure you wish to continue?",
                        "Permanent Delete", MessageBoxButtons.YesNo);

                    if (DResult == DialogResult.Yes)
                    {
                        try
                        {
                            // Files and folders on disk are removed first. The combination is
                            // dropped from the results only if every deletion succeeds; an
                            // exception leaves it listed and shows the message.
                            for (int i = 0; i < ((Combination)CombinationStore.AryLstofCombination[index]).AryLstComboOfData.Count; i++)
                            {
                                string FName = ((FileData)((Combination)CombinationStore.AryLstofCombination[index]).AryLstComboOfData[i]).FilePath;

                                if (File.Exists(FName))
                                {
                                    FileInfo f = new FileInfo(FName);
                                    f.Delete();
                                }
                                else if (((FileData)((Combination)CombinationStore.AryLstofCombination[index]).AryLstComboOfData[i]).IsDirectory && Directory.Exists(FName))
                                {
                                    DirectoryInfo f = new DirectoryInfo(FName);
                                    f.Delete(true);
                                }
                            }
                            CombinationStore.AryLstofCombination.RemoveAt(index);
                        }
                        catch (Exception EX)
                        {
                            MessageBox.Show(" This is the delete file section. " +  EX.Message);
                        }
                    }
                }
                else
                {
                    // Without the checkbox, the combination is dropped from the results and
                    // nothing on disk is touched.
                    CombinationStore.AryLstofCombination.RemoveAt(index);
                }
                // The redisplay renumbers the remaining combinations, so node indexes stay valid
                // for the next action.
                DisplayCombinations(CombinationStore);
            }
        }

        private void OptTimeL_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// TimeKeep is enabled in the designer with a 1000 ms interval, so this runs every second.
        /// </summary>
        private void TimeKeep_Tick(object sender, System.EventArgs e)
        {
            // Hours is the hours component of the TimeSpan, from 0 to 23.
            TimeSpan TimeDifference = DateTime.Now.Subtract(OptTime);
            OptTimeTB.Text = TimeDifference.Hours.ToString() + "H" + TimeDifference.Minutes.ToString() +
                "M" + TimeDifference.Seconds.ToString() + "S";
        }

        private void ShowComboB_Click(object sender, System.EventArgs e)
        {
            // The tree is drawn from a new Combinations built from CombinationStore rather than
            // from the store itself, which the worker may still be changing.
            Combinations ComboClone = new Combinations(CombinationStore);
            DisplayCombinations(ComboClone);
            OptimiseTabs.SelectTab(FinalResultsTab);
        }

        private void SaveCombo_FileOK(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The target is removed first because AppendAllText adds to an existing file.
                // File.Delete does nothing for a path that does not exist.
                File.Delete(SaveCombo.FileName);
                
                for(int i=0;i < CombinationStore.AryLstofCombination.Count;++i)
                {
                    for (int j = 0; j < ((Combination)CombinationStore.AryLstofCombination[i]).AryLstComboOfData.Count; ++j)
                    {
                        // Every combination is saved, not just the selected one, as one path per
                        // line.
                        File.AppendAllText(SaveCombo.FileName, ((FileData)((Combination)CombinationStore.AryLstofCombination[i]).AryLstComboOfData[j]).FilePath + '\n');
                    }
                    // Separator line that closes a combination; LoadCombo_FileOk needs it to end
                    // each group.
                    File.AppendAllText(SaveCombo.FileName, "//_//" + '\n');
                }
                MessageBox.Show("Combination succsefully saved.", "Combination Saved");
            }
            catch
            {
                MessageBox.Show("The file could not be saved.", "Combination Not Saved");
            }
        }

        private void SaveComboB_Click(object sender, System.EventArgs e)
        {
            // The save dialog opens only when there are combinations shown in the tree.
            if (InfoTV.Nodes.Count > 0)
            {
                SaveCombo.InitialDirectory = Directory.GetCurrentDirectory();
                SaveCombo.Filter = "Text Files (*.txt)|*.txt";
                SaveCombo.AddExtension = true;
                SaveCombo.ShowDialog();

            }
        }

        private void LoadComboB_Click(object sender, System.EventArgs e)
        {
            LoadCombo.InitialDirectory = Directory.GetCurrentDirectory();
            LoadCombo.ShowDialog();
        }


        private void LoadCombo_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
               
                // A line that is an existing file or folder joins the current combination, and
                // "//_//" closes it. Lines after the last separator never form a combination.
                string[] lines = File.ReadAllLines(LoadCombo.FileName);
                bool FileMissing = false;
                Combination Com = new Combination();
                FileData FData = new FileData();

                // The loaded combinations replace the current ones. CombinationStore is created
                // with the window, so a file can be loaded before any optimisation has run.
                CombinationStore.AryLstofCombination.Clear();
                CombinationStore.AllocatedList = new Files();
                // IDs restart at 0 for each load, and both counters count separators seen.
                int id = 0,totalerror = 0,totalcombos = 0;
                if (lines.Length > 0)
                {
                    for (int i = 0; i < lines.Length; ++i)
                    {
                        if (File.Exists(lines[i]))
                        {

                            FData.Allocated = true;
                            FData.FileExt = Path.GetExtension(lines[i]);
                            FData.FileID = id; id++;
                            FData.FileName = Path.GetFileName(lines[i]);
                            FData.FilePath = lines[i];
                            FData.FileSize = new FileInfo(lines[i]).Length;
                            FData.IsDirectory = false;
                            CombinationStore.AllocatedList.AryLstOfFileData.Add(FData);
                            Com.AryLstComboOfData.Add(FData);
                            // A new FileData after each add keeps every loaded entry a separate
                            // object.
                            FData = new FileData();
                        }
                        else
                        {
                            if (Directory.Exists(lines[i]))
                            {
                                FData.Allocated = true;
                                FData.FileExt = Path.GetExtension(lines[i]);
                                FData.FileID = id; ++id;
                                // For a folder, the shown name is the folder's own name plus a
                                // separator, as in the drag-drop handler.
                                FData.FileName = Path.GetFileName(lines[i]) + Path.DirectorySeparatorChar;
                                FData.FilePath = lines[i];
                                FData.FileSize = DirectorySize(lines[i]);
                                FData.IsDirectory = true;
                                CombinationStore.AllocatedList.AryLstOfFileData.Add(FData);
                                Com.AryLstComboOfData.Add(FData);
                                FData = new FileData();
                            }
                            else
                            {
                                if (lines[i] == "//_//")
                                {
                                    // A combination with any missing path is discarded and counted
                                    // as an error. For example, "a.txt", "gone", "//_//", "b.txt",
                                    // "//_//" keeps only the b.txt combination and reports 1 of 2.
                                    if (FileMissing == false)
                                    {
                                        Com.CalculateCombinationSize();                                       
                                        CombinationStore.AryLstofCombination.Add(Com);
                                        Com = new Combination();
                                    }
                                    else
                                    {   FileMissing = false;
                                         ++totalerror;
                                    }
                                    ++totalcombos;
                                    Com = new Combination();
                                }
                                else
                                {
                                    // Any line that is neither an existing path nor the separator
                                    // marks the current combination as incomplete.
                                    FileMissing = true;
                                    //Error report on file not being present in the combination
                                }
                            }
                        }                   
                    }
                    if (totalerror > 0)
                    {
                        MessageBox.Show("An error occured with " + totalerror + " of the " + totalcombos + " combinations.", "Combo Load");
                        DisplayCombinations(CombinationStore);
                        ComboStatsCalc(CombinationStore);
                    }
                    else
                    {
                        DisplayCombinations(CombinationStore);
                        ComboStatsCalc(CombinationStore);
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show("The file could not be loaded.", "Combo Load");
                MessageBox.Show(ex.Message);
            }
        }

        private void ObjSizeTB_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                ObjSizeTB.BackColor = Color.White;
                // Parsing is used only as a check. An empty box also fails and shows the message
                // with a yellow background.
                long.Parse(ObjSizeTB.Text);
            }
            catch
            {
                MessageBox.Show("The size of a file can only have a numerical value.", "Size Value Error", MessageBoxButtons.OK);
                ObjSizeTB.BackColor = Color.Yellow;
            }

        }

        private void TestAddB_Click(object sender, System.EventArgs e)
        {
                FileData FData = new FileData();
                FData.IsTest = true;
                // The size is parsed straight into the entry's field, and the handler stops before
                // anything is added when the text is not a whole number.
                if (!long.TryParse(ObjSizeTB.Text, out FData.FileSize))
                {
                    MessageBox.Show("The size of a file can only have a numerical value.", "Size Value Error", MessageBoxButtons.OK);
                    return;
                }
                FData.FileName = ObjNameTB.Text;
                FData.FileExt = "TEST";
                // Test entries share FileStore's ID counter with dropped files.
                FData.FileID = ++FileStore.FileIDCount;
                FData.FilePath = "TEST";
                // Index -1 makes DisplayFiles show the test image for this entry.
                FData.ImageInd = -1;
                FData.IsDirectory = false;

                FileStore.AryLstOfFileData.Add(FData);

                ListViewItem Lvitem = new ListViewItem();
                Lvitem.Text = FData.FileName;

                long size = FData.FileSize;
                size = (size - size % 1000) / 1000;

                Lvitem.SubItems.Add(size.ToString() + " KB");
                // The FileID goes in the third column, which is where TestDelB_Click reads it
                // back.
                Lvitem.SubItems.Add(FData.FileID.ToString());
                Lvitem.SubItems.Add(FData.FilePath);

                Lvitem.ImageIndex = 0;
                ObjectAdderLV.Items.Add(Lvitem);

                ObjNameTB.Text = "";
                // Resets the box to a value that passes the size check, so the TextChanged handler
                // does not complain.
                ObjSizeTB.Text = "1";
                DisplayFiles(FileStore);
                StatsCalculate(FileStore);
            
        }

        private void TestDelB_Click(object sender, System.EventArgs e)
        {
            if (ObjectAdderLV.SelectedItems.Count > 0)
                for (int i = 0; i < ObjectAdderLV.Items.Count; ++i)
                {
                    if (ObjectAdderLV.Items[i].Selected)
                    {
                        // SubItems[2] is the third column, the FileID, because SubItems[0] is the
                        // item text.
                        int id = int.Parse(ObjectAdderLV.Items[i].SubItems[2].Text);
                        // A dropped file can share the FileID, so only test items are matched.
                        for (int j = 0; j < FileStore.AryLstOfFileData.Count; ++j)
                        {
                            if (((FileData)FileStore.AryLstOfFileData[j]).IsTest && ((FileData)FileStore.AryLstOfFileData[j]).FileID == id)
                            {
                                FileStore.AryLstOfFileData.RemoveAt(j);
                                break;
                            }
                        }
                        // The row is removed whether or not a matching entry was found, and i
                        // steps back so the next row is not skipped.
                        ObjectAdderLV.Items.RemoveAt(i);
                        --i;
                    }
                }
            // DisplayFiles also recalculates the stats.
            DisplayFiles(FileStore);

        }
        
        private void CancelOptB_Click(object sender, System.EventArgs e)
        {
            // CancelAsync only sets CancellationPending on OptimWorker, which DoWork passes to the
            // combination methods. The final display still happens in
            // OptimWorker_RunWorkerCompleted.
            OptimWorker.CancelAsync();
            CancelOptB.Enabled = false;
            // Shows the combinations found so far straight away, without waiting for the worker to
            // stop.
            DisplayCombinations(CombinationStore);
        }
    }
}

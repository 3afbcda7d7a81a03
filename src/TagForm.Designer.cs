namespace DiskOptimise
{
    partial class TagForm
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
            this.listView1 = new System.Windows.Forms.ListView();
            this.TagsGB = new System.Windows.Forms.GroupBox();
            this.TagNameTB = new System.Windows.Forms.TextBox();
            this.TagDiskSizeTB = new System.Windows.Forms.TextBox();
            this.TagProTypeCB = new System.Windows.Forms.ComboBox();
            this.TagTimesShuffleTB = new System.Windows.Forms.ComboBox();
            this.TagAddB = new System.Windows.Forms.Button();
            this.TagEditB = new System.Windows.Forms.Button();
            this.TagDeleteB = new System.Windows.Forms.Button();
            this.TagNameL = new System.Windows.Forms.Label();
            this.TagDiskSizeL = new System.Windows.Forms.Label();
            this.TagTimesShuffleL = new System.Windows.Forms.Label();
            this.TagProTypeL = new System.Windows.Forms.Label();
            this.TagEfficiencyTB = new System.Windows.Forms.TextBox();
            this.TagEfficiencyL = new System.Windows.Forms.Label();
            this.TagNameCol = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.TagDiskSizeCol = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.TagProTypeCol = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.TagShuffleTimes = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.TagEfficiencyCol = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.TagsGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.TagNameCol,
            this.TagDiskSizeCol,
            this.TagProTypeCol,
            this.TagShuffleTimes,
            this.TagEfficiencyCol});
            this.listView1.Location = new System.Drawing.Point(6, 19);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(379, 120);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // TagsGB
            // 
            this.TagsGB.Controls.Add(this.listView1);
            this.TagsGB.Location = new System.Drawing.Point(2, 6);
            this.TagsGB.Name = "TagsGB";
            this.TagsGB.Size = new System.Drawing.Size(391, 145);
            this.TagsGB.TabIndex = 1;
            this.TagsGB.TabStop = false;
            this.TagsGB.Text = "Tags";
            // 
            // TagNameTB
            // 
            this.TagNameTB.Location = new System.Drawing.Point(190, 159);
            this.TagNameTB.Name = "TagNameTB";
            this.TagNameTB.Size = new System.Drawing.Size(196, 20);
            this.TagNameTB.TabIndex = 2;
            // 
            // TagDiskSizeTB
            // 
            this.TagDiskSizeTB.Location = new System.Drawing.Point(190, 187);
            this.TagDiskSizeTB.Name = "TagDiskSizeTB";
            this.TagDiskSizeTB.Size = new System.Drawing.Size(195, 20);
            this.TagDiskSizeTB.TabIndex = 3;
            // 
            // TagProTypeCB
            // 
            this.TagProTypeCB.FormattingEnabled = true;
            this.TagProTypeCB.Items.AddRange(new object[] {
            "Basic",
            "Partial",
            "Optimised"});
            this.TagProTypeCB.Location = new System.Drawing.Point(190, 213);
            this.TagProTypeCB.Name = "TagProTypeCB";
            this.TagProTypeCB.Size = new System.Drawing.Size(196, 21);
            this.TagProTypeCB.TabIndex = 4;
            // 
            // TagTimesShuffleTB
            // 
            this.TagTimesShuffleTB.FormattingEnabled = true;
            this.TagTimesShuffleTB.Items.AddRange(new object[] {
            "1",
            "10",
            "100",
            "1000",
            "Ranomd 1000+"});
            this.TagTimesShuffleTB.Location = new System.Drawing.Point(189, 240);
            this.TagTimesShuffleTB.Name = "TagTimesShuffleTB";
            this.TagTimesShuffleTB.Size = new System.Drawing.Size(194, 21);
            this.TagTimesShuffleTB.TabIndex = 5;
            // 
            // TagAddB
            // 
            this.TagAddB.Location = new System.Drawing.Point(35, 293);
            this.TagAddB.Name = "TagAddB";
            this.TagAddB.Size = new System.Drawing.Size(101, 24);
            this.TagAddB.TabIndex = 6;
            this.TagAddB.Text = "Add";
            this.TagAddB.UseVisualStyleBackColor = true;
            // 
            // TagEditB
            // 
            this.TagEditB.Location = new System.Drawing.Point(142, 293);
            this.TagEditB.Name = "TagEditB";
            this.TagEditB.Size = new System.Drawing.Size(102, 24);
            this.TagEditB.TabIndex = 7;
            this.TagEditB.Text = "Edit";
            this.TagEditB.UseVisualStyleBackColor = true;
            // 
            // TagDeleteB
            // 
            this.TagDeleteB.Location = new System.Drawing.Point(250, 294);
            this.TagDeleteB.Name = "TagDeleteB";
            this.TagDeleteB.Size = new System.Drawing.Size(101, 22);
            this.TagDeleteB.TabIndex = 8;
            this.TagDeleteB.Text = "Delete";
            this.TagDeleteB.UseVisualStyleBackColor = true;
            // 
            // TagNameL
            // 
            this.TagNameL.AutoSize = true;
            this.TagNameL.Location = new System.Drawing.Point(5, 162);
            this.TagNameL.Name = "TagNameL";
            this.TagNameL.Size = new System.Drawing.Size(60, 13);
            this.TagNameL.TabIndex = 9;
            this.TagNameL.Text = "Tag Name:";
            // 
            // TagDiskSizeL
            // 
            this.TagDiskSizeL.AutoSize = true;
            this.TagDiskSizeL.Location = new System.Drawing.Point(5, 190);
            this.TagDiskSizeL.Name = "TagDiskSizeL";
            this.TagDiskSizeL.Size = new System.Drawing.Size(54, 13);
            this.TagDiskSizeL.TabIndex = 10;
            this.TagDiskSizeL.Text = "Disk Size:";
            // 
            // TagTimesShuffleL
            // 
            this.TagTimesShuffleL.AutoSize = true;
            this.TagTimesShuffleL.Location = new System.Drawing.Point(5, 243);
            this.TagTimesShuffleL.Name = "TagTimesShuffleL";
            this.TagTimesShuffleL.Size = new System.Drawing.Size(90, 13);
            this.TagTimesShuffleL.TabIndex = 11;
            this.TagTimesShuffleL.Text = "Times To Shuffle:";
            // 
            // TagProTypeL
            // 
            this.TagProTypeL.AutoSize = true;
            this.TagProTypeL.Location = new System.Drawing.Point(5, 216);
            this.TagProTypeL.Name = "TagProTypeL";
            this.TagProTypeL.Size = new System.Drawing.Size(89, 13);
            this.TagProTypeL.TabIndex = 12;
            this.TagProTypeL.Text = "Processing Type:";
            // 
            // TagEfficiencyTB
            // 
            this.TagEfficiencyTB.Location = new System.Drawing.Point(189, 267);
            this.TagEfficiencyTB.Name = "TagEfficiencyTB";
            this.TagEfficiencyTB.Size = new System.Drawing.Size(194, 20);
            this.TagEfficiencyTB.TabIndex = 13;
            // 
            // TagEfficiencyL
            // 
            this.TagEfficiencyL.AutoSize = true;
            this.TagEfficiencyL.Location = new System.Drawing.Point(5, 270);
            this.TagEfficiencyL.Name = "TagEfficiencyL";
            this.TagEfficiencyL.Size = new System.Drawing.Size(56, 13);
            this.TagEfficiencyL.TabIndex = 14;
            this.TagEfficiencyL.Text = "Efficiency:";
            // 
            // TagNameCol
            // 
            this.TagNameCol.Text = "Name";
            this.TagNameCol.Width = 78;
            // 
            // TagDiskSizeCol
            // 
            this.TagDiskSizeCol.Text = "Disk Size";
            this.TagDiskSizeCol.Width = 69;
            // 
            // TagProTypeCol
            // 
            this.TagProTypeCol.Text = "Processing Type";
            this.TagProTypeCol.Width = 99;
            // 
            // TagShuffleTimes
            // 
            this.TagShuffleTimes.Text = "Shuffle Times";
            this.TagShuffleTimes.Width = 76;
            // 
            // TagEfficiencyCol
            // 
            this.TagEfficiencyCol.Text = "Efficiency";
            this.TagEfficiencyCol.Width = 65;
            // 
            // TagForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 323);
            this.Controls.Add(this.TagEfficiencyL);
            this.Controls.Add(this.TagEfficiencyTB);
            this.Controls.Add(this.TagProTypeL);
            this.Controls.Add(this.TagTimesShuffleL);
            this.Controls.Add(this.TagDiskSizeL);
            this.Controls.Add(this.TagNameL);
            this.Controls.Add(this.TagDeleteB);
            this.Controls.Add(this.TagEditB);
            this.Controls.Add(this.TagAddB);
            this.Controls.Add(this.TagTimesShuffleTB);
            this.Controls.Add(this.TagProTypeCB);
            this.Controls.Add(this.TagDiskSizeTB);
            this.Controls.Add(this.TagNameTB);
            this.Controls.Add(this.TagsGB);
            this.Name = "TagForm";
            this.Text = "Tag Editor";
            this.TagsGB.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.GroupBox TagsGB;
        private System.Windows.Forms.TextBox TagNameTB;
        private System.Windows.Forms.TextBox TagDiskSizeTB;
        private System.Windows.Forms.ComboBox TagProTypeCB;
        private System.Windows.Forms.ComboBox TagTimesShuffleTB;
        private System.Windows.Forms.Button TagAddB;
        private System.Windows.Forms.Button TagEditB;
        private System.Windows.Forms.Button TagDeleteB;
        private System.Windows.Forms.Label TagNameL;
        private System.Windows.Forms.Label TagDiskSizeL;
        private System.Windows.Forms.Label TagTimesShuffleL;
        private System.Windows.Forms.Label TagProTypeL;
        private System.Windows.Forms.TextBox TagEfficiencyTB;
        private System.Windows.Forms.Label TagEfficiencyL;
        private System.Windows.Forms.ColumnHeader TagNameCol;
        private System.Windows.Forms.ColumnHeader TagDiskSizeCol;
        private System.Windows.Forms.ColumnHeader TagProTypeCol;
        private System.Windows.Forms.ColumnHeader TagShuffleTimes;
        private System.Windows.Forms.ColumnHeader TagEfficiencyCol;
    }
}

namespace GPSCalendarTrans
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.numericUpDown_doy = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_year = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_GPSW = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_GPSD = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabel_feed = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_doy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_year)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPSW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPSD)).BeginInit();
            this.SuspendLayout();
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.FirstDayOfWeek = System.Windows.Forms.Day.Sunday;
            this.monthCalendar1.Location = new System.Drawing.Point(12, 20);
            this.monthCalendar1.MaxDate = new System.DateTime(2168, 12, 31, 0, 0, 0, 0);
            this.monthCalendar1.MaxSelectionCount = 1;
            this.monthCalendar1.MinDate = new System.DateTime(1980, 1, 6, 0, 0, 0, 0);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 2;
            this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
            // 
            // numericUpDown_doy
            // 
            this.numericUpDown_doy.Location = new System.Drawing.Point(349, 46);
            this.numericUpDown_doy.Maximum = new decimal(new int[] {
            366,
            0,
            0,
            0});
            this.numericUpDown_doy.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown_doy.Name = "numericUpDown_doy";
            this.numericUpDown_doy.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_doy.TabIndex = 3;
            this.numericUpDown_doy.ValueChanged += new System.EventHandler(this.numericUpDown_doy_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(303, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "年  第";
            // 
            // numericUpDown_year
            // 
            this.numericUpDown_year.Location = new System.Drawing.Point(246, 46);
            this.numericUpDown_year.Maximum = new decimal(new int[] {
            2168,
            0,
            0,
            0});
            this.numericUpDown_year.Minimum = new decimal(new int[] {
            1980,
            0,
            0,
            0});
            this.numericUpDown_year.Name = "numericUpDown_year";
            this.numericUpDown_year.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_year.TabIndex = 5;
            this.numericUpDown_year.Value = new decimal(new int[] {
            1980,
            0,
            0,
            0});
            this.numericUpDown_year.ValueChanged += new System.EventHandler(this.numericUpDown_year_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(398, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "日";
            // 
            // numericUpDown_GPSW
            // 
            this.numericUpDown_GPSW.Location = new System.Drawing.Point(246, 119);
            this.numericUpDown_GPSW.Maximum = new decimal(new int[] {
            9860,
            0,
            0,
            0});
            this.numericUpDown_GPSW.Name = "numericUpDown_GPSW";
            this.numericUpDown_GPSW.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_GPSW.TabIndex = 7;
            this.numericUpDown_GPSW.ValueChanged += new System.EventHandler(this.numericUpDown_GPSW_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(303, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "周  第";
            // 
            // numericUpDown_GPSD
            // 
            this.numericUpDown_GPSD.Location = new System.Drawing.Point(349, 119);
            this.numericUpDown_GPSD.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GPSD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown_GPSD.Name = "numericUpDown_GPSD";
            this.numericUpDown_GPSD.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_GPSD.TabIndex = 9;
            this.numericUpDown_GPSD.ValueChanged += new System.EventHandler(this.numericUpDown_GPSD_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(398, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "日";
            // 
            // linkLabel_feed
            // 
            this.linkLabel_feed.AutoSize = true;
            this.linkLabel_feed.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_feed.Location = new System.Drawing.Point(362, 188);
            this.linkLabel_feed.Name = "linkLabel_feed";
            this.linkLabel_feed.Size = new System.Drawing.Size(53, 12);
            this.linkLabel_feed.TabIndex = 11;
            this.linkLabel_feed.TabStop = true;
            this.linkLabel_feed.Text = "检查更新";
            this.linkLabel_feed.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_feed_LinkClicked);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(425, 226);
            this.Controls.Add(this.linkLabel_feed);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDown_GPSD);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDown_GPSW);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown_year);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown_doy);
            this.Controls.Add(this.monthCalendar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GPS日历";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_doy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_year)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPSW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPSD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.NumericUpDown numericUpDown_doy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_year;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GPSW;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_GPSD;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkLabel_feed;
    }
}

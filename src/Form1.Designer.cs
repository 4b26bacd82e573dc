using System.Collections.Generic;

namespace ReportForGPSPro {
    partial class Form1 {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent () {
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(722, 454);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.RenderingBegin += new System.ComponentModel.CancelEventHandler(this.reportViewer1_RenderingBegin);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 454);
            this.Controls.Add(this.reportViewer1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }

        #endregion
        // 坐标系名称
        string coordinateSystemName = "";
        // 二维网平差基线改正数列表
        private List<BaselineCorrection2D> baselineCorrection2D = new List<BaselineCorrection2D>();
        // 二维网平差结果
        private List<AdjustmentResult2D> adjustmentResults2D = new List<AdjustmentResult2D>();
        // 三维网基线改正数列表
        private List<BaselineCorrection3D> baselineCorrection3D = new List<BaselineCorrection3D>();
        // 三维平差结果
        private List<AdjustmentResult3D> adjustmentResults3D = new List<AdjustmentResult3D>();
        // 高程拟合成果列表
        private List<FittingResult> fittingResults = new List<FittingResult>();
        // 网平差成果
        private List<AdjustResult> adjustResults = new List<AdjustResult>();
        //基线列表信息
        private List<BaseLineInfor> baseLinesInfor = new List<BaseLineInfor>();
        //基线质量信息
        private List<RepeatBaseLineInfor> baseLines = new List<RepeatBaseLineInfor>();
        //环闭合差
        private List<LoopInfor> loops = new List<LoopInfor>();
        //观测文件列表信息
        private List<FileInfor> obsFiles = new List<FileInfor>();
        //语言
        private string language = Program.Language.ToLower();
        //测量报告包含的报告项
        private List<string> reportItems = new List<string>();
        //临时的报表文件
        private string tempRDLCFilePath = "";
        //临时表名称（根据语言会发生改变）
        string reportName = "";
        Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        //报告文件的文件标识符
        private string fileIdentification;
        //报告文件内容的文件标识符
        private string reportContentIdentification;
        //报告文件版本号
        private byte version;
        //项目名称
        private string projectName;
        //项目所属单位或部门
        private string projectDepartment;
        //项目日期
        private string projectDate;
        //坐标系中央子午线
        private double centerMeridianLine;
        //3D网平差RMS值
        private double RMS3D;
        //二维网平差基线RMS值
        private double RMS2D;
        //高程拟合RMS值
        private double fittingRMS;
        //读取标准报表内容
        private List<string> m_standardReportContent;
        //用于生成rdlc文件的XMl对象
        private System.Xml.XmlDocument xmlDoc;
        private System.Xml.XmlNode root;
        //表行高
        private double itemHeight;
    }
}

/*
 * Turns a binary results file into an on-screen report in the local ReportViewer. ReadReportFile
 * walks the file one section at a time and passes each section body to the reader for its content
 * tag. That reader fills the lists and header fields declared in the designer part, and the tag is
 * recorded in reportItems. SelectRDLCFile then picks a template from the number of tags and the
 * language, using either the combined template as it is or a copy trimmed to the one matching
 * table. Parameters and the DataTables built from the lists are bound after that, so Form1_Load
 * must keep its fixed order of steps; closing the form deletes the trimmed copy, and PDF is hidden
 * from the export choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
namespace ReportForGPSPro
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
        #region Load
        /// <summary>
        /// Each step depends on the one before it. The language decides which template
        /// SelectRDLCFile loads, SetParameters needs the ReportPath that SelectRDLCFile assigns,
        /// and SetReportName must fill reportName before SetReportParameters reads it. Data sources
        /// are bound last, so RefreshReport renders with the template, parameters and tables all in
        /// place.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string filePath = Program.FilePath;
            //读取文件
            bool read = ReadReportFile(filePath);
            // ReadReportFile has already shown its own message on every failure path, so the form
            // just returns and leaves the viewer empty.
            if(!read){
                return;
            }
            //设置语言
            GetLanguage();
            //selectRDLCFile
            bool selectFile = SelectRDLCFile();
            if (!selectFile) {
                MessageBox.Show("创建rdlc报表文件失败", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Runs after the template is chosen but before the parameters are set, because the
            // reportName parameter is built from the title assigned here.
            SetReportName();
            //设置报表参数
            bool setParas = SetReportParameters();
            if (!setParas)
            {
                MessageBox.Show("rdlc报表参数设置失败", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //获取表内数据
            GetRDLCDataSet();
            //重新读取报表
            reportViewer1.RefreshReport();
            
        }
        #endregion

        /// <summary>
        /// Called each time the viewer starts rendering. The rendering extensions are searched by
        /// name, and only the first one named PDF is hidden; every other export format stays in the
        /// list.
        /// </summary>
        private void reportViewer1_RenderingBegin(object sender, CancelEventArgs e)
        {
            // 隐藏PDF导出选项
            Microsoft.Reporting.WinForms.RenderingExtension[] extensions = reportViewer1.LocalReport.ListRenderingExtensions();
            foreach (Microsoft.Reporting.WinForms.RenderingExtension extension in extensions)
            {
                if (extension.Name == "PDF")
                {
                    // Visibility is switched off through a private field, so this has an effect
                    // only while that field exists in the loaded reporting library; HideRender
                    // leaves the extension unchanged when the field is not found.
                    HideRender(extension);
                    break;
                }
            }
        }

        /// <summary>
        /// tempRDLCFilePath is set only when a single-item report was built from a trimmed copy.
        /// For the combined template it stays empty, File.Exists returns false for an empty path,
        /// and nothing is deleted.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(File.Exists(tempRDLCFilePath))
                File.Delete(tempRDLCFilePath);
        }
        #region 文件读取
        /// <summary>
        /// 读取观测数据列表
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <returns></returns>
        private bool ReadObsFileList(BinaryReader binaryReader)
        {
            //读取版本号
            version = binaryReader.ReadByte();
            //读取项目名称
            // Every section body starts with the same header: version byte, project name,
            // department and date. Each reader overwrites these shared fields, so with several
            // sections the values from the last one are shown.
            int charCount = binaryReader.ReadUInt16();
            // A character count of 0 reads no bytes and yields an empty string; the count is a
            // UInt16, so one string holds at most 65535 UTF-16 units.
            byte[] bytes = binaryReader.ReadBytes(charCount * 2);
            projectName = System.Text.Encoding.Unicode.GetString(bytes);
            //项目单位
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDepartment = System.Text.Encoding.Unicode.GetString(bytes);
            //项目日期
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDate = System.Text.Encoding.Unicode.GetString(bytes);
            //读取观测文件个数
            uint count = binaryReader.ReadUInt32();
            // A fresh list is created here, so a second OBS section replaces the first one instead
            // of adding to it.
            obsFiles = new List<FileInfor>();
            // Each record holds, in order, the file name, observation time, start time, end time
            // and duration as length-prefixed strings, then two doubles for the antenna heights
            // and a final string for the antenna name. The reads must stay in exactly this order,
            // because a shift by even one field misaligns everything read after it in the file.
            for (int i = 0; i < count; i++)
            {
                FileInfor fileInfor = new FileInfor();
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string fileName = System.Text.Encoding.Unicode.GetString(bytes);
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string obsTime = System.Text.Encoding.Unicode.GetString(bytes);
                //读取观测开始时间
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string startTime = System.Text.Encoding.Unicode.GetString(bytes);
                //读取观测结束时间
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string endTime = System.Text.Encoding.Unicode.GetString(bytes);
                //读取持续时间
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string durationTime = System.Text.Encoding.Unicode.GetString(bytes);
                //读取仪器高
                double antennaHeight = binaryReader.ReadDouble();
                //读取量取仪器高
                double measureAntHeight = binaryReader.ReadDouble();
                //读取天线名称
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string antennaName = System.Text.Encoding.Unicode.GetString(bytes);

                fileInfor.fileName = fileName;
                fileInfor.obsTime = obsTime;
                fileInfor.startTime = startTime;
                fileInfor.endTime = endTime;
                fileInfor.durationTime = durationTime;
                fileInfor.antennaHeight = antennaHeight;
                fileInfor.measureAntHeight = measureAntHeight;
                fileInfor.antennaName = antennaName;
                obsFiles.Add(fileInfor);
            }
            // No check in this reader can fail. A read past the end of the stream raises an
            // exception, and ReadReportFile catches it.
            return true;
        }
        /// <summary>
        /// 读取解算结果报告文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool ReadReportFile(string fileName)
        {
            // Holds only the result of the section read most recently. All seven readers return
            // true, so this stays false only when no section tag matched, for example in an empty
            // file or one whose content identifiers contain none of the known names.
            bool read = false;
            if (!File.Exists(fileName))
            {
                MessageBox.Show("未找到基线报告文件",this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            try
            {
                // The loop reads one section per pass until PeekChar reports no more data. A
                // section is two length-prefixed strings, the file identifier and the content
                // identifier, followed by a body whose layout depends on the content identifier.
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                while (binaryReader.PeekChar() > -1)
                {
                    //读取报告文件标识符
                    // Strings are stored as a UInt16 count of UTF-16 code units followed by count
                    // * 2 bytes, so a count of 5 reads 10 bytes.
                    int charCount = binaryReader.ReadUInt16();
                    byte[] bytes = binaryReader.ReadBytes(charCount * 2);
                    fileIdentification = System.Text.Encoding.Unicode.GetString(bytes);
                    //读取报告内容标识符
                    charCount = binaryReader.ReadUInt16();
                    bytes = binaryReader.ReadBytes(charCount * 2);
                    reportContentIdentification = System.Text.Encoding.Unicode.GetString(bytes);
                    //判断读取的内容是哪一项结果
                    if (reportContentIdentification.Contains("OBS"))
                    {
                        // Tags are matched with Contains and the first matching branch wins, so
                        // the order of these tests matters if one identifier could contain another
                        // name. A tag is added only after its body has been read. Repeated
                        // sections of the same kind add the tag again, which raises
                        // reportItems.Count above one and selects the combined template.
                        read = ReadObsFileList(binaryReader);
                        reportItems.Add("OBS");
                    }
                    else if (reportContentIdentification.Contains("LINELIST"))
                    {
                        read = ReadBaseLineListFile(binaryReader);
                        reportItems.Add("LINELIST");
                    }
                    else if (reportContentIdentification.Contains("LINEQUALITY"))
                    {
                        read = ReadBaseLineQualityFile(binaryReader);
                        reportItems.Add("LINEQUALITY");
                    }
                    else if (reportContentIdentification.Contains("ADJUST3D"))
                    {
                        read = ReadAdjust3DFile(binaryReader);
                        reportItems.Add("ADJUST3D");
                    }
                    else if (reportContentIdentification.Contains("ADJUST2D"))
                    {
                        read = ReadAdjust2DFile(binaryReader);
                        reportItems.Add("ADJUST2D");
                    }
                    else if (reportContentIdentification.Contains("ADJUSTH"))
                    {
                        read = ReadAdjustHFile(binaryReader);
                        reportItems.Add("ADJUSTH");
                    }
                    else if (reportContentIdentification.Contains("ADJUSTR"))
                    {
                        read = ReadAdjustRFile(binaryReader);
                        // A content identifier that matches none of the branches reads no body, so
                        // the next pass reads whatever bytes follow as the start of a new section
                        // header.
                        reportItems.Add("ADJUSTR");
                    }
                }
            }
            catch
            {
                // Any exception while opening or parsing ends up here, for example a read past the
                // end of the stream. Sections parsed before the exception stay in the fields, but
                // the load stops.
                MessageBox.Show("文件读取失败", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            
            // Passing this check guarantees that at least one tag is in reportItems, which
            // SelectRDLCFile and SetReportName rely on when they read reportItems[0].
            if (!read) {
                MessageBox.Show("文件读取失败", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取基线列表文件
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <returns></returns>
        private bool ReadBaseLineListFile(BinaryReader binaryReader)
        {
            //读取版本号
            version = binaryReader.ReadByte();
            //读取项目名称
            int charCount = binaryReader.ReadUInt16();
            byte[] bytes = binaryReader.ReadBytes(charCount * 2);
            projectName = System.Text.Encoding.Unicode.GetString(bytes);
            //项目单位
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDepartment = System.Text.Encoding.Unicode.GetString(bytes);
            //项目日期
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDate = System.Text.Encoding.Unicode.GetString(bytes);
            //基线个数
            uint count = binaryReader.ReadUInt32();
            BaseLineInfor baseLineInfor = new BaseLineInfor();
            // Each baseline record is a name string, a solution-type byte, a UInt16, four UInt32
            // quality values, three doubles for the baseline components and three more UInt32
            // values. The integers are stored scaled and are divided only when GetBaseLineListData
            // builds its table.
            for (int i = 0; i < count; i++)
            {
                //读到最后一个字符“\0”读完
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string baseName = System.Text.Encoding.Unicode.GetString(bytes);
                byte GDQK = binaryReader.ReadByte();
                ushort fcb = binaryReader.ReadUInt16();
                uint sigme = binaryReader.ReadUInt32();
                uint RMS = binaryReader.ReadUInt32();
                uint HRMS = binaryReader.ReadUInt32();
                uint VRMS = binaryReader.ReadUInt32();
                double x = binaryReader.ReadDouble();
                double y = binaryReader.ReadDouble();
                double z = binaryReader.ReadDouble();
                //二维坐标精度因子
                uint sigmaX = binaryReader.ReadUInt32();
                uint sigmaY = binaryReader.ReadUInt32();
                uint sigmaZ = binaryReader.ReadUInt32();
                // NUL characters are removed anywhere in the name, not only at the end, and
                // whitespace is trimmed. Unlike the names kept by the other readers, this name
                // therefore needs no NUL terminator later.
                baseLineInfor.baseLineName = baseName.Replace("\0", "").Trim();
                baseLineInfor.GDQK = GDQK;
                baseLineInfor.fangchabi = fcb;
                baseLineInfor.sigma = sigme;
                baseLineInfor.RMS = RMS;
                baseLineInfor.HRMS = HRMS;
                baseLineInfor.VRMS = VRMS;
                // Components are kept to four decimals, so the baseline length that
                // GetBaseLineListData computes from them also uses the rounded values.
                baseLineInfor.disX = Math.Round(x, 4);
                baseLineInfor.disY = Math.Round(y, 4);
                baseLineInfor.disZ = Math.Round(z, 4);
                baseLineInfor.sigmaX = sigmaX;
                baseLineInfor.sigmaY = sigmaY;
                baseLineInfor.sigmaZ = sigmaZ;
                // This reader never clears baseLinesInfor, unlike the lists of the other readers,
                // so each LINELIST section adds its baselines to those already read.
                baseLinesInfor.Add(baseLineInfor);
            }

            return true;
        }
        /// <summary>
        /// 读取基线质量文件
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <returns></returns>
        private bool ReadBaseLineQualityFile(BinaryReader binaryReader)
        {
            //读取版本号
            version = binaryReader.ReadByte();
            //读取项目名称
            int charCount = binaryReader.ReadUInt16();
            byte[] bytes = binaryReader.ReadBytes(charCount * 2);
            projectName = System.Text.Encoding.Unicode.GetString(bytes);
            //项目单位
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDepartment = System.Text.Encoding.Unicode.GetString(bytes);
            //项目日期
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDate = System.Text.Encoding.Unicode.GetString(bytes);
            //读取同步环重复基线个数
            uint count = binaryReader.ReadUInt32();
            // A fresh list, so only the repeat baselines of the last LINEQUALITY section are kept;
            // the loop list below is replaced the same way.
            this.baseLines = new List<RepeatBaseLineInfor>();
            for (int i = 0; i < count; i++)
            {
                //读取每个重复基线的同步环重复基线串个数
                byte num = binaryReader.ReadByte();
                // The constructor receives the count read just above, and the inner loop fills
                // exactly that many name and length slots by index.
                RepeatBaseLineInfor repeatBaseLineInfor = new RepeatBaseLineInfor(num);
                //读取基线串名称
                for (int j = 0; j < num; j++)
                {
                    charCount = binaryReader.ReadUInt16();
                    bytes = binaryReader.ReadBytes(charCount * 2);
                    string baselineName = System.Text.Encoding.Unicode.GetString(bytes);
                    repeatBaseLineInfor.baseLineName[j] = baselineName;
                    repeatBaseLineInfor.baseLineLength[j] = binaryReader.ReadDouble();
                }
                //读取重复基线
                double reBaseLine = binaryReader.ReadDouble();
                //读取三维重复基线RMS
                double sigmaX = binaryReader.ReadInt32();
                // These quality figures are stored as signed 32-bit integers and are widened to
                // double here without scaling. GetBaseLineQualityData later divides most of them
                // by 10000 and the relative deviation by 1000.
                double sigmaY = binaryReader.ReadInt32();
                double sigmaZ = binaryReader.ReadInt32();
                //读取长度重复基线RMS
                double sigmaBaseline = binaryReader.ReadInt32();
                //读取同步环反余切残差
                double cotjc = binaryReader.ReadInt32();
                //读取同步环相对倍数
                double cotRelativeDeviation = binaryReader.ReadInt32();
                //获取RMS 反余切残差限差和相对倍数限差
                double cotLmitErr = binaryReader.ReadInt32();
                //读取字符数
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                // The evaluation text can carry NUL padding; GetBaseLineQualityData turns it into
                // spaces and trims it before display.
                string evaluation = System.Text.Encoding.Unicode.GetString(bytes);
                //给各个基线重复基线结构体填充数据
                repeatBaseLineInfor.repeatBaselineLength = reBaseLine;
                repeatBaseLineInfor.RMSX = sigmaX;
                repeatBaseLineInfor.RMSY = sigmaY;
                repeatBaseLineInfor.RMSZ = sigmaZ;
                repeatBaseLineInfor.RMSLength = sigmaBaseline;
                repeatBaseLineInfor.jixianjiaocha = cotjc;
                repeatBaseLineInfor.relativeDeviation = cotRelativeDeviation;
                repeatBaseLineInfor.lengthLimitErrors = cotLmitErr;
                repeatBaseLineInfor.qualityEvaluation = evaluation;
                //重复基线质量信息
                this.baseLines.Add(repeatBaseLineInfor);
            }

            //读取环闭合差信息
            uint loopCount = binaryReader.ReadUInt32();
            this.loops = new List<LoopInfor>();
            for (int j = 0; j < loopCount; j++)
            {
                //读取环名称
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string loopName = System.Text.Encoding.Unicode.GetString(bytes);
                //读取环基线数量
                byte baselineNum = binaryReader.ReadByte();
                // Each loop record is a name, a byte count followed by that many baseline names,
                // one type byte, four Int32 misclosures, a double loop length, three more Int32
                // values and an evaluation string.
                LoopInfor loopInfo = new LoopInfor(baselineNum);
                for (int i = 0; i < baselineNum; i++)
                {
                    //读取环基线串名称
                    charCount = binaryReader.ReadUInt16();
                    bytes = binaryReader.ReadBytes(charCount * 2);
                    string baselineName = System.Text.Encoding.Unicode.GetString(bytes);
                    loopInfo.baselinesName[i] = baselineName;
                }
                // The type byte is kept as decimal text, so a byte of 1 becomes 1 as a string. The
                // table builder labels 1 as synchronous and any other value as asynchronous, and
                // SelectSort orders the loops by this text.
                string loopType = binaryReader.ReadByte().ToString();
                //读取每个环X闭合差
                double XClose = binaryReader.ReadInt32();
                //读取每个环Y闭合差
                double YClose = binaryReader.ReadInt32();

                //读取每个环Z闭合差
                double ZClose = binaryReader.ReadInt32();

                //读取每个环三维闭合差
                double SClose = binaryReader.ReadInt32();

                //读取反余切环基线串总长
                double cotLoopLength = binaryReader.ReadDouble();

                //反余切环相对闭合差
                double cotRelativeDeviation = binaryReader.ReadInt32();
                //分量限差
                double cotComponentLimit = binaryReader.ReadInt32();
                //边长限差
                double cotLengthLimit = binaryReader.ReadInt32();
                //读取字符数
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string evaluation = System.Text.Encoding.Unicode.GetString(bytes);

                //给环填入数据
                loopInfo.loopName = loopName;
                loopInfo.loopType = loopType;
                loopInfo.XMisclosure = XClose;
                loopInfo.YMisclosure = YClose;
                loopInfo.ZMisclosure = ZClose;
                loopInfo.SMisclosure = SClose;
                loopInfo.loopLength = cotLoopLength;
                loopInfo.relativeDeviation = cotRelativeDeviation;
                loopInfo.componentLimitErrors = cotComponentLimit;
                loopInfo.lengthLimitErrors = cotLengthLimit;
                loopInfo.qualityEvaluation = evaluation;
                loops.Add(loopInfo);
            }
            return true;
        }

        /// <summary>
        /// 读取三维无约束网平差结果文件
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <returns></returns>
        private bool ReadAdjust3DFile(BinaryReader binaryReader)
        {
            //读取版本号
            version = binaryReader.ReadByte();
            //读取项目名称
            int charCount = binaryReader.ReadUInt16();
            byte[] bytes = binaryReader.ReadBytes(charCount * 2);
            projectName = System.Text.Encoding.Unicode.GetString(bytes);
            //项目单位
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDepartment = System.Text.Encoding.Unicode.GetString(bytes);
            //项目日期
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDate = System.Text.Encoding.Unicode.GetString(bytes);
            //基线单位权中误差
            RMS3D = binaryReader.ReadDouble();
            //三维无约束平差基线改正数
            //读取基线数量
            uint count = binaryReader.ReadUInt32();
            // Each 3D section replaces the previous correction and point lists instead of
            // extending them.
            this.baselineCorrection3D = new List<BaselineCorrection3D>();
            for (int i = 0; i < count; i++)
            {
                // A correction record is a name string, then seven doubles (three components,
                // their three corrections and the length), a UInt32 relative precision, two
                // doubles for the limit and standard error, and an evaluation string.
                BaselineCorrection3D correct = new BaselineCorrection3D();
                //基线名称
                charCount = binaryReader.ReadUInt16();//读到最后一个字符“\0”读完
                bytes = binaryReader.ReadBytes(charCount * 2);
                // The name keeps its NUL characters here. GetAdjust3DData cuts it at the first
                // NUL, so the stored name has to contain one.
                string baseName = System.Text.Encoding.Unicode.GetString(bytes);
                //基线X
                double x = binaryReader.ReadDouble();

                //基线Y
                double y = binaryReader.ReadDouble();

                //基线Z
                double z = binaryReader.ReadDouble();
                //X改正数
                double delx = binaryReader.ReadDouble();
                //Y改正数
                double dely = binaryReader.ReadDouble();
                //Z改正数
                double delz = binaryReader.ReadDouble();
                //基线长度
                double length = binaryReader.ReadDouble();
                //相对精度
                uint relativeDiviation = binaryReader.ReadUInt32();
                //极限误差
                double limitError = binaryReader.ReadDouble();
                //精度估计中误差
                double meanSquareError = binaryReader.ReadDouble();
                //读取字符数
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                //质量评定
                string evaluation = System.Text.Encoding.Unicode.GetString(bytes);
                correct.baselineName = baseName;
                correct.X = x;
                correct.Y = y;
                correct.Z = z;
                correct.deltaX = delx;
                correct.deltaY = dely;
                correct.deltaZ = delz;
                correct.baselineLength = length;
                correct.relativeDiviation = relativeDiviation;
                correct.limitErrors = limitError;
                correct.meanSquareError = meanSquareError;
                correct.qualityEvaluation = evaluation;
                this.baselineCorrection3D.Add(correct);
            }
            //读取 平差坐标数量
            uint adjCount = binaryReader.ReadUInt32();
            this.adjustmentResults3D = new List<AdjustmentResult3D>();
            for (int i = 0; i < adjCount; i++)
            {
                // A point record is three strings for sequence number, name and identifier, three
                // doubles for X, Y and Z, three strings for latitude, longitude and height, and
                // three doubles for the standard errors.
                AdjustmentResult3D adjRes = new AdjustmentResult3D();
                //顺序号
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string sId = System.Text.Encoding.Unicode.GetString(bytes);
                //点名
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string pointName = System.Text.Encoding.Unicode.GetString(bytes);
                //标识符
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string identification = System.Text.Encoding.Unicode.GetString(bytes);
                //X
                double X = binaryReader.ReadDouble();
                //Y
                double Y = binaryReader.ReadDouble();
                //Z
                double Z = binaryReader.ReadDouble();
                //纬度B
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                // Latitude, longitude and geodetic height arrive as preformatted text and pass
                // through to the report unchanged.
                string LatB = System.Text.Encoding.Unicode.GetString(bytes);
                //经度L
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string LongL = System.Text.Encoding.Unicode.GetString(bytes);
                //大地高
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string HeightH = System.Text.Encoding.Unicode.GetString(bytes);
                //X中误差
                double meanSquareErrorX = binaryReader.ReadDouble();
                //Y中误差
                double meanSquareErrorY = binaryReader.ReadDouble();
                //Z中误差
                double meanSquareErrorZ = binaryReader.ReadDouble();
                adjRes.id = sId;
                adjRes.pointName = pointName;
                adjRes.identification = identification;
                adjRes.X = X;
                adjRes.Y = Y;
                adjRes.Z = Z;
                adjRes.B = LatB;
                adjRes.L = LongL;
                adjRes.H = HeightH;
                adjRes.sigmaX = meanSquareErrorX;
                adjRes.sigmaY = meanSquareErrorY;
                adjRes.sigmaZ = meanSquareErrorZ;
                adjustmentResults3D.Add(adjRes);
            }
            return true;
        }

        /// <summary>
        ///  读取二维网平差结构文件
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <returns></returns>
        private bool ReadAdjust2DFile(BinaryReader binaryReader)
        {
            //读取版本号
            version = binaryReader.ReadByte();
            //读取项目名称
            int charCount = binaryReader.ReadUInt16();
            byte[] bytes = binaryReader.ReadBytes(charCount * 2);
            projectName = System.Text.Encoding.Unicode.GetString(bytes);
            //项目单位
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDepartment = System.Text.Encoding.Unicode.GetString(bytes);
            //项目日期
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDate = System.Text.Encoding.Unicode.GetString(bytes);
            //坐标系名称
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            // Only this section sets the coordinate system name and the central meridian. Without
            // an ADJUST2D section they keep their defaults, an empty name and 0, which
            // SetReportParameters shows as 0°0′0″.
            coordinateSystemName = System.Text.Encoding.Unicode.GetString(bytes);
            //中央子午线
            centerMeridianLine = binaryReader.ReadDouble();
            //中误差
            RMS2D = binaryReader.ReadDouble();
            //基线数量
            uint count = binaryReader.ReadUInt32();
            this.baselineCorrection2D = new List<BaselineCorrection2D>();
            for (int i = 0; i < count; i++)
            {
                // A 2D correction record is a name and six doubles: X, Y, their two corrections,
                // then the relative precision and, after it, the length. This order differs from
                // the 3D layout, where the length comes before the precision.
                BaselineCorrection2D correct = new BaselineCorrection2D();
                //基线名称
                charCount = binaryReader.ReadUInt16();//读到最后一个字符“\0”读完
                bytes = binaryReader.ReadBytes(charCount * 2);
                string baseName = System.Text.Encoding.Unicode.GetString(bytes);
                //基线X
                double x = binaryReader.ReadDouble();

                //基线Y
                double y = binaryReader.ReadDouble();


                //X改正数
                double delx = binaryReader.ReadDouble();
                //Y改正数
                double dely = binaryReader.ReadDouble();
                //相对精度
                double relativeDiviation = binaryReader.ReadDouble();

                //基线长度
                double length = binaryReader.ReadDouble();
                correct.baselineName = baseName;
                correct.X = x;
                correct.Y = y;
                correct.deltaX = delx;
                correct.deltaY = dely;
                correct.relativeDeviation = relativeDiviation;
                correct.baselineLength = length;
                this.baselineCorrection2D.Add(correct);
            }
            //读取 平差坐标数量
            uint adjCount = binaryReader.ReadUInt32();
            this.adjustmentResults2D = new List<AdjustmentResult2D>();
            for (int i = 0; i < adjCount; i++)
            {
                // A 2D point record is two strings, for sequence number and name, followed by five
                // doubles: X, Y, their two standard errors and one further error value kept as
                // mse.
                AdjustmentResult2D adjRes = new AdjustmentResult2D();
                //顺序号
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string sId = System.Text.Encoding.Unicode.GetString(bytes);
                //点名
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string pointName = System.Text.Encoding.Unicode.GetString(bytes);
                //X
                double X = binaryReader.ReadDouble();
                //Y
                double Y = binaryReader.ReadDouble();

                //X中误差
                double meanSquareErrorX = binaryReader.ReadDouble();
                //Y中误差
                double meanSquareErrorY = binaryReader.ReadDouble();
                double mse = binaryReader.ReadDouble();
                adjRes.id = sId;
                adjRes.pointName = pointName;
                adjRes.X = X;
                adjRes.Y = Y;
                adjRes.sigmaX = meanSquareErrorX;
                adjRes.sigmaY = meanSquareErrorY;
                adjRes.mse = mse;
                adjustmentResults2D.Add(adjRes);
            }
            return true;
        }

        /// <summary>
        /// 读取高程拟合函数文件
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <returns></returns>
        private bool ReadAdjustHFile(BinaryReader binaryReader)
        {
            //读取版本号
            version = binaryReader.ReadByte();
            //读取项目名称
            int charCount = binaryReader.ReadUInt16();
            byte[] bytes = binaryReader.ReadBytes(charCount * 2);
            projectName = System.Text.Encoding.Unicode.GetString(bytes);
            //项目单位
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDepartment = System.Text.Encoding.Unicode.GetString(bytes);
            //项目日期
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDate = System.Text.Encoding.Unicode.GetString(bytes);
            //中误差
            fittingRMS = binaryReader.ReadDouble();

            //拟合点数量
            uint count = binaryReader.ReadUInt32();
            // Fitting points replace any earlier ADJUSTH list. Each record is two strings followed
            // by four doubles for the geodetic, known and fitted heights and the fitting error.
            this.fittingResults = new List<FittingResult>();
            for (int i = 0; i < count; i++)
            {
                FittingResult fitting = new FittingResult();
                //顺序号
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string id = System.Text.Encoding.Unicode.GetString(bytes);
                //点名
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string pointName = System.Text.Encoding.Unicode.GetString(bytes);
                //大地高
                double geoHeight = binaryReader.ReadDouble();
                //已知高
                double givenHeight = binaryReader.ReadDouble();
                //拟合高
                double fittingHeight = binaryReader.ReadDouble();
                //拟合中误差
                double meanSquareError = binaryReader.ReadDouble();
                fitting.id = id;
                fitting.name = pointName;
                fitting.geodeticHeight = geoHeight;
                fitting.givenHeight = givenHeight;
                fitting.fittingHeight = fittingHeight;
                fitting.mse = meanSquareError;
                this.fittingResults.Add(fitting);
            }
            return true;
        }

        /// <summary>
        /// 读取最终网平差成果
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <returns></returns>
        private bool ReadAdjustRFile(BinaryReader binaryReader)
        {
            //读取版本号
            version = binaryReader.ReadByte();
            //读取项目名称
            int charCount = binaryReader.ReadUInt16();
            byte[] bytes = binaryReader.ReadBytes(charCount * 2);
            projectName = System.Text.Encoding.Unicode.GetString(bytes);
            //项目单位
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDepartment = System.Text.Encoding.Unicode.GetString(bytes);
            //项目日期
            charCount = binaryReader.ReadUInt16();
            bytes = binaryReader.ReadBytes(charCount * 2);
            projectDate = System.Text.Encoding.Unicode.GetString(bytes);
            //平差点数量
            uint count = binaryReader.ReadUInt32();
            // Final results replace any earlier ADJUSTR list. Each point is two strings, then
            // three doubles, then three strings holding latitude, longitude and the XYH text.
            this.adjustResults = new List<AdjustResult>();
            for (int i = 0; i < count; i++)
            {
                AdjustResult adjust = new AdjustResult();
                //顺序号
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string sId = System.Text.Encoding.Unicode.GetString(bytes);
                //点名
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string pointName = System.Text.Encoding.Unicode.GetString(bytes);
                //X（高斯坐标或经纬度）
                double X = binaryReader.ReadDouble();
                //Y（高斯坐标或经纬度）
                double Y = binaryReader.ReadDouble();
                //Z（高斯坐标或大地高）
                double Z = binaryReader.ReadDouble();
                //纬度B
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string LatB = System.Text.Encoding.Unicode.GetString(bytes);
                //经度L
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string LongL = System.Text.Encoding.Unicode.GetString(bytes);
                //XYH
                charCount = binaryReader.ReadUInt16();
                bytes = binaryReader.ReadBytes(charCount * 2);
                string XYH = System.Text.Encoding.Unicode.GetString(bytes);

                adjust.id = sId;
                adjust.name = pointName;
                adjust.X = X;
                adjust.Y = Y;
                adjust.Z = Z;
                adjust.B = LatB;
                adjust.L = LongL;
                adjust.xyh = XYH;
                this.adjustResults.Add(adjust);
            }
            return true;
        }
        #endregion
        


        #region 准备报表数据
        #region 准备内容数据
        /// <summary>
        /// Builds the observation-file table and binds it as obsfileInfor. Data source names and
        /// column names have to match the datasets and fields declared in the RDLC templates,
        /// because the viewer binds by name.
        /// </summary>
        private void GetFileListData() {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("fileName");
            dataTable.Columns.Add("obsTime");
            dataTable.Columns.Add("startTime");
            dataTable.Columns.Add("endTime");
            dataTable.Columns.Add("durationTime");
            dataTable.Columns.Add("antennaHeight");
            dataTable.Columns.Add("measureAntHeight");
            dataTable.Columns.Add("antennaName");
            // Columns are typed by position. Indices 5 and 6 are the two antenna heights and
            // become double, and all other columns stay string, so adding or reordering columns
            // also means changing these bounds.
            for (int i = 5; i < 7; i++)
            {
                dataTable.Columns[i].DataType = typeof(double);
            }
            for (int i = 0; i < obsFiles.Count; i++)
            {
                DataRow dr = dataTable.NewRow();
                dr["fileName"] = obsFiles[i].fileName;
                dr["obsTime"] = obsFiles[i].obsTime;
                dr["startTime"] = obsFiles[i].startTime;
                dr["endTime"] = obsFiles[i].endTime;
                dr["durationTime"] = obsFiles[i].durationTime;
                dr["antennaHeight"] = obsFiles[i].antennaHeight;
                dr["measureAntHeight"] = obsFiles[i].measureAntHeight;
                dr["antennaName"] = obsFiles[i].antennaName;
                dataTable.Rows.Add(dr);
            }
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("obsfileInfor", dataTable));
        }
        /// <summary>
        /// Builds the baseline list table and binds it as baselineList. The integer quality values
        /// read by ReadBaseLineListFile are scaled back here, and uint.MaxValue is written as
        /// 123456789, the same value the 2D tables pass through unscaled.
        /// </summary>
        private void GetBaseLineListData()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("baseLineName");
            dataTable.Columns.Add("GDQK");
            dataTable.Columns.Add("fangchabi");
            dataTable.Columns.Add("sigma");
            dataTable.Columns.Add("RMS");
            dataTable.Columns.Add("HRMS");
            dataTable.Columns.Add("VRMS");
            dataTable.Columns.Add("disX");
            dataTable.Columns.Add("disY");
            dataTable.Columns.Add("disZ");
            dataTable.Columns.Add("sigmaX");
            dataTable.Columns.Add("sigmaY");
            dataTable.Columns.Add("sigmaZ");
            dataTable.Columns.Add("baselineLength");
            // Every column from index 2 (fangchabi) onward is double; the name and the
            // solution-type label at indices 0 and 1 stay text.
            for (int i = 2; i < dataTable.Columns.Count; i++)
            {
                dataTable.Columns[i].DataType = typeof(double);
            }
            for (int i = 0; i < baseLinesInfor.Count; i++)
            {
                DataRow dr = dataTable.NewRow();
                dr["baseLineName"] = baseLinesInfor[i].baseLineName;
                // This test also accepts eng and e, but GetLanguage has already mapped those to
                // english. Any other language value gets the Chinese labels, and in both languages
                // a GDQK of 1 means fixed and any other value means float.
                if (language == "english" || language == "eng" || language == "e")
                {
                    dr["GDQK"] = baseLinesInfor[i].GDQK == 1 ? "fixed" : "float";
                }
                else {
                    dr["GDQK"] = baseLinesInfor[i].GDQK == 1 ? "固定解" : "浮点解";
                }
                // fangchabi is stored in hundredths, so a stored 350 is shown as 3.5.
                dr["fangchabi"] = (double)baseLinesInfor[i].fangchabi / 100;
                // The other quality values are stored in ten-thousandths, so a stored 25 gives
                // 0.0025. uint.MaxValue skips the division and is written as 123456789.
                dr["sigma"] = baseLinesInfor[i].sigma == uint.MaxValue ? 123456789 : (double)baseLinesInfor[i].sigma / 10000;
                dr["RMS"] = baseLinesInfor[i].RMS == uint.MaxValue ? 123456789 : (double)baseLinesInfor[i].RMS / 10000;
                dr["HRMS"] = baseLinesInfor[i].HRMS == uint.MaxValue ? 123456789 : (double)baseLinesInfor[i].HRMS / 10000;
                dr["VRMS"] = baseLinesInfor[i].VRMS == uint.MaxValue ? 123456789 : (double)baseLinesInfor[i].VRMS / 10000;
                dr["disX"] = baseLinesInfor[i].disX;
                dr["disY"] = baseLinesInfor[i].disY;
                dr["disZ"] = baseLinesInfor[i].disZ;
                dr["sigmaX"] = baseLinesInfor[i].sigmaX == uint.MaxValue ? 123456789 : (double)baseLinesInfor[i].sigmaX / 10000;
                dr["sigmaY"] = baseLinesInfor[i].sigmaY == uint.MaxValue ? 123456789 : (double)baseLinesInfor[i].sigmaY / 10000;
                dr["sigmaZ"] = baseLinesInfor[i].sigmaZ == uint.MaxValue ? 123456789 : (double)baseLinesInfor[i].sigmaZ / 10000;
                // The length is the Euclidean norm of the rounded components; components 3, 4 and
                // 0 give 5.
                dr["baselineLength"] = Math.Sqrt(Math.Pow(baseLinesInfor[i].disX, 2) + Math.Pow(baseLinesInfor[i].disY, 2) + Math.Pow(baseLinesInfor[i].disZ, 2));
                dataTable.Rows.Add(dr);
            }

            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("baselineList", dataTable));
        }
        /// <summary>
        /// Builds two tables from the LINEQUALITY data: repeat baselines, bound as repeatBaseline,
        /// and closure loops, bound as loop.
        /// </summary>
        private void GetBaseLineQualityData()
        {
            //基线质量信息
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("repeatBaseLineName");
            dataTable.Columns.Add("eachBaseLineLength");
            dataTable.Columns.Add("repeatBaseLineLength");
            dataTable.Columns.Add("RMSX");
            dataTable.Columns.Add("RMSY");
            dataTable.Columns.Add("RMSZ");
            dataTable.Columns.Add("RMSLength");
            dataTable.Columns.Add("jixianjiaocha");
            dataTable.Columns.Add("relativeDeviation");
            dataTable.Columns.Add("lengthLimitErrors");
            dataTable.Columns.Add("qualityEvaluation");
            // Indices 2 to 9 become double, while the joined name and length texts at indices 0
            // and 1 and the evaluation at index 10 stay strings.
            for (int i = 2; i < 10; i++)
            {
                dataTable.Columns[i].DataType = Type.GetType("System.Double");
            }
            for (int i = 0; i < baseLines.Count; i++)
            {
                DataRow dr = dataTable.NewRow();
                string baselineName = "";
                string baselinelength = "";
                // All names and lengths of one repeat baseline go into single cells, separated by
                // a blank line so they line up in the report. For names A and B with lengths
                // 1.23456 and 2.5, the name cell is A, two line breaks, B, and the length cell is
                // 1.2346, two line breaks, 2.5.
                for (int j = 0; j < baseLines[i].baseLineName.Length; j++) {
                    if (j == (baseLines[i].baseLineName.Length - 1))
                    {
                        baselineName += baseLines[i].baseLineName[j];
                        baselinelength += Math.Round(baseLines[i].baseLineLength[j], 4).ToString();
                    }
                    else {
                        baselineName = baselineName + baseLines[i].baseLineName[j] + "\n\n";
                        baselinelength = baselinelength + Math.Round(baseLines[i].baseLineLength[j], 4).ToString()+ "\n\n";
                    }
                }
                dr["repeatBaseLineName"] = baselineName;
                dr["eachBaseLineLength"] = baselinelength;
                dr["repeatBaseLineLength"] = baseLines[i].repeatBaselineLength;
                dr["RMSX"] = baseLines[i].RMSX / 10000.0d;
                dr["RMSY"] = baseLines[i].RMSY / 10000.0d;
                dr["RMSZ"] = baseLines[i].RMSZ / 10000.0d;
                dr["RMSLength"] = baseLines[i].RMSLength / 10000.0d;
                dr["jixianjiaocha"] = baseLines[i].jixianjiaocha / 10000.0d;
                // Relative deviation is stored in thousandths and the other figures in
                // ten-thousandths. A stored 1500 is shown as 1.5 in this column and as 0.15 in the
                // RMS columns.
                dr["relativeDeviation"] = baseLines[i].relativeDeviation / 1000.0d;
                dr["lengthLimitErrors"] = baseLines[i].lengthLimitErrors / 10000.0d;
                // NUL padding becomes spaces before trimming, so the evaluation text shows without
                // trailing filler.
                dr["qualityEvaluation"] = baseLines[i].qualityEvaluation.Replace('\0', ' ').Trim();
                dataTable.Rows.Add(dr);
            }

            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("repeatBaseline", dataTable));
            //环信息数据
            DataTable dataTable_loop = new DataTable();
            dataTable_loop.Columns.Add("loopName");
            dataTable_loop.Columns.Add("baselineNumber");
            dataTable_loop.Columns.Add("baselinesName");
            dataTable_loop.Columns.Add("loopType");
            dataTable_loop.Columns.Add("XMisclosure");
            dataTable_loop.Columns.Add("YMisclosure");
            dataTable_loop.Columns.Add("ZMisclosure");
            dataTable_loop.Columns.Add("SMisclosure");
            dataTable_loop.Columns.Add("loopLength");
            dataTable_loop.Columns.Add("relativeDeviation");
            dataTable_loop.Columns.Add("componentLimitErrors");
            dataTable_loop.Columns.Add("lengthLimitErrors");
            dataTable_loop.Columns.Add("qualityEvaluation");
            // baselineNumber is the only integer column. Indices 4 to 11 are double, and the name,
            // baseline list, type and evaluation stay strings.
            dataTable_loop.Columns[1].DataType = typeof(int);
            for (int i = 4; i < 12; i++)
            {
                dataTable_loop.Columns[i].DataType = Type.GetType("System.Double");
            }
            //排序
            SelectSort(ref loops);
            // Loops are visited in their sorted order, and the baseline names of each loop are
            // joined into one cell with single line breaks.
            for (int i = 0; i < loops.Count; i++)
            {
                DataRow dr = dataTable_loop.NewRow();
                dr["loopName"] = loops[i].loopName;
                dr["baselineNumber"] = loops[i].baselineNumber;
                string baselinesName = "";
                for (int j = 0; j < loops[i].baselinesName.Length; j++)
                {
                    if (j == (loops[i].baselinesName.Length - 1))
                    {
                        baselinesName += loops[i].baselinesName[j];
                    }
                    else {
                        //换行
                        baselinesName = baselinesName + loops[i].baselinesName[j] + "\n";
                    }
                }
                dr["baselinesName"] = baselinesName;
                // Only the exact value english gives English labels. Any other language value,
                // including unrecognised ones that GetLanguage left unchanged, gives the Chinese
                // labels.
                if (language == "english")
                {
                    dr["loopType"] = loops[i].loopType == "1" ? "synchronous loop" : "asynchronous loop";
                }
                else
                {
                    dr["loopType"] = loops[i].loopType == "1" ? "同步环" : "异步环";
                }
                // Misclosures are stored in ten-thousandths and divided as doubles, so a stored
                // -125 becomes -0.0125; the relative deviation below uses thousandths instead.
                dr["XMisclosure"] = loops[i].XMisclosure / 10000;
                dr["YMisclosure"] = loops[i].YMisclosure / 10000;
                dr["ZMisclosure"] = loops[i].ZMisclosure / 10000;
                dr["SMisclosure"] = loops[i].SMisclosure / 10000;
                dr["loopLength"] = loops[i].loopLength;
                dr["relativeDeviation"] = loops[i].relativeDeviation / 1000;
                dr["componentLimitErrors"] = loops[i].componentLimitErrors / 10000;
                dr["lengthLimitErrors"] = loops[i].lengthLimitErrors / 10000;
                dr["qualityEvaluation"] = loops[i].qualityEvaluation.Replace('\0', ' ').Trim();
                dataTable_loop.Rows.Add(dr);
            }

            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("loop", dataTable_loop));
        }

        /// <summary>
        /// 获取三维无约束网平差结果数据
        /// </summary>
        private void GetAdjust3DData()
        {
            //基线改正数表
            DataTable dataTable_correction = new DataTable();
            dataTable_correction.Columns.Add("baselineName");
            dataTable_correction.Columns.Add("X");
            dataTable_correction.Columns.Add("Y");
            dataTable_correction.Columns.Add("Z");
            dataTable_correction.Columns.Add("deltaX");
            dataTable_correction.Columns.Add("deltaY");
            dataTable_correction.Columns.Add("deltaZ");
            dataTable_correction.Columns.Add("baselineLength");
            dataTable_correction.Columns.Add("relativeDiviation");
            dataTable_correction.Columns.Add("limitErrors");
            dataTable_correction.Columns.Add("meanSquareError");
            dataTable_correction.Columns.Add("qualityEvaluation");
            // Indices 1 to 10 become double, except index 8 (relativeDiviation), which stays text
            // because it is written as a ratio string. The name and evaluation at indices 0 and 11
            // also stay text.
            for (int i = 1; i < 11; i++)
            {
                if (i == 8)
                {
                    dataTable_correction.Columns[i].DataType = typeof(string);
                    continue;
                }
                dataTable_correction.Columns[i].DataType = typeof(System.Double);
            }
            for (int i = 0; i < baselineCorrection3D.Count; i++)
            {
                DataRow dr = dataTable_correction.NewRow();
                // The name is cut at its first NUL. For a name without a NUL, IndexOf returns -1
                // and Substring throws, so every baseline name read for this table must be
                // NUL-terminated.
                dr["baselineName"] = baselineCorrection3D[i].baselineName.Substring(0, baselineCorrection3D[i].baselineName.IndexOf('\0'));
                dr["X"] = baselineCorrection3D[i].X;
                dr["Y"] = baselineCorrection3D[i].Y;
                dr["Z"] = baselineCorrection3D[i].Z;
                // Corrections, point standard errors and the mean square error are multiplied by
                // 1000 for display, so a correction of 0.0023 shows as 2.3. Coordinates, length
                // and limit error are shown as read.
                dr["deltaX"] = baselineCorrection3D[i].deltaX * 1000;
                dr["deltaY"] = baselineCorrection3D[i].deltaY * 1000;
                dr["deltaZ"] = baselineCorrection3D[i].deltaZ * 1000;
                dr["baselineLength"] = baselineCorrection3D[i].baselineLength;
                // The relative precision is shown as a ratio, so a stored 250000 becomes 1/250000.
                dr["relativeDiviation"] = "1/" + baselineCorrection3D[i].relativeDiviation;
                dr["limitErrors"] = baselineCorrection3D[i].limitErrors;
                dr["meanSquareError"] = baselineCorrection3D[i].meanSquareError * 1000;
                dr["qualityEvaluation"] = baselineCorrection3D[i].qualityEvaluation.Replace('\0', ' ').Trim();
                dataTable_correction.Rows.Add(dr);
            }
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("baselineCorrection3D", dataTable_correction));
            //网平差结果数据
            DataTable dataTable_adj = new DataTable();
            dataTable_adj.Columns.Add("id");
            dataTable_adj.Columns.Add("pointName");
            dataTable_adj.Columns.Add("identification");
            dataTable_adj.Columns.Add("X");
            dataTable_adj.Columns.Add("Y");
            dataTable_adj.Columns.Add("Z");
            dataTable_adj.Columns.Add("B");
            dataTable_adj.Columns.Add("L");
            dataTable_adj.Columns.Add("H");
            dataTable_adj.Columns.Add("sigmaX");
            dataTable_adj.Columns.Add("sigmaY");
            dataTable_adj.Columns.Add("sigmaZ");
            // Only X, Y and Z (indices 3 to 5) and the three standard errors (indices 9 to 11)
            // become double; B, L and H stay the text read from the file.
            for (int j = 3; j < 6; j++)
            {
                dataTable_adj.Columns[j].DataType = typeof(System.Double);
            }
            for (int j = 9; j < 12; j++)
            {
                dataTable_adj.Columns[j].DataType = typeof(System.Double);
            }
            for (int i = 0; i < adjustmentResults3D.Count; i++)
            {
                DataRow dr = dataTable_adj.NewRow();
                dr["id"] = adjustmentResults3D[i].id;
                // Point names are cut at the first NUL and must contain one, like the baseline
                // names; id and identification are passed on with any padding they carry.
                dr["pointName"] = adjustmentResults3D[i].pointName.Substring(0, adjustmentResults3D[i].pointName.IndexOf('\0'));
                dr["identification"] = adjustmentResults3D[i].identification;
                dr["X"] = adjustmentResults3D[i].X;
                dr["Y"] = adjustmentResults3D[i].Y;
                dr["Z"] = adjustmentResults3D[i].Z;
                dr["B"] = adjustmentResults3D[i].B;
                dr["L"] = adjustmentResults3D[i].L;
                dr["H"] = adjustmentResults3D[i].H;
                dr["sigmaX"] = adjustmentResults3D[i].sigmaX * 1000;
                dr["sigmaY"] = adjustmentResults3D[i].sigmaY * 1000;
                dr["sigmaZ"] = adjustmentResults3D[i].sigmaZ * 1000;
                dataTable_adj.Rows.Add(dr);
            }
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("adjRes3D", dataTable_adj));
        }

        /// <summary>
        /// 获取二维无约束网平差结果数据
        /// </summary>
        private void GetAdjust2DData()
        {
            //基线改正数表
            DataTable dataTable_correction = new DataTable();
            dataTable_correction.Columns.Add("baselineName");
            dataTable_correction.Columns.Add("X");
            dataTable_correction.Columns.Add("Y");
            dataTable_correction.Columns.Add("deltaX");
            dataTable_correction.Columns.Add("deltaY");
            dataTable_correction.Columns.Add("relativeDeviation");
            dataTable_correction.Columns.Add("baselineLength");
            // Every column except the name, indices 1 to 6, is double.
            for (int i = 1; i < 7; i++)
            {
                dataTable_correction.Columns[i].DataType = typeof(System.Double);
            }
            for (int i = 0; i < baselineCorrection2D.Count; i++)
            {
                DataRow dr = dataTable_correction.NewRow();
                dr["baselineName"] = baselineCorrection2D[i].baselineName.Substring(0, baselineCorrection2D[i].baselineName.IndexOf('\0'));
                dr["X"] = baselineCorrection2D[i].X;
                dr["Y"] = baselineCorrection2D[i].Y;
                // A value equal to 123456789 passes through unscaled; any other value is
                // multiplied by 1000, so a correction of 0.004 shows as 4.
                dr["deltaX"] = baselineCorrection2D[i].deltaX == 123456789 ? 123456789 : baselineCorrection2D[i].deltaX * 1000;
                dr["deltaY"] = baselineCorrection2D[i].deltaY == 123456789 ? 123456789 : baselineCorrection2D[i].deltaY * 1000;
                // Relative precision is divided by one million, so a stored 12.5 shows as
                // 0.0000125.
                dr["relativeDeviation"] = baselineCorrection2D[i].relativeDeviation / 1000000.0;
                dr["baselineLength"] = baselineCorrection2D[i].baselineLength;
                dataTable_correction.Rows.Add(dr);
            }
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("baselineCorrection2D", dataTable_correction));
            //网平差结果数据
            DataTable dataTable_adj = new DataTable();
            dataTable_adj.Columns.Add("id");
            dataTable_adj.Columns.Add("pointName");
            dataTable_adj.Columns.Add("X");
            dataTable_adj.Columns.Add("Y");
            dataTable_adj.Columns.Add("sigmaX");
            dataTable_adj.Columns.Add("sigmaY");
            dataTable_adj.Columns.Add("mse");
            for (int j = 2; j < 7; j++)
            {
                dataTable_adj.Columns[j].DataType = typeof(System.Double);
            }
            for (int i = 0; i < adjustmentResults2D.Count; i++)
            {
                DataRow dr = dataTable_adj.NewRow();
                dr["id"] = adjustmentResults2D[i].id;
                dr["pointName"] = adjustmentResults2D[i].pointName.Substring(0, adjustmentResults2D[i].pointName.IndexOf('\0'));
                dr["X"] = adjustmentResults2D[i].X;
                dr["Y"] = adjustmentResults2D[i].Y;
                // The same rule as for the corrections applies here: 123456789 passes through
                // unchanged, and otherwise the standard errors and mse are multiplied by 1000.
                dr["sigmaX"] = adjustmentResults2D[i].sigmaX == 123456789 ? 123456789 : adjustmentResults2D[i].sigmaX * 1000;
                dr["sigmaY"] = adjustmentResults2D[i].sigmaY == 123456789 ? 123456789 : adjustmentResults2D[i].sigmaY * 1000;
                dr["mse"] = adjustmentResults2D[i].mse == 123456789 ? 123456789 : adjustmentResults2D[i].mse * 1000;
                dataTable_adj.Rows.Add(dr);
            }
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("adjRes2D", dataTable_adj));
        }

        //高程拟合结果
        private void GetAdjustHData() {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("id");
            dataTable.Columns.Add("name");
            dataTable.Columns.Add("geodeticHeight");
            dataTable.Columns.Add("givenHeight");
            dataTable.Columns.Add("fittingHeight");
            dataTable.Columns.Add("mse");
            // The heights and fitting error at indices 2 to 5 are double; the id and name stay
            // text.
            for (int i = 2; i < 6; i++)
            {
                dataTable.Columns[i].DataType = typeof(System.Double);
            }
            for (int i = 0; i < fittingResults.Count; i++)
            {
                DataRow dr = dataTable.NewRow();
                dr["id"] = fittingResults[i].id;
                // The point name is cut at its first NUL and must contain one; of the numeric
                // columns, only the fitting error is scaled, by 1000.
                dr["name"] = fittingResults[i].name.Substring(0, fittingResults[i].name.IndexOf('\0'));
                dr["geodeticHeight"] = fittingResults[i].geodeticHeight;
                dr["givenHeight"] = fittingResults[i].givenHeight;
                dr["fittingHeight"] = fittingResults[i].fittingHeight;
                dr["mse"] = fittingResults[i].mse * 1000;
                dataTable.Rows.Add(dr);
            }
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("fittingRes", dataTable));
        }

        //最终网平差成果
        private void GetAdjustRData() {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("id");
            dataTable.Columns.Add("pointName");
            dataTable.Columns.Add("X");
            dataTable.Columns.Add("Y");
            dataTable.Columns.Add("Z");
            dataTable.Columns.Add("B");
            dataTable.Columns.Add("L");
            dataTable.Columns.Add("xyh");
            // X, Y and Z at indices 2 to 4 are double; B, L and xyh stay the text read from the
            // file.
            for (int i = 2; i < 5; i++)
            {
                dataTable.Columns[i].DataType = typeof(System.Double);
            }
            for (int i = 0; i < adjustResults.Count; i++)
            {
                DataRow dr = dataTable.NewRow();
                dr["id"] = adjustResults[i].id;
                // The point name is cut at the first NUL and must contain one, as in the other
                // point tables.
                dr["pointName"] = adjustResults[i].name.Substring(0, adjustResults[i].name.IndexOf('\0'));
                dr["X"] = adjustResults[i].X;
                dr["Y"] = adjustResults[i].Y;
                dr["Z"] = adjustResults[i].Z;
                dr["B"] = adjustResults[i].B;
                dr["L"] = adjustResults[i].L;
                dr["xyh"] = adjustResults[i].xyh;
                dataTable.Rows.Add(dr);
            }
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("adjResAll", dataTable));
        }

        //填充报表数据
        private void GetRDLCDataSet() {
            
            //清除之前的数据
            reportViewer1.LocalReport.DataSources.Clear();
            //添加文件表数据
            GetFileListData();
            // All seven builders run whatever sections the file held, so absent sections produce
            // empty tables with the expected columns. This supplies every one of the ten data
            // source names a template may reference, and clearing the collection first keeps
            // repeated calls from adding duplicates.
            GetBaseLineListData();
            GetBaseLineQualityData();
            GetAdjust3DData();
            GetAdjust2DData();
            GetAdjustHData();
            GetAdjustRData();
        }
        #endregion
        #endregion

        #region 创建报表文件
        //选择创建的rdlc文件
        private bool SelectRDLCFile() {
            // Chooses the template from the number of section tags and the language. With one tag,
            // a copy of the single-item template is trimmed down to the table named after that tag
            // and then bound. With more tags, the combined template is bound unchanged and no copy
            // is made.
            string fileName = "";
            //如果包含1个，选择Report.rdlc
            if (this.reportItems.Count == 1)
            {
                // Only the exact value english selects the _eng templates; any other language
                // value falls back to the Chinese files.
                if (language == "english")
                {
                    fileName = Application.StartupPath + "\\Report_eng.rdlc";
                }
                else
                {
                    fileName = Application.StartupPath + "\\Report.rdlc";
                }
            }
            else
            {
                if (language == "english")
                {
                    fileName = Application.StartupPath + "\\AllReport_eng.rdlc";
                }
                else
                {
                    fileName = Application.StartupPath + "\\AllReport.rdlc";
                }
                // The combined template is used in place, so tempRDLCFilePath stays empty and no
                // file is edited here or deleted on close.
                reportViewer1.LocalReport.ReportPath = fileName;
                return true;
            }
            // The working copy is placed next to the template, in the application start-up folder,
            // under the fixed name ProjectReport.rdlc, so each run replaces the previous copy.
            tempRDLCFilePath = fileName.Substring(0, fileName.LastIndexOf("\\") + 1) + "ProjectReport.rdlc";
            //若文件已经存在，先删除该文件
            if (File.Exists(tempRDLCFilePath))
            {
                // File.Copy without its overwrite flag fails when the target already exists, so
                // any leftover copy is removed first.
                File.Delete(tempRDLCFilePath);
            }
            //拷贝文件副本
            File.Copy(fileName, tempRDLCFilePath);
            //读取xml文件
            xmlDoc = new System.Xml.XmlDocument();
            // With a null resolver the XML loader resolves no external resources, such as DTDs or
            // external entities, while reading the template.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(tempRDLCFilePath);
            //获取报表的根节点对象
            root = xmlDoc.DocumentElement;
            //获取所有第一级子节点列表
            System.Xml.XmlNodeList mainNode = root.SelectNodes("*");
            //获取rdlc->Body节点
            System.Xml.XmlNode bodyNode = null;
            //获取Body->ReportItems节点
            System.Xml.XmlNode itemsNode = null;
            //获取ReportItems->表格节点
            System.Xml.XmlNode tableNode = null;
            // The template must have a Body element that contains a ReportItems child, because the
            // searches below use both nodes without further checks.
            if (mainNode != null)
            {
                //获取main节点下所有子元素的列表
                foreach (System.Xml.XmlNode node in mainNode)
                {
                    if (node.Name == "Body")
                    {
                        bodyNode = node;
                        break;
                    }
                }
                foreach (System.Xml.XmlNode node in bodyNode.ChildNodes)
                {
                    if (node.Name == "ReportItems")
                    {
                        itemsNode = node;
                        break;
                    }
                }
                //删除不包含的表
                for (int i = itemsNode.ChildNodes.Count - 1; i > -1; i--)
                {
                    // Report items are visited from last to first, so removing one does not shift
                    // the indices still to be visited. An item is kept only when its Name
                    // attribute equals the single tag, such as LINELIST, so template tables must
                    // be named exactly after the tags and every child of ReportItems needs a Name
                    // attribute.
                    if (itemsNode.ChildNodes[i].Attributes["Name"].Value != reportItems[0])
                    {
                        itemsNode.RemoveChild(itemsNode.ChildNodes[i]);
                    }
                }
            }
            // After trimming, the only remaining item is the kept table, and its layout values are
            // adjusted below.
            tableNode = itemsNode.ChildNodes[0];
            foreach (System.Xml.XmlNode node in tableNode.ChildNodes)
            {
                //获取Table->Top节点
                if (node.Name == "Top")
                {
                    // Top is reset to 0cm so the kept table starts at the top of the body instead
                    // of at its place in the full template.
                    node.InnerText = "0cm";
                }
                //获取Table->Height节点
                if (node.Name == "Height")
                {
                    // The height text is taken up to its last cm, so 5.25cm gives 5.25.
                    int index = node.InnerText.LastIndexOf("cm");
                    string strHeight = node.InnerText.Substring(0, index);
                    itemHeight = Convert.ToDouble(strHeight);
                }
            }
            //获取报表的高度->Height节点
            foreach (System.Xml.XmlNode node in bodyNode.ChildNodes)
            {
                if (node.Name == "Height")
                {
                    // The body is resized to the table height plus 1 cm, so 5.25 becomes 6.25cm
                    // and the body no longer keeps room for the removed tables.
                    node.InnerText = (itemHeight + 1) + "cm";
                    break;
                }
            }
            // The edited copy is saved before it is bound, because the viewer loads the report
            // definition from this path.
            xmlDoc.Save(tempRDLCFilePath);
            reportViewer1.LocalReport.ReportPath = tempRDLCFilePath;
            return true;
        }
        #endregion

        #region 设置报表参数
        /// <summary>
        /// Builds nine report parameters, so every template in use must declare all nine names. Any
        /// exception from SetParameters, such as one for a name the template does not declare, is
        /// shown below as a missing report file.
        /// </summary>
        private bool SetReportParameters() {
            Microsoft.Reporting.WinForms.ReportParameter reportTitle = new Microsoft.Reporting.WinForms.ReportParameter("reportName", this.reportName);
            // Project name, department and date are cut at their first NUL, so each must contain
            // one; when several sections were read, the values come from the last section.
            Microsoft.Reporting.WinForms.ReportParameter projectNamePara = new Microsoft.Reporting.WinForms.ReportParameter("projectName", projectName.Substring(0, projectName.IndexOf('\0')));
            Microsoft.Reporting.WinForms.ReportParameter projectDep = new Microsoft.Reporting.WinForms.ReportParameter("projectDepartment", projectDepartment.Substring(0, projectDepartment.IndexOf('\0')));
            Microsoft.Reporting.WinForms.ReportParameter startProjectTime = new Microsoft.Reporting.WinForms.ReportParameter("startProTime", projectDate.Substring(0, projectDate.IndexOf('\0')));
            // The coordinate system name uses replace-and-trim instead, so it needs no NUL and is
            // empty when no ADJUST2D section was read.
            Microsoft.Reporting.WinForms.ReportParameter coordinateName = new Microsoft.Reporting.WinForms.ReportParameter("coordinateSystemName", coordinateSystemName.Replace('\0', ' ').Trim());
            // The central meridian in decimal degrees is split into degrees, minutes and seconds
            // and joined with the degree, minute and second marks, so 114.5 gives 114°30′0″.
            Angle angle = new Angle();
            DegreeToDMS(centerMeridianLine, ref angle);
            string centerMeridian = angle.degree + "°" + angle.minute + "′" + angle.second + "″";
            Microsoft.Reporting.WinForms.ReportParameter centerMeridianLinePara = new Microsoft.Reporting.WinForms.ReportParameter("centerMeridianLine", centerMeridian);
            // Each RMS value is multiplied by 1000 and rounded to four decimals, so 0.00123456
            // becomes 1.2346. Sections absent from the file leave their RMS at 0.
            Microsoft.Reporting.WinForms.ReportParameter RMS2DPara = new Microsoft.Reporting.WinForms.ReportParameter("RMS2D", Math.Round(RMS2D * 1000, 4).ToString());
            Microsoft.Reporting.WinForms.ReportParameter RMS3DPara = new Microsoft.Reporting.WinForms.ReportParameter("RMS3D", Math.Round(RMS3D * 1000, 4).ToString());
            Microsoft.Reporting.WinForms.ReportParameter fittingRMSPara = new Microsoft.Reporting.WinForms.ReportParameter("fittingRMS", Math.Round(fittingRMS * 1000, 4).ToString());
            List<Microsoft.Reporting.WinForms.ReportParameter> paras = new List<Microsoft.Reporting.WinForms.ReportParameter>();
            paras.Add(reportTitle);
            paras.Add(projectNamePara);
            paras.Add(projectDep);
            paras.Add(startProjectTime);
            paras.Add(coordinateName);
            paras.Add(centerMeridianLinePara);
            paras.Add(RMS2DPara);
            paras.Add(RMS3DPara);
            paras.Add(fittingRMSPara);
            try
            {
                reportViewer1.LocalReport.SetParameters(paras);
            }
            catch {
                MessageBox.Show("未能找到报表文件", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        #endregion

        #region 功能函数
        /// <summary>
        /// 隐藏部分渲染
        /// </summary>
        /// <param name="ext"></param>
        private static void HideRender(Microsoft.Reporting.WinForms.RenderingExtension ext)
        {
            // Looks up the non-public instance field m_isVisible of the extension by reflection
            // and sets it to false. When the field is not found, the extension is left as it was.
            FieldInfo info = ext.GetType().GetField("m_isVisible", BindingFlags.Instance | BindingFlags.NonPublic);
            if (info != null)
            {
                info.SetValue(ext, false);
            }
        }
        //获取软件运行语言
        private void GetLanguage() {
            // Maps several spellings to english or chinese. Any other value leaves language as the
            // lower-cased setting it started with, and every later test treats that value like
            // Chinese because none of them matches english.
            string soft_language = Program.Language.ToLower();
            if (soft_language == "english" || soft_language == "eng" || soft_language == "e" || soft_language == "en" || soft_language == "英文") {
                language = "english";
            }
            else if(soft_language == "chinese" || soft_language == "c" || soft_language == "zh-cn" || soft_language == "中文"){
                language = "chinese";
            }
        }
        //度格式转换为60进制
        private void DegreeToDMS(double degree, ref Angle ang)
        {
            // Casting to int truncates toward zero, so 114.5 gives 114 degrees and then 30
            // minutes.
            ang.degree = (int)degree;
            ang.minute = (int)((degree - ang.degree) * 60);
            // Seconds come from the fractional part of the total minutes, degree times 60, and are
            // rounded to four decimals.
            ang.second = Math.Round((degree * 60 - (int)(degree * 60)) * 60, 4);
            // Rounding can produce 60 seconds, and this step and the next carry it upward. For
            // 117.99999999 the steps first give 117 degrees, 59 minutes and 60.0 seconds, and
            // after both carries the result is 118°0′0″.
            if (Math.Abs(ang.second - 60) < 0.0000001)
            {
                ang.second = 0;
                ang.minute = ang.minute + 1;
            }
            if (ang.minute == 60)
            {
                ang.minute = 0;
                ang.degree = ang.degree + 1;
            }
        }

        /// <summary>
        /// 设置报表名称
        /// </summary>
        void SetReportName()
        {
            //如果报告项为1个，报表名称即为该项名称
            if (reportItems.Count == 1)
            {
                // With a single tag, the title depends only on that tag and the language. Several
                // tags get the combined title, which matches the combined template that
                // SelectRDLCFile chooses in that case.
                switch (reportItems[0])
                {
                    case "LINELIST":
                        if (language == "english")
                        {
                            reportName = "Baseline List Report";
                        }
                        else {
                            reportName = "基线列表报告";
                        }
                        break;
                    case "LINEQUALITY":
                        if (language == "english")
                        {
                            reportName = "Baseline Quality Report";
                        }
                        else
                        {
                            reportName = "基线质量报告";
                        }
                        break;
                    case "ADJUST2D":
                        if (language == "english")
                        {
                            reportName = "Adjust Report(2D)";
                        }
                        else
                        {
                            reportName = "二维网平差报告";
                        }
                        break;
                    case "ADJUST3D":
                        if (language == "english")
                        {
                            reportName = "Adjust Report(3D)";
                        }
                        else
                        {
                            reportName = "三维网平差报告";
                        }
                        break;
                    case "ADJUSTH":
                        if (language == "english")
                        {
                            reportName = "Adjust Report(H)";
                        }
                        else
                        {
                            reportName = "高程拟合报告";
                        }
                        break;
                    case "ADJUSTR":
                        if (language == "english")
                        {
                            reportName = "Adjust Report";
                        }
                        else
                        {
                            reportName = "网平差报告";
                        }
                        break;
                    case "OBS":
                        if (language == "english")
                        {
                            reportName = "Observation Files Information Report";
                        }
                        else
                        {
                            reportName = "观测数据列表报告";
                        }
                        break;
                }
            }
            else {
                if (language == "english")
                {
                    reportName = "Calculate Result Report";
                }
                else {
                    reportName = "解算结果报表";
                }
            }
            // The title is also the window caption, and SetReportParameters passes it on as the
            // reportName parameter.
            this.Text = reportName;
        }

        /// <summary>
        /// 对环排序
        /// </summary>
        /// <param name="loops"></param>
        void SelectSort(ref List<LoopInfor> loops)
        {
            // Exchange sort on the loop type text. Each position i is compared with every later
            // position, and the two loops are swapped whenever the later type sorts first, which
            // gives ascending order with O(n²) comparisons. Types 1, 0, 1 end up as 0, 1, 1, and
            // loops of the same type can change their relative order.
            int len = loops.Count;

            for (int i = 0; i < len; i++)
            {
                for (int j = i + 1; j < len; j++)
                {
                    String tempi = loops[i].loopType;
                    String tempj = loops[j].loopType;
                    // CompareTo compares the types as culture-aware text, not as numbers, so a
                    // type of 10 sorts before 2.
                    if (tempi.CompareTo(tempj) > 0)
                    {
                        LoopInfor temp = loops[i];
                        loops[i] = loops[j];
                        loops[j] = temp; //交换数组第i个数据和第j个数据
                    }
                }
            }
        }
        #endregion
    }
}

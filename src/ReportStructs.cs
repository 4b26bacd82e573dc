/*
 * Plain value types, each holding one row of a report section: observation files, baselines,
 * repeat baselines, loop misclosures, 3D and 2D adjustment corrections and results, height
 * fitting, final coordinates, and a degree-minute-second angle. They carry no logic and no checks.
 * The two structs with arrays size them in a byte-count constructor, and a default instance leaves
 * those arrays null.
 */
namespace ReportForGPSPro
{
    //观测文件信息结构体
    struct FileInfor
    {
        public string fileName;
        public string obsTime;
        public string startTime;
        public string endTime;
        public string durationTime;
        //仪器高
        public double antennaHeight;
        //量取仪器高
        public double measureAntHeight;
        public string antennaName;
    }

    //基线列表信息结构体，整数值未缩放
    struct BaseLineInfor
    {
        public string baseLineName;
        //固定解或浮点解
        public byte GDQK;
        //方差比，乘以100保存
        public ushort fangchabi;
        /// <summary>
        /// The uint accuracy fields hold raw integers, so a scale must be applied before they are
        /// shown, just as fangchabi holds 2.5 as 250.
        /// </summary>
        public uint sigma;
        public uint RMS;
        public uint HRMS;
        public uint VRMS;
        /// <summary>
        /// The components are kept as doubles, so a length follows as the root of their squares: 3,
        /// 4 and 12 give 13.
        /// </summary>
        public double disX;
        public double disY;
        public double disZ;
        public uint sigmaX;
        public uint sigmaY;
        public uint sigmaZ;
    }

    //同步环重复基线结构体
    struct RepeatBaseLineInfor
    {
        public string[] baseLineName;
        public double[] baseLineLength;
        public double repeatBaselineLength;
        public double RMSX;
        public double RMSY;
        public double RMSZ;
        public double RMSLength;
        //反余切残差
        public double jixianjiaocha;
        public double relativeDeviation;
        public double lengthLimitErrors;
        public string qualityEvaluation;

        //num为重复基线串个数
        public RepeatBaseLineInfor(byte num) : this()
        {
            baseLineName = new string[num];
            baseLineLength = new double[num];
        }
    }

    //环闭合差结构体
    struct LoopInfor
    {
        public string loopName;
        public int baselineNumber;
        public string[] baselinesName;
        //环类型，"1"为同步环
        public string loopType;
        public double XMisclosure;
        public double YMisclosure;
        public double ZMisclosure;
        public double SMisclosure;
        public double loopLength;
        public double relativeDeviation;
        public double componentLimitErrors;
        public double lengthLimitErrors;
        public string qualityEvaluation;

        //num为环基线数量
        public LoopInfor(byte num) : this()
        {
            baselineNumber = num;
            baselinesName = new string[num];
        }
    }

    //三维无约束平差基线改正数结构体
    struct BaselineCorrection3D
    {
        public string baselineName;
        public double X;
        public double Y;
        public double Z;
        public double deltaX;
        public double deltaY;
        public double deltaZ;
        public double baselineLength;
        //相对精度1/n中的n
        public uint relativeDiviation;
        public double limitErrors;
        public double meanSquareError;
        public string qualityEvaluation;
    }

    //三维平差结果结构体
    struct AdjustmentResult3D
    {
        public string id;
        public string pointName;
        public string identification;
        public double X;
        public double Y;
        public double Z;
        /// <summary>
        /// B, L and H are text, so no numeric formatting or rounding applies to them here.
        /// </summary>
        public string B;
        public string L;
        public string H;
        public double sigmaX;
        public double sigmaY;
        public double sigmaZ;
    }

    //二维网平差基线改正数结构体
    struct BaselineCorrection2D
    {
        public string baselineName;
        public double X;
        public double Y;
        public double deltaX;
        public double deltaY;
        public double relativeDeviation;
        public double baselineLength;
    }

    //二维网平差结果结构体
    struct AdjustmentResult2D
    {
        public string id;
        public string pointName;
        public double X;
        public double Y;
        public double sigmaX;
        public double sigmaY;
        public double mse;
    }

    //高程拟合成果结构体
    struct FittingResult
    {
        public string id;
        public string name;
        public double geodeticHeight;
        public double givenHeight;
        public double fittingHeight;
        public double mse;
    }

    //网平差成果结构体
    struct AdjustResult
    {
        public string id;
        public string name;
        public double X;
        public double Y;
        public double Z;
        public string B;
        public string L;
        public string xyh;
    }

    //度分秒结构体
    struct Angle
    {
        /// <summary>
        /// degree and minute are whole numbers and only second has a fraction, so rounding seconds
        /// up to 60 needs a carry into minute.
        /// </summary>
        public int degree;
        public int minute;
        public double second;
    }
}

/*
 * Builds a fixed lookup table that pairs each Office auto-shape type with an integer id and a
 * Chinese display label, and publishes it as a dictionary keyed by that id. The entries are
 * written once as a private list, and the public dictionary is then built from that list when the
 * static class is first touched. Static field initializers run in the order they are written, so
 * the dictionary must stay below the list. Lookups from an enum value work by casting it to int
 * and reading the dictionary. Nothing in the table changes the PowerPoint document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;


using NetOffice.OfficeApi.Enums;

using NetOffice.PowerPointApi.Enums;
using NetOffice.PowerPointApi;
using DrawingBitmap = System.Drawing.Bitmap;
using DrawingPoint = System.Drawing.Point;



namespace MiriRen
{
    /// <summary>
    /// A static class, so it has no instances and all of its state lives in static fields. These
    /// fields are set up once, on first access, in the order they are declared: the application
    /// reference, then the list, then the dictionary. If any initializer throws, the runtime wraps
    /// the error in a TypeInitializationException. After that, every later use of the class fails
    /// the same way.
    /// </summary>
    static class MsoShape
    {
        #region msoAutoShapeTypeDescDict
        /// <summary>
        /// One row of the table, holding an integer key, the matching auto-shape enum member and a
        /// label. Its properties have public setters, so a row can be changed after start-up. The
        /// dictionary holds the same row objects as the list, so a change made through one is seen
        /// through the other.
        /// </summary>
        public class msoAutoShapeTypeDescType
        {
            /// <summary>
            /// Dictionary key for the row, and it must be unique: ToDictionary throws an
            /// ArgumentException on a repeated key, which would stop the class from initializing.
            /// Each row sets it to the number given in its trailing comment for that enum member. A
            /// caller who looks up a row by casting an MsoAutoShapeType to int gets the right row
            /// only while this agreement holds.
            /// </summary>
            public Int32 _id { get; set; }
            /// <summary>
            /// Enum member described by the row. The type is written out in full here, but the
            /// NetOffice.OfficeApi.Enums using directive lets the list initializer use the short
            /// name MsoAutoShapeType; both forms refer to the same enum.
            /// </summary>
            public NetOffice.OfficeApi.Enums.MsoAutoShapeType _msoAutoShapeType { get; set; }
            /// <summary>
            /// Label shown for the shape, returned as written with no translation or formatting.
            /// Labels are not unique: id 12 and id 51 share one label, as do id 3 and id 143. So a
            /// label cannot be mapped back to a single row. Some labels carry square or round
            /// bracket markers, and these are part of the stored text.
            /// </summary>
            public string _desc { get; set; }
        }
        /// <summary>
        /// Takes whatever Addin.app holds at the moment this class first initializes, because it is
        /// the first static initializer to run. If Addin.app is null at that point, or is assigned
        /// later, this field keeps the value it read at initialization. It does not follow later
        /// changes.
        /// </summary>
        private static NetOffice.PowerPointApi.Application app = Addin.app;
        /// <summary>
        /// Source rows for the dictionary, private to this class, so outside code reaches them only
        /// through msoAutoShapeTypeDescDict. The ids run -2 first and then 1 through 183 in
        /// increasing order, and that order only affects readability: the dictionary lookup ignores
        /// it. There is no row for 0 or for any value above 183. To support a new shape type, add a
        /// row here with an id that no other row uses. A repeated id makes ToDictionary throw
        /// during type initialization, which makes the whole class unusable.
        /// </summary>
        static List<msoAutoShapeTypeDescType> msoAutoShapeTypeDescList = new List<msoAutoShapeTypeDescType>
        {
            new msoAutoShapeTypeDescType { _id=-2, _msoAutoShapeType=MsoAutoShapeType.msoAutoShapeTypeMixed, _desc="组合型(只读)" },//-2 msoAutoShapeTypeMixed
            new msoAutoShapeTypeDescType { _id=1, _msoAutoShapeType=MsoAutoShapeType.msoShapeRectangle, _desc="矩形"                 },//1 msoShapeRectangle
            new msoAutoShapeTypeDescType { _id=2, _msoAutoShapeType=MsoAutoShapeType.msoShapeParallelogram, _desc="平行四边形"                 },//2 msoShapeParallelogram
            new msoAutoShapeTypeDescType { _id=3, _msoAutoShapeType=MsoAutoShapeType.msoShapeTrapezoid, _desc="梯形"                 },//3 msoShapeTrapezoid
            new msoAutoShapeTypeDescType { _id=4, _msoAutoShapeType=MsoAutoShapeType.msoShapeDiamond, _desc="菱形"                 },//4 msoShapeDiamond
            new msoAutoShapeTypeDescType { _id=5, _msoAutoShapeType=MsoAutoShapeType.msoShapeRoundedRectangle, _desc="圆角矩形"                 },//5 msoShapeRoundedRectangle
            new msoAutoShapeTypeDescType { _id=6, _msoAutoShapeType=MsoAutoShapeType.msoShapeOctagon, _desc="八边形"                 },//6 msoShapeOctagon
            new msoAutoShapeTypeDescType { _id=7, _msoAutoShapeType=MsoAutoShapeType.msoShapeIsoscelesTriangle, _desc="等腰三角形"                 },//7 msoShapeIsoscelesTriangle
            new msoAutoShapeTypeDescType { _id=8, _msoAutoShapeType=MsoAutoShapeType.msoShapeRightTriangle, _desc="直角三角形"                 },//8 msoShapeRightTriangle
            new msoAutoShapeTypeDescType { _id=9, _msoAutoShapeType=MsoAutoShapeType.msoShapeOval, _desc="椭圆形"                 },//9 msoShapeOval
            new msoAutoShapeTypeDescType { _id=10, _msoAutoShapeType=MsoAutoShapeType.msoShapeHexagon, _desc="六边形"                 },//10 msoShapeHexagon
            new msoAutoShapeTypeDescType { _id=11, _msoAutoShapeType=MsoAutoShapeType.msoShapeCross, _desc="十字形"                 },//11 msoShapeCross
            new msoAutoShapeTypeDescType { _id=12, _msoAutoShapeType=MsoAutoShapeType.msoShapeRegularPentagon, _desc="五边形"                 },//12 msoShapeRegularPentagon
            new msoAutoShapeTypeDescType { _id=13, _msoAutoShapeType=MsoAutoShapeType.msoShapeCan, _desc="圆柱形"                 },//13 msoShapeCan
            new msoAutoShapeTypeDescType { _id=14, _msoAutoShapeType=MsoAutoShapeType.msoShapeCube, _desc="立方"                 },//14 msoShapeCube
            new msoAutoShapeTypeDescType { _id=15, _msoAutoShapeType=MsoAutoShapeType.msoShapeBevel, _desc="棱台"                 },//15 msoShapeBevel
            new msoAutoShapeTypeDescType { _id=16, _msoAutoShapeType=MsoAutoShapeType.msoShapeFoldedCorner, _desc="折角形"                 },//16 msoShapeFoldedCorner
            new msoAutoShapeTypeDescType { _id=17, _msoAutoShapeType=MsoAutoShapeType.msoShapeSmileyFace, _desc="笑脸"                 },//17 msoShapeSmileyFace
            new msoAutoShapeTypeDescType { _id=18, _msoAutoShapeType=MsoAutoShapeType.msoShapeDonut, _desc="同心圆"                 },//18 msoShapeDonut
            new msoAutoShapeTypeDescType { _id=19, _msoAutoShapeType=MsoAutoShapeType.msoShapeNoSymbol, _desc="禁止符"                 },//19 msoShapeNoSymbol
            new msoAutoShapeTypeDescType { _id=20, _msoAutoShapeType=MsoAutoShapeType.msoShapeBlockArc, _desc="空心弧"                 },//20 msoShapeBlockArc
            new msoAutoShapeTypeDescType { _id=21, _msoAutoShapeType=MsoAutoShapeType.msoShapeHeart, _desc="心形"                 },//21 msoShapeHeart
            new msoAutoShapeTypeDescType { _id=22, _msoAutoShapeType=MsoAutoShapeType.msoShapeLightningBolt, _desc="闪电形"                 },//22 msoShapeLightningBolt
            new msoAutoShapeTypeDescType { _id=23, _msoAutoShapeType=MsoAutoShapeType.msoShapeSun, _desc="太阳"                 },//23 msoShapeSun
            new msoAutoShapeTypeDescType { _id=24, _msoAutoShapeType=MsoAutoShapeType.msoShapeMoon, _desc="新月形"                 },//24 msoShapeMoon
            new msoAutoShapeTypeDescType { _id=25, _msoAutoShapeType=MsoAutoShapeType.msoShapeArc, _desc="弧形"                 },//25 msoShapeArc
            new msoAutoShapeTypeDescType { _id=26, _msoAutoShapeType=MsoAutoShapeType.msoShapeDoubleBracket, _desc="双括号"                 },//26 msoShapeDoubleBracket
            new msoAutoShapeTypeDescType { _id=27, _msoAutoShapeType=MsoAutoShapeType.msoShapeDoubleBrace, _desc="双大括号"                 },//27 msoShapeDoubleBrace
            new msoAutoShapeTypeDescType { _id=28, _msoAutoShapeType=MsoAutoShapeType.msoShapePlaque, _desc="缺角矩形"                 },//28 msoShapePlaque
            new msoAutoShapeTypeDescType { _id=29, _msoAutoShapeType=MsoAutoShapeType.msoShapeLeftBracket, _desc="左中括号"                 },//29 msoShapeLeftBracket
            new msoAutoShapeTypeDescType { _id=30, _msoAutoShapeType=MsoAutoShapeType.msoShapeRightBracket, _desc="右中括号"                 },//30 msoShapeRightBracket
            new msoAutoShapeTypeDescType { _id=31, _msoAutoShapeType=MsoAutoShapeType.msoShapeLeftBrace, _desc="左大括号"                 },//31 msoShapeLeftBrace
            new msoAutoShapeTypeDescType { _id=32, _msoAutoShapeType=MsoAutoShapeType.msoShapeRightBrace, _desc="右大括号"                 },//32 msoShapeRightBrace
            new msoAutoShapeTypeDescType { _id=33, _msoAutoShapeType=MsoAutoShapeType.msoShapeRightArrow, _desc="右箭头"                 },//33 msoShapeRightArrow
            new msoAutoShapeTypeDescType { _id=34, _msoAutoShapeType=MsoAutoShapeType.msoShapeLeftArrow, _desc="左箭头"                 },//34 msoShapeLeftArrow
            new msoAutoShapeTypeDescType { _id=35, _msoAutoShapeType=MsoAutoShapeType.msoShapeUpArrow, _desc="上箭头"                 },//35 msoShapeUpArrow
            new msoAutoShapeTypeDescType { _id=36, _msoAutoShapeType=MsoAutoShapeType.msoShapeDownArrow, _desc="下箭头"                 },//36 msoShapeDownArrow
            new msoAutoShapeTypeDescType { _id=37, _msoAutoShapeType=MsoAutoShapeType.msoShapeLeftRightArrow, _desc="左右双向箭头"                 },//37 msoShapeLeftRightArrow
            new msoAutoShapeTypeDescType { _id=38, _msoAutoShapeType=MsoAutoShapeType.msoShapeUpDownArrow, _desc="上下双向箭头"                 },//38 msoShapeUpDownArrow
            new msoAutoShapeTypeDescType { _id=39, _msoAutoShapeType=MsoAutoShapeType.msoShapeQuadArrow, _desc="四向箭头"                 },//39 msoShapeQuadArrow
            new msoAutoShapeTypeDescType { _id=40, _msoAutoShapeType=MsoAutoShapeType.msoShapeLeftRightUpArrow, _desc="丁字箭头箭头"                 },//40 msoShapeLeftRightUpArrow
            new msoAutoShapeTypeDescType { _id=41, _msoAutoShapeType=MsoAutoShapeType.msoShapeBentArrow, _desc="圆角右箭头"                 },//41 msoShapeBentArrow
            new msoAutoShapeTypeDescType { _id=42, _msoAutoShapeType=MsoAutoShapeType.msoShapeUTurnArrow, _desc="U型箭头"                 },//42 msoShapeUTurnArrow
            new msoAutoShapeTypeDescType { _id=43, _msoAutoShapeType=MsoAutoShapeType.msoShapeLeftUpArrow, _desc="直角双向箭头"                 },//43 msoShapeLeftUpArrow
            new msoAutoShapeTypeDescType { _id=44, _msoAutoShapeType=MsoAutoShapeType.msoShapeBentUpArrow, _desc="直角上箭头"                 },//44 msoShapeBentUpArrow
            new msoAutoShapeTypeDescType { _id=45, _msoAutoShapeType=MsoAutoShapeType.msoShapeCurvedRightArrow, _desc="左弧形箭头"                 },//45 msoShapeCurvedRightArrow
            new msoAutoShapeTypeDescType { _id=46, _msoAutoShapeType=MsoAutoShapeType.msoShapeCurvedLeftArrow, _desc="右弧形箭头"                 },//46 msoShapeCurvedLeftArrow
            new msoAutoShapeTypeDescType { _id=47, _msoAutoShapeType=MsoAutoShapeType.msoShapeCurvedUpArrow, _desc="下弧形箭头"                 },//47 msoShapeCurvedUpArrow
            new msoAutoShapeTypeDescType { _id=48, _msoAutoShapeType=MsoAutoShapeType.msoShapeCurvedDownArrow, _desc="上弧形箭头"                 },//48 msoShapeCurvedDownArrow
            new msoAutoShapeTypeDescType { _id=49, _msoAutoShapeType=MsoAutoShapeType.msoShapeStripedRightArrow, _desc="尾部带条纹的右箭头"                 },//49 msoShapeStripedRightArrow
            new msoAutoShapeTypeDescType { _id=50, _msoAutoShapeType=MsoAutoShapeType.msoShapeNotchedRightArrow, _desc="燕尾形右箭头"                 },//50 msoShapeNotchedRightArrow
            new msoAutoShapeTypeDescType { _id=51, _msoAutoShapeType=MsoAutoShapeType.msoShapePentagon, _desc="五边形"                 },//51 msoShapePentagon
            new msoAutoShapeTypeDescType { _id=52, _msoAutoShapeType=MsoAutoShapeType.msoShapeChevron, _desc="燕尾形"                 },//52 msoShapeChevron
            new msoAutoShapeTypeDescType { _id=53, _msoAutoShapeType=MsoAutoShapeType.msoShapeRightArrowCallout, _desc="带右箭头的标注"                 },//53 msoShapeRightArrowCallout
            new msoAutoShapeTypeDescType { _id=54, _msoAutoShapeType=MsoAutoShapeType.msoShapeLeftArrowCallout, _desc="带左箭头的标注"                 },//54 msoShapeLeftArrowCallout
            new msoAutoShapeTypeDescType { _id=55, _msoAutoShapeType=MsoAutoShapeType.msoShapeUpArrowCallout, _desc="带上箭头的标注"                 },//55 msoShapeUpArrowCallout
            new msoAutoShapeTypeDescType { _id=56, _msoAutoShapeType=MsoAutoShapeType.msoShapeDownArrowCallout, _desc="带下箭头的标注"                 },//56 msoShapeDownArrowCallout
            new msoAutoShapeTypeDescType { _id=57, _msoAutoShapeType=MsoAutoShapeType.msoShapeLeftRightArrowCallout, _desc="带左右双向箭头的标注"                 },//57 msoShapeLeftRightArrowCallout
            new msoAutoShapeTypeDescType { _id=58, _msoAutoShapeType=MsoAutoShapeType.msoShapeUpDownArrowCallout, _desc="带上下双向箭头的标注"                 },//58 msoShapeUpDownArrowCallout
            new msoAutoShapeTypeDescType { _id=59, _msoAutoShapeType=MsoAutoShapeType.msoShapeQuadArrowCallout, _desc="带四向箭头的标注"                 },//59 msoShapeQuadArrowCallout
            new msoAutoShapeTypeDescType { _id=60, _msoAutoShapeType=MsoAutoShapeType.msoShapeCircularArrow, _desc="环形箭头"                 },//60 msoShapeCircularArrow
            new msoAutoShapeTypeDescType { _id=61, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartProcess, _desc="流程图：过程"                 },//61 msoShapeFlowchartProcess
            new msoAutoShapeTypeDescType { _id=62, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartAlternateProcess, _desc="流程图：可选过程"                 },//62 msoShapeFlowchartAlternateProcess
            new msoAutoShapeTypeDescType { _id=63, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartDecision, _desc="流程图：决策"                 },//63 msoShapeFlowchartDecision
            new msoAutoShapeTypeDescType { _id=64, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartData, _desc="流程图：数据"                 },//64 msoShapeFlowchartData
            new msoAutoShapeTypeDescType { _id=65, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartPredefinedProcess, _desc="流程图：预定义过程"                 },//65 msoShapeFlowchartPredefinedProcess
            new msoAutoShapeTypeDescType { _id=66, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartInternalStorage, _desc="流程图：内部贮存"                 },//66 msoShapeFlowchartInternalStorage
            new msoAutoShapeTypeDescType { _id=67, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartDocument, _desc="流程图：文档"                 },//67 msoShapeFlowchartDocument
            new msoAutoShapeTypeDescType { _id=68, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartMultidocument, _desc="流程图：多文档"                 },//68 msoShapeFlowchartMultidocument
            new msoAutoShapeTypeDescType { _id=69, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartTerminator, _desc="流程图：终止"                 },//69 msoShapeFlowchartTerminator
            new msoAutoShapeTypeDescType { _id=70, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartPreparation, _desc="流程图：准备"                 },//70 msoShapeFlowchartPreparation
            new msoAutoShapeTypeDescType { _id=71, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartManualInput, _desc="流程图：手动输入"                 },//71 msoShapeFlowchartManualInput
            new msoAutoShapeTypeDescType { _id=72, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartManualOperation, _desc="流程图：手动操作"                 },//72 msoShapeFlowchartManualOperation
            new msoAutoShapeTypeDescType { _id=73, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartConnector, _desc="流程图：联系"                 },//73 msoShapeFlowchartConnector
            new msoAutoShapeTypeDescType { _id=74, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartOffpageConnector, _desc="流程图：离页连接符"                 },//74 msoShapeFlowchartOffpageConnector
            new msoAutoShapeTypeDescType { _id=75, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartCard, _desc="流程图：卡片"                 },//75 msoShapeFlowchartCard
            new msoAutoShapeTypeDescType { _id=76, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartPunchedTape, _desc="流程图：资料带"                 },//76 msoShapeFlowchartPunchedTape
            new msoAutoShapeTypeDescType { _id=77, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartSummingJunction, _desc="流程图：汇总连接"                 },//77 msoShapeFlowchartSummingJunction
            new msoAutoShapeTypeDescType { _id=78, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartOr, _desc="流程图：或者"                 },//78 msoShapeFlowchartOr
            new msoAutoShapeTypeDescType { _id=79, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartCollate, _desc="流程图：对照"                 },//79 msoShapeFlowchartCollate
            new msoAutoShapeTypeDescType { _id=80, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartSort, _desc="流程图：排序"                 },//80 msoShapeFlowchartSort
            new msoAutoShapeTypeDescType { _id=81, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartExtract, _desc="流程图：摘录"                 },//81 msoShapeFlowchartExtract
            new msoAutoShapeTypeDescType { _id=82, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartMerge, _desc="流程图：合并"                 },//82 msoShapeFlowchartMerge
            new msoAutoShapeTypeDescType { _id=83, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartStoredData, _desc="流程图：库存数据"                 },//83 msoShapeFlowchartStoredData
            new msoAutoShapeTypeDescType { _id=84, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartDelay, _desc="流程图：延期"                 },//84 msoShapeFlowchartDelay
            new msoAutoShapeTypeDescType { _id=85, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartSequentialAccessStorage, _desc="流程图：顺序访问存储器"                 },//85 msoShapeFlowchartSequentialAccessStorage
            new msoAutoShapeTypeDescType { _id=86, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartMagneticDisk, _desc="流程图：磁盘"                 },//86 msoShapeFlowchartMagneticDisk
            new msoAutoShapeTypeDescType { _id=87, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartDirectAccessStorage, _desc="流程图：直接访问存储器"                 },//87 msoShapeFlowchartDirectAccessStorage
            new msoAutoShapeTypeDescType { _id=88, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartDisplay, _desc="流程图：显示"                 },//88 msoShapeFlowchartDisplay
            new msoAutoShapeTypeDescType { _id=89, _msoAutoShapeType=MsoAutoShapeType.msoShapeExplosion1, _desc="爆炸形"                 },//89 msoShapeExplosion1
            new msoAutoShapeTypeDescType { _id=90, _msoAutoShapeType=MsoAutoShapeType.msoShapeExplosion2, _desc="爆炸形2"                 },//90 msoShapeExplosion2
            new msoAutoShapeTypeDescType { _id=91, _msoAutoShapeType=MsoAutoShapeType.msoShape4pointStar, _desc="十字星"                 },//91 msoShape4pointStar
            new msoAutoShapeTypeDescType { _id=92, _msoAutoShapeType=MsoAutoShapeType.msoShape5pointStar, _desc="五角星"                 },//92 msoShape5pointStar
            new msoAutoShapeTypeDescType { _id=93, _msoAutoShapeType=MsoAutoShapeType.msoShape8pointStar, _desc="八角星"                 },//93 msoShape8pointStar
            new msoAutoShapeTypeDescType { _id=94, _msoAutoShapeType=MsoAutoShapeType.msoShape16pointStar, _desc="十六角星"                 },//94 msoShape16pointStar
            new msoAutoShapeTypeDescType { _id=95, _msoAutoShapeType=MsoAutoShapeType.msoShape24pointStar, _desc="二十四角星"                 },//95 msoShape24pointStar
            new msoAutoShapeTypeDescType { _id=96, _msoAutoShapeType=MsoAutoShapeType.msoShape32pointStar, _desc="三十二角星"                 },//96 msoShape32pointStar
            new msoAutoShapeTypeDescType { _id=97, _msoAutoShapeType=MsoAutoShapeType.msoShapeUpRibbon, _desc="上凸带形"                 },//97 msoShapeUpRibbon
            new msoAutoShapeTypeDescType { _id=98, _msoAutoShapeType=MsoAutoShapeType.msoShapeDownRibbon, _desc="前凸带形"                 },//98 msoShapeDownRibbon
            new msoAutoShapeTypeDescType { _id=99, _msoAutoShapeType=MsoAutoShapeType.msoShapeCurvedUpRibbon, _desc="上凸弯带形"                 },//99 msoShapeCurvedUpRibbon
            new msoAutoShapeTypeDescType { _id=100, _msoAutoShapeType=MsoAutoShapeType.msoShapeCurvedDownRibbon, _desc="前凸弯带形"                 },//100 msoShapeCurvedDownRibbon
            new msoAutoShapeTypeDescType { _id=101, _msoAutoShapeType=MsoAutoShapeType.msoShapeVerticalScroll, _desc="竖卷形"                 },//101 msoShapeVerticalScroll
            new msoAutoShapeTypeDescType { _id=102, _msoAutoShapeType=MsoAutoShapeType.msoShapeHorizontalScroll, _desc="横卷形"                 },//102 msoShapeHorizontalScroll
            new msoAutoShapeTypeDescType { _id=103, _msoAutoShapeType=MsoAutoShapeType.msoShapeWave, _desc="波形"                 },//103 msoShapeWave
            new msoAutoShapeTypeDescType { _id=104, _msoAutoShapeType=MsoAutoShapeType.msoShapeDoubleWave, _desc="双波形"                 },//104 msoShapeDoubleWave
            new msoAutoShapeTypeDescType { _id=105, _msoAutoShapeType=MsoAutoShapeType.msoShapeRectangularCallout, _desc="矩形标注"                 },//105 msoShapeRectangularCallout
            new msoAutoShapeTypeDescType { _id=106, _msoAutoShapeType=MsoAutoShapeType.msoShapeRoundedRectangularCallout, _desc="圆角矩形标注"                 },//106 msoShapeRoundedRectangularCallout
            new msoAutoShapeTypeDescType { _id=107, _msoAutoShapeType=MsoAutoShapeType.msoShapeOvalCallout, _desc="椭圆形标注"                 },//107 msoShapeOvalCallout
            new msoAutoShapeTypeDescType { _id=108, _msoAutoShapeType=MsoAutoShapeType.msoShapeCloudCallout, _desc="云形标注"                 },//108 msoShapeCloudCallout
            new msoAutoShapeTypeDescType { _id=109, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout1, _desc="线形标注1"                 },//109 msoShapeLineCallout1
            new msoAutoShapeTypeDescType { _id=110, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout2, _desc="线形标注2"                 },//110 msoShapeLineCallout2
            new msoAutoShapeTypeDescType { _id=111, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout3, _desc="线形标注3"                 },//111 msoShapeLineCallout3
            new msoAutoShapeTypeDescType { _id=112, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout4, _desc="线形标注4"                 },//112 msoShapeLineCallout4
            new msoAutoShapeTypeDescType { _id=113, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout1AccentBar, _desc="线形标注1(带强调线)"                 },//113 msoShapeLineCallout1AccentBar
            new msoAutoShapeTypeDescType { _id=114, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout2AccentBar, _desc="线形标注2(带强调线)"                 },//114 msoShapeLineCallout2AccentBar
            new msoAutoShapeTypeDescType { _id=115, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout3AccentBar, _desc="线形标注3(带强调线)"                 },//115 msoShapeLineCallout3AccentBar
            new msoAutoShapeTypeDescType { _id=116, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout4AccentBar, _desc="线形标注4(带强调线)"                 },//116 msoShapeLineCallout4AccentBar
            new msoAutoShapeTypeDescType { _id=117, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout1NoBorder, _desc="线形标注1(无边框)"                 },//117 msoShapeLineCallout1NoBorder
            new msoAutoShapeTypeDescType { _id=118, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout2NoBorder, _desc="线形标注2(无边框)"                 },//118 msoShapeLineCallout2NoBorder
            new msoAutoShapeTypeDescType { _id=119, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout3NoBorder, _desc="线形标注3(无边框)"                 },//119 msoShapeLineCallout3NoBorder
            new msoAutoShapeTypeDescType { _id=120, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout4NoBorder, _desc="线形标注4(无边框)"                 },//120 msoShapeLineCallout4NoBorder
            new msoAutoShapeTypeDescType { _id=121, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout1BorderandAccentBar, _desc="线形标注1(有边框和强调线)"                 },//121 msoShapeLineCallout1BorderandAccentBar
            new msoAutoShapeTypeDescType { _id=122, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout2BorderandAccentBar, _desc="线形标注2(有边框和强调线)"                 },//122 msoShapeLineCallout2BorderandAccentBar
            new msoAutoShapeTypeDescType { _id=123, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout3BorderandAccentBar, _desc="线形标注3(有边框和强调线)"                 },//123 msoShapeLineCallout3BorderandAccentBar
            new msoAutoShapeTypeDescType { _id=124, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineCallout4BorderandAccentBar, _desc="线形标注4(有边框和强调线)"                 },//124 msoShapeLineCallout4BorderandAccentBar
            new msoAutoShapeTypeDescType { _id=125, _msoAutoShapeType=MsoAutoShapeType.msoShapeActionButtonCustom, _desc="动作按钮：自定义"                 },//125 msoShapeActionButtonCustom
            new msoAutoShapeTypeDescType { _id=126, _msoAutoShapeType=MsoAutoShapeType.msoShapeActionButtonHome, _desc="动作按钮：第一张"                 },//126 msoShapeActionButtonHome
            new msoAutoShapeTypeDescType { _id=127, _msoAutoShapeType=MsoAutoShapeType.msoShapeActionButtonHelp, _desc="动作按钮：帮助"                 },//127 msoShapeActionButtonHelp
            new msoAutoShapeTypeDescType { _id=128, _msoAutoShapeType=MsoAutoShapeType.msoShapeActionButtonInformation, _desc="动作按钮：信息"                 },//128 msoShapeActionButtonInformation
            new msoAutoShapeTypeDescType { _id=129, _msoAutoShapeType=MsoAutoShapeType.msoShapeActionButtonBackorPrevious, _desc="动作按钮：后退或前一项"                 },//129 msoShapeActionButtonBackorPrevious
            new msoAutoShapeTypeDescType { _id=130, _msoAutoShapeType=MsoAutoShapeType.msoShapeActionButtonForwardorNext, _desc="动作按钮：前进或下一项"                 },//130 msoShapeActionButtonForwardorNext
            new msoAutoShapeTypeDescType { _id=131, _msoAutoShapeType=MsoAutoShapeType.msoShapeActionButtonBeginning, _desc="动作按钮：开始"                 },//131 msoShapeActionButtonBeginning
            new msoAutoShapeTypeDescType { _id=132, _msoAutoShapeType=MsoAutoShapeType.msoShapeActionButtonEnd, _desc="动作按钮：结束"                 },//132 msoShapeActionButtonEnd
            new msoAutoShapeTypeDescType { _id=133, _msoAutoShapeType=MsoAutoShapeType.msoShapeActionButtonReturn, _desc="动作按钮：上一张"                 },//133 msoShapeActionButtonReturn
            new msoAutoShapeTypeDescType { _id=134, _msoAutoShapeType=MsoAutoShapeType.msoShapeActionButtonDocument, _desc="动作按钮：文档"                 },//134 msoShapeActionButtonDocument
            new msoAutoShapeTypeDescType { _id=135, _msoAutoShapeType=MsoAutoShapeType.msoShapeActionButtonSound, _desc="动作按钮：声音"                 },//135 msoShapeActionButtonSound
            new msoAutoShapeTypeDescType { _id=136, _msoAutoShapeType=MsoAutoShapeType.msoShapeActionButtonMovie, _desc="动作按钮：影片"                 },//136 msoShapeActionButtonMovie
            new msoAutoShapeTypeDescType { _id=137, _msoAutoShapeType=MsoAutoShapeType.msoShapeBalloon, _desc="气球(圆角矩形标注)"                 },//137 msoShapeBalloon
            new msoAutoShapeTypeDescType { _id=138, _msoAutoShapeType=MsoAutoShapeType.msoShapeNotPrimitive, _desc="【*不支持】"                 },//138 msoShapeNotPrimitive
            new msoAutoShapeTypeDescType { _id=139, _msoAutoShapeType=MsoAutoShapeType.msoShapeFlowchartOfflineStorage, _desc="(下三角)"                 },//139 msoShapeFlowchartOfflineStorage
            new msoAutoShapeTypeDescType { _id=140, _msoAutoShapeType=MsoAutoShapeType.msoShapeLeftRightRibbon, _desc="(左右折带箭头)"                 },//140 msoShapeLeftRightRibbon
            new msoAutoShapeTypeDescType { _id=141, _msoAutoShapeType=MsoAutoShapeType.msoShapeDiagonalStripe, _desc="斜纹"                 },//141 msoShapeDiagonalStripe
            new msoAutoShapeTypeDescType { _id=142, _msoAutoShapeType=MsoAutoShapeType.msoShapePie, _desc="饼形"                 },//142 msoShapePie
            new msoAutoShapeTypeDescType { _id=143, _msoAutoShapeType=MsoAutoShapeType.msoShapeNonIsoscelesTrapezoid, _desc="梯形"                 },//143 msoShapeNonIsoscelesTrapezoid
            new msoAutoShapeTypeDescType { _id=144, _msoAutoShapeType=MsoAutoShapeType.msoShapeDecagon, _desc="十边形"                 },//144 msoShapeDecagon
            new msoAutoShapeTypeDescType { _id=145, _msoAutoShapeType=MsoAutoShapeType.msoShapeHeptagon, _desc="七边形"                 },//145 msoShapeHeptagon
            new msoAutoShapeTypeDescType { _id=146, _msoAutoShapeType=MsoAutoShapeType.msoShapeDodecagon, _desc="十二边形"                 },//146 msoShapeDodecagon
            new msoAutoShapeTypeDescType { _id=147, _msoAutoShapeType=MsoAutoShapeType.msoShape6pointStar, _desc="六角星"                 },//147 msoShape6pointStar
            new msoAutoShapeTypeDescType { _id=148, _msoAutoShapeType=MsoAutoShapeType.msoShape7pointStar, _desc="七角星"                 },//148 msoShape7pointStar
            new msoAutoShapeTypeDescType { _id=149, _msoAutoShapeType=MsoAutoShapeType.msoShape10pointStar, _desc="十角星"                 },//149 msoShape10pointStar
            new msoAutoShapeTypeDescType { _id=150, _msoAutoShapeType=MsoAutoShapeType.msoShape12pointStar, _desc="十二角星"                 },//150 msoShape12pointStar
            new msoAutoShapeTypeDescType { _id=151, _msoAutoShapeType=MsoAutoShapeType.msoShapeRound1Rectangle, _desc="单圆角矩形"                 },//151 msoShapeRound1Rectangle
            new msoAutoShapeTypeDescType { _id=152, _msoAutoShapeType=MsoAutoShapeType.msoShapeRound2SameRectangle, _desc="同侧圆角矩形"                 },//152 msoShapeRound2SameRectangle
            new msoAutoShapeTypeDescType { _id=153, _msoAutoShapeType=MsoAutoShapeType.msoShapeRound2DiagRectangle, _desc="对角圆角矩形"                 },//153 msoShapeRound2DiagRectangle
            new msoAutoShapeTypeDescType { _id=154, _msoAutoShapeType=MsoAutoShapeType.msoShapeSnipRoundRectangle, _desc="一个圆顶角，剪去另一个顶角的矩形"                 },//154 msoShapeSnipRoundRectangle
            new msoAutoShapeTypeDescType { _id=155, _msoAutoShapeType=MsoAutoShapeType.msoShapeSnip1Rectangle, _desc="剪去单角的矩形"                 },//155 msoShapeSnip1Rectangle
            new msoAutoShapeTypeDescType { _id=156, _msoAutoShapeType=MsoAutoShapeType.msoShapeSnip2SameRectangle, _desc="剪去同侧角的矩形"                 },//156 msoShapeSnip2SameRectangle
            new msoAutoShapeTypeDescType { _id=157, _msoAutoShapeType=MsoAutoShapeType.msoShapeSnip2DiagRectangle, _desc="剪去对角的矩形"                 },//157 msoShapeSnip2DiagRectangle
            new msoAutoShapeTypeDescType { _id=158, _msoAutoShapeType=MsoAutoShapeType.msoShapeFrame, _desc="图文框"                 },//158 msoShapeFrame
            new msoAutoShapeTypeDescType { _id=159, _msoAutoShapeType=MsoAutoShapeType.msoShapeHalfFrame, _desc="半闭框"                 },//159 msoShapeHalfFrame
            new msoAutoShapeTypeDescType { _id=160, _msoAutoShapeType=MsoAutoShapeType.msoShapeTear, _desc="泪滴形"                 },//160 msoShapeTear
            new msoAutoShapeTypeDescType { _id=161, _msoAutoShapeType=MsoAutoShapeType.msoShapeChord, _desc="弦形"                 },//161 msoShapeChord
            new msoAutoShapeTypeDescType { _id=162, _msoAutoShapeType=MsoAutoShapeType.msoShapeCorner, _desc="L形"                 },//162 msoShapeCorner
            new msoAutoShapeTypeDescType { _id=163, _msoAutoShapeType=MsoAutoShapeType.msoShapeMathPlus, _desc="加号"                 },//163 msoShapeMathPlus
            new msoAutoShapeTypeDescType { _id=164, _msoAutoShapeType=MsoAutoShapeType.msoShapeMathMinus, _desc="减号"                 },//164 msoShapeMathMinus
            new msoAutoShapeTypeDescType { _id=165, _msoAutoShapeType=MsoAutoShapeType.msoShapeMathMultiply, _desc="乘号"                 },//165 msoShapeMathMultiply
            new msoAutoShapeTypeDescType { _id=166, _msoAutoShapeType=MsoAutoShapeType.msoShapeMathDivide, _desc="除号"                 },//166 msoShapeMathDivide
            new msoAutoShapeTypeDescType { _id=167, _msoAutoShapeType=MsoAutoShapeType.msoShapeMathEqual, _desc="等于号"                 },//167 msoShapeMathEqual
            new msoAutoShapeTypeDescType { _id=168, _msoAutoShapeType=MsoAutoShapeType.msoShapeMathNotEqual, _desc="不等于号"                 },//168 msoShapeMathNotEqual
            new msoAutoShapeTypeDescType { _id=169, _msoAutoShapeType=MsoAutoShapeType.msoShapeCornerTabs, _desc="(只有矩形的四个角用三角形)"                 },//169 msoShapeCornerTabs
            new msoAutoShapeTypeDescType { _id=170, _msoAutoShapeType=MsoAutoShapeType.msoShapeSquareTabs, _desc="(只有矩形的四个角用矩形)"                 },//170 msoShapeSquareTabs
            new msoAutoShapeTypeDescType { _id=171, _msoAutoShapeType=MsoAutoShapeType.msoShapePlaqueTabs, _desc="(只有矩形的四个角用四分之一圆"                 },//171 msoShapePlaqueTabs
            new msoAutoShapeTypeDescType { _id=172, _msoAutoShapeType=MsoAutoShapeType.msoShapeGear6, _desc="【六角齿轮】"                 },//172 msoShapeGear6
            new msoAutoShapeTypeDescType { _id=173, _msoAutoShapeType=MsoAutoShapeType.msoShapeGear9, _desc="【九角齿轮】"                 },//173 msoShapeGear9
            new msoAutoShapeTypeDescType { _id=174, _msoAutoShapeType=MsoAutoShapeType.msoShapeFunnel, _desc="【漏斗】"                 },//174 msoShapeFunnel
            new msoAutoShapeTypeDescType { _id=175, _msoAutoShapeType=MsoAutoShapeType.msoShapePieWedge, _desc="【饼形】"                 },//175 msoShapePieWedge
            new msoAutoShapeTypeDescType { _id=176, _msoAutoShapeType=MsoAutoShapeType.msoShapeLeftCircularArrow, _desc="(左半圆箭头)"                 },//176 msoShapeLeftCircularArrow
            new msoAutoShapeTypeDescType { _id=177, _msoAutoShapeType=MsoAutoShapeType.msoShapeLeftRightCircularArrow, _desc="(左右双向半圆箭头)"                 },//177 msoShapeLeftRightCircularArrow
            new msoAutoShapeTypeDescType { _id=178, _msoAutoShapeType=MsoAutoShapeType.msoShapeSwooshArrow, _desc="【右上角箭头】"                 },//178 msoShapeSwooshArrow
            new msoAutoShapeTypeDescType { _id=179, _msoAutoShapeType=MsoAutoShapeType.msoShapeCloud, _desc="云形"                 },//179 msoShapeCloud
            new msoAutoShapeTypeDescType { _id=180, _msoAutoShapeType=MsoAutoShapeType.msoShapeChartX, _desc="(带X的矩形)"                 },//180 msoShapeChartX
            new msoAutoShapeTypeDescType { _id=181, _msoAutoShapeType=MsoAutoShapeType.msoShapeChartStar, _desc="(带*的矩形)"                 },//181 msoShapeChartStar
            new msoAutoShapeTypeDescType { _id=182, _msoAutoShapeType=MsoAutoShapeType.msoShapeChartPlus, _desc="(带十的矩形)"                 },//182 msoShapeChartPlus
            new msoAutoShapeTypeDescType { _id=183, _msoAutoShapeType=MsoAutoShapeType.msoShapeLineInverse, _desc="(左下右上直线连接符)"                 },//183 msoShapeLineInverse

        };
        /// <summary>
        /// Built from the list by ToDictionary with _id as the key, so it must be declared after
        /// the list. If it moved above the list, the list would still be null while this line ran,
        /// ToDictionary would throw ArgumentNullException, and the class would fail to initialize.
        /// Reading an id with no row, such as 0 or 184, through the indexer throws
        /// KeyNotFoundException; TryGetValue returns false instead. For example,
        /// msoAutoShapeTypeDescDict[1] returns the row whose enum member is msoShapeRectangle.
        /// Reading key -2 gives the row for msoAutoShapeTypeMixed.
        /// </summary>
        public static Dictionary<int, msoAutoShapeTypeDescType> msoAutoShapeTypeDescDict = msoAutoShapeTypeDescList.ToDictionary(p => p._id);
        #endregion
    }
}

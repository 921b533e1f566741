// Stand-in for the NetOffice enum types (Office, PowerPoint and add-in tools) that MiriRen uses; values as PowerPoint defines them.

namespace NetOffice.OfficeApi.Enums
{
    /// <summary>
    /// Gives code written against NetOffice the Office, PowerPoint and add-in enum types it names,
    /// so that casts, comparisons and switch cases on them compile and run without Office. Many of
    /// these enums hold only some of the library's members and several hold none, unlike NetOffice,
    /// where they list their full sets of named values. An enum with no members here still accepts
    /// any integer by cast.
    /// </summary>
    public enum MsoAlignCmd
    {
        msoAlignLefts = 0,
        msoAlignTops = 3,
    }

    /// <summary>
    /// This enum has no members in this stub, unlike NetOffice, where it names the assistant
    /// animations.
    /// </summary>
    public enum MsoAnimationType
    {
    }

    public enum MsoAutoShapeType
    {
        msoAutoShapeTypeMixed = -2,
        msoShape10pointStar = 149,
        msoShape12pointStar = 150,
        msoShape16pointStar = 94,
        msoShape24pointStar = 95,
        msoShape32pointStar = 96,
        msoShape4pointStar = 91,
        msoShape5pointStar = 92,
        msoShape6pointStar = 147,
        msoShape7pointStar = 148,
        msoShape8pointStar = 93,
        msoShapeActionButtonBackorPrevious = 129,
        msoShapeActionButtonBeginning = 131,
        msoShapeActionButtonCustom = 125,
        msoShapeActionButtonDocument = 134,
        msoShapeActionButtonEnd = 132,
        msoShapeActionButtonForwardorNext = 130,
        msoShapeActionButtonHelp = 127,
        msoShapeActionButtonHome = 126,
        msoShapeActionButtonInformation = 128,
        msoShapeActionButtonMovie = 136,
        msoShapeActionButtonReturn = 133,
        msoShapeActionButtonSound = 135,
        msoShapeArc = 25,
        msoShapeBalloon = 137,
        msoShapeBentArrow = 41,
        msoShapeBentUpArrow = 44,
        msoShapeBevel = 15,
        msoShapeBlockArc = 20,
        msoShapeCan = 13,
        msoShapeChartPlus = 182,
        msoShapeChartStar = 181,
        msoShapeChartX = 180,
        msoShapeChevron = 52,
        msoShapeChord = 161,
        msoShapeCircularArrow = 60,
        msoShapeCloud = 179,
        msoShapeCloudCallout = 108,
        msoShapeCorner = 162,
        msoShapeCornerTabs = 169,
        msoShapeCross = 11,
        msoShapeCube = 14,
        msoShapeCurvedDownArrow = 48,
        msoShapeCurvedDownRibbon = 100,
        msoShapeCurvedLeftArrow = 46,
        msoShapeCurvedRightArrow = 45,
        msoShapeCurvedUpArrow = 47,
        msoShapeCurvedUpRibbon = 99,
        msoShapeDecagon = 144,
        msoShapeDiagonalStripe = 141,
        msoShapeDiamond = 4,
        msoShapeDodecagon = 146,
        msoShapeDonut = 18,
        msoShapeDoubleBrace = 27,
        msoShapeDoubleBracket = 26,
        msoShapeDoubleWave = 104,
        msoShapeDownArrow = 36,
        msoShapeDownArrowCallout = 56,
        msoShapeDownRibbon = 98,
        msoShapeExplosion1 = 89,
        msoShapeExplosion2 = 90,
        msoShapeFlowchartAlternateProcess = 62,
        msoShapeFlowchartCard = 75,
        msoShapeFlowchartCollate = 79,
        msoShapeFlowchartConnector = 73,
        msoShapeFlowchartData = 64,
        msoShapeFlowchartDecision = 63,
        msoShapeFlowchartDelay = 84,
        msoShapeFlowchartDirectAccessStorage = 87,
        msoShapeFlowchartDisplay = 88,
        msoShapeFlowchartDocument = 67,
        msoShapeFlowchartExtract = 81,
        msoShapeFlowchartInternalStorage = 66,
        msoShapeFlowchartMagneticDisk = 86,
        msoShapeFlowchartManualInput = 71,
        msoShapeFlowchartManualOperation = 72,
        msoShapeFlowchartMerge = 82,
        msoShapeFlowchartMultidocument = 68,
        msoShapeFlowchartOfflineStorage = 139,
        msoShapeFlowchartOffpageConnector = 74,
        msoShapeFlowchartOr = 78,
        msoShapeFlowchartPredefinedProcess = 65,
        msoShapeFlowchartPreparation = 70,
        msoShapeFlowchartProcess = 61,
        msoShapeFlowchartPunchedTape = 76,
        msoShapeFlowchartSequentialAccessStorage = 85,
        msoShapeFlowchartSort = 80,
        msoShapeFlowchartStoredData = 83,
        msoShapeFlowchartSummingJunction = 77,
        msoShapeFlowchartTerminator = 69,
        msoShapeFoldedCorner = 16,
        msoShapeFrame = 158,
        msoShapeFunnel = 174,
        msoShapeGear6 = 172,
        msoShapeGear9 = 173,
        msoShapeHalfFrame = 159,
        msoShapeHeart = 21,
        msoShapeHeptagon = 145,
        msoShapeHexagon = 10,
        msoShapeHorizontalScroll = 102,
        msoShapeIsoscelesTriangle = 7,
        msoShapeLeftArrow = 34,
        msoShapeLeftArrowCallout = 54,
        msoShapeLeftBrace = 31,
        msoShapeLeftBracket = 29,
        msoShapeLeftCircularArrow = 176,
        msoShapeLeftRightArrow = 37,
        msoShapeLeftRightArrowCallout = 57,
        msoShapeLeftRightCircularArrow = 177,
        msoShapeLeftRightRibbon = 140,
        msoShapeLeftRightUpArrow = 40,
        msoShapeLeftUpArrow = 43,
        msoShapeLightningBolt = 22,
        msoShapeLineCallout1 = 109,
        msoShapeLineCallout1AccentBar = 113,
        msoShapeLineCallout1BorderandAccentBar = 121,
        msoShapeLineCallout1NoBorder = 117,
        msoShapeLineCallout2 = 110,
        msoShapeLineCallout2AccentBar = 114,
        msoShapeLineCallout2BorderandAccentBar = 122,
        msoShapeLineCallout2NoBorder = 118,
        msoShapeLineCallout3 = 111,
        msoShapeLineCallout3AccentBar = 115,
        msoShapeLineCallout3BorderandAccentBar = 123,
        msoShapeLineCallout3NoBorder = 119,
        msoShapeLineCallout4 = 112,
        msoShapeLineCallout4AccentBar = 116,
        msoShapeLineCallout4BorderandAccentBar = 124,
        msoShapeLineCallout4NoBorder = 120,
        msoShapeLineInverse = 183,
        msoShapeMathDivide = 166,
        msoShapeMathEqual = 167,
        msoShapeMathMinus = 164,
        msoShapeMathMultiply = 165,
        msoShapeMathNotEqual = 168,
        msoShapeMathPlus = 163,
        msoShapeMoon = 24,
        msoShapeNoSymbol = 19,
        msoShapeNonIsoscelesTrapezoid = 143,
        msoShapeNotPrimitive = 138,
        msoShapeNotchedRightArrow = 50,
        msoShapeOctagon = 6,
        msoShapeOval = 9,
        msoShapeOvalCallout = 107,
        msoShapeParallelogram = 2,
        msoShapePentagon = 51,
        msoShapePie = 142,
        msoShapePieWedge = 175,
        msoShapePlaque = 28,
        msoShapePlaqueTabs = 171,
        msoShapeQuadArrow = 39,
        msoShapeQuadArrowCallout = 59,
        msoShapeRectangle = 1,
        msoShapeRectangularCallout = 105,
        msoShapeRegularPentagon = 12,
        msoShapeRightArrow = 33,
        msoShapeRightArrowCallout = 53,
        msoShapeRightBrace = 32,
        msoShapeRightBracket = 30,
        msoShapeRightTriangle = 8,
        msoShapeRound1Rectangle = 151,
        msoShapeRound2DiagRectangle = 153,
        msoShapeRound2SameRectangle = 152,
        msoShapeRoundedRectangle = 5,
        msoShapeRoundedRectangularCallout = 106,
        msoShapeSmileyFace = 17,
        msoShapeSnip1Rectangle = 155,
        msoShapeSnip2DiagRectangle = 157,
        msoShapeSnip2SameRectangle = 156,
        msoShapeSnipRoundRectangle = 154,
        msoShapeSquareTabs = 170,
        msoShapeStripedRightArrow = 49,
        msoShapeSun = 23,
        msoShapeSwooshArrow = 178,
        msoShapeTear = 160,
        msoShapeTrapezoid = 3,
        msoShapeUTurnArrow = 42,
        msoShapeUpArrow = 35,
        msoShapeUpArrowCallout = 55,
        msoShapeUpDownArrow = 38,
        msoShapeUpDownArrowCallout = 58,
        msoShapeUpRibbon = 97,
        msoShapeVerticalScroll = 101,
        msoShapeWave = 103,
    }

    public enum MsoAutoSize
    {
        msoAutoSizeShapeToFitText = 1,
    }

    public enum MsoEditingType
    {
        msoEditingAuto = 0,
        msoEditingCorner = 1,
    }

    /// <summary>
    /// Only solid and gradient are named here, unlike Office, which also names patterned, textured,
    /// picture and background fills and a mixed value of -2.
    /// </summary>
    public enum MsoFillType
    {
        msoFillGradient = 3,
        msoFillSolid = 1,
    }

    public enum MsoFlipCmd
    {
        msoFlipHorizontal = 0,
        msoFlipVertical = 1,
    }

    public enum MsoLineCapStyle
    {
        msoLineCapFlat = 3,
        msoLineCapRound = 2,
        msoLineCapSquare = 1,
    }

    public enum MsoLineDashStyle
    {
        msoLineDash = 4,
    }

    public enum MsoLineJoinStyle
    {
        msoLineJoinBevel = 2,
        msoLineJoinMiter = 3,
        msoLineJoinRound = 1,
    }

    public enum MsoMergeCmd
    {
        msoMergeCombine = 2,
        msoMergeIntersect = 3,
        msoMergeSubtract = 4,
    }

    public enum MsoSegmentType
    {
        msoSegmentCurve = 1,
        msoSegmentLine = 0,
    }

    /// <summary>
    /// Several Office shape types have no name in this stub, such as msoChart (3), msoTable (19),
    /// msoMedia (16) and msoSmartArt (24), unlike NetOffice, which names them. A shape holding one
    /// of these values matches none of the members listed here.
    /// </summary>
    public enum MsoShapeType
    {
        msoAutoShape = 1,
        msoCanvas = 20,
        msoFreeform = 5,
        msoGroup = 6,
        msoInk = 22,
        msoLine = 9,
        msoPicture = 13,
        msoPlaceholder = 14,
        msoTextBox = 17,
    }

    public enum MsoTextOrientation
    {
        msoTextOrientationHorizontal = 1,
        msoTextOrientationVertical = 5,
        msoTextOrientationVerticalFarEast = 4,
    }

    /// <summary>
    /// This enum has no members in this stub, unlike NetOffice, which names the theme colors, so
    /// any index has to be cast from an integer.
    /// </summary>
    public enum MsoThemeColorIndex
    {
    }

    /// <summary>
    /// Only msoFalse and msoTrue exist here. NetOffice also defines msoCTrue (1), msoTriStateMixed
    /// (-2) and msoTriStateToggle (-3), so those values can only be cast in this stub.
    /// </summary>
    public enum MsoTriState
    {
        msoFalse = 0,
        msoTrue = -1,
    }

    public enum MsoZOrderCmd
    {
        msoBringToFront = 0,
        msoSendBackward = 3,
        msoSendToBack = 1,
    }

}

namespace NetOffice.PowerPointApi.Enums
{
    /// <summary>
    /// This enum has no members in this stub, unlike NetOffice, which names the accumulate modes.
    /// </summary>
    public enum MsoAnimAccumulate
    {
    }

    /// <summary>
    /// This enum has no members in this stub, unlike NetOffice, which names the additive modes.
    /// </summary>
    public enum MsoAnimAdditive
    {
    }

    /// <summary>
    /// This enum has no members in this stub, unlike NetOffice, which names the after-animation
    /// effects.
    /// </summary>
    public enum MsoAnimAfterEffect
    {
    }

    /// <summary>
    /// This enum has no members in this stub, unlike NetOffice, which names the command kinds such
    /// as event, call and verb.
    /// </summary>
    public enum MsoAnimCommandType
    {
    }

    public enum MsoAnimDirection
    {
        msoAnimDirectionAcross = 18,
        msoAnimDirectionBottom = 11,
        msoAnimDirectionBottomLeft = 15,
        msoAnimDirectionBottomRight = 14,
        msoAnimDirectionCenter = 28,
        msoAnimDirectionClockwise = 21,
        msoAnimDirectionCounterclockwise = 22,
        msoAnimDirectionCycleClockwise = 43,
        msoAnimDirectionCycleCounterclockwise = 44,
        msoAnimDirectionDown = 3,
        msoAnimDirectionDownLeft = 9,
        msoAnimDirectionDownRight = 8,
        msoAnimDirectionFontAllCaps = 40,
        msoAnimDirectionFontBold = 35,
        msoAnimDirectionFontItalic = 36,
        msoAnimDirectionFontShadow = 39,
        msoAnimDirectionFontStrikethrough = 38,
        msoAnimDirectionFontUnderline = 37,
        msoAnimDirectionGradual = 42,
        msoAnimDirectionHorizontal = 16,
        msoAnimDirectionHorizontalIn = 23,
        msoAnimDirectionHorizontalOut = 24,
        msoAnimDirectionIn = 19,
        msoAnimDirectionInBottom = 31,
        msoAnimDirectionInCenter = 30,
        msoAnimDirectionInSlightly = 29,
        msoAnimDirectionInstant = 41,
        msoAnimDirectionLeft = 4,
        msoAnimDirectionNone = 0,
        msoAnimDirectionOrdinalMask = 5,
        msoAnimDirectionOut = 20,
        msoAnimDirectionOutBottom = 34,
        msoAnimDirectionOutCenter = 33,
        msoAnimDirectionOutSlightly = 32,
        msoAnimDirectionRight = 2,
        msoAnimDirectionSlightly = 27,
        msoAnimDirectionTop = 10,
        msoAnimDirectionTopLeft = 12,
        msoAnimDirectionTopRight = 13,
        msoAnimDirectionUp = 1,
        msoAnimDirectionUpLeft = 6,
        msoAnimDirectionUpRight = 7,
        msoAnimDirectionVertical = 17,
        msoAnimDirectionVerticalIn = 25,
        msoAnimDirectionVerticalOut = 26,
    }

    public enum MsoAnimEffect
    {
        msoAnimEffectAppear = 1,
        msoAnimEffectArcUp = 47,
        msoAnimEffectAscend = 39,
        msoAnimEffectBlast = 64,
        msoAnimEffectBlinds = 3,
        msoAnimEffectBoldFlash = 63,
        msoAnimEffectBoldReveal = 65,
        msoAnimEffectBoomerang = 25,
        msoAnimEffectBounce = 26,
        msoAnimEffectBox = 4,
        msoAnimEffectBrushOnColor = 66,
        msoAnimEffectBrushOnUnderline = 67,
        msoAnimEffectCenterRevolve = 40,
        msoAnimEffectChangeFillColor = 54,
        msoAnimEffectChangeFont = 55,
        msoAnimEffectChangeFontColor = 56,
        msoAnimEffectChangeFontSize = 57,
        msoAnimEffectChangeFontStyle = 58,
        msoAnimEffectChangeLineColor = 60,
        msoAnimEffectCheckerboard = 5,
        msoAnimEffectCircle = 6,
        msoAnimEffectColorBlend = 68,
        msoAnimEffectColorReveal = 27,
        msoAnimEffectColorWave = 69,
        msoAnimEffectComplementaryColor = 70,
        msoAnimEffectComplementaryColor2 = 71,
        msoAnimEffectContrastingColor = 72,
        msoAnimEffectCrawl = 7,
        msoAnimEffectCredits = 28,
        msoAnimEffectCustom = 0,
        msoAnimEffectDarken = 73,
        msoAnimEffectDesaturate = 74,
        msoAnimEffectDescend = 42,
        msoAnimEffectDiamond = 8,
        msoAnimEffectDissolve = 9,
        msoAnimEffectEaseIn = 29,
        msoAnimEffectExpand = 50,
        msoAnimEffectFade = 10,
        msoAnimEffectFadedSwivel = 41,
        msoAnimEffectFadedZoom = 48,
        msoAnimEffectFlashBulb = 75,
        msoAnimEffectFlashOnce = 11,
        msoAnimEffectFlicker = 76,
        msoAnimEffectFlip = 51,
        msoAnimEffectFloat = 30,
        msoAnimEffectFly = 2,
        msoAnimEffectFold = 53,
        msoAnimEffectGlide = 49,
        msoAnimEffectGrowAndTurn = 31,
        msoAnimEffectGrowShrink = 59,
        msoAnimEffectGrowWithColor = 77,
        msoAnimEffectLightSpeed = 32,
        msoAnimEffectLighten = 78,
        msoAnimEffectMediaPause = 84,
        msoAnimEffectMediaPlay = 83,
        msoAnimEffectMediaPlayFromBookmark = 150,
        msoAnimEffectMediaStop = 85,
        msoAnimEffectPath4PointStar = 101,
        msoAnimEffectPath5PointStar = 90,
        msoAnimEffectPath6PointStar = 96,
        msoAnimEffectPath8PointStar = 102,
        msoAnimEffectPathArcDown = 122,
        msoAnimEffectPathArcLeft = 136,
        msoAnimEffectPathArcRight = 143,
        msoAnimEffectPathArcUp = 129,
        msoAnimEffectPathBean = 116,
        msoAnimEffectPathBounceLeft = 126,
        msoAnimEffectPathBounceRight = 139,
        msoAnimEffectPathBuzzsaw = 110,
        msoAnimEffectPathCircle = 86,
        msoAnimEffectPathCrescentMoon = 91,
        msoAnimEffectPathCurvedSquare = 105,
        msoAnimEffectPathCurvedX = 106,
        msoAnimEffectPathCurvyLeft = 133,
        msoAnimEffectPathCurvyRight = 146,
        msoAnimEffectPathCurvyStar = 108,
        msoAnimEffectPathDecayingWave = 145,
        msoAnimEffectPathDiagonalDownRight = 134,
        msoAnimEffectPathDiagonalUpRight = 141,
        msoAnimEffectPathDiamond = 88,
        msoAnimEffectPathDown = 127,
        msoAnimEffectPathEqualTriangle = 98,
        msoAnimEffectPathFigure8Four = 113,
        msoAnimEffectPathFootball = 97,
        msoAnimEffectPathFunnel = 137,
        msoAnimEffectPathHeart = 94,
        msoAnimEffectPathHeartbeat = 130,
        msoAnimEffectPathHexagon = 89,
        msoAnimEffectPathHorizontalFigure8 = 111,
        msoAnimEffectPathInvertedSquare = 119,
        msoAnimEffectPathInvertedTriangle = 118,
        msoAnimEffectPathLeft = 120,
        msoAnimEffectPathLoopdeLoop = 109,
        msoAnimEffectPathNeutron = 114,
        msoAnimEffectPathOctagon = 95,
        msoAnimEffectPathParallelogram = 99,
        msoAnimEffectPathPeanut = 112,
        msoAnimEffectPathPentagon = 100,
        msoAnimEffectPathPlus = 117,
        msoAnimEffectPathPointyStar = 104,
        msoAnimEffectPathRight = 149,
        msoAnimEffectPathRightTriangle = 87,
        msoAnimEffectPathSCurve1 = 144,
        msoAnimEffectPathSCurve2 = 124,
        msoAnimEffectPathSineWave = 125,
        msoAnimEffectPathSpiralLeft = 140,
        msoAnimEffectPathSpiralRight = 131,
        msoAnimEffectPathSpring = 138,
        msoAnimEffectPathSquare = 92,
        msoAnimEffectPathStairsDown = 147,
        msoAnimEffectPathSwoosh = 115,
        msoAnimEffectPathTeardrop = 103,
        msoAnimEffectPathTrapezoid = 93,
        msoAnimEffectPathTurnDown = 135,
        msoAnimEffectPathTurnRight = 121,
        msoAnimEffectPathTurnUp = 128,
        msoAnimEffectPathTurnUpRight = 142,
        msoAnimEffectPathUp = 148,
        msoAnimEffectPathVerticalFigure8 = 107,
        msoAnimEffectPathWave = 132,
        msoAnimEffectPathZigzag = 123,
        msoAnimEffectPeek = 12,
        msoAnimEffectPinwheel = 33,
        msoAnimEffectPlus = 13,
        msoAnimEffectRandomBars = 14,
        msoAnimEffectRandomEffects = 24,
        msoAnimEffectRiseUp = 34,
        msoAnimEffectShimmer = 52,
        msoAnimEffectSling = 43,
        msoAnimEffectSpin = 61,
        msoAnimEffectSpinner = 44,
        msoAnimEffectSpiral = 15,
        msoAnimEffectSplit = 16,
        msoAnimEffectStretch = 17,
        msoAnimEffectStretchy = 45,
        msoAnimEffectStrips = 18,
        msoAnimEffectStyleEmphasis = 79,
        msoAnimEffectSwish = 35,
        msoAnimEffectSwivel = 19,
        msoAnimEffectTeeter = 80,
        msoAnimEffectThinLine = 36,
        msoAnimEffectTransparency = 62,
        msoAnimEffectUnfold = 37,
        msoAnimEffectVerticalGrow = 81,
        msoAnimEffectWave = 82,
        msoAnimEffectWedge = 20,
        msoAnimEffectWheel = 21,
        msoAnimEffectWhip = 38,
        msoAnimEffectWipe = 22,
        msoAnimEffectZip = 46,
        msoAnimEffectZoom = 23,
    }

    public enum MsoAnimEffectAfter
    {
    }

    public enum MsoAnimEffectRestart
    {
        msoAnimEffectRestartAlways = 1,
        msoAnimEffectRestartNever = 3,
        msoAnimEffectRestartWhenOff = 2,
    }

    /// <summary>
    /// This enum has no members in this stub, unlike NetOffice, which names the filter subtypes.
    /// </summary>
    public enum MsoAnimFilterEffectSubtype
    {
    }

    /// <summary>
    /// This enum has no members in this stub, unlike NetOffice, which names the filter effect
    /// types.
    /// </summary>
    public enum MsoAnimFilterEffectType
    {
    }

    public enum MsoAnimProperty
    {
        msoAnimColor = 7,
        msoAnimHeight = 4,
        msoAnimNone = 0,
        msoAnimOpacity = 5,
        msoAnimRotation = 6,
        msoAnimShapeFillBackColor = 1007,
        msoAnimShapeFillColor = 1005,
        msoAnimShapeFillOn = 1004,
        msoAnimShapeFillOpacity = 1006,
        msoAnimShapeLineColor = 1009,
        msoAnimShapeLineOn = 1008,
        msoAnimShapePictureBrightness = 1001,
        msoAnimShapePictureContrast = 1000,
        msoAnimShapePictureGamma = 1002,
        msoAnimShapePictureGrayscale = 1003,
        msoAnimShapeShadowColor = 1012,
        msoAnimShapeShadowOffsetX = 1014,
        msoAnimShapeShadowOffsetY = 1015,
        msoAnimShapeShadowOn = 1010,
        msoAnimShapeShadowOpacity = 1013,
        msoAnimShapeShadowType = 1011,
        msoAnimTextBulletCharacter = 111,
        msoAnimTextBulletColor = 114,
        msoAnimTextBulletFontName = 112,
        msoAnimTextBulletNumber = 113,
        msoAnimTextBulletRelativeSize = 115,
        msoAnimTextBulletStyle = 116,
        msoAnimTextBulletType = 117,
        msoAnimTextFontBold = 100,
        msoAnimTextFontColor = 101,
        msoAnimTextFontEmboss = 102,
        msoAnimTextFontItalic = 103,
        msoAnimTextFontName = 104,
        msoAnimTextFontShadow = 105,
        msoAnimTextFontSize = 106,
        msoAnimTextFontStrikeThrough = 110,
        msoAnimTextFontSubscript = 107,
        msoAnimTextFontSuperscript = 108,
        msoAnimTextFontUnderline = 109,
        msoAnimVisibility = 8,
        msoAnimWidth = 3,
        msoAnimX = 1,
        msoAnimY = 2,
    }

    /// <summary>
    /// This enum has no members in this stub, unlike NetOffice, which names the text unit effects.
    /// </summary>
    public enum MsoAnimTextUnitEffect
    {
    }

    public enum MsoAnimTriggerType
    {
        msoAnimTriggerAfterPrevious = 3,
        msoAnimTriggerMixed = -1,
        msoAnimTriggerNone = 0,
        msoAnimTriggerOnMediaBookmark = 5,
        msoAnimTriggerOnPageClick = 1,
        msoAnimTriggerOnShapeClick = 4,
        msoAnimTriggerWithPrevious = 2,
    }

    public enum MsoAnimType
    {
        msoAnimTypeColor = 2,
        msoAnimTypeCommand = 6,
        msoAnimTypeFilter = 7,
        msoAnimTypeMotion = 1,
        msoAnimTypeProperty = 5,
        msoAnimTypeRotation = 4,
        msoAnimTypeScale = 3,
        msoAnimTypeSet = 8,
    }

    public enum MsoAnimateByLevel
    {
        msoAnimateLevelNone = 0,
    }

    /// <summary>
    /// This enum has no members in this stub, unlike NetOffice, which names the color scheme slots
    /// such as background and title.
    /// </summary>
    public enum PpColorSchemeIndex
    {
    }

    public enum PpPasteDataType
    {
        ppPasteEnhancedMetafile = 2,
    }

    public enum PpPlaceholderType
    {
        ppPlaceholderBody = 2,
        ppPlaceholderCenterTitle = 3,
        ppPlaceholderPicture = 18,
        ppPlaceholderSlideNumber = 13,
        ppPlaceholderSubtitle = 4,
        ppPlaceholderTitle = 1,
        ppPlaceholderVerticalBody = 6,
        ppPlaceholderVerticalTitle = 5,
    }

    public enum PpSelectionType
    {
        ppSelectionNone = 0,
        ppSelectionShapes = 2,
        ppSelectionSlides = 1,
        ppSelectionText = 3,
    }

    public enum PpShapeFormat
    {
        ppShapeFormatPNG = 2,
    }

    public enum PpSlideLayout
    {
        ppLayoutBlank = 12,
    }

}

namespace NetOffice.Tools
{
    public enum ErrorMethodKind
    {
        OnStartupComplete = 1,
        OnDisconnection = 2,
    }

    public enum LoadBehavior
    {
        LoadAtStartup = 3,
    }

    public enum RegisterErrorMethodKind
    {
    }

    public enum RegistrySaveLocation
    {
        LocalMachine = 3,
    }

    public enum ext_DisconnectMode
    {
        ext_dm_HostShutdown = 0,
        ext_dm_UserClosed = 1,
    }

}

using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyvoZo;

namespace PririRa
{
    /// <summary>
    /// Converts between mark, colour, direction and light-setting enums and the texts and list
    /// positions shown in the UI.
    /// </summary>
    class modelParaConvert
    {
        /// <summary>
        /// Matches against the texts for the current languageType only. A text saved under another
        /// language, or any unknown text, falls back to mtCircle.
        /// </summary>
        public static TModelTypeCSharp StrToModelType(string aType)
        {
            if (aType == LanguageString.markTypeCircle[Common.UserConfig.languageType]) return TModelTypeCSharp.mtCircle;
            else if (aType == LanguageString.markTypeCross[Common.UserConfig.languageType]) return TModelTypeCSharp.mtCross;
            else if (aType == "十字圆") return TModelTypeCSharp.mtCircleCross;
            else if (aType == LanguageString.markTypeCorner[Common.UserConfig.languageType]) return TModelTypeCSharp.mtFineCorner;
            else if (aType == LanguageString.markTypeLine[Common.UserConfig.languageType]) return TModelTypeCSharp.mtLine;
            else if (aType == "圆矩形") return TModelTypeCSharp.mtRoundRectangle;
            else if (aType == LanguageString.markTypeUniversal[Common.UserConfig.languageType]) return TModelTypeCSharp.mtCornerQuickPrecisly;
            else if (aType == "十字快速") return TModelTypeCSharp.mtCrossSinglePrecisly;
            else if (aType == "圆快速") return TModelTypeCSharp.mtCirclePrecisly;
            else if (aType == LanguageString.markTypeGenericLine[Common.UserConfig.languageType]) return TModelTypeCSharp.mtLinePrecisly;
            else if (aType == LanguageString.markTypeGenericCorner[Common.UserConfig.languageType]) return TModelTypeCSharp.mtCornerPrecisly;
            else if (aType == "圆环") return TModelTypeCSharp.mtRing;
            else if (aType == "大圆") return TModelTypeCSharp.mtCircleBig;
            else if (aType == LanguageString.markTypeMultipleCircles[Common.UserConfig.languageType]) return TModelTypeCSharp.mtMultipleCircle;
            else if (aType == LanguageString.markTypeRect[Common.UserConfig.languageType]) return TModelTypeCSharp.mtRectangle;
            else if (aType == LanguageString.markType12LinesCross[Common.UserConfig.languageType]) return TModelTypeCSharp.mt12LinesCross;
            else if (aType == LanguageString.markTypeTMark[Common.UserConfig.languageType]) return TModelTypeCSharp.mtTMark;
            else if (aType == LanguageString.markTypeArc[Common.UserConfig.languageType]) return TModelTypeCSharp.mtParallelArc;
            else if (aType == LanguageString.markTypeQRCode[Common.UserConfig.languageType]) return TModelTypeCSharp.mtQRCode;
            else if (aType == LanguageString.markTypeLaserCode[Common.UserConfig.languageType]) return TModelTypeCSharp.mtLaserCode;
            else if (aType == LanguageString.markTypeRaceTrack[Common.UserConfig.languageType]) return TModelTypeCSharp.mtRaceTrack;
            else return TModelTypeCSharp.mtCircle;
        }
        /// <summary>
        /// Must return exactly the strings StrToModelType compares against, in the same language.
        /// Unknown enum values come back as the circle text.
        /// </summary>
        public static string ModelTypeToStr(TModelTypeCSharp aType)
        {
            if (aType == TModelTypeCSharp.mtCircle) return LanguageString.markTypeCircle[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtCross) return LanguageString.markTypeCross[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtCircleCross) return "十字圆";
            else if (aType == TModelTypeCSharp.mtFineCorner) return LanguageString.markTypeCorner[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtLine) return LanguageString.markTypeLine[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtRoundRectangle) return "圆矩形";
            else if (aType == TModelTypeCSharp.mtCornerQuickPrecisly) return LanguageString.markTypeUniversal[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtCrossSinglePrecisly) return "十字快速";
            else if (aType == TModelTypeCSharp.mtCirclePrecisly) return "圆快速";
            else if (aType == TModelTypeCSharp.mtLinePrecisly) return LanguageString.markTypeGenericLine[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtCornerPrecisly) return LanguageString.markTypeGenericCorner[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtRing) return "圆环";
            else if (aType == TModelTypeCSharp.mtCircleBig) return "大圆";
            else if (aType == TModelTypeCSharp.mtMultipleCircle) return LanguageString.markTypeMultipleCircles[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtRectangle) return LanguageString.markTypeRect[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mt12LinesCross) return LanguageString.markType12LinesCross[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtTMark) return LanguageString.markTypeTMark[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtParallelArc) return LanguageString.markTypeArc[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtQRCode) return LanguageString.markTypeQRCode[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtLaserCode) return LanguageString.markTypeLaserCode[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.mtRaceTrack) return LanguageString.markTypeRaceTrack[Common.UserConfig.languageType];
            else return LanguageString.markTypeCircle[Common.UserConfig.languageType];
        }
        /// <summary>
        /// Maps a list position to a mark type, so the order here must follow the order of the
        /// mark-type list. Positions outside 0..14 give mtCircle.
        /// </summary>
        public static TModelTypeCSharp UIndexToModelType(int aMarkType)
        {
            if (aMarkType == 0)
            {
                return TModelTypeCSharp.mtCircle;
            }
            else if (aMarkType == 1)
            {
                return TModelTypeCSharp.mtCross;
            }
            else if (aMarkType == 2)
            {
                return TModelTypeCSharp.mtFineCorner ;
            }
            else if (aMarkType == 3)
            {
                return TModelTypeCSharp.mtCornerQuickPrecisly;
            }
            else if (aMarkType == 4)
            {
                return TModelTypeCSharp.mtLinePrecisly;
            }
            else if (aMarkType == 5)
            {
                return TModelTypeCSharp.mtMultipleCircle;
            }
            else if (aMarkType == 6)
            {
                return TModelTypeCSharp.mtLine;
            }
            else if (aMarkType == 7)
            {
                return TModelTypeCSharp.mtRectangle;
            }
            else if (aMarkType == 8)
            {
                return TModelTypeCSharp.mt12LinesCross;
            }
            else if (aMarkType == 9)
            {
                return TModelTypeCSharp.mtTMark;
            }
            else if (aMarkType == 10)
            {
                return TModelTypeCSharp.mtParallelArc;
            }
            else if (aMarkType == 11)
            {
                return TModelTypeCSharp.mtQRCode;
            }
            else if (aMarkType == 12)
            {
                return TModelTypeCSharp.mtLaserCode;
            }
            else if (aMarkType == 13)
            {
                return TModelTypeCSharp.mtRaceTrack;
            }
            else if (aMarkType == 14)
            {
                return TModelTypeCSharp.mtCornerPrecisly;
            }
            else
                return TModelTypeCSharp.mtCircle;
        }
        /// <summary>
        /// Maps a mark type to its list position. Types with no entry, such as mtCircleCross or
        /// mtRing, give 0.
        /// </summary>
        public static int ModelTypeToUIIndex(TModelTypeCSharp aMarkType)
        {
            if (aMarkType == TModelTypeCSharp.mtCircle)
            {
                return 0;
            }
            else if (aMarkType == TModelTypeCSharp.mtCross)
            {
                return 1;
            }
            else if (aMarkType == TModelTypeCSharp.mtFineCorner)
            {
                return 2;
            }
            else if (aMarkType == TModelTypeCSharp.mtCornerQuickPrecisly)
            {
                return 3;
            }
            else if (aMarkType == TModelTypeCSharp.mtLinePrecisly)
            {
                return 4;
            }
            else if (aMarkType == TModelTypeCSharp.mtCornerPrecisly)
            {
                return 5;
            }
            else if (aMarkType == TModelTypeCSharp.mtMultipleCircle)
            {
                return 6;
            }
            else if (aMarkType == TModelTypeCSharp.mtLine)
            {
                return 7;
            }
            else if (aMarkType == TModelTypeCSharp.mtRectangle)
            {
                return 8;
            }
            else if (aMarkType == TModelTypeCSharp.mt12LinesCross)
            {
                return 9;
            }
            else if (aMarkType == TModelTypeCSharp.mtTMark)
            {
                return 10;
            }
            else if (aMarkType == TModelTypeCSharp.mtParallelArc)
            {
                return 11;
            }
            else if (aMarkType == TModelTypeCSharp.mtQRCode)
            {
                return 12;
            }
            else if (aMarkType == TModelTypeCSharp.mtLaserCode)
            {
                return 13;
            }
            else if (aMarkType == TModelTypeCSharp.mtRaceTrack)
            {
                return 14;
            }
            else
            {
                return 0;
            }

        }
        /// <summary>
        /// Also accepts the line-polarity texts: "white to black" counts as black and "black to
        /// white" counts as white. Any other text gives fcBlack.
        /// </summary>
        public static TFeatureColorCSharp StrToModelMarkColor(string aColor)
        {
            if (aColor == LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType] || aColor== LanguageString.cbxMarkColorItemsWhite2Black[Common.UserConfig.languageType]) return TFeatureColorCSharp.fcBlack;
            else if (aColor == LanguageString.cbxMarkColorItemsWhite[Common.UserConfig.languageType] || aColor == LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType]) return TFeatureColorCSharp.fcWhite;
            else return TFeatureColorCSharp.fcBlack;
        }
        /// <summary>
        /// Unknown colours are shown as the black text.
        /// </summary>
        public static string ModelMarkColorToStr(TFeatureColorCSharp aColor)
        {
            if (aColor == TFeatureColorCSharp.fcBlack ) return LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType];
            else if (aColor == TFeatureColorCSharp.fcWhite) return LanguageString.cbxMarkColorItemsWhite[Common.UserConfig.languageType];
            else return LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType];
        }
        /// <summary>
        /// Any polarity other than lpWhite2Black is shown as the black-to-white text.
        /// </summary>
        public static string ModelLineMarkColorToStr(TLinePolarityCSharp aColor)
        {
            if (aColor == TLinePolarityCSharp.lpWhite2Black ) return LanguageString.cbxMarkColorItemsWhite2Black[Common.UserConfig.languageType];
            else if (aColor == TLinePolarityCSharp.lpBlack2White) return LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType];
            else return LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType];
        }
        /// <summary>
        /// Unmatched text defaults to lpBlack2White, the same default ModelLineMarkColorToStr uses.
        /// </summary>
        public static TLinePolarityCSharp StrToModelLineMarkColor(string aColor)
        {
            if (aColor == LanguageString.cbxMarkColorItemsWhite2Black[Common.UserConfig.languageType]) return TLinePolarityCSharp.lpWhite2Black;
            else if (aColor == LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType]) return TLinePolarityCSharp.lpBlack2White;
            else return TLinePolarityCSharp.lpBlack2White;
        }
        /// <summary>
        /// Unknown line types are shown as up-to-down. StrToModelLineMarkDirection uses the same
        /// default.
        /// </summary>
        public static string ModelLineMarkDirectionToStr(TLineTypeCSharp aLineType)
        {
            if (aLineType == TLineTypeCSharp.ltUpToDown) return LanguageString.cbxLineDirectionItemsUp2Down[Common.UserConfig.languageType];
            else if (aLineType == TLineTypeCSharp.ltDownToUp) return LanguageString.cbxLineDirectionItemsDown2Up[Common.UserConfig.languageType];
            else if (aLineType == TLineTypeCSharp.ltLeftToRight) return LanguageString.cbxLineDirectionItemsLeft2Right[Common.UserConfig.languageType];
            else if (aLineType == TLineTypeCSharp.ltRightToLeft) return LanguageString.cbxLineDirectionItemsRight2Left[Common.UserConfig.languageType];
            else return LanguageString.cbxLineDirectionItemsUp2Down[Common.UserConfig.languageType];
        }
        /// <summary>
        /// Compared in the current language only. Unmatched text gives ltUpToDown.
        /// </summary>
        public static TLineTypeCSharp StrToModelLineMarkDirection(string aLineType)
        {
            if (aLineType == LanguageString.cbxLineDirectionItemsUp2Down[Common.UserConfig.languageType]) return TLineTypeCSharp.ltUpToDown;
            else if (aLineType == LanguageString.cbxLineDirectionItemsDown2Up[Common.UserConfig.languageType]) return TLineTypeCSharp.ltDownToUp;
            else if(aLineType == LanguageString.cbxLineDirectionItemsLeft2Right[Common.UserConfig.languageType]) return TLineTypeCSharp.ltLeftToRight;
            else if (aLineType == LanguageString.cbxLineDirectionItemsRight2Left[Common.UserConfig.languageType]) return TLineTypeCSharp.ltRightToLeft;
            else return TLineTypeCSharp.ltUpToDown;
        }

        /// <summary>
        /// Covers the eight corner directions. Anything else is shown as top-left.
        /// </summary>
        public static string ModelGenericCornerMarkDirectionToStr(TGenericCornerDirectionCSharp aCornerType)
        {
            if (aCornerType == TGenericCornerDirectionCSharp.gcdTopLeft) return LanguageString.cbxCornerDirectionItemsTopLeft[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.gcdTop) return LanguageString.cbxCornerDirectionItemsTop[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.gcdTopRight) return LanguageString.cbxCornerDirectionItemsTopRight[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.gcdRight) return LanguageString.cbxCornerDirectionItemsRight[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.gcdBottomRight) return LanguageString.cbxCornerDirectionItemsBottomRight[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.gcdBottom) return LanguageString.cbxCornerDirectionItemsBottom[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.gcdBottomLeft) return LanguageString.cbxCornerDirectionItemsBottomLeft[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.gcdLeft) return LanguageString.cbxCornerDirectionItemsLeft[Common.UserConfig.languageType];
            else return LanguageString.cbxCornerDirectionItemsTopLeft[Common.UserConfig.languageType];
        }
        /// <summary>
        /// Unmatched text gives gcdTopLeft, the same default the reverse conversion uses.
        /// </summary>
        public static TGenericCornerDirectionCSharp StrToModelGenericCornerMarkDirection(string aCornerType)
        {
            if (aCornerType == LanguageString.cbxCornerDirectionItemsTopLeft[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.gcdTopLeft;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsTop[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.gcdTop;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsTopRight[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.gcdTopRight;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsRight[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.gcdRight;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsBottomRight[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.gcdBottomRight;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsBottom[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.gcdBottom;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsBottomLeft[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.gcdBottomLeft;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsLeft[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.gcdLeft;
            else return TGenericCornerDirectionCSharp.gcdTopLeft;
        }
        /// <summary>
        /// 字符串转tLightPara
        /// </summary>
        public static TLightParaCSharp StrToLightPara(string aPara)
        {
            // Fields whose JSON value is empty keep the values from this default object.
            TLightParaCSharp lightPara = new TLightParaCSharp();

            // aPara must be a JSON object. The cast throws for a JSON array or a scalar.
            JObject jsonParameters = (JObject)(JsonConvert.DeserializeObject(aPara));
            // These key names must match the ones written by LightParaToStr, or saved settings
            // will not load back.
            string strExploreTime = "LightPara_exploreTime";
            string strGain = "LightPara_gain";
            string strGamma = "LightPara_gamma";


            // Each key is read without a presence check, so all three must exist in the JSON. An
            // empty string value skips that field.
            if (jsonParameters[strExploreTime].ToString().Length != 0)
            {
                // Convert.ToInt32 throws on a non-numeric value and rounds a fractional one. For
                // example, 2.5 becomes 2 (banker's rounding).
                lightPara.exploreTime = Convert.ToInt32(jsonParameters[strExploreTime]);
            }
            if (jsonParameters[strGain].ToString().Length != 0)
            {
                lightPara.gain = Convert.ToInt32(jsonParameters[strGain]);
            }
            if (jsonParameters[strGamma].ToString().Length != 0)
            {
                lightPara.gamma = Convert.ToInt32(jsonParameters[strGamma]);
            }

            return lightPara;
        }
        public static string LightParaToStr(TLightParaCSharp aPara)
        {
            // Writes all three keys every time, so the output always satisfies what StrToLightPara
            // expects.
            Newtonsoft.Json.Linq.JObject LightParaJsonObj = new Newtonsoft.Json.Linq.JObject();
            string strExploreTime = "LightPara_exploreTime";
            string strGain = "LightPara_gain";
            string strGamma = "LightPara_gamma";

            LightParaJsonObj[strExploreTime] = aPara.exploreTime;
            LightParaJsonObj[strGain] = aPara.gain;
            LightParaJsonObj[strGamma] = aPara.gamma;
            return LightParaJsonObj.ToString();
        }
    }
}

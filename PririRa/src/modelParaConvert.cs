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
        /// language, or any unknown text, falls back to eCircle.
        /// </summary>
        public static TModelTypeCSharp StrToModelType(string aType)
        {
            if (aType == LanguageString.markTypeCircle[Common.UserConfig.languageType]) return TModelTypeCSharp.eCircle;
            else if (aType == LanguageString.markTypeCross[Common.UserConfig.languageType]) return TModelTypeCSharp.eCross;
            else if (aType == "十字圆") return TModelTypeCSharp.eCrossCircle;
            else if (aType == LanguageString.markTypeCorner[Common.UserConfig.languageType]) return TModelTypeCSharp.eCorner;
            else if (aType == LanguageString.markTypeLine[Common.UserConfig.languageType]) return TModelTypeCSharp.eLine;
            else if (aType == "圆矩形") return TModelTypeCSharp.eCircleRect;
            else if (aType == LanguageString.markTypeUniversal[Common.UserConfig.languageType]) return TModelTypeCSharp.eUniversal;
            else if (aType == "十字快速") return TModelTypeCSharp.eCrossFast;
            else if (aType == "圆快速") return TModelTypeCSharp.eCircleFast;
            else if (aType == LanguageString.markTypeGenericLine[Common.UserConfig.languageType]) return TModelTypeCSharp.eGenericLine;
            else if (aType == LanguageString.markTypeGenericCorner[Common.UserConfig.languageType]) return TModelTypeCSharp.eGenericCorner;
            else if (aType == "圆环") return TModelTypeCSharp.eCircleRing;
            else if (aType == "大圆") return TModelTypeCSharp.eBigCircle;
            else if (aType == LanguageString.markTypeMultipleCircles[Common.UserConfig.languageType]) return TModelTypeCSharp.eCircles;
            else if (aType == LanguageString.markTypeRect[Common.UserConfig.languageType]) return TModelTypeCSharp.eRect;
            else if (aType == LanguageString.markType12LinesCross[Common.UserConfig.languageType]) return TModelTypeCSharp.e12LinesCross;
            else if (aType == LanguageString.markTypeTMark[Common.UserConfig.languageType]) return TModelTypeCSharp.eTMark;
            else if (aType == LanguageString.markTypeArc[Common.UserConfig.languageType]) return TModelTypeCSharp.eArc;
            else if (aType == LanguageString.markTypeQRCode[Common.UserConfig.languageType]) return TModelTypeCSharp.eQRCode;
            else if (aType == LanguageString.markTypeLaserCode[Common.UserConfig.languageType]) return TModelTypeCSharp.eLaserCode;
            else if (aType == LanguageString.markTypeRaceTrack[Common.UserConfig.languageType]) return TModelTypeCSharp.eRaceTrack;
            else return TModelTypeCSharp.eCircle;
        }
        /// <summary>
        /// Must return exactly the strings StrToModelType compares against, in the same language.
        /// Unknown enum values come back as the circle text.
        /// </summary>
        public static string ModelTypeToStr(TModelTypeCSharp aType)
        {
            if (aType == TModelTypeCSharp.eCircle) return LanguageString.markTypeCircle[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eCross) return LanguageString.markTypeCross[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eCrossCircle) return "十字圆";
            else if (aType == TModelTypeCSharp.eCorner) return LanguageString.markTypeCorner[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eLine) return LanguageString.markTypeLine[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eCircleRect) return "圆矩形";
            else if (aType == TModelTypeCSharp.eUniversal) return LanguageString.markTypeUniversal[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eCrossFast) return "十字快速";
            else if (aType == TModelTypeCSharp.eCircleFast) return "圆快速";
            else if (aType == TModelTypeCSharp.eGenericLine) return LanguageString.markTypeGenericLine[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eGenericCorner) return LanguageString.markTypeGenericCorner[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eCircleRing) return "圆环";
            else if (aType == TModelTypeCSharp.eBigCircle) return "大圆";
            else if (aType == TModelTypeCSharp.eCircles) return LanguageString.markTypeMultipleCircles[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eRect) return LanguageString.markTypeRect[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.e12LinesCross) return LanguageString.markType12LinesCross[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eTMark) return LanguageString.markTypeTMark[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eArc) return LanguageString.markTypeArc[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eQRCode) return LanguageString.markTypeQRCode[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eLaserCode) return LanguageString.markTypeLaserCode[Common.UserConfig.languageType];
            else if (aType == TModelTypeCSharp.eRaceTrack) return LanguageString.markTypeRaceTrack[Common.UserConfig.languageType];
            else return LanguageString.markTypeCircle[Common.UserConfig.languageType];
        }
        /// <summary>
        /// Maps a list position to a mark type, so the order here must follow the order of the
        /// mark-type list. Positions outside 0..14 give eCircle.
        /// </summary>
        public static TModelTypeCSharp UIndexToModelType(int aMarkType)
        {
            if (aMarkType == 0)
            {
                return TModelTypeCSharp.eCircle;
            }
            else if (aMarkType == 1)
            {
                return TModelTypeCSharp.eCross;
            }
            else if (aMarkType == 2)
            {
                return TModelTypeCSharp.eCorner ;
            }
            else if (aMarkType == 3)
            {
                return TModelTypeCSharp.eUniversal;
            }
            else if (aMarkType == 4)
            {
                return TModelTypeCSharp.eGenericLine;
            }
            else if (aMarkType == 5)
            {
                return TModelTypeCSharp.eGenericCorner;
            }
            else if (aMarkType == 6)
            {
                return TModelTypeCSharp.eCircles;
            }
            else if (aMarkType == 7)
            {
                return TModelTypeCSharp.eLine;
            }
            else if (aMarkType == 8)
            {
                return TModelTypeCSharp.eRect;
            }
            else if (aMarkType == 9)
            {
                return TModelTypeCSharp.e12LinesCross;
            }
            else if (aMarkType == 10)
            {
                return TModelTypeCSharp.eTMark;
            }
            else if (aMarkType == 11)
            {
                return TModelTypeCSharp.eArc;
            }
            else if (aMarkType == 12)
            {
                return TModelTypeCSharp.eQRCode;
            }
            else if (aMarkType == 13)
            {
                return TModelTypeCSharp.eLaserCode;
            }
            else if (aMarkType == 14)
            {
                return TModelTypeCSharp.eRaceTrack;
            }
            else
                return TModelTypeCSharp.eCircle;
        }
        /// <summary>
        /// Maps a mark type to its list position. Types with no entry, such as eCrossCircle or
        /// eCircleRing, give 0.
        /// </summary>
        public static int ModelTypeToUIIndex(TModelTypeCSharp aMarkType)
        {
            if (aMarkType == TModelTypeCSharp.eCircle)
            {
                return 0;
            }
            else if (aMarkType == TModelTypeCSharp.eCross)
            {
                return 1;
            }
            else if (aMarkType == TModelTypeCSharp.eCorner)
            {
                return 2;
            }
            else if (aMarkType == TModelTypeCSharp.eUniversal)
            {
                return 3;
            }
            else if (aMarkType == TModelTypeCSharp.eGenericLine)
            {
                return 4;
            }
            else if (aMarkType == TModelTypeCSharp.eGenericCorner)
            {
                return 5;
            }
            else if (aMarkType == TModelTypeCSharp.eCircles)
            {
                return 6;
            }
            else if (aMarkType == TModelTypeCSharp.eLine)
            {
                return 7;
            }
            else if (aMarkType == TModelTypeCSharp.eRect)
            {
                return 8;
            }
            else if (aMarkType == TModelTypeCSharp.e12LinesCross)
            {
                return 9;
            }
            else if (aMarkType == TModelTypeCSharp.eTMark)
            {
                return 10;
            }
            else if (aMarkType == TModelTypeCSharp.eArc)
            {
                return 11;
            }
            else if (aMarkType == TModelTypeCSharp.eQRCode)
            {
                return 12;
            }
            else if (aMarkType == TModelTypeCSharp.eLaserCode)
            {
                return 13;
            }
            else if (aMarkType == TModelTypeCSharp.eRaceTrack)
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
        /// white" counts as white. Any other text gives eBlack.
        /// </summary>
        public static TFeatureColorCSharp StrToModelMarkColor(string aColor)
        {
            if (aColor == LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType] || aColor== LanguageString.cbxMarkColorItemsWhite2Black[Common.UserConfig.languageType]) return TFeatureColorCSharp.eBlack;
            else if (aColor == LanguageString.cbxMarkColorItemsWhite[Common.UserConfig.languageType] || aColor == LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType]) return TFeatureColorCSharp.eWhite;
            else return TFeatureColorCSharp.eBlack;
        }
        /// <summary>
        /// Unknown colours are shown as the black text.
        /// </summary>
        public static string ModelMarkColorToStr(TFeatureColorCSharp aColor)
        {
            if (aColor == TFeatureColorCSharp.eBlack ) return LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType];
            else if (aColor == TFeatureColorCSharp.eWhite) return LanguageString.cbxMarkColorItemsWhite[Common.UserConfig.languageType];
            else return LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType];
        }
        /// <summary>
        /// Any polarity other than eWhite2Black is shown as the black-to-white text.
        /// </summary>
        public static string ModelLineMarkColorToStr(TLinePolarityCSharp aColor)
        {
            if (aColor == TLinePolarityCSharp.eWhite2Black ) return LanguageString.cbxMarkColorItemsWhite2Black[Common.UserConfig.languageType];
            else if (aColor == TLinePolarityCSharp.eBlack2White) return LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType];
            else return LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType];
        }
        /// <summary>
        /// Unmatched text defaults to eBlack2White, the same default ModelLineMarkColorToStr uses.
        /// </summary>
        public static TLinePolarityCSharp StrToModelLineMarkColor(string aColor)
        {
            if (aColor == LanguageString.cbxMarkColorItemsWhite2Black[Common.UserConfig.languageType]) return TLinePolarityCSharp.eWhite2Black;
            else if (aColor == LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType]) return TLinePolarityCSharp.eBlack2White;
            else return TLinePolarityCSharp.eBlack2White;
        }
        /// <summary>
        /// Unknown line types are shown as up-to-down. StrToModelLineMarkDirection uses the same
        /// default.
        /// </summary>
        public static string ModelLineMarkDirectionToStr(TLineTypeCSharp aLineType)
        {
            if (aLineType == TLineTypeCSharp.eXup) return LanguageString.cbxLineDirectionItemsUp2Down[Common.UserConfig.languageType];
            else if (aLineType == TLineTypeCSharp.eXdown) return LanguageString.cbxLineDirectionItemsDown2Up[Common.UserConfig.languageType];
            else if (aLineType == TLineTypeCSharp.eYleft) return LanguageString.cbxLineDirectionItemsLeft2Right[Common.UserConfig.languageType];
            else if (aLineType == TLineTypeCSharp.eYright) return LanguageString.cbxLineDirectionItemsRight2Left[Common.UserConfig.languageType];
            else return LanguageString.cbxLineDirectionItemsUp2Down[Common.UserConfig.languageType];
        }
        /// <summary>
        /// Compared in the current language only. Unmatched text gives eXup.
        /// </summary>
        public static TLineTypeCSharp StrToModelLineMarkDirection(string aLineType)
        {
            if (aLineType == LanguageString.cbxLineDirectionItemsUp2Down[Common.UserConfig.languageType]) return TLineTypeCSharp.eXup;
            else if (aLineType == LanguageString.cbxLineDirectionItemsDown2Up[Common.UserConfig.languageType]) return TLineTypeCSharp.eXdown;
            else if(aLineType == LanguageString.cbxLineDirectionItemsLeft2Right[Common.UserConfig.languageType]) return TLineTypeCSharp.eYleft;
            else if (aLineType == LanguageString.cbxLineDirectionItemsRight2Left[Common.UserConfig.languageType]) return TLineTypeCSharp.eYright;
            else return TLineTypeCSharp.eXup;
        }

        /// <summary>
        /// Covers the eight corner directions. Anything else is shown as top-left.
        /// </summary>
        public static string ModelGenericCornerMarkDirectionToStr(TGenericCornerDirectionCSharp aCornerType)
        {
            if (aCornerType == TGenericCornerDirectionCSharp.eGCTopLeft) return LanguageString.cbxCornerDirectionItemsTopLeft[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.eGCTop) return LanguageString.cbxCornerDirectionItemsTop[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.eGCTopRight) return LanguageString.cbxCornerDirectionItemsTopRight[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.eGCRight) return LanguageString.cbxCornerDirectionItemsRight[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.eGCBottomRight) return LanguageString.cbxCornerDirectionItemsBottomRight[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.eGCBottom) return LanguageString.cbxCornerDirectionItemsBottom[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.eGCBottomLeft) return LanguageString.cbxCornerDirectionItemsBottomLeft[Common.UserConfig.languageType];
            else if (aCornerType == TGenericCornerDirectionCSharp.eGCLeft) return LanguageString.cbxCornerDirectionItemsLeft[Common.UserConfig.languageType];
            else return LanguageString.cbxCornerDirectionItemsTopLeft[Common.UserConfig.languageType];
        }
        /// <summary>
        /// Unmatched text gives eGCTopLeft, the same default the reverse conversion uses.
        /// </summary>
        public static TGenericCornerDirectionCSharp StrToModelGenericCornerMarkDirection(string aCornerType)
        {
            if (aCornerType == LanguageString.cbxCornerDirectionItemsTopLeft[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.eGCTopLeft;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsTop[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.eGCTop;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsTopRight[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.eGCTopRight;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsRight[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.eGCRight;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsBottomRight[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.eGCBottomRight;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsBottom[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.eGCBottom;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsBottomLeft[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.eGCBottomLeft;
            else if (aCornerType == LanguageString.cbxCornerDirectionItemsLeft[Common.UserConfig.languageType]) return TGenericCornerDirectionCSharp.eGCLeft;
            else return TGenericCornerDirectionCSharp.eGCTopLeft;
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

/*
 * Converts between camera-type list positions, TCamType values and display names. UIIdxToCamType
 * and CamTypeToUIIdx are mirror tables over positions 0 to 6, so a type added to one needs the
 * matching case in the other at the same position.
 */
using CyvoZo;

namespace PririRa
{
    class camIdxConvert
    {
        /// <summary>
        /// Any position outside 0 to 6, including negative ones, falls back to the simulated type;
        /// UIIdxToCamType(9) returns DEV_Simulate_Multi, and CamTypeToUIIdx then gives 0, not 9, so
        /// only 0 to 6 survive a round trip.
        /// </summary>
        public static TCamType UIIdxToCamType(int aIdx)
        {
            switch (aIdx)
            {
                case 0:
                    return TCamType.DEV_Simulate_Multi;
                case 1:
                    return TCamType.DEV_BSR_Multi;
                case 2:
                    return TCamType.DEV_HIK_Multi;
                case 3:
                    return TCamType.DEV_DH_Multi;
                case 4:
                    return TCamType.DEV_AHUA;
                case 5:
                    return TCamType.DEV_MV_Multi;
                case 6:
                    return TCamType.DEV_TIS;
                default:
                    return TCamType.DEV_Simulate_Multi;
            }
        }
        /// <summary>
        /// Unknown types map to 0, the simulated type's position.
        /// </summary>
        public static int CamTypeToUIIdx(TCamType aType)
        {
            switch (aType)
            {
                case TCamType.DEV_Simulate_Multi:
                    return 0;
                case TCamType.DEV_BSR_Multi:
                    return 1;
                case TCamType.DEV_HIK_Multi:
                    return 2;
                case TCamType.DEV_DH_Multi:
                    return 3;
                case TCamType.DEV_AHUA:
                    return 4;
                case TCamType.DEV_MV_Multi:
                    return 5;
                case TCamType.DEV_TIS:
                    return 6;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Names come from LanguageString tables indexed by Common.UserConfig.languageType, so
        /// calling this creates the user config if it does not exist yet. One type returns a fixed
        /// literal in every language, and unmapped types give an empty string.
        /// </summary>
        public static string CamTypeToString(TCamType aType)
        {
            switch (aType)
            {
                case TCamType.DEV_Simulate_Multi:
                    return LanguageString.cameraTypeVirtual[Common.UserConfig.languageType];
                case TCamType.DEV_BSR_Multi:
                    return "basler";
                case TCamType.DEV_HIK_Multi:
                    return LanguageString.cameraTypeHIK[Common.UserConfig.languageType];
                case TCamType.DEV_DH_Multi:
                    return LanguageString.cameraTypeDH[Common.UserConfig.languageType];
                case TCamType.DEV_AHUA:
                    return LanguageString.cameraTypeAHUA[Common.UserConfig.languageType];
                case TCamType.DEV_MV_Multi:
                    return LanguageString.cameraTypeMV[Common.UserConfig.languageType];
                case TCamType.DEV_TIS:
                    return LanguageString.cameraTypeTIS[Common.UserConfig.languageType];
                default:
                    return "";
            }
        }
    }
}

/*
 * Holds user configuration settings as a single value type of integer and boolean fields plus the
 * list field cameraConfig; the code only declares these fields and sets no defaults or checks.
 */
using System;
using System.Collections.Generic;

namespace PeldaVio
{
    /// <summary>
    /// Because this is a struct, copying it copies every field, but the copy's cameraConfig still
    /// refers to the same list object.
    /// </summary>
    public struct TUserConfigTCPParaCSharp
    {
        public Int32 mEXProcessType;
        public Int32 mCameraType;
        public Int32 mShowFrameRate;
        public bool mCamUseTriggerMode;
        public Int32 mValidScore;
        public bool mMarkWithLightPara;
        public bool mShowDetecteROI;
        public bool mAISegEnable;
        public bool mShowEvaROI;
        public bool mPICenterScanEnable;
        public bool mShowLogForm;
        public bool mShowMainForm;
        public bool mShowCamMsgBar;
        public bool mShowCrossCenterLine;
        public bool mNeedShowLowPixel;
        public Int32 mLowPixelScale;
        public Int32 mCamerasDetecteMethod;
        public bool mExpertRights;
        public bool mMultiCamShowOneView;
        public Int32 mMarkType;
        public Int32 mMarkColor;
        public Int32 mLineMarkDirection;
        public bool mShowDetModel;
        public bool mSaveDetectImg;
        public Int32 mCpuUsage;
        public Int32 mCurrentDetectPriority;
        public Int32 mModelShape;
        public Int32 mCurrentCameraNum;
        public Int32 mGenericMarkConstrainType;
        public Int32 mCreateModelMode;

        /// <summary>
        /// This is a non-generic IList, so element types are not checked; in a default instance it
        /// is null until assigned.
        /// </summary>
        public System.Collections.IList cameraConfig;
    }
}

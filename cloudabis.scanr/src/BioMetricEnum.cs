namespace cloudabis.scanr
{
    /// <summary>
    /// Device name
    /// </summary>
    public enum EnumDeviceName
    {
        /// <summary>
        /// These values are numbered explicitly; keep them fixed, because the service may exchange
        /// them as numbers.
        /// </summary>
        None = 0,
        TwoPrintFutronic = 1,
        TenPrintFutronic = 2,
        Secugen = 3,
        DigitalPersona = 4,
        TwoPrintWatsonMini = 5,
        TenPrintWatsonMini = 6,
        HitachiFV = 7,
        CMitech = 8,
        FuseID = 9,

    }
    /// <summary>
    /// two print or 10 prints capture
    /// </summary>
    public enum EnumCaptureType
    {
        /// <summary>
        /// The default value (0) is SingleCapture.
        /// </summary>
        SingleCapture,
        DoubleCapture
    }

    /// <summary>
    /// EnumCaptureMode
    /// </summary>
    public enum EnumCaptureMode
    {
        /// <summary>
        /// TemplateOnly
        /// </summary>
        TemplateOnly,
        /// <summary>
        /// TemplateWithImage
        /// </summary>
        TemplateWithImage,
        /// <summary>
        /// ImageOnly
        /// </summary>
        ImageOnly
    }


    /// <summary>
    /// FingerPositions
    /// </summary>
    public enum EnumFingerPosition
    {
        ///<summary>
        /// LeftThumb
        ///</summary>
        LeftThumb = 1,
        /// <summary>
        /// LeftIndex
        /// </summary>
        LeftIndex,
        /// <summary>
        /// LeftMiddle
        /// </summary>
        LeftMiddle,
        /// <summary>
        /// LeftPing
        /// </summary>
        LeftPing,
        /// <summary>
        /// LeftRing
        /// </summary>
        LeftRing,
        /// <summary>
        /// RightThumb
        /// </summary>
        RightThumb,
        /// <summary>
        /// RightIndex
        /// </summary>
        RightIndex,
        /// <summary>
        /// RightMiddle
        /// </summary>
        RightMiddle,
        /// <summary>
        /// RightPing
        /// </summary>
        RightPing,
        /// <summary>
        /// RightRing
        /// </summary>
        RightRing

    }

    /// <summary>
    /// Feature enumerator
    /// </summary>
    public enum EnumFeatureMode
    {
        /// <summary>
        /// Disable
        /// </summary>
        Disable,

        /// <summary>
        /// Enable
        /// </summary>
        Enable
    }

    /// <summary>
    /// Biometric image format
    /// </summary>
    public enum EnumBiometricImageFormat
    {
        /// <summary>
        /// WSQ is the default value (0) for BioMetricImageFormat.
        /// </summary>
        WSQ,
        JPEG,
        TIFF,
        BMP,
        GIF,
        JPEG2000,
        PNG
    }
    /// <summary>
    /// SingleCaptureMode
    /// </summary>
    public enum SingleCaptureMode
    {
        LeftFingerCapture,
        RightFingerCapture
    }


    public enum EnumCaptureOperationName
    {
        /// <summary>
        /// IDENTIFY is the default value (0) for CaptureOperationName.
        /// </summary>
        IDENTIFY,
        VERIFY,
        ENROLL,
        UPDATE
    }



    /// <summary>
    /// HandPositions
    /// </summary>
    public enum EnumDuelFingerPosition
    {
        /// <summary>
        /// LeftIndexMiddle
        /// </summary>
        LeftIndexMiddle = 1,
        /// <summary>
        /// LeftRingPing
        /// </summary>
        LeftRingPing,
        /// <summary>
        /// LeftMiddleRing
        /// </summary>
        LeftMiddleRing,
        /// <summary>
        /// RightIndexMiddle
        /// </summary>
        RightIndexMiddle,
        /// <summary>
        /// RightRingPing
        /// </summary>
        RightRingPing,
        /// <summary>
        /// RightMiddleRing
        /// </summary>
        RightMiddleRing

    }


    /// <summary>
    /// Template format
    /// </summary>
    public enum EnumTemplateFormat
    {
        /// <summary>
        /// ISO is the default value (0) for TemplateFormat.
        /// </summary>
        ISO,
        ICS,
        M2ICS,
        ANSI,
        FP1
    }

    /// <summary>
    /// Jpeg is the default value (0) for FaceImageFormat.
    /// </summary>
    public enum EnumFaceImageFormat
    {
        Jpeg,
        Bmp,
        Png,
        Tiff
    }
}

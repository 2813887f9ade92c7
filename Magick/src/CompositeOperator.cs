using System;

namespace Magick
{
	[global::Android.Runtime.Register ("magick/CompositeOperator", DoNotGenerateAcw=true)]
	public abstract class CompositeOperator : global::Java.Lang.Object
	{
		/// <summary>
        ///  Constant with value 2
        /// </summary>
        [global::Android.Runtime.Register ("AddCompositeOp")]
        public const int AddCompositeOp = (int) 2;

		/// <summary>
		/// Value 3, between AddCompositeOp (2) and BlendCompositeOp (4). Like the others it is a
		/// compile-time constant, so callers carry the number 3 itself.
		/// </summary>
		[global::Android.Runtime.Register ("AtopCompositeOp")]
		public const int AtopCompositeOp = 3;
		
		/// <summary>
        ///  Constant with value 4
        /// </summary>
        [global::Android.Runtime.Register ("BlendCompositeOp")]
        public const int BlendCompositeOp = (int) 4;

		/// <summary>
        ///  Constant with value 5
        /// </summary>
        [global::Android.Runtime.Register ("BumpmapCompositeOp")]
        public const int BumpmapCompositeOp = (int) 5;

        /// <summary>
        ///  Constant with value 6
        /// </summary>
        [global::Android.Runtime.Register ("ChangeMaskCompositeOp")]
        public const int ChangeMaskCompositeOp = (int) 6;

        /// <summary>
        ///  Constant with value 7
        /// </summary>
        [global::Android.Runtime.Register ("ClearCompositeOp")]
        public const int ClearCompositeOp = (int) 7;

        /// <summary>
        ///  Constant with value 8
        /// </summary>
        [global::Android.Runtime.Register ("ColorBurnCompositeOp")]
        public const int ColorBurnCompositeOp = (int) 8;

        /// <summary>
        ///  Constant with value 9
        /// </summary>
        [global::Android.Runtime.Register ("ColorDodgeCompositeOp")]
        public const int ColorDodgeCompositeOp = (int) 9;

        /// <summary>
        ///  Constant with value 10
        /// </summary>
        [global::Android.Runtime.Register ("ColorizeCompositeOp")]
        public const int ColorizeCompositeOp = (int) 10;

        /// <summary>
        ///  Constant with value 11
        /// </summary>
        [global::Android.Runtime.Register ("CopyBlackCompositeOp")]
        public const int CopyBlackCompositeOp = (int) 11;

        /// <summary>
        ///  Constant with value 12
        /// </summary>
        [global::Android.Runtime.Register ("CopyBlueCompositeOp")]
        public const int CopyBlueCompositeOp = (int) 12;

        /// <summary>
        ///  Constant with value 13
        /// </summary>
        [global::Android.Runtime.Register ("CopyCompositeOp")]
        public const int CopyCompositeOp = (int) 13;

        /// <summary>
        ///  Constant with value 14
        /// </summary>
        [global::Android.Runtime.Register ("CopyCyanCompositeOp")]
        public const int CopyCyanCompositeOp = (int) 14;

        /// <summary>
        ///  Constant with value 15
        /// </summary>
        [global::Android.Runtime.Register ("CopyGreenCompositeOp")]
        public const int CopyGreenCompositeOp = (int) 15;

        /// <summary>
        ///  Constant with value 16
        /// </summary>
        [global::Android.Runtime.Register ("CopyMagentaCompositeOp")]
        public const int CopyMagentaCompositeOp = (int) 16;

        /// <summary>
        ///  Constant with value 17
        /// </summary>
        [global::Android.Runtime.Register ("CopyOpacityCompositeOp")]
        public const int CopyOpacityCompositeOp = (int) 17;

        /// <summary>
        ///  Constant with value 18
        /// </summary>
        [global::Android.Runtime.Register ("CopyRedCompositeOp")]
        public const int CopyRedCompositeOp = (int) 18;

        /// <summary>
        ///  Constant with value 19
        /// </summary>
        [global::Android.Runtime.Register ("CopyYellowCompositeOp")]
        public const int CopyYellowCompositeOp = (int) 19;

        /// <summary>
        ///  Constant with value 20
        /// </summary>
        [global::Android.Runtime.Register ("DarkenCompositeOp")]
        public const int DarkenCompositeOp = (int) 20;

        /// <summary>
        ///  Constant with value 26
        /// </summary>
        [global::Android.Runtime.Register ("DifferenceCompositeOp")]
        public const int DifferenceCompositeOp = (int) 26;

        /// <summary>
        ///  Constant with value 27
        /// </summary>
        [global::Android.Runtime.Register ("DisplaceCompositeOp")]
        public const int DisplaceCompositeOp = (int) 27;

        /// <summary>
        ///  Constant with value 28
        /// </summary>
        [global::Android.Runtime.Register ("DissolveCompositeOp")]
        public const int DissolveCompositeOp = (int) 28;

        /// <summary>
        ///  Constant with value 55
        /// </summary>
        [global::Android.Runtime.Register ("DivideCompositeOp")]
        public const int DivideCompositeOp = (int) 55;
        
		/// <summary>
        ///  Constant with value 21
        /// </summary>
        [global::Android.Runtime.Register ("DstAtopCompositeOp")]
        public const int DstAtopCompositeOp = (int) 21;

		/// <summary>
        ///  Constant with value 22
        /// </summary>
        [global::Android.Runtime.Register ("DstCompositeOp")]
        public const int DstCompositeOp = (int) 22;

        /// <summary>
        ///  Constant with value 23
        /// </summary>
        [global::Android.Runtime.Register ("DstInCompositeOp")]
        public const int DstInCompositeOp = (int) 23;

        /// <summary>
        ///  Constant with value 24
        /// </summary>
        [global::Android.Runtime.Register ("DstOutCompositeOp")]
        public const int DstOutCompositeOp = (int) 24;

        /// <summary>
        ///  Constant with value 25
        /// </summary>
        [global::Android.Runtime.Register ("DstOverCompositeOp")]
        public const int DstOverCompositeOp = (int) 25;

        /// <summary>
        ///  Constant with value 29
        /// </summary>
        [global::Android.Runtime.Register ("ExclusionCompositeOp")]
        public const int ExclusionCompositeOp = (int) 29;

        /// <summary>
        ///  Constant with value 30
        /// </summary>
        [global::Android.Runtime.Register ("HardLightCompositeOp")]
        public const int HardLightCompositeOp = (int) 30;

        /// <summary>
        ///  Constant with value 31
        /// </summary>
        [global::Android.Runtime.Register ("HueCompositeOp")]
        public const int HueCompositeOp = (int) 31;

        /// <summary>
        ///  Constant with value 32
        /// </summary>
        [global::Android.Runtime.Register ("InCompositeOp")]
        public const int InCompositeOp = (int) 32;

        /// <summary>
        ///  Constant with value 33
        /// </summary>
        [global::Android.Runtime.Register ("LightenCompositeOp")]
        public const int LightenCompositeOp = (int) 33;

        /// <summary>
        ///  Constant with value 34
        /// </summary>
        [global::Android.Runtime.Register ("LinearLightCompositeOp")]
        public const int LinearLightCompositeOp = (int) 34;

        /// <summary>
        ///  Constant with value 35
        /// </summary>
        [global::Android.Runtime.Register ("LuminizeCompositeOp")]
        public const int LuminizeCompositeOp = (int) 35;

        /// <summary>
        ///  Constant with value 36
        /// </summary>
        [global::Android.Runtime.Register ("MinusCompositeOp")]
        public const int MinusCompositeOp = (int) 36;

        /// <summary>
        ///  Constant with value 37
        /// </summary>
        [global::Android.Runtime.Register ("ModulateCompositeOp")]
        public const int ModulateCompositeOp = (int) 37;

        /// <summary>
        ///  Constant with value 38
        /// </summary>
        [global::Android.Runtime.Register ("MultiplyCompositeOp")]
        public const int MultiplyCompositeOp = (int) 38;

        /// <summary>
        ///  Constant with value 1
        /// </summary>
        [global::Android.Runtime.Register ("NoCompositeOp")]
        public const int NoCompositeOp = (int) 1;

        /// <summary>
        ///  Constant with value 39
        /// </summary>
        [global::Android.Runtime.Register ("OutCompositeOp")]
        public const int OutCompositeOp = (int) 39;

        /// <summary>
        ///  Constant with value 40
        /// </summary>
        [global::Android.Runtime.Register ("OverCompositeOp")]
        public const int OverCompositeOp = (int) 40;

        /// <summary>
        ///  Constant with value 41
        /// </summary>
        [global::Android.Runtime.Register ("OverlayCompositeOp")]
        public const int OverlayCompositeOp = (int) 41;

        /// <summary>
        ///  Constant with value 42
        /// </summary>
        [global::Android.Runtime.Register ("PlusCompositeOp")]
        public const int PlusCompositeOp = (int) 42;

        /// <summary>
        ///  Constant with value 43
        /// </summary>
        [global::Android.Runtime.Register ("ReplaceCompositeOp")]
        public const int ReplaceCompositeOp = (int) 43;

        /// <summary>
        ///  Constant with value 44
        /// </summary>
        [global::Android.Runtime.Register ("SaturateCompositeOp")]
        public const int SaturateCompositeOp = (int) 44;

        /// <summary>
        ///  Constant with value 45
        /// </summary>
        [global::Android.Runtime.Register ("ScreenCompositeOp")]
        public const int ScreenCompositeOp = (int) 45;

        /// <summary>
        ///  Constant with value 46
        /// </summary>
        [global::Android.Runtime.Register ("SoftLightCompositeOp")]
        public const int SoftLightCompositeOp = (int) 46;

        /// <summary>
        ///  Constant with value 47
        /// </summary>
        [global::Android.Runtime.Register ("SrcAtopCompositeOp")]
        public const int SrcAtopCompositeOp = (int) 47;

        /// <summary>
        ///  Constant with value 48
        /// </summary>
        [global::Android.Runtime.Register ("SrcCompositeOp")]
        public const int SrcCompositeOp = (int) 48;

        /// <summary>
        ///  Constant with value 49
        /// </summary>
        [global::Android.Runtime.Register ("SrcInCompositeOp")]
        public const int SrcInCompositeOp = (int) 49;

        /// <summary>
        ///  Constant with value 50
        /// </summary>
        [global::Android.Runtime.Register ("SrcOutCompositeOp")]
        public const int SrcOutCompositeOp = (int) 50;

        /// <summary>
        ///  Constant with value 51
        /// </summary>
        [global::Android.Runtime.Register ("SrcOverCompositeOp")]
        public const int SrcOverCompositeOp = (int) 51;

        /// <summary>
        ///  Constant with value 52
        /// </summary>
        [global::Android.Runtime.Register ("SubtractCompositeOp")]
        public const int SubtractCompositeOp = (int) 52;

        /// <summary>
        ///  Constant with value 53
        /// </summary>
        [global::Android.Runtime.Register ("ThresholdCompositeOp")]
        public const int ThresholdCompositeOp = (int) 53;

        /// <summary>
        ///  Constant with value 0
        /// </summary>
        [global::Android.Runtime.Register ("UndefinedCompositeOp")]
        public const int UndefinedCompositeOp = (int) 0;

        /// <summary>
        ///  Constant with value 54
        /// </summary>
        [global::Android.Runtime.Register ("XorCompositeOp")]
        public const int XorCompositeOp = (int) 54;

        /// <summary>
        /// The internal constructor together with abstract stops code outside this assembly from
        /// creating or subclassing the type, so it serves only as a namespace for the constants.
        /// The obsolete Consts alias inside the assembly can still derive from it.
        /// </summary>
        internal CompositeOperator ()
        {
        }
    }
}

/*
 * One delegate is declared for each distinct native callback signature the binding needs, and
 * every method with that signature shares it. A delegate's parameters must match the Java method's
 * JNI signature in count, order and type.
 */
using System;

// The delegate types of the native callbacks (n_*) that the binding's Get*Handler methods wrap. A
// generator emits them once per assembly; the name spells the JNI shape: P jnienv/this, L object,
// I int, D double, Z boolean, then _ and the return (V void).

delegate IntPtr _JniMarshal_PPDDDD_L (IntPtr jnienv, IntPtr klass, double p0, double p1, double p2, double p3);
/// <summary>
/// Example: PPDD_L takes two doubles and returns an object as an IntPtr handle.
/// </summary>
delegate IntPtr _JniMarshal_PPDD_L (IntPtr jnienv, IntPtr klass, double p0, double p1);
delegate void _JniMarshal_PPDD_V (IntPtr jnienv, IntPtr klass, double p0, double p1);
delegate IntPtr _JniMarshal_PPD_L (IntPtr jnienv, IntPtr klass, double p0);
delegate void _JniMarshal_PPD_V (IntPtr jnienv, IntPtr klass, double p0);
delegate bool _JniMarshal_PPD_Z (IntPtr jnienv, IntPtr klass, double p0);
/// <summary>
/// The letters after PP give the parameter order: PPIDD_I takes an int, then two doubles, and
/// returns an int.
/// </summary>
delegate int _JniMarshal_PPIDD_I (IntPtr jnienv, IntPtr klass, int p0, double p1, double p2);
delegate IntPtr _JniMarshal_PPIDD_L (IntPtr jnienv, IntPtr klass, int p0, double p1, double p2);
delegate IntPtr _JniMarshal_PPIIZ_L (IntPtr jnienv, IntPtr klass, int p0, int p1, bool p2);
delegate IntPtr _JniMarshal_PPII_L (IntPtr jnienv, IntPtr klass, int p0, int p1);
delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
delegate bool _JniMarshal_PPI_Z (IntPtr jnienv, IntPtr klass, int p0);
delegate bool _JniMarshal_PPLI_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
/// <summary>
/// PPLLIII_Z has five letters after PP, so it takes five parameters: two object handles, then three
/// ints, and it returns a bool.
/// </summary>
delegate bool _JniMarshal_PPLLIII_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, int p3, int p4);
delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate bool _JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate bool _JniMarshal_PPLZ_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
/// <summary>
/// Nothing between PP and the underscore means no parameters besides the JNI pair; PP_D returns a
/// double.
/// </summary>
delegate double _JniMarshal_PP_D (IntPtr jnienv, IntPtr klass);
delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The only delegate here taking a char parameter: env, handle and one char, with a void result.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPC_V (IntPtr jnienv, IntPtr klass, char p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate int _JniMarshal_PPI_I (IntPtr jnienv, IntPtr klass, int p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// Takes one object reference and two ints after env and handle, and returns an object reference as
/// IntPtr.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPLII_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
/// <summary>
/// The widest shape here: four object references after env and handle, with no result.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate int _JniMarshal_PPLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate int _JniMarshal_PPL_I (IntPtr jnienv, IntPtr klass, IntPtr p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
/// <summary>
/// Takes no arguments beyond env and handle and returns a char.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate char _JniMarshal_PP_C (IntPtr jnienv, IntPtr klass);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);

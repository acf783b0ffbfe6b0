using System;

/// <summary>
/// Names are in ordinal order, where '_' sorts after every capital letter, so PPDDDDZZ_Z comes
/// before PPDDDD_V. This one reads as env, reference, four doubles and two bools, returning bool.
/// Keeping the order makes a duplicate easy to spot, and two declarations of one name do not
/// compile.
/// </summary>
internal delegate bool _JniMarshal_PPDDDDZZ_Z (IntPtr jnienv, IntPtr klass, double p0, double p1, double p2, double p3, bool p4, bool p5);
internal delegate void _JniMarshal_PPDDDD_V (IntPtr jnienv, IntPtr klass, double p0, double p1, double p2, double p3);
internal delegate bool _JniMarshal_PPDDDD_Z (IntPtr jnienv, IntPtr klass, double p0, double p1, double p2, double p3);
internal delegate IntPtr _JniMarshal_PPDDDI_L (IntPtr jnienv, IntPtr klass, double p0, double p1, double p2, int p3);
internal delegate void _JniMarshal_PPDDD_V (IntPtr jnienv, IntPtr klass, double p0, double p1, double p2);
internal delegate bool _JniMarshal_PPDDIDDI_Z (IntPtr jnienv, IntPtr klass, double p0, double p1, int p2, double p3, double p4, int p5);
internal delegate IntPtr _JniMarshal_PPDDI_L (IntPtr jnienv, IntPtr klass, double p0, double p1, int p2);
internal delegate int _JniMarshal_PPDD_I (IntPtr jnienv, IntPtr klass, double p0, double p1);
internal delegate IntPtr _JniMarshal_PPDD_L (IntPtr jnienv, IntPtr klass, double p0, double p1);
internal delegate void _JniMarshal_PPDD_V (IntPtr jnienv, IntPtr klass, double p0, double p1);
internal delegate bool _JniMarshal_PPDD_Z (IntPtr jnienv, IntPtr klass, double p0, double p1);
internal delegate bool _JniMarshal_PPDZ_Z (IntPtr jnienv, IntPtr klass, double p0, bool p1);
internal delegate IntPtr _JniMarshal_PPD_L (IntPtr jnienv, IntPtr klass, double p0);
internal delegate void _JniMarshal_PPD_V (IntPtr jnienv, IntPtr klass, double p0);
internal delegate bool _JniMarshal_PPD_Z (IntPtr jnienv, IntPtr klass, double p0);
/// <summary>
/// F is the 32-bit float and D is the 64-bit double, so a Java float parameter must use F here or
/// the argument shape no longer matches.
/// </summary>
internal delegate bool _JniMarshal_PPFF_Z (IntPtr jnienv, IntPtr klass, float p0, float p1);
internal delegate void _JniMarshal_PPIDD_V (IntPtr jnienv, IntPtr klass, int p0, double p1, double p2);
internal delegate void _JniMarshal_PPID_V (IntPtr jnienv, IntPtr klass, int p0, double p1);
internal delegate void _JniMarshal_PPIF_V (IntPtr jnienv, IntPtr klass, int p0, float p1);
internal delegate IntPtr _JniMarshal_PPIIDD_L (IntPtr jnienv, IntPtr klass, int p0, int p1, double p2, double p3);
internal delegate bool _JniMarshal_PPIIDZZ_Z (IntPtr jnienv, IntPtr klass, int p0, int p1, double p2, bool p3, bool p4);
internal delegate bool _JniMarshal_PPIIDZ_Z (IntPtr jnienv, IntPtr klass, int p0, int p1, double p2, bool p3);
internal delegate bool _JniMarshal_PPIID_Z (IntPtr jnienv, IntPtr klass, int p0, int p1, double p2);
internal delegate IntPtr _JniMarshal_PPIIII_L (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3);
internal delegate void _JniMarshal_PPIIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3);
internal delegate void _JniMarshal_PPIIIZ_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, bool p3);
internal delegate void _JniMarshal_PPIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2);
/// <summary>
/// L parameters arrive as IntPtr JNI references, not .NET objects. The receiving method must
/// convert each one, as the n_ methods do with GetObject or JNIEnv.GetString.
/// </summary>
internal delegate void _JniMarshal_PPIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2);
internal delegate void _JniMarshal_PPIIZ_V (IntPtr jnienv, IntPtr klass, int p0, int p1, bool p2);
internal delegate bool _JniMarshal_PPIIZ_Z (IntPtr jnienv, IntPtr klass, int p0, int p1, bool p2);
internal delegate IntPtr _JniMarshal_PPII_L (IntPtr jnienv, IntPtr klass, int p0, int p1);
/// <summary>
/// Two ints and no result is the shape of setRange(II)V, used by
/// IProgressMonitorInvoker.n_SetRange_II.
/// </summary>
internal delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate bool _JniMarshal_PPII_Z (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate void _JniMarshal_PPIJL_V (IntPtr jnienv, IntPtr klass, int p0, long p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPIJ_L (IntPtr jnienv, IntPtr klass, int p0, long p1);
internal delegate void _JniMarshal_PPILIIIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2, int p3, int p4, IntPtr p5);
internal delegate void _JniMarshal_PPILIILL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2, int p3, IntPtr p4, IntPtr p5);
internal delegate void _JniMarshal_PPILII_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2, int p3);
internal delegate void _JniMarshal_PPILLLI_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4);
internal delegate void _JniMarshal_PPILL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPIL_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
internal delegate void _JniMarshal_PPIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
internal delegate bool _JniMarshal_PPIL_Z (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
/// <summary>
/// Spells out (IZLjava/lang/Object;IILjava/lang/Object;)V letter by letter: int, boolean, Object,
/// int, int, Object, void. This is the shape n_ThumbAsyncHandlerProc is cast to.
/// </summary>
internal delegate void _JniMarshal_PPIZLIIL_V (IntPtr jnienv, IntPtr klass, int p0, bool p1, IntPtr p2, int p3, int p4, IntPtr p5);
internal delegate void _JniMarshal_PPIZ_V (IntPtr jnienv, IntPtr klass, int p0, bool p1);
internal delegate bool _JniMarshal_PPIZ_Z (IntPtr jnienv, IntPtr klass, int p0, bool p1);
internal delegate double _JniMarshal_PPI_D (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// One int in and one int out serves offsetPos, setPos and setStep in IProgressMonitorInvoker,
/// which all have the Java signature (I)I.
/// </summary>
internal delegate int _JniMarshal_PPI_I (IntPtr jnienv, IntPtr klass, int p0);
internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
internal delegate bool _JniMarshal_PPI_Z (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// J is the 64-bit JNI long, so J parameters and returns map to long, never int.
/// </summary>
internal delegate long _JniMarshal_PPJIL_J (IntPtr jnienv, IntPtr klass, long p0, int p1, IntPtr p2);
internal delegate void _JniMarshal_PPJI_V (IntPtr jnienv, IntPtr klass, long p0, int p1);
internal delegate void _JniMarshal_PPJJ_V (IntPtr jnienv, IntPtr klass, long p0, long p1);
internal delegate long _JniMarshal_PPJL_J (IntPtr jnienv, IntPtr klass, long p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPJL_L (IntPtr jnienv, IntPtr klass, long p0, IntPtr p1);
internal delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, long p0);
internal delegate void _JniMarshal_PPLDD_V (IntPtr jnienv, IntPtr klass, IntPtr p0, double p1, double p2);
internal delegate void _JniMarshal_PPLD_V (IntPtr jnienv, IntPtr klass, IntPtr p0, double p1);
/// <summary>
/// Floats and doubles may mix in one signature. Each keeps its own width, so the two F slots here
/// cannot be widened to double.
/// </summary>
internal delegate void _JniMarshal_PPLFFDDDD_V (IntPtr jnienv, IntPtr klass, IntPtr p0, float p1, float p2, double p3, double p4, double p5, double p6);
internal delegate void _JniMarshal_PPLIIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, IntPtr p4);
internal delegate void _JniMarshal_PPLIIZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, bool p3);
internal delegate bool _JniMarshal_PPLII_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
internal delegate IntPtr _JniMarshal_PPLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate void _JniMarshal_PPLJLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1, IntPtr p2, int p3);
internal delegate void _JniMarshal_PPLJL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1, IntPtr p2);
internal delegate void _JniMarshal_PPLJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
internal delegate bool _JniMarshal_PPLJ_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
internal delegate bool _JniMarshal_PPLLD_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, double p2);
internal delegate bool _JniMarshal_PPLLFF_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, float p2, float p3);
internal delegate bool _JniMarshal_PPLLIII_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, int p3, int p4);
internal delegate void _JniMarshal_PPLLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
internal delegate void _JniMarshal_PPLLLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3);
internal delegate IntPtr _JniMarshal_PPLLLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
internal delegate int _JniMarshal_PPLLLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate IntPtr _JniMarshal_PPLLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate int _JniMarshal_PPLLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
/// <summary>
/// Three references and no return is the shape of handleEvent(String, String, Object). The two
/// strings count as L because Java strings are object references.
/// </summary>
internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate long _JniMarshal_PPLL_J (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
/// <summary>
/// reportError(String, Object) lands here. The second P is named klass, but for an instance
/// callback it carries the object itself, seen as native__this in n_ReportError.
/// </summary>
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate bool _JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate void _JniMarshal_PPLZZZZI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, bool p2, bool p3, bool p4, int p5);
internal delegate void _JniMarshal_PPLZZZZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, bool p2, bool p3, bool p4);
internal delegate IntPtr _JniMarshal_PPLZ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
internal delegate void _JniMarshal_PPLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
internal delegate double _JniMarshal_PPL_D (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate long _JniMarshal_PPL_J (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// One reference and no return matches onRequestRenderInWorkerThreadProc(Object).
/// </summary>
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPZIIII_V (IntPtr jnienv, IntPtr klass, bool p0, int p1, int p2, int p3, int p4);
internal delegate void _JniMarshal_PPZII_V (IntPtr jnienv, IntPtr klass, bool p0, int p1, int p2);
internal delegate void _JniMarshal_PPZL_V (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1);
internal delegate void _JniMarshal_PPZZZIJD_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1, bool p2, int p3, long p4, double p5);
internal delegate void _JniMarshal_PPZZ_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1);
internal delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate bool _JniMarshal_PPZ_Z (IntPtr jnienv, IntPtr klass, bool p0);
/// <summary>
/// The JNI byte is signed, so B maps to sbyte rather than byte.
/// </summary>
internal delegate sbyte _JniMarshal_PP_B (IntPtr jnienv, IntPtr klass);
internal delegate double _JniMarshal_PP_D (IntPtr jnienv, IntPtr klass);
/// <summary>
/// No arguments beyond env and reference, with an int result. This is the shape of getPos,
/// getRangeStart, getRangeFinish and stepIt.
/// </summary>
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
/// <summary>
/// The smallest shape, with nothing passed and nothing returned, as used by destroy().
/// </summary>
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);

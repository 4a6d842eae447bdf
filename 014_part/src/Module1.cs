/*
 * Module1 holds the native functions this assembly calls, plus managed helpers that work directly
 * on raw native memory layouts. The helpers fall into four groups. The first is sized allocation
 * with an aligned path for large blocks (cem, cet, bzp). The second is bookkeeping for vectors,
 * lists and character buffers, which reads and writes pointers as 32-bit ints at fixed offsets.
 * The third wraps GCHandle values stored in the first word of native objects, which lets native
 * code hold managed delegates and strings. The fourth is module start-up and shutdown: cng
 * resolves a native Parameter through the ParameterManager and the net client subscription, and
 * encoded exit-function lists are guarded by a reference-counted monitor lock (cpa/cpb, cpe/cpf).
 * Exit lists must be created by _initatexit_m or _initatexit_app_domain before _atexit_helper
 * appends to them.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using NetParamLib;
using NetRpcLib;
using NetClientLib;
using NetDataLib;
using fastdelegate;

unsafe internal class Module1
{
    /// <summary>
    /// End pointer of the per-app-domain exit list, kept in EncodePointer form.
    /// _initatexit_app_domain sets it equal to the begin pointer, so equal begin and end mean the
    /// list is empty.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Raw GCHandle value of the object used as the module lock; null means no lock exists yet. cou
    /// turns it back into a handle, and cov clears it before a new lock object is installed.
    /// </summary>
    [FixedAddressValueType]
    internal static void* bxw;
    /// <summary>
    /// Count of outstanding cpa calls. cpa resets it to 0 when it creates a fresh lock, and cpb
    /// hands over to coy when the count returns to zero.
    /// </summary>
    [FixedAddressValueType]
    internal static int bxx;
    /// <summary>
    /// Capacity of the app-domain exit list in entries, not bytes. It starts at 32 and
    /// _atexit_helper raises it each time the list fills.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Begin pointer of the per-app-domain exit list, also kept encoded and decoded with
    /// DecodePointer before any read.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// Progress state that cqa resets to NotYetAttempted.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress bxz;
    /// <summary>
    /// One-shot flag for cqm: Interlocked.Exchange sets it to 1, and only the caller that saw 0
    /// runs the exit work. cpw sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int byb;
    /// <summary>
    /// Progress state reset to NotYetAttempted by cqb.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress byc;
    /// <summary>
    /// cqm does nothing while this is 0; cpv clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static int byh;
    /// <summary>
    /// Progress state reset to NotYetAttempted by cpz.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress byi;
    /// <summary>
    /// Flag cleared by cpx.
    /// </summary>
    [FixedAddressValueType]
    internal static bool byk;
    /// <summary>
    /// Progress state reset to NotYetAttempted by cpy.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress byl;
    /// <summary>
    /// Reverses EncodePointer. _atexit_helper uses it to recover the real begin and end of an exit
    /// list before reading or growing it.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.MayCorruptProcess, Cer.MayFail)]
    public static extern void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Encodes a pointer before it is stored in a static exit-list field. Values read back must go
    /// through DecodePointer.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.MayCorruptProcess, Cer.MayFail)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public static extern void* EncodePointer(void* _Ptr);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int cqx(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.CAtlComModule* cqy(ATL.CAtlComModule* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cqz(ATL.CAtlComModule* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cra(ATL.CAtlComModule* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.az* crb(std.ba* p0, std.az* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void crc(std.ba* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void crd(std.bb* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cre(std.bc* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.aq* crf(ATL.aq* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.ba* crg(std.ba* p0, std.bb* p1, [MarshalAs(UnmanagedType.U1)]bool p2, int p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern sbyte* crh(std.bb* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cri(std.bb* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern sbyte* crj(std.bb* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern sbyte* crk(std.bb* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern sbyte* crl(std.bb* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern sbyte* crm(std.bb* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.bc* crn(std.bc* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cro(std.bb* p0, sbyte* p1, sbyte* p2);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.bb* crp(std.bb* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern sbyte* crq(std.bb* p0);

    /// <summary>
    /// The extern declarations from here on take raw native pointers. Each caller must pass live
    /// objects of the declared layout, because nothing is checked on the managed side.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int crr(Parameter* p0, fastdelegate.au* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ParameterList* crs(ParameterList* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int crt(ParameterList* p0, Parameter* p1, SendBehavior p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int cru(ParameterList* p0, uint p1, std.ar* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long crv(ParameterList* p0, std.av* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long crw(ParameterList* p0, std.av* p1, int p2);

    /// <summary>
    /// The C library byte fill, declared with the Cdecl convention.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* memset(void* p0, int p1, uint p2);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void free(void* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void delete(void* p0, uint p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void crx(sbyte* p0);

    /// <summary>
    /// Native allocation of a byte count. bzo calls it directly for small requests and for the raw
    /// block behind cet's aligned blocks.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* @new(uint p0);

    /// <summary>
    /// Called with all-null and zero arguments by bzp and cet when their size or offset checks
    /// fail. Neither caller expects it to return.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invoke_watson(char* p0, char* p1, char* p2, uint p3, uint p4);

    /// <summary>
    /// Copies bytes without handling overlap; cck and ccl build on it.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* memcpy(void* p0, void* p1, uint p2);

    /// <summary>
    /// Copy that allows the source and destination ranges to overlap; cdv uses it.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* memmove(void* p0, void* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cry(void* p0, uint p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __std_exception_destroy(__std_exception_data* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint wcslen(char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int crz(ParameterList* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int csa(ParameterList* p0, Parameter* p1);

    /// <summary>
    /// Overload that cng uses with a name and a type to look a parameter up in a list. cng takes a
    /// null result to mean the name is not there yet.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Parameter* csb(ParameterList* p0, sbyte* p1, ParameterType p2, SendBehavior p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Parameter* csb(ParameterList* p0, sbyte* p1, ParameterType p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Parameter* csb(ParameterList* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.ar* csc(ParameterList* p0, sbyte* p1, ParameterType p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int cru(ParameterList* p0, sbyte* p1, ParameterType p2, std.ar* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int cru(ParameterList* p0, Parameter* p1, std.ar* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int csd(ParameterList* p0, sbyte* p1, ParameterType p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cse(ParameterList* p0, std.aw* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern NetParamLib.VariantData* csf(NetParamLib.VariantData* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.ar* csg(NetParamLib.VariantData* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int csh(NetParamLib.VariantData* p0, std.ar* p1);

    /// <summary>
    /// Returns the parameter factory that cng passes to csj when it creates a parameter on the
    /// "Local" host path.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ParameterFactory* csi();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Parameter* csj(ParameterFactory* p0, NetParamLib.VariantData* p1);

    /// <summary>
    /// Creates a parameter from a name and type through the factory. cng treats a null result as
    /// failure and returns null.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Parameter* csj(ParameterFactory* p0, sbyte* p1, ParameterType p2);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* LocalFree(void* p0);

    /// <summary>
    /// Allocation of a byte count used by cfs; the matching release is cry.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* csk(uint p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint strlen(sbyte* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void csl();

    /// <summary>
    /// Release used by cfr on the buffer cfs allocated.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cry(void* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.aq* csm(ATL.aq* p0, ATL.bd* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.aq* csn(ATL.aq* p0, char* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void cso(ATL.aq* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.aq* crf(ATL.aq* p0, ATL.aq* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int csp(ATL.bd* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern sbyte* csq(ATL.bd* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.IAtlStringMgr* csr(ATL.aq* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.aq* crf(ATL.aq* p0, ATL.IAtlStringMgr* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void css(ATL.bd* p0, sbyte* p1, int p2, sbyte* p3, int p4);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int cst(sbyte* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void csu(ATL.bd* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.bd* csv(ATL.bd* p0, ATL.IAtlStringMgr* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern MonitorParametersManager* csw();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void csx(MonitorParametersManager* p0, std.dw* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern LogStream* csy();

    /// <summary>
    /// Returns the module state whose second word AfxGetApp reads as the application object.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern AFX_MODULE_STATE* AfxGetModuleState();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern AFX_MODULE_STATE* AfxGetStaticModuleState();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int IsWindow(HWND__* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void csz(GUIComponent* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern AFX_MAINTAIN_STATE2* cta(AFX_MAINTAIN_STATE2* p0, AFX_MODULE_STATE* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ctb(AFX_MAINTAIN_STATE2* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CWinThread* AfxGetThread();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.IAtlStringMgr* AfxGetStringManager();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ctc(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern LogStream* ctd(LogStream* p0, sbyte* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int wcstol(char* p0, char** p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.at* cte(std.at* p0, std.at* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.at* ctf(std.at* p0, std.ar* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ctg(std.em* p0, double* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool cth(std.em* p0, ushort* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool cti(std.av* p0, double p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ctj(std.av* p0, ushort p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Active.ActiveLibConfig* ctk();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ctl(Active.ActiveLibConfig* p0, [MarshalAs(UnmanagedType.U1)]bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ctm(Active.ActiveLibConfig* p0, Active.NetComponentInterface* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ctn(Active.ActiveLibConfig* p0, Active.DebugLoggerInterface* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxDetectRethrow(void* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetCurrentThreadId();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern boost.system.error_category* cto();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern boost.system.error_category* ctp();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ctq();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern LogStream* ctd(LogStream* p0, std.ar* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.at* getTranslation(std.at* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ctr(std.ar* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Util.Regi* cts(Util.Regi* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ctt(Util.Regi* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.ar* ctu(std.ar* p0, std.ar* p1, std.ar* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.ar* ctv(std.ar* p0, std.ar* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ushort GetSystemDefaultLangID();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_wait_v2();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_notify();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_unlock();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_lock();

    /// <summary>
    /// Together with __current_exception, cpi uses this to publish the exception record and context
    /// before it calls terminate.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void** __current_exception_context();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void** __current_exception();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* _getFiberPtrId();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();
    /// <summary>
    /// Placement form of new: it allocates nothing and hands back _Where unchanged, so the caller
    /// constructs into memory it already owns. The size argument is ignored.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, f.__clr_placement_new_t __unnamed002)
    {
        void* _Ptr__retval = _Where;
        return _Ptr__retval;
    }

    /// <summary>
    /// Matching placement delete. It is empty because the placement new above allocated nothing.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, f.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Two-argument placement new. It returns _Where as is, and every ccx-style slot store in this
    /// class writes through the pointer it returns.
    /// </summary>
    internal static unsafe void* @new(uint _Size, void* _Where)
    {
        void* _Ptr__retval = _Where;
        return _Ptr__retval;
    }

    /// <summary>
    /// Managed initialisation hook that always reports 0.
    /// </summary>
    internal static int _AfxInitManaged()
    {
        int _retval = 0;
        return _retval;
    }

    /// <summary>
    /// Construction of this object needs no work, so the same pointer is returned for chaining.
    /// </summary>
    internal static unsafe ATL.CAtlReleaseManagedClassFactories* bza(ATL.CAtlReleaseManagedClassFactories* _this)
    {
        return _this;
    }

    /// <summary>
    /// Teardown runs only the base-level cleanup bzf on the same address, so the derived object
    /// must start with the base layout.
    /// </summary>
    internal static unsafe void bzj(std.bad_alloc* _this)
    {
        bzf(((std.exception*)_this));
    }

    /// <summary>
    /// Chains to bzj, which in turn reaches bzf, so all three levels share one cleanup.
    /// </summary>
    internal static unsafe void bzm(std.bad_array_new_length* _this)
    {
        bzj(((std.bad_alloc*)_this));
    }

    internal static unsafe void* bzo(uint _Bytes)
    {
        void* _retval = @new(_Bytes);
        return _retval;
    }

    /// <summary>
    /// Undoes cet's alignment before a large block is freed: *_Bytes grows by the same 35 bytes cet
    /// added, and *_Ptr is rewound to the raw block address that cet stored one word below the
    /// aligned pointer.
    /// </summary>
    internal static unsafe void bzp(void** _Ptr, uint* _Bytes)
    {
        *(int*)_Bytes = *(int*)_Bytes + 35;
        uint _Num_bytes;
        uint _Ptr_container;
        void** _Px;
        _Px = ((void**)*(int*)_Ptr);
        // Reads the raw block address that cet wrote just below the aligned address it returned.
        _Ptr_container = (uint)(*(int*)((nint)_Px + 4 * -1));
        uint _Min_back_shift_size = (uint)4;
        _Num_bytes = (uint)(*(int*)_Ptr) - _Ptr_container;
        // cet's rounding always leaves the aligned pointer 4 to 35 bytes past the raw block. For a
        // raw block at 0x1004 it returns 0x1020, a distance of 28. Any other distance goes to
        // _invoke_watson; otherwise *_Ptr is set back to the raw address for the free.
        if (_Num_bytes < _Min_back_shift_size || _Num_bytes > 35) {
        _invoke_watson((char*)0, (char*)0, (char*)0, 0, 0);
        }
        *(int*)_Ptr = (int)_Ptr_container;
    }

    /// <summary>
    /// Empty hook: the container base used here keeps no debug bookkeeping, so construction, copy
    /// and teardown do nothing.
    /// </summary>
    internal static unsafe void bzq(std._Container_base0* _this)
    {
    }

    internal static unsafe void bzr(std._Container_base0* _this, std._Container_base0* A_0)
    {
    }

    internal static unsafe void bzs(std._Container_base0* _this, std._Fake_allocator* A_0)
    {
    }

    /// <summary>
    /// The proxy constructor has nothing to record and returns this.
    /// </summary>
    internal static unsafe std._Fake_proxy_ptr_impl* bzt(std._Fake_proxy_ptr_impl* _this, std._Fake_allocator* A_0, std._Container_base0* A_1)
    {
        return _this;
    }

    internal static unsafe void bzu(std._Fake_proxy_ptr_impl* _this)
    {
    }

    /// <summary>
    /// Delegates teardown to bzf at the same address.
    /// </summary>
    internal static unsafe void bzw(std.bad_cast* _this)
    {
        bzf(((std.exception*)_this));
    }

    /// <summary>
    /// Teardown goes to the shared base cleanup bzf.
    /// </summary>
    internal static unsafe void cab(std.runtime_error* _this)
    {
        bzf(((std.exception*)_this));
    }

    /// <summary>
    /// Chains through cab, so this runs the same bzf cleanup.
    /// </summary>
    internal static unsafe void cad(std.range_error* _this)
    {
        cab(((std.runtime_error*)_this));
    }

    /// <summary>
    /// Counts the entries of the vector whose address sits in the word at byte offset 16. cak
    /// computes the count from that vector's first and last pointers.
    /// </summary>
    internal static unsafe uint cae(ParameterList* _this)
    {
        uint _retval = cak((std.aw*)*(int*)((nint)_this + 4 * 4));
        return _retval;
    }

    /// <summary>
    /// Releases the GCHandle kept in the first word of the mediator through can, which also zeroes
    /// that word.
    /// </summary>
    internal static unsafe void cag(UnmanagedDelegateMediator* _this)
    {
        can(((ax*)_this));
    }

    /// <summary>
    /// Tears down the member at byte offset 80 in two steps: cax first, then cre on the same
    /// address.
    /// </summary>
    internal static unsafe void cai(std.av* _this)
    {
        cax(((std.av*)((nint)_this + 4 * 20)));
        cre(((std.bc*)((nint)_this + 4 * 20)));
    }

    /// <summary>
    /// Binds func on object x through cbi, which clears any earlier binding first, and returns the
    /// delegate so calls can chain.
    /// </summary>
    internal static unsafe fastdelegate.au* caj(fastdelegate.au* _this, UnmanagedDelegateMediator* x, a.am func)
    {
        cbi(_this, x, func);
        fastdelegate.au* _retval = _this;
        return _retval;
    }

    /// <summary>
    /// Element count is (last − first) &gt;&gt; 2 because each entry is a 4-byte pointer. For
    /// example, first 0x1000 and last 0x100C give 12 bytes, which is 3 entries. An empty vector,
    /// with both pointers equal, gives 0.
    /// </summary>
    internal static unsafe uint cak(std.aw* _this)
    {
        std.cf* _Pvector = ((std.cf*)_this);
        uint _retval = (uint)(*(int*)((nint)_Pvector + 4) - *(int*)_Pvector >> 2);
        return _retval;
    }

    /// <summary>
    /// Reads the GCHandle value from the first word of x and returns its target cast to
    /// ByteArrayIndexDelegate. It must be called after cao has filled that word and before can
    /// zeroes it.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ByteArrayIndexDelegate cal(ax* x)
    {
        ByteArrayIndexDelegate _retval;
        IntPtr _handlePointer = new System.IntPtr(*(int*)x);
        GCHandle _handle = ((GCHandle)_handlePointer);
        _retval = ((ByteArrayIndexDelegate)_handle.Target);
        return _retval;
    }

    /// <summary>
    /// Points the existing handle at a new delegate. The handle value itself stays the same, so
    /// native code that copied the word still reaches the new target.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ax* cam(ax* _this, ByteArrayIndexDelegate x)
    {
        ax* _retval;
        IntPtr _handlePointer = new System.IntPtr(*(int*)_this);
        GCHandle _handle = ((GCHandle)_handlePointer);
        _handle.Target = ((object)x);
        _retval = _this;
        return _retval;
    }

    /// <summary>
    /// Frees the handle and zeroes the word. A later cal on the same object would then see 0
    /// instead of a stale handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void can(ax* _this)
    {
        IntPtr _handlePointer = new System.IntPtr(*(int*)_this);
        GCHandle _handle = ((GCHandle)_handlePointer);
        _handle.Free();
        *(int*)_this = 0;
    }

    /// <summary>
    /// Allocates a handle with a null target and stores it as a 32-bit int. cam sets the real
    /// target later, and can must free the handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ax* cao(ax* _this)
    {
        IntPtr _handlePointer = ((IntPtr)GCHandle.Alloc(null));
        *(int*)_this = (int)_handlePointer.ToPointer();
        return _this;
    }

    /// <summary>
    /// Copies the memento from x into this without clearing it first. cap is the variant that
    /// resets before copying.
    /// </summary>
    internal static unsafe void caq(fastdelegate.au* _this, fastdelegate.au* x)
    {
        cbj(((fastdelegate.detail.be*)_this), _this, ((fastdelegate.DelegateMemento*)x));
    }

    /// <summary>
    /// Assignment: the memento is reset by cbb and then overwritten from x through cbj, and this is
    /// returned.
    /// </summary>
    [SpecialName]
    internal static unsafe fastdelegate.au* cap(fastdelegate.au* _this, fastdelegate.au* x)
    {
        cbb((fastdelegate.detail.be*)_this);
        cbj((fastdelegate.detail.be*)_this, _this, (fastdelegate.DelegateMemento*)x);
        return _this;
    }

    /// <summary>
    /// Returns the 32-bit count stored at byte offset 16 of the object.
    /// </summary>
    internal static unsafe uint car(std.ar* _this)
    {
        uint _retval = (uint)(*(int*)((nint)_this + 4 * 4));
        return _retval;
    }

    /// <summary>
    /// Returns the address of the byte data, which ccb picks from the inline or heap layout.
    /// </summary>
    internal static unsafe sbyte* cas(std.ar* _this)
    {
        sbyte* _retval = ccb(((std.bi*)_this));
        return _retval;
    }

    /// <summary>
    /// Assignment with a self-check. cbl returns its argument unchanged, so the test compares raw
    /// addresses, and assigning an object to itself changes nothing. Otherwise ccf runs on this
    /// before cci copies from _Right.
    /// </summary>
    internal static unsafe std.ar* cau(std.ar* _this, std.ar* _Right)
    {
        std.ar* _retval;
        if (_this != cbl(_Right))
        {
            std.bj* _Newal;
            std.bj* _Origal = cuy(_this);
            _Newal = cuy(_Right);
            ccf(_this);
            cbm(_Origal, _Newal);
            cci(_this, _Right);
            _retval = _this;
        }
        else { _retval = _this; }
        return _retval;
    }

    /// <summary>
    /// Adds the 64-bit values at byte offsets 0 and 8; for example, 100 and 5 give 105.
    /// </summary>
    internal static unsafe long cba(std.az* _this)
    {
        long _retval = ((long)(*(long*)_this + *(long*)((nint)_this + 4 * 2)));
        return _retval;
    }

    /// <summary>
    /// Clears the memento part of the delegate through bzy and returns it. cap and cbi both call
    /// this before they write a new binding.
    /// </summary>
    internal static unsafe fastdelegate.detail.be* cbb(fastdelegate.detail.be* _this)
    {
        bzy(((fastdelegate.DelegateMemento*)_this));
        return _this;
    }

    /// <summary>
    /// Forwards to cbf, which reaches the empty cby, so no cleanup is done.
    /// </summary>
    internal static unsafe void cbc(std.bf* al)
    {
        cbf(((std.bh*)al));
    }

    /// <summary>
    /// Forwards to cbg, which reaches the empty cca.
    /// </summary>
    internal static unsafe void cbd(std.bg* al)
    {
        cbg(((std.bi*)al));
    }

    internal static unsafe void cbf(std.bh* _this)
    {
        cby(((std.bh._Bxty*)_this));
    }

    internal static unsafe void cbg(std.bi* _this)
    {
        cca(((std.bi._Bxty*)_this));
    }

    /// <summary>
    /// Returns the pointer to the smaller value, comparing as unsigned. Ties return _Left; for
    /// example, *_Left 5 and *_Right 3 return _Right.
    /// </summary>
    internal static unsafe uint* cbh(uint* _Left, uint* _Right)
    {
        uint* _retval;
        if ((uint)(*(int*)_Right) < (uint)(*(int*)_Left))
        {
            _retval = _Right;
        }
        else
        { _retval = _Left; }
        uint* _Result = _retval;
        return _Result;
    }

    /// <summary>
    /// Binds a target: the old binding is cleared first, then ccu stores the new pointer pair.
    /// </summary>
    internal static unsafe fastdelegate.au* cbi(fastdelegate.au* _this, UnmanagedDelegateMediator* pthis, a.am function_to_bind)
    {
        cbb((fastdelegate.detail.be*)_this);
        ccu((fastdelegate.detail.be*)_this, cct(pthis), function_to_bind);
        return _this;
    }

    /// <summary>
    /// Copies the memento from right into this through bzz; the second argument is not used.
    /// </summary>
    internal static unsafe void cbj(fastdelegate.detail.be* _this, fastdelegate.au* __unnamed000, fastdelegate.DelegateMemento* right)
    {
        bzz(((fastdelegate.DelegateMemento*)_this), right);
    }

    /// <summary>
    /// ccv only returns its argument, so the work here is cdk on the same address.
    /// </summary>
    internal static unsafe std.bf* cbk(std.bf* _this, std._One_then_variadic_args_t __unnamed000, std.bk* _Val1)
    {
        ccv(_Val1);
        cdk(((std.bh*)_this));
        return _this;
    }

    /// <summary>
    /// Identity helper; callers compare its result by address.
    /// </summary>
    internal static unsafe std.ar* cbl(std.ar* _Val)
    {
        std.ar* _Result = _Val;
        return _Result;
    }

    /// <summary>
    /// Only passes _Right through cbn, which returns it unchanged, so no state changes.
    /// </summary>
    internal static unsafe void cbm(std.bj* _Left, std.bj* _Right)
    {
        cbn(_Right);
    }

    internal static unsafe std.bj* cbn(std.bj* _Arg)
    {
        std.bj* _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// Constructor: ccz returns its argument unchanged, so only cdp does any work on the object.
    /// </summary>
    internal static unsafe std.bg* cbo(std.bg* _this, std._One_then_variadic_args_t __unnamed000, std.bj* _Val1)
    {
        ccz(_Val1);
        cdp(((std.bi*)_this));
        return _this;
    }

    /// <summary>
    /// Default constructor: ccr does nothing, then cdp prepares the object.
    /// </summary>
    internal static unsafe std.bg* cbp(std.bg* _this, std._Zero_then_variadic_args_t A_0)
    {
        ccr(((std.bj*)_this));
        cdp(((std.bi*)_this));
        return _this;
    }

    internal static unsafe std.ay* cbs(std.ay* _Val)
    {
        std.ay* _Result = _Val;
        return _Result;
    }

    /// <summary>
    /// Returns the pointer to the larger value, comparing as unsigned. Ties return _Left.
    /// </summary>
    internal static unsafe sbyte** cbt(sbyte** _Left, sbyte** _Right)
    {
        sbyte** _retval;
        if ((uint)(*(int*)_Left) < (uint)(*(int*)_Right))
        {
            _retval = _Right;
        }
        else
        { _retval = _Left; }
        sbyte** _Result = _retval;
        return _Result;
    }

    /// <summary>
    /// Reads the requested count through the pointer and allocates that many bytes through cdz.
    /// </summary>
    internal static unsafe sbyte* cbu(std.bj* _Al, uint* _Count)
    {
        sbyte* _retval = cdz(_Al, (uint)(*(int*)_Count));
        return _retval;
    }

    internal static unsafe sbyte* cbv(sbyte* _Ptr)
    {
        sbyte* _Result = _Ptr;
        return _Result;
    }

    internal static unsafe sbyte* cbw(sbyte* _Val)
    {
        sbyte* _retval = cdc(_Val);
        return _retval;
    }

    internal static unsafe void cby(std.bh._Bxty* __unnamed000)
    {
    }

    /// <summary>
    /// If cdj reports heap storage, returns the char pointer held in the first word; otherwise the
    /// characters start at the object's own address. cdj bases this on the value at byte offset 20.
    /// </summary>
    internal static unsafe char* cbz(std.bh* _this)
    {
        char* _retval = ((char*)_this);
        if (cdj(_this))
        { _retval = ccy((char*)*(int*)_this); }
        char* _Result = _retval;
        return _Result;
    }

    internal static unsafe void cca(std.bi._Bxty* __unnamed000)
    {
    }

    /// <summary>
    /// Byte variant of cbz: when cdo reports heap storage the data pointer comes from the first
    /// word; otherwise the bytes start at the object address.
    /// </summary>
    internal static unsafe sbyte* ccb(std.bi* _this)
    {
        sbyte* _retval = ((sbyte*)_this);
        if (cdo(_this))
        { _retval = cbv((sbyte*)*(int*)_this); }
        sbyte* _Result = _retval;
        return _Result;
    }

    /// <summary>
    /// Same logic as ccb, kept as a separate entry point.
    /// </summary>
    internal static unsafe sbyte* cuw(std.bi* _this)
    {
        sbyte* _retval = ((sbyte*)_this);
        if (cdo(_this))
        { _retval = cbv((sbyte*)*(int*)_this); }
        sbyte* _Result = _retval;
        return _Result;
    }

    internal static unsafe std.bj* ccc(std.bj* _this, std.bj* _Al)
    {
        std.bj* _Result = _this;
        return _Result;
    }

    /// <summary>
    /// Returns the object's own address retyped by cdi.
    /// </summary>
    internal static unsafe std.bk* ccd(std.at* _this)
    {
        std.bk* _retval = cdi(((std.bf*)_this));
        return _retval;
    }

    internal static unsafe std.bk* cux(std.at* _this)
    {
        std.bk* _retval = cuz(((std.bf*)_this));
        return _retval;
    }

    /// <summary>
    /// Returns the object's own address retyped by cdl.
    /// </summary>
    internal static unsafe std.bj* cce(std.ar* _this)
    {
        std.bj* _retval = cdl(((std.bg*)_this));
        return _retval;
    }

    internal static unsafe std.bj* cuy(std.ar* _this)
    {
        std.bj* _retval = cva(((std.bg*)_this));
        return _retval;
    }

    /// <summary>
    /// Copies _Count bytes with memcpy, so the ranges must not overlap; cdv is the overlap-safe
    /// version.
    /// </summary>
    internal static unsafe sbyte* cck(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        memcpy(_First1, _First2, _Count);
        sbyte* _Result = _First1;
        return _Result;
    }

    /// <summary>
    /// _Count counts chars, so the byte length is _Count * 2; for example, 5 chars copy 10 bytes.
    /// </summary>
    internal static unsafe char* ccl(char* _First1, char* _First2, uint _Count)
    {
        memcpy(_First1, _First2, _Count * 2);
        char* _Result = _First1;
        return _Result;
    }

    /// <summary>
    /// Releases a buffer this object owns and leaves it empty. All pointers are set to null, the
    /// word at byte offset 56 is zeroed, and the owning bit is cleared.
    /// </summary>
    internal static unsafe void ccm(std.ay* _this)
    {
        // Bit 0 of the word at byte offset 60 marks a buffer this object must free. Without that
        // bit nothing is released, and only the pointers are reset.
        if ((*(int*)((nint)_this + 4 * 15) & 1) != 0)
        {
            sbyte* _Newel;
            // The end of the freed span is crh when crk is non-null, and crj otherwise.
            if (crk(((std.bb*)_this)) != null) { _Newel = crh(((std.bb*)_this)); }
            else
            { _Newel = crj(((std.bb*)_this)); }
            // The freed length is the distance from crm to the chosen end, in bytes.
            ccp(((std.bj*)((nint)_this + 4 * 16)), cbw(crm(((std.bb*)_this))), (uint)(((nint)_Newel - (nint)crm(((std.bb*)_this)))));
        }
        // Both pointer triples are reset to null so that later reads see an empty buffer instead
        // of freed memory.
        cri(((std.bb*)_this), ((sbyte*)0), ((sbyte*)0), ((sbyte*)0));
        cro(((std.bb*)_this), ((sbyte*)0), ((sbyte*)0));
        *(int*)((nint)_this + 4 * 14) = 0;
        *(int*)((nint)_this + 4 * 15) = *(int*)((nint)_this + 4 * 15) & unchecked((int)0xfffffffe);
    }

    /// <summary>
    /// Frees _Count bytes at _Ptr through cdg. The allocator argument is not used.
    /// </summary>
    internal static unsafe void ccp(std.bj* al, sbyte* _Ptr, uint _Count)
    {
        cdg(_Ptr, _Count);
    }

    /// <summary>
    /// Returns the pointer to the larger unsigned value; ties return _Left.
    /// </summary>
    internal static unsafe uint* ccq(uint* _Left, uint* _Right)
    {
        uint* _retval;
        if ((uint)(*(int*)_Left) < (uint)(*(int*)_Right))
        {
            _retval = _Right;
        }
        else
        { _retval = _Left; }
        uint* _Result = _retval;
        return _Result;
    }

    internal static unsafe std.bj* ccr(std.bj* _this)
    {
        return _this;
    }

    /// <summary>
    /// cea only returns its argument, so the real work is cdp on the object.
    /// </summary>
    internal static unsafe std.bg* ccs(std.bg* _this, std._One_then_variadic_args_t __unnamed000, std.bj* _Val1)
    {
        cea(_Val1);
        cdp(((std.bi*)_this));
        return _this;
    }

    internal static unsafe UnmanagedDelegateMediator* cct(UnmanagedDelegateMediator* input)
    {
        UnmanagedDelegateMediator* _Result = input;
        return _Result;
    }

    /// <summary>
    /// Stores ceb's return value in the first word. ceb is given the area from byte offset 4 to
    /// fill with the rest of the binding.
    /// </summary>
    internal static unsafe void ccu(fastdelegate.detail.be* _this, UnmanagedDelegateMediator* pthis, a.am function_to_bind)
    {
        *(int*)_this = ceb(pthis, function_to_bind, ((a.bl*)((nint)_this + 4)));
    }

    internal static unsafe std.bk* ccv(std.bk* _Arg)
    {
        std.bk* _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// Allocates one more char than the requested capacity, then restores *_Capacity, so the caller
    /// sees its original number. cgz frees capacity + 1 chars to match.
    /// </summary>
    internal static unsafe char* ccw(std.bk* _Al, uint* _Capacity)
    {
        *(int*)_Capacity = *(int*)_Capacity + 1;
        char* _Result = (char*)0;
        _Result = cec(_Al,    _Capacity);
        *(int*)_Capacity = *(int*)_Capacity - 1;
        char* _Allocated = _Result;
        return _Allocated;
    }

    /// <summary>
    /// Writes one 4-byte pointer value into the slot _Obj through placement new.
    /// </summary>
    internal static unsafe void ccx(char** _Obj, char** _Val)
    {
        *(int*)@new(4u,  ((void*)ced(_Obj))) = *(int*)cee(_Val);
    }

    internal static unsafe char* ccy(char* _Ptr)
    {
        char* _Result = _Ptr;
        return _Result;
    }

    internal static unsafe std.bj* ccz(std.bj* _Arg)
    {
        std.bj* _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// Byte version of ccw: it allocates capacity + 1 bytes and restores the count afterwards. cdu
    /// frees the same capacity + 1.
    /// </summary>
    internal static unsafe sbyte* cda(std.bj* _Al, uint* _Capacity)
    {
        *(int*)_Capacity = *(int*)_Capacity + 1;
        sbyte* _Result = (sbyte*)0;
        _Result = cbu(_Al,    _Capacity);
        *(int*)_Capacity = *(int*)_Capacity - 1;
        sbyte* _Allocated = _Result;
        return _Allocated;
    }

    /// <summary>
    /// Writes one 4-byte pointer value into the slot _Obj.
    /// </summary>
    internal static unsafe void cdb(sbyte** _Obj, sbyte** _Val)
    {
        *(int*)@new(4u,  ((void*)cef(_Obj))) = *(int*)ceg(_Val);
    }

    internal static unsafe sbyte* cdc(sbyte* _Val)
    {
        sbyte* _Result = _Val;
        return _Result;
    }

    internal static unsafe std.bi* cdf(std.bi* _Val)
    {
        std.bi* _Result = _Val;
        return _Result;
    }

    /// <summary>
    /// Returns the same address typed as the allocator part.
    /// </summary>
    internal static unsafe std.bk* cdi(std.bf* _this)
    {
        std.bk* _retval = ((std.bk*)_this);
        return _retval;
    }

    internal static unsafe std.bk* cuz(std.bf* _this)
    {
        std.bk* _retval = ((std.bk*)_this);
        return _retval;
    }

    /// <summary>
    /// True when the value at byte offset 20 is above 7, meaning the chars are held behind the
    /// pointer in the first word rather than inline.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cdj(std.bh* _this)
    {
        bool _retval = ((uint)(*(int*)((nint)_this + 4 * 5)) > 7);
        return _retval;
    }

    internal static unsafe std.bj* cdl(std.bg* _this)
    {
        std.bj* _retval = ((std.bj*)_this);
        return _retval;
    }

    internal static unsafe std.bj* cva(std.bg* _this)
    {
        std.bj* _retval = ((std.bj*)_this);
        return _retval;
    }

    /// <summary>
    /// Calls the empty cej, so no cleanup is done.
    /// </summary>
    internal static unsafe void cdm(std.bi._Bxty* __unnamed000)
    {
        cej(((sbyte**)__unnamed000));
    }

    internal static unsafe void cdn(std.bi* _this)
    {
    }

    /// <summary>
    /// True when the value at byte offset 20 is above 15, meaning the bytes live behind the pointer
    /// in the first word. The threshold differs from cdj's 7 because the elements here are bytes,
    /// not chars.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cdo(std.bi* _this)
    {
        bool _retval = ((uint)(*(int*)((nint)_this + 4 * 5)) > 15);
        return _retval;
    }

    /// <summary>
    /// Frees capacity + 1 bytes, the same size cda allocated.
    /// </summary>
    internal static unsafe void cdu(std.bj* al, sbyte* _Old_ptr, uint _Capacity)
    {
        ccp(al, _Old_ptr, _Capacity + 1);
    }

    /// <summary>
    /// Uses memmove, so the source and destination may overlap.
    /// </summary>
    internal static unsafe sbyte* cdv(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        memmove(_First1, _First2, _Count);
        sbyte* _Result = _First1;
        return _Result;
    }

    /// <summary>
    /// Copies a single byte.
    /// </summary>
    internal static unsafe void cdw(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Builds flags from the mode bits. Bit 0 clear adds 4, bit 1 clear adds 2, bit 3 set adds 8
    /// and bit 2 set adds 0x10. So mode 0 gives 6, mode 3 gives 0, and mode 0xC gives 0x1E.
    /// </summary>
    internal static int cdx(int _Mode)
    {
        int _Flags = 0;
        if ((_Mode & 1) == 0) { _Flags = _Flags | 4; }
        if ((_Mode & 2) == 0) { _Flags = _Flags | 2; }
        if ((_Mode & 0x8) != 0) { _Flags = _Flags | 8; }
        if ((_Mode & 0x4) != 0) { _Flags = _Flags | 0x10; }
        int _retval = _Flags;
        return _retval;
    }

    /// <summary>
    /// cel returns the count unchanged, so cem allocates exactly _Count bytes.
    /// </summary>
    internal static unsafe sbyte* cdz(std.bj* __unnamed000, uint _Count)
    {
        sbyte* _retval = ((sbyte*)cem(cel(_Count)));
        return _retval;
    }

    internal static unsafe std.bj* cea(std.bj* _Arg)
    {
        std.bj* _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// Reads the count through the pointer; cev turns it into a byte size with an overflow check.
    /// </summary>
    internal static unsafe char* cec(std.bk* _Al, uint* _Count)
    {
        char* _retval = cev(_Al, (uint)(*(int*)_Count));
        return _retval;
    }

    internal static unsafe char** ced(char** _Val)
    {
        char** _Result = _Val;
        return _Result;
    }

    internal static unsafe char** cee(char** _Arg)
    {
        char** _Result = _Arg;
        return _Result;
    }

    internal static unsafe sbyte** cef(sbyte** _Val)
    {
        sbyte** _Result = _Val;
        return _Result;
    }

    internal static unsafe sbyte** ceg(sbyte** _Arg)
    {
        sbyte** _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// Stores ces's result in the first word and passes ces the area from byte offset 4, the same
    /// layout ccu uses.
    /// </summary>
    internal static unsafe void ceh(fastdelegate.detail.be* _this, fastdelegate.au* pthis, a.an function_to_bind)
    {
        *(int*)_this = ces(pthis, function_to_bind, ((a.bl*)((nint)_this + 4)));
    }

    internal static unsafe void cej(sbyte** __unnamed000)
    {
    }

    /// <summary>
    /// Always returns int.MaxValue.
    /// </summary>
    internal static int cek()
    {
        int _retval;
        _retval = ((int)2147483647);
        return _retval;
    }

    /// <summary>
    /// Returns _Count unchanged: one byte per element.
    /// </summary>
    internal static uint cel(uint _Count)
    {
        uint _retval;
        _retval = _Count;
        return _retval;
    }

    /// <summary>
    /// Size-based allocation. 0 bytes returns null without allocating, 4096 bytes or more goes to
    /// cet for an aligned block, and anything smaller goes straight to bzo. For example, 100 bytes
    /// use bzo and 5000 bytes use cet.
    /// </summary>
    internal static unsafe void* cem(uint _Bytes)
    {
        void* _retval;
        if (_Bytes == 0) { _retval = ((void*)0); }
        else if (_Bytes >= 4096) { _retval = cet(_Bytes); }
        else { _retval = bzo(_Bytes); }
        return _retval;
    }

    /// <summary>
    /// Element limit for char buffers, 2147483647, which matches the bound cew checks.
    /// </summary>
    internal static unsafe uint cep(std.bk* __unnamed000)
    {
        uint _retval = ((uint)2147483647);
        return _retval;
    }

    /// <summary>
    /// Byte buffers are limited only by the full unsigned range.
    /// </summary>
    internal static unsafe uint cer(std.bj* __unnamed000)
    {
        uint _retval = uint.MaxValue;
        return _retval;
    }

    /// <summary>
    /// Passes the request, the current capacity from byte offset 20, and cdt's limit to the
    /// three-argument cds.
    /// </summary>
    internal static unsafe uint cds(std.ar* _this, uint _Requested)
    {
        uint _retval = cds(_Requested, (uint)(*(int*)((nint)_this + 4 * 5)), cdt(_this));
        return _retval;
    }

    /// <summary>
    /// Allocates a large block aligned down to a multiple of 32 and writes the raw block address
    /// one word below the returned address so that bzp can recover it. For example, a raw block at
    /// 0x1004 gives (0x1004 + 35) &amp; ~31 = 0x1020, with 0x1004 stored at 0x101C.
    /// </summary>
    internal static unsafe void* cet(uint _Bytes)
    {
        uint _Block_size;
        void* _retval;
        uint _Total_bytes = _Bytes + 35;
        // If adding 35 wraps past the 32-bit range, the sum is not larger than _Bytes, and bzn is
        // called.
        if (_Total_bytes <= _Bytes)
        {
            bzn();
        }
        _Block_size = ((uint)bzo(_Total_bytes));
        // A zero raw address ends in _invoke_watson; no aligned pointer is built from it.
        if (_Block_size == 0) { _invoke_watson((char*)0, (char*)0, (char*)0, 0, 0); }
        // The mask clears the low five bits. Adding 35 first guarantees at least 4 free bytes
        // below the result to hold the raw address.
        _retval = ((void*)((_Block_size + 35) & 4294967264u));
        *(int*)((nint)_retval + 4 * -1) = (int)_Block_size;
        void* _Result = _retval;
        return _Result;
    }

    /// <summary>
    /// Converts a char count to bytes through cew and allocates with cem.
    /// </summary>
    internal static unsafe char* cev(std.bk* __unnamed000, uint _Count)
    {
        char* _retval = ((char*)cem(cew(_Count)));
        return _retval;
    }

    /// <summary>
    /// Counts above 2147483647 call bzn, because doubling them would overflow 32 bits; otherwise
    /// the byte size is _Count * 2.
    /// </summary>
    internal static uint cew(uint _Count)
    {
        uint _retval;
        if (_Count > 2147483647) {
            bzn();
        }
        _retval = _Count * 2;
        return _retval;
    }

    /// <summary>
    /// Placement new for a separate tag type; it returns _Where and allocates nothing.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, e.__clr_placement_new_t __unnamed002)
    {
        void* _Ptr__retval = _Where;
        return _Ptr__retval;
    }

    internal static unsafe void cex(std._Iterator_base0* _this, void* _Plist)
    {
    }

    /// <summary>
    /// Follows the pointer at byte offset 72 of the Parameter and returns the byte data of the
    /// object 32 bytes into it.
    /// </summary>
    internal static unsafe sbyte* cfa(Parameter* _this)
    {
        sbyte* _retval = cas((std.ar*)(*(int*)((nint)_this + 4 * 18) + 32));
        return _retval;
    }

    /// <summary>
    /// Returns the pointer stored at byte offset 72 of the Parameter, the same base cfa reads
    /// through.
    /// </summary>
    internal static unsafe NetParamLib.VariantData* cfc(Parameter* _this)
    {
        NetParamLib.VariantData* _retval = (NetParamLib.VariantData*)*(int*)((nint)_this + 4 * 18);
        return _retval;
    }

    /// <summary>
    /// Empty hook; calling it has no effect.
    /// </summary>
    internal static void cfi()
    {
    }

    internal static void cfj()
    {
    }

    internal static void cfk()
    {
    }

    /// <summary>
    /// Signed form of the count cae returns, read from the vector at byte offset 16.
    /// </summary>
    internal static unsafe int cfl(ParameterList* _this)
    {
        int _retval = ((int)cak((std.aw*)*(int*)((nint)_this + 4 * 4)));
        return _retval;
    }

    /// <summary>
    /// Runs cav on the object's own address and returns it.
    /// </summary>
    internal static unsafe EnumData* cfo(EnumData* _this)
    {
        cav(((std.ar*)_this));
        return _this;
    }

    /// <summary>
    /// Hands the buffer pointer to the caller and zeroes the word, so cfr will no longer free it.
    /// The caller now owns the buffer.
    /// </summary>
    internal static unsafe sbyte* cfp(msclr.interop.details.dg* _this)
    {
        sbyte* _retval;
        sbyte* _First = (sbyte*)*(int*)_this;
        *(int*)_this = 0;
        _retval = _First;
        return _retval;
    }

    /// <summary>
    /// Reads the buffer pointer without giving up ownership.
    /// </summary>
    internal static unsafe sbyte* cfq(msclr.interop.details.dg* _this)
    {
        sbyte* _retval = (sbyte*)*(int*)_this;
        return _retval;
    }

    /// <summary>
    /// Frees the held buffer through cry. After cfp has run the word is 0, so the pointer passed is
    /// null.
    /// </summary>
    internal static unsafe void cfr(msclr.interop.details.dg* _this)
    {
        cry((void*)*(int*)_this);
    }

    /// <summary>
    /// Allocates _size bytes through csk and stores the pointer. The result is not checked here, so
    /// a failed allocation leaves 0 in the word.
    /// </summary>
    internal static unsafe msclr.interop.details.dg* cfs(msclr.interop.details.dg* _this, uint _size)
    {
        sbyte* _retval = ((sbyte*)csk(_size));
        *(int*)_this = (int)_retval;
        return _this;
    }

    /// <summary>
    /// Inequality: the negation of cgj.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cft(std.dh* _this, std.dh* _Right)
    {
        bool _retval = !cgj(_this, _Right);
        return _retval;
    }

    /// <summary>
    /// Moves the iterator by 4 bytes, one pointer slot.
    /// </summary>
    internal static unsafe std.dh* cfu(std.dh* _this)
    {
        *(int*)_this = *(int*)_this + 4;
        std.dh* _retval = _this;
        return _retval;
    }

    /// <summary>
    /// Returns the Parameter* slot the iterator points at.
    /// </summary>
    internal static unsafe Parameter** cfv(std.dh* _this)
    {
        Parameter** _retval = (Parameter**)*(int*)_this;
        return _retval;
    }

    /// <summary>
    /// Builds an iterator at the vector's last pointer (byte offset 4), the end position.
    /// </summary>
    internal static unsafe std.di* cfw(std.aw* _this, std.di* _Result)
    {
        std.cf* _Pvector = ((std.cf*)_this);
        cge(_Result, (Parameter**)*(int*)((nint)_Pvector + 4), (std._Container_base0*)cgf(_Pvector));
        std.di* _retval = _Result;
        return _retval;
    }

    /// <summary>
    /// Builds an iterator at the vector's first pointer, the begin position.
    /// </summary>
    internal static unsafe std.di* cfx(std.aw* _this, std.di* _Result)
    {
        std.cf* _Pvector = ((std.cf*)_this);
        cge(_Result, (Parameter**)*(int*)_Pvector, (std._Container_base0*)cgf(_Pvector));
        std.di* _retval = _Result;
        return _retval;
    }

    /// <summary>
    /// Releases the vector's storage through cgl.
    /// </summary>
    internal static unsafe void cfy(std.aw* _this)
    {
        cgl(_this);
    }

    internal static unsafe void cga(boost.exception_detail.dj* _this)
    {
        cgm(_this);
    }

    /// <summary>
    /// Returns the count stored at byte offset 16.
    /// </summary>
    internal static unsafe uint cgd(std.ar* _this)
    {
        uint _retval = (uint)(*(int*)((nint)_this + 4 * 4));
        return _retval;
    }

    /// <summary>
    /// Assigns from a null-terminated byte string through ccg.
    /// </summary>
    internal static unsafe std.ar* cau(std.ar* _this, sbyte* _Ptr)
    {
        std.ar* _retval = ccg(_this, _Ptr);
        return _retval;
    }

    /// <summary>
    /// cgk does the actual setup.
    /// </summary>
    internal static unsafe std.di* cge(std.di* _this, Parameter** __unnamed000, std._Container_base0* _Pvector)
    {
        cgk(((std.dh*)_this),   __unnamed000, _Pvector);
        return _this;
    }

    internal static unsafe std.cf* cgf(std.cf* _Val)
    {
        std.cf* _Result = _Val;
        return _Result;
    }

    /// <summary>
    /// Zero-initialises the three vector pointers through cgt.
    /// </summary>
    internal static unsafe std.dk* cgg(std.dk* _this, std._Zero_then_variadic_args_t A_0)
    {
        cgw(((std.dl*)_this));
        cgt(((std.cf*)_this));
        return _this;
    }

    internal static unsafe std.bk* cgh(std.bk* _Arg)
    {
        std.bk* _Result = _Arg;
        return _Result;
    }

    internal static uint cgi(uint _Len)
    {
        uint _retval = _Len;
        return _retval;
    }

    /// <summary>
    /// cgs does nothing, so equality is a plain comparison of the stored pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cgj(std.dh* _this, std.dh* _Right)
    {
        cgs(_this, _Right);
        bool _retval = (*(int*)_this == *(int*)_Right);
        return _retval;
    }

    /// <summary>
    /// Stores the element pointer; cex records nothing for the container.
    /// </summary>
    internal static unsafe std.dh* cgk(std.dh* _this, Parameter** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)_this = (int)_Parg;
        cex(((std._Iterator_base0*)_this), ((void*)_Pvector));
        return _this;
    }

    /// <summary>
    /// Frees the vector's buffer and resets first, last and end to null. A vector already empty,
    /// with a null first pointer, is left alone. The freed count comes from capacity, (end − first)
    /// &gt;&gt; 2, not from the used size.
    /// </summary>
    internal static unsafe void cgl(std.aw* _this)
    {
        Parameter*** _My_first;
        std.cf* _Pvector;
        Parameter*** _My_last;
        Parameter*** _My_end;
        std.dl* _Al = cgu(_this);
        _Pvector = ((std.cf*)_this);
        _My_first = ((Parameter***)_Pvector);
        _My_last = ((Parameter***)((nint)_Pvector + 4));
        _My_end = ((Parameter***)((nint)_Pvector + 8));
        bzq( ((std._Container_base0*)_Pvector));
        if (*_My_first != null)
        {
            // cgq is empty, because the entries are raw pointers with no teardown.
            cgq(*_My_first, *_My_last, _Al);
            cgv(_Al, *_My_first, (uint)(*(int*)_My_end - *(int*)_My_first >> 2));
            *(int*)_My_first = 0;
            *(int*)_My_last = 0;
            *(int*)_My_end = 0;
        }
    }

    /// <summary>
    /// Uses strlen for the length, so _Ptr must be null-terminated.
    /// </summary>
    internal static unsafe std.ar* ccg(std.ar* _this, sbyte* _Ptr)
    {
        std.ar* _Result = ccg(_this, _Ptr, cgi(cgp(_Ptr)));
        return _Result;
    }

    internal static unsafe uint cgp(sbyte* _First)
    {
        uint _retval = strlen(_First);
        return _retval;
    }

    internal static unsafe void cgq(Parameter** _First, Parameter** _Last, std.dl* __unnamed002)
    {
    }

    internal static unsafe std.bh* cgr(std.bh* _Val)
    {
        std.bh* _Result = _Val;
        return _Result;
    }

    internal static unsafe void cgs(std.dh* _this, std.dh* __unnamed001)
    {
    }

    /// <summary>
    /// Sets first, last and end all to 0, giving an empty vector with no storage.
    /// </summary>
    internal static unsafe std.cf* cgt(std.cf* _this)
    {
        *(int*)_this = 0;
        *(int*)((nint)_this + 4 * 1) = 0;
        *(int*)((nint)_this + 4 * 2) = 0;
        return _this;
    }

    internal static unsafe std.dl* cgu(std.aw* _this)
    {
        std.dl* _retval = chc(((std.dk*)_this));
        return _retval;
    }

    /// <summary>
    /// Frees _Count pointer slots, _Count * 4 bytes.
    /// </summary>
    internal static unsafe void cgv(std.dl* __unnamed000, Parameter** _Ptr, uint _Count)
    {
        cdg(_Ptr, _Count * 4);
    }

    internal static unsafe std.dl* cgw(std.dl* _this)
    {
        return _this;
    }

    /// <summary>
    /// Calls the empty chb, so no cleanup is done.
    /// </summary>
    internal static unsafe void cgx(std.bh._Bxty* __unnamed000)
    {
        chb(((char**)__unnamed000));
    }

    internal static unsafe void cgy(std.bh* _this)
    {
    }

    /// <summary>
    /// Frees capacity + 1 chars, matching ccw's extra element.
    /// </summary>
    internal static unsafe void cgz(std.bk* al, char* _Old_ptr, uint _Capacity)
    {
        chd(al, _Old_ptr, _Capacity + 1);
    }

    /// <summary>
    /// Copies one 2-byte char.
    /// </summary>
    internal static unsafe void cha(char* _Left, char* _Right)
    {
        *((ushort*)_Left) = *((ushort*)_Right);
    }

    internal static unsafe void chb(char** __unnamed000)
    {
    }

    internal static unsafe std.dl* chc(std.dk* _this)
    {
        std.dl* _retval = ((std.dl*)_this);
        return _retval;
    }

    /// <summary>
    /// Converts the char count to bytes before freeing; for example, 8 chars free 16 bytes.
    /// </summary>
    internal static unsafe void chd(std.bk* __unnamed000, char* _Ptr, uint _Count)
    {
        cdg(_Ptr, _Count * 2);
    }

    /// <summary>
    /// Cleans the object with chi first, then cleans the part at byte offset 48 with cfe.
    /// </summary>
    internal static unsafe void che(boost.exception_detail.df* _this)
    {
        chi(_this);
        cfe(((boost.exception_detail.clone_base*)((nint)_this + 4 * 12)));
    }

    /// <summary>
    /// Counts above 1073741823 call bzn, because multiplying them by 4 would overflow 32 bits.
    /// Otherwise the byte size is _Count * 4.
    /// </summary>
    internal static uint chh(uint _Count)
    {
        uint _retval;
        if (_Count > 1073741823)
        {
            bzn();
        }
        _retval = _Count * 4;
        return _retval;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, d.__clr_placement_new_t __unnamed002)
    {
        void* _Ptr__retval = _Where;
        return _Ptr__retval;
    }

    internal static unsafe void delete(void* A_0, void* A_1, d.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Returns the application pointer held in the second word of the module state.
    /// </summary>
    internal static unsafe CWinApp* AfxGetApp()
    {
        CWinApp* _retval = (CWinApp*)*(int*)((nint)AfxGetModuleState() + 4 * 1);
        return _retval;
    }

    /// <summary>
    /// Runs chm, then frees the 32-byte object only when bit 0 of A_1 is set. Without that bit the
    /// memory stays for the caller to release.
    /// </summary>
    internal static unsafe void* chl(Zalrevel.ParameterPrediction.IFrameworkImpl* _this, uint A_1)
    {
        chm(_this);
        if ((A_1 & 1u) != 0u)
        {
            delete(((void*)_this), 32);
        }
        void* _Ptr__retval = _this;
        return _Ptr__retval;
    }

    /// <summary>
    /// Runs cat on the member at byte offset 8.
    /// </summary>
    internal static unsafe void chm(Zalrevel.ParameterPrediction.IFrameworkImpl* _this)
    {
        cat(((std.ar*)((nint)_this + 4 * 2)));
    }

    /// <summary>
    /// Returns the window handle stored in the second word.
    /// </summary>
    internal static unsafe HWND__* chp(Zalrevel.ParameterPrediction.IFrameworkImpl* _this)
    {
        HWND__* _retval = (HWND__*)*(int*)((nint)_this + 4 * 1);
        return _retval;
    }

    /// <summary>
    /// Appends _Val through cic.
    /// </summary>
    internal static unsafe void chs(std.dw* _this, MonitorParametersManager.MonitorParameter** _Val)
    {
        cic(_this, _Val);
    }

    /// <summary>
    /// Frees the vector's storage through ciu.
    /// </summary>
    internal static unsafe void cht(std.dw* _this)
    {
        ciu(_this);
    }

    /// <summary>
    /// Passes the head read from the first word to cik, together with the new item.
    /// </summary>
    internal static unsafe void chv(std.dx* _this, std.at* _Newitem)
    {
        cik(_this, (std.ea*)*(int*)_this, cij(_Newitem));
    }

    /// <summary>
    /// Zero-initialises both words through cil, then runs civ.
    /// </summary>
    internal static unsafe std.dx* chw(std.dx* _this)
    {
        std._Zero_then_variadic_args_t _Defarg = default(std._Zero_then_variadic_args_t);
        cil(((std.eb*)_this), _Defarg);
        civ(_this);
        return _this;
    }

    /// <summary>
    /// Returns the count stored at byte offset 16.
    /// </summary>
    internal static unsafe uint chy(std.at* _this)
    {
        uint _retval = (uint)(*(int*)((nint)_this + 4 * 4));
        return _retval;
    }

    /// <summary>
    /// Returns the char data, inline or on the heap, as cbz decides.
    /// </summary>
    internal static unsafe char* chz(std.at* _this)
    {
        char* _retval = cbz(((std.bh*)_this));
        return _retval;
    }

    /// <summary>
    /// Assignment: when source and target differ, cgn runs on this, then cgo copies from _Right. A
    /// self-assignment returns at once.
    /// </summary>
    internal static unsafe std.at* cia(std.at* _this, std.at* _Right)
    {
        std.at* _retval;
        if (_this != cim(_Right))
        {
        std.bk* _Newal;
        std.bk* _Origal = cux(_this);
        _Newal = cux(_Right);
        cgn(_this);
        cin(_Origal, _Newal);
        cgo(_this, _Right);
        _retval = _this;
        }
        else { _retval = _this; }
        return _retval;
    }

    /// <summary>
    /// Copy assignment that copies _Right's bytes and its length from byte offset 16 through ccg. A
    /// self-assignment is skipped.
    /// </summary>
    internal static unsafe std.ar* cuu(std.ar* _this, std.ar* _Right)
    {
        std.ar* _retval;
        if (_this != ciq(_Right))
        {
        std.bj* _Newal;
        std.bj* _Origal = cuy(_this);
        _Newal = cce(_Right);
        cir(_Origal, _Newal);
        ccg(_this, ccb(((std.bi*)_Right)), (uint)(*(int*)((nint)_Right + 4 * 4)));
        _retval = _this;
        }
        else { _retval = _this; }
        return _retval;
    }

    /// <summary>
    /// Appends one pointer. When last has not reached end, cjd writes in place; otherwise cje is
    /// called to handle the full buffer.
    /// </summary>
    internal static unsafe MonitorParametersManager.MonitorParameter** cic(std.dw* _this, MonitorParametersManager.MonitorParameter** _Val)
    {
        MonitorParametersManager.MonitorParameter** _retval;
        MonitorParametersManager.MonitorParameter*** _My_last;
        std.ee* _Pvector;
        _Pvector = ((std.ee*)_this);
        _My_last = ((MonitorParametersManager.MonitorParameter***)((nint)_Pvector + 4));
        if (*(int*)_My_last != *(int*)((nint)_Pvector + 8))
        {
            _retval = cjd(_this, cjc(_Val));
        }
        else
        { _retval = cje(_this, *_My_last, cjc(_Val)); }
        return _retval;
    }

    internal static unsafe std.dy* cid(std.dy* _Arg)
    {
        std.dy* _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// Swaps in the new value and returns the old pointer.
    /// </summary>
    internal static unsafe MonitorParametersManager.MonitorParameter** cie(MonitorParametersManager.MonitorParameter*** _Val, void** _New_val)
    {
        MonitorParametersManager.MonitorParameter** _retval;
        MonitorParametersManager.MonitorParameter** _Old_ptr = *_Val;
        *(int*)_Val = *(int*)_New_val;
        _retval = _Old_ptr;
        return _retval;
    }

    /// <summary>
    /// Adopts an existing buffer by setting first, last and end from the three given pointers.
    /// </summary>
    internal static unsafe std.dz* cif(std.dz* _this, std._One_then_variadic_args_t __unnamed000, std.dy* _Val1, MonitorParametersManager.MonitorParameter*** _New_first, MonitorParametersManager.MonitorParameter*** _New_last, MonitorParametersManager.MonitorParameter*** _New_end)
    {
        cjf(_Val1);
        cju(((std.ee*)_this), *cjg(_New_first),   *cjg(_New_last),   *cjg(_New_end));
        return _this;
    }

    /// <summary>
    /// Builds an empty vector with all three pointers null.
    /// </summary>
    internal static unsafe std.dz* cig(std.dz* _this, std._One_then_variadic_args_t __unnamed000, std.dy* _Val1)
    {
        cjf(_Val1);
        cju(((std.ee*)_this));
        return _this;
    }

    internal static unsafe std.dz* cii(std.dz* _this, std._Zero_then_variadic_args_t A_0)
    {
        cjy(((std.dy*)_this));
        cju(((std.ee*)_this));
        return _this;
    }

    internal static unsafe std.at* cij(std.at* _Arg)
    {
        std.at* _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// ckb does nothing, so the setup is cjz zeroing the two words.
    /// </summary>
    internal static unsafe std.eb* cil(std.eb* _this, std._Zero_then_variadic_args_t A_0)
    {
        ckb(((std.ed*)_this));
        cjz(((std.eg*)_this));
        return _this;
    }

    internal static unsafe std.at* cim(std.at* _Val)
    {
        std.at* _Result = _Val;
        return _Result;
    }

    /// <summary>
    /// Only passes _Right through cgh, so no state changes.
    /// </summary>
    internal static unsafe void cin(std.bk* __unnamed000, std.bk* _Right)
    {
        cgh(_Right);
    }

    /// <summary>
    /// ciz does nothing; cdk on the same address does the work.
    /// </summary>
    internal static unsafe std.bf* cio(std.bf* _this, std._Zero_then_variadic_args_t A_0)
    {
        ciz(((std.bk*)_this));
        cdk(((std.bh*)_this));
        return _this;
    }

    internal static unsafe std.ar* ciq(std.ar* _Val)
    {
        std.ar* _Result = _Val;
        return _Result;
    }

    /// <summary>
    /// Empty: the allocators carry no state to copy.
    /// </summary>
    internal static unsafe void cir(std.bj* __unnamed000, std.bj* _Right)
    {
    }

    internal static unsafe std.dy* cis(std.dy* _this, std.dy* __unnamed001)
    {
        std.dy* _Result = _this;
        return _Result;
    }

    internal static unsafe std.dy* cit(std.dw* _this)
    {
        std.dy* _retval = cjt(((std.dz*)_this));
        return _retval;
    }

    internal static unsafe std.dy* cvc(std.dw* _this)
    {
        std.dy* _retval = cvd(((std.dz*)_this));
        return _retval;
    }

    /// <summary>
    /// Same teardown as cgl for MonitorParameter slots: it frees by capacity and nulls all three
    /// pointers. An empty vector is left untouched.
    /// </summary>
    internal static unsafe void ciu(std.dw* _this)
    {
        MonitorParametersManager.MonitorParameter*** _My_first;
        std.ee* _Pvector;
        MonitorParametersManager.MonitorParameter*** _My_last;
        MonitorParametersManager.MonitorParameter*** _My_end;
        std.dy* _Al = cvc(_this);
        _Pvector = ((std.ee*)_this);
        _My_first = ((MonitorParametersManager.MonitorParameter***)_Pvector);
        _My_last = ((MonitorParametersManager.MonitorParameter***)((nint)_Pvector + 4));
        _My_end = ((MonitorParametersManager.MonitorParameter***)((nint)_Pvector + 8));
        bzq( ((std._Container_base0*)_Pvector));
        if (*_My_first != null)
        {
            cjn(*_My_first, *_My_last, _Al);
            cjx(_Al, *_My_first, (uint)(*(int*)_My_end - *(int*)_My_first >> 2));
            *(int*)_My_first = 0;
            *(int*)_My_last = 0;
            *(int*)_My_end = 0;
        }
    }

    /// <summary>
    /// Runs cjp on the node in the first word, then frees that node with cjq. The order matters
    /// because cjp needs the node to still exist.
    /// </summary>
    internal static unsafe void ciw(std.dx* _this)
    {
        std.eg* _My_data;
        std.ed* _Al = ckc(_this);
        _My_data = ((std.eg*)_this);
        bzq( ((std._Container_base0*)_My_data));
        cjp(_Al, (std.ea*)*(int*)_My_data);
        cjq(_Al, (std.ea*)*(int*)_My_data);
    }

    /// <summary>
    /// Length in chars of a null-terminated wide string.
    /// </summary>
    internal static unsafe uint ciy(char* _First)
    {
        uint _retval = wcslen(_First);
        return _retval;
    }

    internal static unsafe std.bk* ciz(std.bk* _this)
    {
        return _this;
    }

    /// <summary>
    /// Returns the string manager that AfxGetStringManager provides.
    /// </summary>
    internal static unsafe ATL.IAtlStringMgr* cja()
    {
        ATL.IAtlStringMgr* _retval = AfxGetStringManager();
        return _retval;
    }

    /// <summary>
    /// ckg only returns its argument, so cdk on the same address does the work.
    /// </summary>
    internal static unsafe std.bf* cjb(std.bf* _this, std._One_then_variadic_args_t __unnamed000, std.bk* _Val1)
    {
        ckg(_Val1);
        cdk(((std.bh*)_this));
        return _this;
    }

    internal static unsafe MonitorParametersManager.MonitorParameter** cjc(MonitorParametersManager.MonitorParameter** _Arg)
    {
        MonitorParametersManager.MonitorParameter** _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// Writes the pointer into the slot at last, advances last by 4, and returns the filled slot.
    /// cic only calls it when last is below end.
    /// </summary>
    internal static unsafe MonitorParametersManager.MonitorParameter** cjd(std.dw* _this, MonitorParametersManager.MonitorParameter** _Val)
    {
        MonitorParametersManager.MonitorParameter** _retval;
        MonitorParametersManager.MonitorParameter*** _Plast;
        MonitorParametersManager.MonitorParameter** _Ptr;
        std.ee* _Pvector = ((std.ee*)_this);
        _Plast = ((MonitorParametersManager.MonitorParameter***)((nint)_Pvector + 4));
        ckh(*_Plast, cjc(_Val));
        cle(_this, *_Plast, *_Plast);
        _Ptr = *_Plast;
        *(int*)_Plast = *(int*)_Plast + 4;
        _retval = _Ptr;
        return _retval;
    }

    internal static unsafe std.dy* cjf(std.dy* _Arg)
    {
        std.dy* _Result = _Arg;
        return _Result;
    }

    internal static unsafe MonitorParametersManager.MonitorParameter*** cjg(MonitorParametersManager.MonitorParameter*** _Arg)
    {
        MonitorParametersManager.MonitorParameter*** _Result = _Arg;
        return _Result;
    }

    internal static unsafe MonitorParametersManager.MonitorParameter*** cjh(MonitorParametersManager.MonitorParameter*** _Arg)
    {
        MonitorParametersManager.MonitorParameter*** _Result = _Arg;
        return _Result;
    }

    internal static unsafe MonitorParametersManager.MonitorParameter** cjj(MonitorParametersManager.MonitorParameter*** _It)
    {
        MonitorParametersManager.MonitorParameter** _retval = *_It;
        return _retval;
    }

    internal static unsafe MonitorParametersManager.MonitorParameter** cjk(MonitorParametersManager.MonitorParameter*** _Val)
    {
        MonitorParametersManager.MonitorParameter** _retval = *_Val;
        return _retval;
    }

    internal static unsafe std.at* cjl(std.at* _Arg)
    {
        std.at* _Result = _Arg;
        return _Result;
    }

    internal static unsafe void cjn(MonitorParametersManager.MonitorParameter** _First, MonitorParametersManager.MonitorParameter** _Last, std.dy* __unnamed002)
    {
    }

    /// <summary>
    /// Writes one 4-byte node pointer into _Obj.
    /// </summary>
    internal static unsafe void cjo(std.ea** _Obj, std.ea** _Val)
    {
        *(int*)@new(4u,  ((void*)ckr(_Obj))) = *(int*)cks(_Val);
    }

    /// <summary>
    /// cku does nothing on either of the node's first two words, so the effect is freeing one
    /// 32-byte node through clm.
    /// </summary>
    internal static unsafe void cjq(std.ed* al, std.ea* _Ptr)
    {
        cku(((std.ea**)_Ptr));
        cku(((std.ea**)((nint)_Ptr + 4 * 1)));
        clm(al, _Ptr, 1);
    }

    internal static unsafe std.dy* cjt(std.dz* _this)
    {
        std.dy* _retval = ((std.dy*)_this);
        return _retval;
    }

    internal static unsafe std.dy* cvd(std.dz* _this)
    {
        std.dy* _retval = ((std.dy*)_this);
        return _retval;
    }

    /// <summary>
    /// Sets first, last and end directly from the arguments; the caller must keep them in order
    /// within one buffer.
    /// </summary>
    internal static unsafe std.ee* cju(std.ee* _this, MonitorParametersManager.MonitorParameter** _First, MonitorParametersManager.MonitorParameter** _Last, MonitorParametersManager.MonitorParameter** _End)
    {
        *(int*)_this = (int)_First;
        *(int*)((nint)_this + 4 * 1) = (int)_Last;
        *(int*)((nint)_this + 4 * 2) = (int)_End;
        return _this;
    }

    /// <summary>
    /// Resets all three pointers to null.
    /// </summary>
    internal static unsafe std.ee* cju(std.ee* _this)
    {
        *(int*)_this = 0;
        *(int*)((nint)_this + 4 * 1) = 0;
        *(int*)((nint)_this + 4 * 2) = 0;
        return _this;
    }

    /// <summary>
    /// Tears down the vector pointed to by the first word when it is non-null; a null pointer is
    /// skipped.
    /// </summary>
    internal static unsafe void cjv(std.ef* _this)
    {
        if (*(int*)_this != 0)
        {
            ciu((std.dw*)*(int*)_this);
        }
    }

    /// <summary>
    /// Requests above clj's limit call clf before clh runs.
    /// </summary>
    internal static unsafe void cjw(std.dw* _this, uint _Newcapacity)
    {
        if (_Newcapacity > clj(_this)) {
            clf();
        }
        clh(_this, _Newcapacity);
    }

    /// <summary>
    /// Frees _Count pointer slots, _Count * 4 bytes.
    /// </summary>
    internal static unsafe void cjx(std.dy* __unnamed000, MonitorParametersManager.MonitorParameter** _Ptr, uint _Count)
    {
        cdg(_Ptr, _Count * 4);
    }

    internal static unsafe std.dy* cjy(std.dy* _this)
    {
        return _this;
    }

    /// <summary>
    /// Zeroes the head and the count words.
    /// </summary>
    internal static unsafe std.eg* cjz(std.eg* _this)
    {
        *(int*)_this = 0;
        *(int*)((nint)_this + 4 * 1) = 0;
        return _this;
    }

    /// <summary>
    /// Allocates _Count 32-byte nodes; ckx checks the byte size for overflow.
    /// </summary>
    internal static unsafe std.ea* cka(std.ed* __unnamed000, uint _Count)
    {
        std.ea* _retval = ((std.ea*)cem(ckx(_Count)));
        return _retval;
    }

    internal static unsafe std.ed* ckb(std.ed* _this)
    {
        return _this;
    }

    internal static unsafe std.ed* ckc(std.dx* _this)
    {
        std.ed* _retval = clk(((std.eb*)_this));
        return _retval;
    }

    /// <summary>
    /// Offsets beyond the length at byte offset 16 go to cln. An offset equal to the length passes.
    /// </summary>
    internal static unsafe void ckf(std.bh* _this, uint _Off)
    {
        if ((uint)(*(int*)((nint)_this + 4 * 4)) < _Off) {
            cln();
        }
    }

    internal static unsafe std.bk* ckg(std.bk* _Arg)
    {
        std.bk* _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// Writes one 4-byte pointer into slot _Obj.
    /// </summary>
    internal static unsafe void ckh(MonitorParametersManager.MonitorParameter** _Obj, MonitorParametersManager.MonitorParameter** _Val)
    {
        *(int*)@new(4u,  ((void*)clp(_Obj))) = *(int*)cjc(_Val);
    }

    /// <summary>
    /// Allocates the requested number of pointer slots through cly.
    /// </summary>
    internal static unsafe MonitorParametersManager.MonitorParameter** cki(std.dy* _Al, uint* _Count)
    {
        MonitorParametersManager.MonitorParameter** _retval = cly(_Al, (uint)(*(int*)_Count));
        return _retval;
    }

    internal static unsafe MonitorParametersManager.MonitorParameter** ckj(MonitorParametersManager.MonitorParameter** _Ptr)
    {
        MonitorParametersManager.MonitorParameter** _Result = _Ptr;
        return _Result;
    }

    /// <summary>
    /// Writes the 4-byte value into _Ptr.
    /// </summary>
    internal static unsafe void ckk(std.dy* __unnamed000, MonitorParametersManager.MonitorParameter** _Ptr, MonitorParametersManager.MonitorParameter** _Val)
    {
        *(int*)@new(4u,  ((void*)_Ptr)) = *(int*)cjc(_Val);
    }

    internal static unsafe MonitorParametersManager.MonitorParameter** ckm(MonitorParametersManager.MonitorParameter*** _It)
    {
        MonitorParametersManager.MonitorParameter** _retval = *_It;
        return _retval;
    }

    internal static unsafe MonitorParametersManager.MonitorParameter*** ckn(MonitorParametersManager.MonitorParameter*** _Arg)
    {
        MonitorParametersManager.MonitorParameter*** _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// Constructs the value at the current position from the word at byte offset 4 using the
    /// allocator at byte offset 8, then moves the position 4 bytes forward.
    /// </summary>
    internal static unsafe void ckp(std.eh* _this, MonitorParametersManager.MonitorParameter** _Val)
    {
        clu((std.dy*)*(int*)((nint)_this + 4 * 2),   ckj((MonitorParametersManager.MonitorParameter**)*(int*)((nint)_this + 4 * 1)), clt(_Val));
        *(int*)((nint)_this + 4 * 1) = *(int*)((nint)_this + 4 * 1) + 4;
    }

    /// <summary>
    /// Constructs a 24-byte object at _Ptr through placement new and cgc, copying from _Val.
    /// </summary>
    internal static unsafe void ckq(std.ed* __unnamed000, std.at* _Ptr, std.at* _Val)
    {
        cgc(   ((std.at*)@new(24u,  ((void*)_Ptr))),  cjl(_Val));
    }

    internal static unsafe std.ea** ckr(std.ea** _Val)
    {
        std.ea** _Result = _Val;
        return _Result;
    }

    internal static unsafe std.ea** cks(std.ea** _Arg)
    {
        std.ea** _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// Destroys the 24-byte value at byte offset 8 of the node without freeing it (flag 0 to clo),
    /// then frees the node itself through cjq.
    /// </summary>
    internal static unsafe void ckt(std.ed* al, std.ea* _Ptr)
    {
        ckw(al, cim(((std.at*)((nint)_Ptr + 4 * 2))));
        cjq(al, _Ptr);
    }

    internal static unsafe void cku(std.ea** __unnamed000)
    {
    }

    internal static unsafe void ckv(std.ea** _Obj, std.ea** _Val)
    {
        *(int*)@new(4u,  ((void*)ckr(_Obj))) = *(int*)clv(_Val);
    }

    /// <summary>
    /// Passes 0 as the flag, so clo only cleans up and never frees.
    /// </summary>
    internal static unsafe void ckw(std.ed* __unnamed000, std.at* _Ptr)
    {
        clo(_Ptr, 0);
    }

    /// <summary>
    /// Counts above 134217727 call bzn; otherwise the size is _Count * 32. The bound keeps the
    /// product at or below 4294967264, inside 32 bits.
    /// </summary>
    internal static uint ckx(uint _Count)
    {
        uint _retval;
        if (_Count > 134217727)
        {
            bzn();
        }
        _retval = _Count * 32;
        return _retval;
    }

    /// <summary>
    /// Copies the second word into the first and returns it, marking the range constructed so far
    /// as committed.
    /// </summary>
    internal static unsafe MonitorParametersManager.MonitorParameter** cky(std.eh* _this)
    {
        *(int*)_this = *(int*)((nint)_this + 4 * 1);
        MonitorParametersManager.MonitorParameter** _retval = (MonitorParametersManager.MonitorParameter**)*(int*)((nint)_this + 4 * 1);
        return _retval;
    }

    /// <summary>
    /// Hands the range between the first two words, with the allocator in the third, to cjn, which
    /// is empty.
    /// </summary>
    internal static unsafe void ckz(std.eh* _this)
    {
        cjn((MonitorParametersManager.MonitorParameter**)*(int*)_this, (MonitorParametersManager.MonitorParameter**)*(int*)((nint)_this + 4 * 1), (std.dy*)*(int*)((nint)_this + 4 * 2));
    }

    /// <summary>
    /// Frees one 32-byte node held at byte offset 4 when that word is non-null; a null word is
    /// skipped.
    /// </summary>
    internal static unsafe void cla(std.ei* _this)
    {
        if (*(int*)((nint)_this + 4 * 1) != 0)
        {
            clz((std.ed*)*(int*)_this, (std.ea*)*(int*)((nint)_this + 4 * 1), 1);
        }
    }

    /// <summary>
    /// Allocates a single node through cka and keeps it at byte offset 4.
    /// </summary>
    internal static unsafe void clb(std.ei* _this)
    {
        *(int*)((nint)_this + 4 * 1) = 0;
        *(int*)((nint)_this + 4 * 1) = ((int)cka((std.ed*)*(int*)_this, 1));
    }

    /// <summary>
    /// Stores the allocator and starts with no node held.
    /// </summary>
    internal static unsafe std.ei* clc(std.ei* _this, std.ed* _Al_)
    {
        *(int*)_this = ((int)_Al_);
        *(int*)((nint)_this + 4 * 1) = 0;
        return _this;
    }

    /// <summary>
    /// When a new buffer is recorded at byte offset 4, the range held at byte offsets 12 and 16 is
    /// passed to cjn. That new buffer is then freed using the count at byte offset 8 and the
    /// allocator in the first word.
    /// </summary>
    internal static unsafe void cld(std.dw._Reallocation_guard* _this)
    {
        if (*(int*)((nint)_this + 4 * 1) != 0)
        {
            cjn((MonitorParametersManager.MonitorParameter**)*(int*)((nint)_this + 4 * 3), (MonitorParametersManager.MonitorParameter**)*(int*)((nint)_this + 4 * 4), (std.dy*)*(int*)_this);
            cjx((std.dy*)*(int*)_this, (MonitorParametersManager.MonitorParameter**)*(int*)((nint)_this + 4 * 1), (uint)(*(int*)((nint)_this + 4 * 2)));
        }
    }

    internal static unsafe void cle(std.dw* _this, MonitorParametersManager.MonitorParameter** A_0, MonitorParametersManager.MonitorParameter** A_1)
    {
    }

    /// <summary>
    /// Swaps in a new buffer: the old one is freed by capacity, then first, last and end are set
    /// from the new one. For example, _Newsize 3 and _Newcapacity 6 put last 12 bytes and end 24
    /// bytes past _Newvec.
    /// </summary>
    internal static unsafe void clg(std.dw* _this, MonitorParametersManager.MonitorParameter** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        MonitorParametersManager.MonitorParameter*** _My_first;
        std.ee* _Pvector;
        MonitorParametersManager.MonitorParameter*** _My_last;
        MonitorParametersManager.MonitorParameter*** _My_end;
        std.dy* _Al = cvc(_this);
        _Pvector = ((std.ee*)_this);
        _My_first = ((MonitorParametersManager.MonitorParameter***)_Pvector);
        _My_last = ((MonitorParametersManager.MonitorParameter***)((nint)_Pvector + 4));
        _My_end = ((MonitorParametersManager.MonitorParameter***)((nint)_Pvector + 8));
        bzq( ((std._Container_base0*)_Pvector));
        if (*_My_first != null)
        {
            cjn(*_My_first, *_My_last, _Al);
            cjx(_Al, *_My_first, (uint)(*(int*)_My_end - *(int*)_My_first >> 2));
        }
        *(int*)_My_first = (int)_Newvec;
        *(int*)_My_last = (int)(_Newvec + _Newsize);
        *(int*)_My_end = (int)(_Newvec + _Newcapacity);
    }

    /// <summary>
    /// Chooses a grown capacity. Growing by half is used unless the requested size is larger, and
    /// the result is capped at clj. For example, capacity 10 gives 15, or 20 if 20 is requested.
    /// The first test catches a growth that would pass the maximum.
    /// </summary>
    internal static unsafe uint cli(std.dw* _this, uint _Newsize)
    {
        uint _retval;
        uint _Size = clx(_this);
        uint _Geometric;
        uint _Max_size = clj(_this);
        if (_Size > unchecked((uint)(_Max_size - _Size / 2)))
        {
            _retval = _Max_size;
        }
        else
        {
            _Geometric = _Size + _Size / 2;
            if (_Geometric < _Newsize)
            {
                _retval = _Newsize;
            }
            else { _retval = _Geometric; }
        }
        return _retval;
    }

    internal static unsafe std.ed* clk(std.eb* _this)
    {
        std.ed* _retval = ((std.ed*)_this);
        return _retval;
    }

    /// <summary>
    /// Node limit of 134217727, the same bound ckx enforces.
    /// </summary>
    internal static unsafe uint cll(std.ed* __unnamed000)
    {
        uint _retval = ((uint)134217727);
        return _retval;
    }

    /// <summary>
    /// Frees _Count 32-byte nodes.
    /// </summary>
    internal static unsafe void clm(std.ed* __unnamed000, std.ea* _Ptr, uint _Count)
    {
        cdg(_Ptr, _Count * 32);
    }

    internal static unsafe std.ed* cve(std.dx* _this)
    {
        std.ed* _retval = cvf(((std.eb*)_this));
        return _retval;
    }

    /// <summary>
    /// Runs cgb, then frees the 24 bytes only when bit 0 of A_1 is set.
    /// </summary>
    internal static unsafe void* clo(std.at* _this, uint A_1)
    {
        cgb(_this);
        if ((A_1 & 1u) != 0u)
        {
            delete(((void*)_this), 24);
        }
        void* _Ptr__retval = _this;
        return _Ptr__retval;
    }

    internal static unsafe MonitorParametersManager.MonitorParameter** clp(MonitorParametersManager.MonitorParameter** _Val)
    {
        MonitorParametersManager.MonitorParameter** _Result = _Val;
        return _Result;
    }

    internal static unsafe MonitorParametersManager.MonitorParameter** clq(MonitorParametersManager.MonitorParameter** _Arg)
    {
        MonitorParametersManager.MonitorParameter** _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// Constructs at the position in the word at byte offset 4 using the allocator at byte offset
    /// 8, then advances the position by 4 bytes.
    /// </summary>
    internal static unsafe void clr(std.eh* _this, MonitorParametersManager.MonitorParameter** _Val)
    {
        cmb(   (std.dy*)*(int*)((nint)_this + 4 * 2),    ckj((MonitorParametersManager.MonitorParameter**)*(int*)((nint)_this + 4 * 1)), cma(_Val));
        *(int*)((nint)_this + 4 * 1) = *(int*)((nint)_this + 4 * 1) + 4;
    }

    internal static unsafe MonitorParametersManager.MonitorParameter** clt(MonitorParametersManager.MonitorParameter** _Arg)
    {
        MonitorParametersManager.MonitorParameter** _Result = _Arg;
        return _Result;
    }

    internal static unsafe void clu(std.dy* __unnamed000, MonitorParametersManager.MonitorParameter** _Ptr, MonitorParametersManager.MonitorParameter** _Val)
    {
        *(int*)@new(4u,  ((void*)_Ptr)) = *(int*)clt(_Val);
    }

    internal static unsafe std.ea** clv(std.ea** _Arg)
    {
        std.ea** _Result = _Arg;
        return _Result;
    }

    /// <summary>
    /// Slot limit of 1073741823, the same bound chh enforces.
    /// </summary>
    internal static unsafe uint clw(std.dy* __unnamed000)
    {
        uint _retval = ((uint)1073741823);
        return _retval;
    }

    /// <summary>
    /// Uses end − first, so the result is capacity in slots, not used size.
    /// </summary>
    internal static unsafe uint clx(std.dw* _this)
    {
        std.ee* _Pvector = ((std.ee*)_this);
        uint _retval = (uint)(*(int*)((nint)_Pvector + 8) - *(int*)_Pvector >> 2);
        return _retval;
    }

    /// <summary>
    /// Allocates _Count pointer slots; chh checks the size for overflow.
    /// </summary>
    internal static unsafe MonitorParametersManager.MonitorParameter** cly(std.dy* __unnamed000, uint _Count)
    {
        MonitorParametersManager.MonitorParameter** _retval = ((MonitorParametersManager.MonitorParameter**)cem(chh(_Count)));
        return _retval;
    }

    internal static unsafe std.ed* cvf(std.eb* _this)
    {
        std.ed* _retval = ((std.ed*)_this);
        return _retval;
    }

    /// <summary>
    /// Frees _Count 32-byte nodes.
    /// </summary>
    internal static unsafe void clz(std.ed* __unnamed000, std.ea* _Ptr, uint _Count)
    {
        cdg(_Ptr, _Count * 32);
    }

    internal static unsafe MonitorParametersManager.MonitorParameter** cma(MonitorParametersManager.MonitorParameter** _Arg)
    {
        MonitorParametersManager.MonitorParameter** _Result = _Arg;
        return _Result;
    }

    internal static unsafe void cmb(std.dy* __unnamed000, MonitorParametersManager.MonitorParameter** _Ptr, MonitorParametersManager.MonitorParameter** _Val)
    {
        *(int*)@new(4u,  ((void*)_Ptr)) = *(int*)cma(_Val);
    }

    internal static unsafe void delete(void* A_0, void* A_1, c.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Fills a static from cto. cmd, cns and cnt do the same for their own fields, and cme and cnu
    /// use ctp.
    /// </summary>
    internal static unsafe void cmc()
    {
        btu = cto();
    }

    internal static unsafe void cmd()
    {
        bsq = cto();
    }

    internal static unsafe void cme()
    {
        bsx = ctp();
    }

    internal static unsafe void cmf(Active.DebugLoggerInterface* _this)
    {
    }

    /// <summary>
    /// Forwards to cnh with parameter type 1 and the caller's value.
    /// </summary>
    internal static unsafe int cmk(NetComponentManager* _this, sbyte* aHostName, sbyte* aParameterName, std.ar* value)
    {
        return cnh(_this, aHostName, aParameterName, (ParameterType)1, value);
    }

    /// <summary>
    /// Resolves a parameter through cng with type 2 and send behaviour 4.
    /// </summary>
    internal static unsafe Parameter* cml(NetComponentManager* _this, sbyte* aHostName, sbyte* aParameterListName, sbyte* aParameterName)
    {
        return cng(_this, aHostName, aParameterListName, aParameterName, (ParameterType)2, (SendBehavior)4);
    }

    /// <summary>
    /// Forwards to cnh with parameter type 2.
    /// </summary>
    internal static unsafe int cmm(NetComponentManager* _this, sbyte* aHostName, sbyte* aParameterName, std.ar* value)
    {
        return cnh(_this, aHostName, aParameterName, (ParameterType)2, value);
    }

    /// <summary>
    /// Reports whether parameter logging is switched on, as read by cot.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cmq(NetComponentManager* _this)
    {
        return cot();
    }

    internal static unsafe void cnd(Active.NetComponentInterface* _this)
    {
    }

    /// <summary>
    /// Finds or creates the native Parameter named aParameterName in a parameter list and connects
    /// it to the net client. It returns null when nothing can be found or created, or when any
    /// exception is reported. A null host, an empty host or "Server" takes the server path.
    /// </summary>
    internal static unsafe Parameter* cng(NetComponentManager* _this, sbyte* aHostName, sbyte* aParameterListName, sbyte* aParameterName, ParameterType aParameterType, SendBehavior aSendBehavior)
    {
        string s = new string(aHostName);
        // Only the first call whose host is null, empty or "Server" sets btf and runs cnk; later
        // calls skip this.
        if (!btf) {
            if ( (string)null == s || 0 == s.Length || s.Equals("Server")) {
                btf = true;
                cnk(_this);
            }
        }
        NetRpcLib.VariantData[] variants;
        try {
            ParameterManager parameterManager = ParameterManager.sGet();
            INetClient netClient = NetClientProxy.@get().getNetClient();
            // A null list name falls back to the byte data held at byte offset 8 of this manager.
            if (null == aParameterListName) {
                aParameterListName = ccb(((std.bi*)((nint)_this + 4 * 2)));
            }
            string text = new string(aParameterListName);
            string name = new string(aParameterName);
            ParameterListWrapper parameterList = parameterManager.GetParameterList(text);
            // An existing parameter is returned at once, with no subscription changes.
            Parameter* parameter = csb(parameterList.GetParameterList(),  aParameterName, aParameterType);
            if (null != parameter) {
                return parameter;
            }
            // The list is subscribed once, with its DeserializeRawData as the receiver. An
            // existing subscription is reused.
            if ( !netClient.subscriptionExists(text)) {
                DataPacketDelegate dataPacketReceiverFunction = new DataPacketDelegate(parameterManager.GetParameterList(text).DeserializeRawData);
                // Stops with null if the receiver delegate came out null.
                if ( (System.MulticastDelegate)null == (System.MulticastDelegate)dataPacketReceiverFunction) {
                    return null;
                }
                netClient.addSubscription(s, text, dataPacketReceiverFunction);
            }
            variants = null;
            // A host that is non-null, non-empty and not "Server" is a client host; all other
            // hosts go to the server branch.
            if ( !((string)null == s) && 0 != s.Length && !s.Equals("Server")) {
                // The "Local" host creates the parameter through the factory and registers it with
                // the manager. It does not ask the net client for variants.
                if (s.Equals("Local")) {
                    Parameter* parameter2 = csj(csi(), aParameterName, aParameterType);
                    if (null == parameter2) {
                        return null;
                    }
                    parameterManager.AddParameter(parameter2);
                    return parameter2;
                }
                // For other named hosts the list's SetParameterValue is handed to the net client
                // as the value callback.
                variants = netClient.addLocalParameterToSubscription(s, text, name, (int)aParameterType, new ByteArrayIndexDelegate(parameterList.SetParameterValue));
            }
            else {
                variants = netClient.addServerParameterToSubscription(s, text, name, (int)aParameterType, (int)aSendBehavior);
            }
            // A null or empty variant array yields null.
            if (null != variants && 0 != variants.Length) {
                Parameter* parameter3 = null;
                // Every variant is added to the subscription, but only the parameter created for
                // index 0 is kept and returned.
                for (int i = 0; i < variants.Length; i = i + 1) {
                    Parameter* parameter4 = parameterManager.AddParameterToSubscription(aParameterListName, variants[i]);
                    Parameter* value;
                    if (0 != i) {
                        value = parameter3;
                    }
                    else {
                        value = parameter4;
                    }
                    parameter3 = value;
                }
                return parameter3;
            }
            return null;
        }
        catch ( Exception e) {
            // Any exception in the lookup is reported to the warning manager, and the method falls
            // through to return null.
            NetDataLib.ClientWarningManager.@get().reportException(e);
        }
        return null;
    }

    /// <summary>
    /// Swaps the two words of each object: first with first, second with second.
    /// </summary>
    internal static unsafe void cnm(std.dx* _this, std.dx* _Right)
    {
        uint _Tmp;
        std.ea* _Ptr;
        _Ptr = (std.ea*)*(int*)_this;
        *(int*)_this = *(int*)_Right;
        *(int*)_Right = (int)_Ptr;
        _Tmp = (uint)(*(int*)((nint)_this + 4 * 1));
        *(int*)((nint)_this + 4 * 1) = *(int*)((nint)_Right + 4 * 1);
        *(int*)((nint)_Right + 4 * 1) = ((int)_Tmp);
    }

    internal static unsafe void cns()
    {
        bvt = cto();
    }

    internal static unsafe void cnt()
    {
        buz = cto();
    }

    internal static unsafe void cnu()
    {
        bvg = ctp();
    }

    internal static unsafe void col(ModelLogInterface* _this)
    {
    }

    /// <summary>
    /// Converts the null-terminated message to a managed string and reports it as an error. The
    /// overloads below do the same for byte and char buffer objects.
    /// </summary>
    internal static unsafe void coo(ClientWarningManager* _this, sbyte* aMsg)
    {
        NetDataLib.ClientWarningManager.@get().reportError(new string(aMsg));
    }

    internal static unsafe void coo(ClientWarningManager* _this, std.ar* aMsg)
    {
        sbyte* _Right_cstr = ccb(((std.bi*)aMsg));
        NetDataLib.ClientWarningManager.@get().reportError(new string(_Right_cstr));
    }

    internal static unsafe void coo(ClientWarningManager* _this, std.at* aMsg)
    {
        char* _Right_cstr = cbz(((std.bh*)aMsg));
        NetDataLib.ClientWarningManager.@get().reportError(new string(_Right_cstr));
    }

    /// <summary>
    /// Reports the message at trace level instead of error.
    /// </summary>
    internal static unsafe void coq(ClientWarningManager* _this, sbyte* aMsg)
    {
        NetDataLib.ClientWarningManager.@get().reportTrace(new string(aMsg));
    }

    /// <summary>
    /// Reads LoggingEnabled from the shared ParameterLogger.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool cot()
    {
        return (NetDataLib.ParameterLogger.Get().LoggingEnabled);
    }

    /// <summary>
    /// Rebuilds the lock's GCHandle from bxw and returns it boxed. When no handle is stored it
    /// returns null.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType cou()
    {
        if (bxw != null)
        {
            IntPtr pValue = new System.IntPtr(bxw);
            return ((ValueType)GCHandle.FromIntPtr(pValue));
        }
        return null;
    }

    /// <summary>
    /// Clears bxw before cow installs the new lock object.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void cov(object value)
    {
        bxw = ((void*)0);
        cow(value);
    }

    /// <summary>
    /// True when cox returns a lock object.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool coz()
    {
        return (byte)((cox() == null ? 0 : 1)) != 0;
    }

    /// <summary>
    /// Creates the lock object on first use and resets the count, then adds one reference. Each
    /// call must be balanced by cpb.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void cpa()
    {
        if (!coz()) {
            cov(new object());
            bxx = 0;
        }
        bxx = bxx + 1;
    }

    /// <summary>
    /// Drops one reference and calls coy when the count reaches zero.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void cpb()
    {
        bxx = bxx - 1;
        if (bxx == 0)
        {
            coy();
        }
    }

    /// <summary>
    /// Blocks until the lock object from cox is held; cpd releases it.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void cpc()
    {
        Monitor.Enter(cox());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void cpd()
    {
        Monitor.Exit(cox());
    }

    /// <summary>
    /// Takes the lock only when it exists and reports whether it did. Callers must call cpf only
    /// after a true result.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool cpe()
    {
        bool _isInitLock = false;
        if (coz())
        {
            cpc();
            _isInitLock = true;
        }
        return _isInitLock;
    }

    /// <summary>
    /// Releases the lock when it exists and reports whether it did.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool cpf()
    {
        bool _isInitLock = false;
        if (coz())
        {
            cpd();
            _isInitLock = true;
        }
        return _isInitLock;
    }

    /// <summary>
    /// Adds a lock reference through cpa, then reports whether a lock object exists.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool cpg()
    {
        cpa();
        return coz();
    }

    /// <summary>
    /// Drops the reference that cpg added.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void cph()
    {
        cpb();
    }
    /// <summary>
    /// Appends func to an encoded exit list and grows the list when it is full. It returns 0 when
    /// func was stored, and -1 for a null func, a lock that could not be taken, or a failed
    /// allocation. The list pointers are decoded for the update and re-encoded afterwards.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
    {
        bool @lock = true;
        delegate*<void>* _OnExitEnd;
        delegate*<void>* _OnExitBegin;
        uint _ListSize;
        uint _SizeInBytes;
        uint _ExtraBytes;
        int _OldSizeInBytes;
        IntPtr _NewBegin;
        delegate*<void> _f = null;
        if (func == null)
        {
            return -1;
        }
        // When the lock cannot be taken, the list is left alone and -1 is returned.
        if (cpe() == @lock)
        {
            try
            {
                try
                {
                    _OnExitBegin = ((delegate*<void>*)DecodePointer(*__ponexitbegin_e));
                    _OnExitEnd = ((delegate*<void>*)DecodePointer(*__ponexitend_e));
                    // The current size in bytes; each entry is 4 bytes.
                    _OldSizeInBytes = (int)((nint)_OnExitEnd - (nint)_OnExitBegin);
                    // The list is full when its entry count is at least the capacity, so growth
                    // happens before the write.
                    if ((uint)(*(int*)__pexit_list_size - 1) < (uint)(_OldSizeInBytes >> 2))
                    {
                        try
                        {
                            // Growth asks for twice the current bytes, but never more than 2048
                            // extra bytes. For 32 entries that is 128 + 128 = 256 bytes, and
                            // capacity rises by min(32, 512) to 64.
                            _SizeInBytes = (uint)(*(int*)__pexit_list_size * 4);
                            if (_SizeInBytes < 2048) { _ExtraBytes = (uint)_SizeInBytes; }
                            else { _ExtraBytes = (uint)2048; }
                            _NewBegin = Marshal.ReAllocHGlobal(new System.IntPtr(_OnExitBegin), new System.IntPtr((int)(_SizeInBytes + _ExtraBytes)));
                            _OnExitEnd = ((delegate*<void>*)((nint)_NewBegin.ToPointer() + _OldSizeInBytes));
                            _OnExitBegin = ((delegate*<void>*)_NewBegin.ToPointer());
                            _ListSize = (uint)(*(int*)__pexit_list_size);
                            if (((uint)512) < _ListSize) { _ExtraBytes = (uint)512; }
                            else
                            { _ExtraBytes = _ListSize; }
                            *(int*)__pexit_list_size = (int)(_ListSize + _ExtraBytes);
                        }
                        catch(OutOfMemoryException )
                        {
                            // If the larger request runs out of memory, a second try grows the
                            // list by only 4 entries (16 bytes). The end pointer is moved to the
                            // same offset in the new block.
                            _NewBegin = Marshal.ReAllocHGlobal(new System.IntPtr(_OnExitBegin), new System.IntPtr(*(int*)__pexit_list_size * 4 + 16));
                            _OnExitEnd = ((delegate*<void>*)((nint)_NewBegin.ToPointer() - (nint)_OnExitBegin + (nint)_OnExitEnd));
                            _OnExitBegin = ((delegate*<void>*)_NewBegin.ToPointer());
                            *(int*)__pexit_list_size = *(int*)__pexit_list_size + 4;
                        }
                    }
                    *_OnExitEnd = func;
                    // Moves the end past the new entry. Then both ends are encoded and stored, so
                    // readers must decode them.
                    _OnExitEnd = ((delegate*<void>*)((nint)_OnExitEnd + 4));
                    _f = func;
                    *__ponexitbegin_e = (delegate*<void>*)EncodePointer(_OnExitBegin);
                    *__ponexitend_e = (delegate*<void>*)EncodePointer(_OnExitEnd);
                }
                catch(OutOfMemoryException )
                {
                }
            }
            finally
            {
                // Releases the lock on every path, including after an out-of-memory exception.
                cpf();
            }
            // _f is set only after the entry is written, so a non-null _f means success.
            if (_f != null)
            {
                return 0;
            }
        }
        return -1;
    }

    /// <summary>
    /// Creates the module exit list with room for 32 entries (128 bytes). Begin and end are set to
    /// the same encoded pointer, meaning empty. It returns 1 only when cpg reported a lock.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        bool lock_taken = true;
        int ret = 0;
        if (cpg() == lock_taken)
        {
            IntPtr newOnExitFunctions = Marshal.AllocHGlobal(32 * 4);
            bxu = ((delegate*<void>*)EncodePointer(newOnExitFunctions.ToPointer()));
            bxy = bxu;
            bxv = 32;
            ret = 1;
        }
        return ret;
    }

    /// <summary>
    /// Creates the app-domain exit list the same way as _initatexit_m, but returns 1 even when no
    /// lock was reported.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        bool lock_taken = true;
        if (cpg() == lock_taken)
        {
            IntPtr newOnExitFunctions = Marshal.AllocHGlobal(32 * 4);
            __onexitbegin_app_domain = ((delegate*<void>*)EncodePointer(newOnExitFunctions.ToPointer()));
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }

    /// <summary>
    /// Exception filter: records whose first field differs from the fixed code return 0 and are not
    /// handled here. A matching record and its context are published, and then terminate is called.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.MayCorruptProcess, Cer.MayFail)]
    [SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
    internal static unsafe int cpi(_EXCEPTION_POINTERS* pExPtrs)
    {
        EHExceptionRecord* _ExceptionRecord = (EHExceptionRecord*)*(int*)pExPtrs;
        if (*(int*)_ExceptionRecord != -529697949) { return 0; }
        *__current_exception() = _ExceptionRecord;
        *__current_exception_context() = (void*)*(int*)((nint)pExPtrs + 4);
        terminate();
        return 0;
    }

    /// <summary>
    /// Throws a load exception that carries both the first failure and the one raised while
    /// handling it.
    /// </summary>
    internal static void cpj(Exception innerException, Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Always throws, so code after a call to it does not run.
    /// </summary>
    internal static void cpk(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void cpk(string errorMessage, Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Registers the handler with the module uninitializer.
    /// </summary>
    internal static void cpl(EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Copies the native GUID field by field: a uint at byte 0, ushorts at bytes 4 and 6, and eight
    /// single bytes from byte 8 to byte 15.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid cpm(_GUID* guid)
    {
        Guid _Local = new System.Guid(     ((uint)(*(int*)guid )),  ((ushort)(*(ushort*)((nint)guid + 4 * 1))),
         ((ushort)(*(ushort*)((nint)guid + 4 * 1 + 2))),
         ((byte)(*(byte*)((nint)guid + 4 * 2))),  ((byte)(*(byte*)((nint)guid + 4 * 2 + 1))),  ((byte)(*(byte*)((nint)guid + 4 * 2 + 2))),
         ((byte)(*(byte*)((nint)guid + 4 * 2 + 3))),  ((byte)(*(byte*)((nint)guid + 4 * 3))),  ((byte)(*(byte*)((nint)guid + 4 * 3 + 1))),
         ((byte)(*(byte*)((nint)guid + 4 * 3 + 2))),  ((byte)(*(byte*)((nint)guid + 4 * 3 + 3))));
        return _Local;
    }

    /// <summary>
    /// Returns false while the recorded load reason is 0 or 1, and true for any other value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint dllmainReason = __scrt_native_dllmain_reason;
        switch (dllmainReason)
        {
            case 0: case 1:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Returns 0; the cookie is not read.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int cpp(void* cookie)
    {
        GC.KeepAlive((int.MaxValue));
        return 0;
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, this is true in two cases. The first is cpq with
    /// byf clear. The second is cpr with bym clear and native start-up not yet begun.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool cps()
    {
        return cpq()
         && !byf
         || cpr()
         && !bym && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_native_startup_not_started;
    }

    /// <summary>
    /// Returns the byd flag as is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool cpt()
    {
        return byd;
    }

    /// <summary>
    /// This and the setters below return each module flag or Progress field to its starting value.
    /// </summary>
    internal static void cpv()
    {
        byh = 0;
    }

    internal static void cpw()
    {
        byb = 0;
    }

    internal static void cpx()
    {
        byk = false;
    }

    internal static void cpy()
    {
        byl = b.Progress.NotYetAttempted;
    }

    internal static void cpz()
    {
        byi = b.Progress.NotYetAttempted;
    }

    internal static void cqa()
    {
        bxz = b.Progress.NotYetAttempted;
    }

    internal static void cqb()
    {
        byc = b.Progress.NotYetAttempted;
    }

    /// <summary>
    /// Stores the failure message first, so that if cpu throws, the message already describes
    /// default-appdomain start-up.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void cqd(b.LanguageSupport* s)
    {
        cqs(((er*)s), "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        cpu();
    }

    /// <summary>
    /// Runs the app-domain exit callbacks.
    /// </summary>
    [SecurityCritical]
    internal static void cqj()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks and clears byf. When byj is set, _cexit runs and native start-up is
    /// marked not started. It always clears bym and returns 0.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int cqk(void* cookie)
    {
        _exit_callback();
        byf = false;
        if (byj) {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_native_startup_not_started;
            byj = false;
        }
        bym = false;
        return 0;
    }

    /// <summary>
    /// Domain-unload handler. It runs only when byh is set, and at most once because of the
    /// exchange on byb. The last holder of the byg count also runs cql.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.MayCorruptProcess, Cer.MayFail)]
    [PrePrepareMethod]
    internal static void cqm(object A_0, EventArgs A_1)
    {
        if (byh != 0)
        {
            if (Interlocked.Exchange(ref byb, 1) == 0)
            {
                // The decrement is taken before cqj, so whether this caller is last is fixed even
                // if cqj changes other state.
                bool isLast = Interlocked.Decrement(ref byg) == 0;
                cqj();
                if (isLast)
                {
                    cql();
                }
            }
        }
    }

    /// <summary>
    /// Cleanup after a failed load. Any exception raised here is wrapped together with the original
    /// one by cpj.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.MayCorruptProcess, Cer.MayFail)]
    [DebuggerStepThrough]
    internal static unsafe void cqn(b.LanguageSupport* s, Exception innerException)
    {
        try
        {
            bool isLast = Interlocked.Decrement(ref byg) == 0;
            cqj();
            if (isLast)
            {
                cql();
            }
        }
        catch(Exception nestedException)
        {
            cpj(innerException, nestedException);
        }
    }

    /// <summary>
    /// Allocates the handle for the message slot.
    /// </summary>
    [SecurityCritical]
    internal static unsafe b.LanguageSupport* cqo(b.LanguageSupport* s)
    {
        cqu(((er*)s));
        return s;
    }

    /// <summary>
    /// Frees the message handle and zeroes the slot.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void cqp(b.LanguageSupport* s)
    {
        cqt(((er*)s));
    }

    /// <summary>
    /// Runs module initialisation through cqi. On failure it undoes the byg increment only if that
    /// increment happened, then throws ModuleLoadException with the stored message.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.MayCorruptProcess, Cer.MayFail)]
    internal static unsafe void cqq(b.LanguageSupport* s)
    {
        bool done = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The message is stored before any work, so a failure at any later point reports it.
            cqs(((er*)s), "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try { }
            finally {
                // The increment sits in a finally block of a constrained region, so it cannot be
                // interrupted halfway. done then tells the catch whether cqn must undo it.
                Interlocked.Increment(ref byg);
                done = true;
            }
            cqi(s);
        }
        catch(Exception innerException)
        {
            if (done) {
                cqn(s, innerException);
            }
            // Always throws, with the message read back from the handle.
            cpk(cqr(((er*)s)), innerException);
        }
    }

    /// <summary>
    /// Returns the string target of the GCHandle kept in the first word.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string cqr(er* s)
    {
        IntPtr pValue = new System.IntPtr(*(int*)s);
        return (string)(((GCHandle)pValue)).Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle; the handle value stays the same.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe er* cqs(er* s, string value)
    {
        IntPtr pValue = new System.IntPtr(*(int*)s);
        GCHandle handle = (GCHandle)pValue;
        handle.Target = value;
        return s;
    }

    /// <summary>
    /// Frees the handle and zeroes the word so it is not freed twice.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void cqt(er* s)
    {
        IntPtr pValue = new System.IntPtr(*(int*)s);
        (((GCHandle)pValue)).Free();
        *(int*)s = 0;
    }

    /// <summary>
    /// Allocates a handle with a null target and stores it in the first word; cqs sets the string
    /// later.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe er* cqu(er* s)
    {
        IntPtr handlePointer = ((IntPtr)GCHandle.Alloc(null));
        *(int*)s = (int)handlePointer.ToPointer();
        return s;
    }

    /// <summary>
    /// Module handle of the assembly that defines ThisModule, used by cqw to resolve tokens.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle cqv()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the argument as a metadata method token, resolves it in this module and returns the
    /// method's function pointer.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> cqw(delegate*<void*> methodToken)
    {
        IntPtr pointer = cqv().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
        return (((delegate*<void*>)pointer.ToPointer()));
    }
}

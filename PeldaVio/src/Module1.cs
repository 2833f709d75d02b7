/*
 * Declares a large set of native entry points and implements, in managed code over raw pointers
 * held in 4-byte slots, the container and record helpers that those calls exchange data through.
 * Each vector is a begin, end and capacity-end triple at offsets 0, 4 and 8. A Growth helper picks
 * a new capacity, an Allocate helper turns it into a block, and a Buy helper installs the three
 * pointers. Emplace and Append helpers construct at end and advance it by one record size, while
 * Destroy and Free helpers walk or release the same ranges. The Copy helpers rebuild parameter
 * records field by field at fixed byte offsets. The last part runs module load and unload: a
 * GCHandle holds the current failure message, a counted lock guards two exit-function lists whose
 * ends are stored encoded, and OnDomainUnload runs the exit callbacks at most once per domain.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static at one address for its whole lifetime, so native
	/// code may hold a pointer to it; every field below carries the attribute for the same reason.
	/// ResetVtableProgress returns this value to c.Progress 0.
	/// </summary>
	[FixedAddressValueType]
	internal static c.Progress vtableProgress;

	/// <summary>
	/// OnDomainUnload sets this to 1 with Interlocked.Exchange, and only the caller that saw 0 runs
	/// the teardown. ResetUninitializeStarted puts it back to 0, which lets a later unload run the
	/// teardown again.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitializeStarted;

	/// <summary>
	/// ResetNativeProgress returns this to c.Progress 0.
	/// </summary>
	[FixedAddressValueType]
	internal static c.Progress nativeProgress;

	/// <summary>
	/// OnDomainUnload does nothing while this is 0, so no teardown runs until something sets it.
	/// ResetDomainInitialized clears it again.
	/// </summary>
	[FixedAddressValueType]
	internal static int domainInitialized;

	/// <summary>
	/// ResetProcessProgress returns this to c.Progress 0.
	/// </summary>
	[FixedAddressValueType]
	internal static c.Progress processProgress;

	[FixedAddressValueType]
	internal static bool startupFlag;

	/// <summary>
	/// ResetDomainProgress returns this to c.Progress 0.
	/// </summary>
	[FixedAddressValueType]
	internal static c.Progress domainProgress;

	/// <summary>
	/// End of the per-domain exit list, kept in EncodePointer form like its begin.
	/// _initatexit_app_domain copies the encoded begin into it, so a fresh list holds zero entries.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value for the lock object. GetLockHandle converts a non-null value back into a
	/// GCHandle, and SetLockObject sets it to null before handing the new object to aeh.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* lockHandle;

	/// <summary>
	/// Reference count for the lock object. AddLockRef restarts it at 0 when it creates the object
	/// and then adds 1. ReleaseLockRef subtracts 1 and calls aej when the count reaches 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockCount;

	/// <summary>
	/// Capacity of the per-domain exit list in 4-byte slots, 32 after _initatexit_app_domain. This
	/// is the size _atexit_helper compares the used slot count against before it stores another
	/// entry.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit list block, held in EncodePointer form. DecodePointer must run
	/// before the value is used as an address.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// The kernel32 routine that reverses EncodePointer. _atexit_helper decodes both list ends with
	/// it before doing any pointer arithmetic on them.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	/// <summary>
	/// The kernel32 routine that mixes a per-process value into a pointer, so the stored list ends
	/// are not plain addresses. Every exit-list begin and end written in this class passes through
	/// it, either directly or as a copy of an encoded value.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Every DllImport from here on sets SetLastError, so the runtime saves the thread's last Win32
	/// error after each call for Marshal.GetLastWin32Error. SuppressUnmanagedCodeSecurity skips the
	/// runtime permission check on each call. Under Cdecl the caller pops the arguments.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void LoadPririraLanguageStr();

	[DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* NewArray(uint p0);

	/// <summary>
	/// Sized form, where p1 is the byte count of the block. DeallocateTreeNode passes 56 and
	/// DeleteSmallObject passes 8.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.ar* GPririraStr(std.ar* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void RaiseNativeError(sbyte* p0);

	/// <summary>
	/// The block allocator behind every Allocate helper for requests under 4096 bytes, and behind
	/// AllocateAligned for the padded request. AllocateAligned treats a 0 return as failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(uint p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _invoke_watson(char* p0, char* p1, char* p2, uint p3, uint p4);

	/// <summary>
	/// The byte copier behind CopyMatsN and the Copy...Range and CopyNodePointers helpers. p2 is a
	/// byte count, not an element count, so callers shift or multiply by the element size first.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// ThisCall passes p0 as the native object the call acts on. Each Construct, Destruct, Assign
	/// and member-style declaration below that uses ThisCall follows the same rule.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SelectPririraStr(TPririraStr* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArray(void* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArray(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

	/// <summary>
	/// The first overload builds the Mat at p0 from the one at p1. The overload after it takes only
	/// the storage to build.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* MatConstruct(cv.Mat* p0, cv.Mat* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* MatConstruct(cv.Mat* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void MatDestruct(cv.Mat* p0);

	/// <summary>
	/// CopyModel calls this for the image at model offset 1200, so the target follows the native
	/// assignment rules rather than receiving a byte copy.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* MatAssign(cv.Mat* p0, cv.Mat* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.MatExpr* MatZeros(cv.MatExpr* p0, int p1, int p2, int p3);

	/// <summary>
	/// DestroyOptionalModel calls this only when the held-flag byte at offset 1304 is set.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ModelDestruct(TModel* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void LocateParaDestruct(TLocatePara* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TLocatePara* LocateParaAssign(TLocatePara* p0, TLocatePara* p1);

	/// <summary>
	/// p1 has the std.ao type that AssignString, ResizeString and StringEquals work on. p0 is the
	/// Mat storage handed in by the caller.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* ImageRead(cv.Mat* p0, std.ao* p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* MatMoveConstruct(cv.Mat* p0, cv.Mat* p1);

	/// <summary>
	/// U1 marshals the bool as a single byte, matching a one-byte native bool. Without it the
	/// default marshaling would use a 4-byte value. Every bool parameter and return in these
	/// declarations is marshaled the same way.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool MatEmpty(cv.Mat* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool getPICenterScanEnable();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ApplyStringParameter(std.ao* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TModel* ModelConstruct(TModel* p0);

	/// <summary>
	/// p1 has the std.db vector type that EmplaceCommand and ConstructCommandVector fill with
	/// 104-byte records. The target variant below takes the std.dc type built from 92-byte records.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool VisionDetectCommands(TVisionDetect* p0, std.db* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool VisionDetectTargetCommands(TVisionDetect* p0, std.dc* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Returns the std.de vector type that CopyConstructDetectResVector counts in 240-byte records.
	/// VisionTargetDetectResults below returns the std.dd type, which is counted in 128-byte
	/// records.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.de* VisionDetectResults(TVisionDetect* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.dd* VisionTargetDetectResults(TVisionDetect* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool VisionDetectImage(TVisionDetect* p0, cv.Mat* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VisionDetectReset(TVisionDetect* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VisionDetectQueryStrings(TVisionDetect* p0, std.ao* p1, std.at* p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VisionDetectQueryStringsAlt(TVisionDetect* p0, std.ao* p1, std.at* p2);

	/// <summary>
	/// The ModelDetect entries take a TVisionModelDetect pointer as p0, the type that
	/// VisionModelDetect returns.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool ModelDetectRun(TVisionModelDetect* p0, int p1, int p2, TModel* p3);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool ModelDetectRunSingle(TVisionModelDetect* p0, int p1, TModel* p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* ModelDetectImage1(TVisionModelDetect* p0, cv.Mat* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* ModelDetectImage2(TVisionModelDetect* p0, cv.Mat* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* ModelDetectImage3(TVisionModelDetect* p0, cv.Mat* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* ModelDetectImage4(TVisionModelDetect* p0, cv.Mat* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* ModelDetectImage5(TVisionModelDetect* p0, cv.Mat* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* ModelDetectImage6(TVisionModelDetect* p0, cv.Mat* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TVisionDetect* VisionDetect();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TVisionModelDetect* VisionModelDetect();

	/// <summary>
	/// cv.cb is passed by value, so its bytes are copied into the call's arguments rather than
	/// referenced.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int AddPointsToArcFitVector(int p0, cv.cb p1);

	/// <summary>
	/// p1 is json value storage of the type that DestroyJson releases, and p2 is a std.ao record.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe nlohmann.json_abi_v3_11_3.ap* ModelToJson(TModel* p0, nlohmann.json_abi_v3_11_3.ap* p1, std.ao* p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe nlohmann.json_abi_v3_11_3.ap* ModelToJsonAlt(TModel* p0, nlohmann.json_abi_v3_11_3.ap* p1, std.ao* p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* MatConstruct(cv.Mat* p0, cv.Mat* p1, cv.cc* p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* MatMoveAssign(cv.Mat* p0, cv.Mat* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* MatCopyTo(cv.Mat* p0, cv.Mat* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CheckStringOption(std.ao* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.ao* ConvertString(std.ao* p0, std.ao* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool ModelDetectTrain(TVisionModelDetect* p0, int p1, TModel* p2);

	/// <summary>
	/// Each DataBase entry takes a TModelDataBase pointer as p0 under ThisCall, the type that
	/// ModelDataBase returns.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseLoad(TModelDataBase* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseSave(TModelDataBase* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool DataBaseAddModel(TModelDataBase* p0, TModel* p1);

	/// <summary>
	/// Returns the std.eb type that DestroyOptionalModel checks through the byte at offset 1304
	/// before destructing.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.eb* DataBaseFindModel(TModelDataBase* p0, std.eb* p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4, int p5);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool DataBaseUpdateModel(TModelDataBase* p0, int p1, TModel* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool DataBaseRemoveModel(TModelDataBase* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool DataBaseContainsModel(TModelDataBase* p0, TModel* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool DataBaseHasModel(TModelDataBase* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseListJson(TModelDataBase* p0, std.ck* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseSetTargetDetect(TModelDataBase* p0, TTargetDetect* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseSetModel(TModelDataBase* p0, TModel* p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseInsertModel(TModelDataBase* p0, TModel* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseSetPaths(TModelDataBase* p0, std.ao* p1, std.ao* p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseSetText1(TModelDataBase* p0, std.ao* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseSetText2(TModelDataBase* p0, std.ao* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseSetText3(TModelDataBase* p0, std.ao* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseClear(TModelDataBase* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseRefresh(TModelDataBase* p0);

	/// <summary>
	/// Unlike DataBaseSetTargetDetect, this takes TTargetDetect by value, so the whole record is
	/// copied for the call.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseApplyTargetDetect(TModelDataBase* p0, TTargetDetect p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TTargetDetect* DataBaseGetTargetDetect(TModelDataBase* p0, TTargetDetect* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DataBaseSetName(TModelDataBase* p0, std.ao* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TModelDataBase* ModelDataBase();

	/// <summary>
	/// Takes the address of a lock word. UnlockGuard hands the pointer stored at its guard's offset
	/// 0 to _Smtx_unlock_exclusive.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _Smtx_lock_exclusive(void** p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __std_type_info_compare(__std_type_info_data* p0, __std_type_info_data* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TSignalManage* SignalManage();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _Smtx_unlock_exclusive(void** p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void LoadBCVdriverLanguageStr(std.ao* p0);

	/// <summary>
	/// p5 points to a cv.cg, the 32-byte record of four doubles that CopyScalar copies. p2 is a
	/// cv.cb passed by value.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void PutText(cv._InputOutputArray* p0, std.ao* p1, cv.cb p2, int p3, double p4, cv.cg* p5, int p6, int p7, [MarshalAs(UnmanagedType.U1)] bool p8);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.MatExpr* MatZerosOfSize(cv.MatExpr* p0, cv.ca p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TCamDetect* CamDetectConstruct(TCamDetect* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDetectSetEnabled(TCamDetect* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// The CamManager entries take a TCamDeviceManager pointer as p0, the type that
	/// CamDeviceManager returns.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CamManagerListDevices(TCamDeviceManager* p0, int* p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamManagerCloseDevice(TCamDeviceManager* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CamManagerOpenDevice(TCamDeviceManager* p0, int p1, long* p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4, int p5);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamManagerCloseAll(TCamDeviceManager* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CamManagerCount(TCamDeviceManager* p0);

	/// <summary>
	/// The VisionClient entries take a TVisionClient pointer as p0, the type that VisionClient
	/// returns.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VisionClientSetInt1(TVisionClient* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VisionClientSetTriple(TVisionClient* p0, int p1, int p2, int p3);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VisionClientSetBool1(TVisionClient* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VisionClientSetInt2(TVisionClient* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VisionClientSetInt3(TVisionClient* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VisionClientSetOffsets(TVisionClient* p0, [MarshalAs(UnmanagedType.U1)] bool p1, double p2, double p3, double p4, int p5);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VisionClientSetBool2(TVisionClient* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void setPICenterScanEnable([MarshalAs(UnmanagedType.U1)] bool p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void setAIEnable([MarshalAs(UnmanagedType.U1)] bool p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TVisionClient* VisionClient();

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CamDeviceIsOpen(TCamDevice* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cv.Mat* CamDeviceGrab(TCamDevice* p0, cv.Mat* p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetImage(TCamDevice* p0, cv.Mat* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double CamDeviceGetDouble(TCamDevice* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CamDeviceIsReady(TCamDevice* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetInt1(TCamDevice* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetBool1(TCamDevice* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetInt2(TCamDevice* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetInt3(TCamDevice* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetInt4(TCamDevice* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetInt5(TCamDevice* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetInt6(TCamDevice* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetInt7(TCamDevice* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetBool2(TCamDevice* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetBool3(TCamDevice* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetInt8(TCamDevice* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CamDeviceSetInt9(TCamDevice* p0, int p1);

	/// <summary>
	/// VisionServer returns the pointer type this takes as p0.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VisionServerStart(TVisionServer* p0);

	/// <summary>
	/// cv.cc is passed by value here, while the three-argument MatConstruct takes a pointer to the
	/// same type.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CalculateImgEva(cv.Mat* p0, cv.cc p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TCamDeviceManager* CamDeviceManager();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TVisionServer* VisionServer();

	/// <summary>
	/// These exception-state entries pass raw native records. TerminateFilter writes through the
	/// pointers that __current_exception and __current_exception_context return.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void** __current_exception_context();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void** __current_exception();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// DomainExitCallback calls this only while ma is set, and then resets the native startup
	/// state.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// The first byte of a json value is its type tag, and the payload begins at offset 8. nx needs
	/// both to release the correct variant.
	/// </summary>
	internal static unsafe void DestroyJson(nlohmann.json_abi_v3_11_3.ap* b)
	{
		// The same tag-and-offset call appears in DestroyJsonData, ClearJsonVector and
		// DestroyJsonRange, so a change to the value layout must be made in all four places.
		nx((nlohmann.json_abi_v3_11_3.ap.json_value*)((nint)b + 8), (nlohmann.json_abi_v3_11_3.detail.value_t)(*(byte*)b));
	}

	/// <summary>
	/// Hands the address stored in the first 4 bytes to the unsized DeleteArray.
	/// </summary>
	internal static unsafe void ReleaseEnumeratorResource(msclr.interop.details.au* b)
	{
		DeleteArray(*(int*)b);
	}

	/// <summary>
	/// A zero pointer at offset 4 means nothing was allocated, so no release is attempted.
	/// </summary>
	internal static unsafe void ReleaseBuffer(std.ar* b)
	{
		// The address is read from offset 4. Offset 0 of the record is never touched here.
		uint k = (uint)(*(int*)((nint)b + 4));
		if (k != 0u)
		{
			nd(k);
		}
	}

	/// <summary>
	/// The character pointer comes from nu applied to the record viewed as std.aw. AssignString and
	/// StringEquals take the data address the same way.
	/// </summary>
	internal static unsafe sbyte* GetStringData(std.ao* b)
	{
		return nu((std.aw*)b);
	}

	/// <summary>
	/// Nothing needs releasing for this type, so the body is empty.
	/// </summary>
	internal static unsafe void DestructEnumerator(std.av* b)
	{
	}

	/// <summary>
	/// Same two-part call as DestroyJson. The tag byte still sits at offset 0 of b and the payload
	/// 8 bytes in.
	/// </summary>
	internal static unsafe void DestroyJsonData(nlohmann.json_abi_v3_11_3.ap.data* b)
	{
		nx((nlohmann.json_abi_v3_11_3.ap.json_value*)((nint)b + 8), (nlohmann.json_abi_v3_11_3.detail.value_t)(*(byte*)b));
	}

	/// <summary>
	/// The body is empty: this buffer type is released elsewhere or not at all by these helpers.
	/// </summary>
	internal static unsafe void DestructStringBuffer(std.aw._Bxty* b)
	{
	}

	/// <summary>
	/// A string whose capacity at offset 20 is above 15 keeps its characters on the heap. At 15 or
	/// below they live in the inline 16-byte buffer, which includes the terminator.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLargeString(std.aw* b)
	{
		byte result;
		// Example: capacity 15 gives false, while capacity 16 or 31 gives true. The comparison is
		// unsigned, so a value with the top bit set also counts as large.
		if ((uint)(*(int*)((nint)b + 20)) > 15u)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// The string maximum size is fixed at int.MaxValue and does not depend on the instance.
	/// </summary>
	internal static unsafe uint StringMaxSize(std.ao* b)
	{
		// b is never read, so this may be called with any record, even one not yet constructed.
		return 2147483647u;
	}

	/// <summary>
	/// Stores only the node pointer in the 4-byte iterator and ignores _Plist, so the iterator
	/// holds no link back to its tree.
	/// </summary>
	internal static unsafe std.an* MakeTreeIterator(std.an* b, std.bb* _Pnode, std.bc* _Plist)
	{
		*(int*)b = _Pnode;
		return b;
	}

	/// <summary>
	/// Frees every node of the tree, then turns the head node back into the empty sentinel. Its
	/// parent, left and right all point to itself, and the element count at offset 4 is set to 0.
	/// The byte at node offset 13 marks the sentinel, which stops the walk.
	/// </summary>
	internal static unsafe void ClearTree(std.ax* b)
	{
		std.bb* k;
		// m is the head node. Its offset 4 holds the root, so k starts the walk at the root.
		std.bb* m = (*(int*)b);
		k = (*(int*)((nint)m + 4));
		// If the root is already the sentinel, the tree is empty and only the head reset below
		// runs.
		if ((*(sbyte*)((nint)k + 13)) == 0)
		{
			do
			{
				// Each right subtree is erased recursively while the loop walks left. This keeps
				// recursion depth bounded by tree height and not by node count.
				EraseTree((std.bc*)b, (std.bg*)b, (*(int*)((nint)k + 8)));
				// n keeps the current node so that it can be freed after k has moved on to its
				// left child at offset 0.
				std.bb* n = k;
				k = (*(int*)k);
				// The left link must be read before this call, because the node's memory is
				// released here.
				DeallocateTreeNode((std.bg*)b, n);
			}
			while ((*(sbyte*)((nint)k + 13)) == 0);
		}
		(*(int*)((nint)m + 4)) = m;
		(*(int*)m) = m;
		(*(int*)((nint)m + 8)) = m;
		(*(int*)((nint)b + 4)) = 0;
	}

	/// <summary>
	/// Destroys every 16-byte json element in place, then sets end back to begin. Capacity and the
	/// buffer itself are kept. An already empty vector is left untouched.
	/// </summary>
	internal static unsafe void ClearJsonVector(std.bd* b)
	{
		nlohmann.json_abi_v3_11_3.ap* k;
		int m;
		uint n;
		// r is begin and n is end. Their difference divided by 16 is the element count.
		uint r = (uint)(*(int*)b);
		n = (uint)(*(int*)((nint)b + 4));
		if (r != n)
		{
			m = (int)n;
			k = r;
			// k walks from begin to end in 16-byte steps. Example: with begin 0x1000 and end
			// 0x1030, three values are destroyed, at 0x1000, 0x1010 and 0x1020.
			if (!((nint)k == m))
			{
				do
				{
					nx((nlohmann.json_abi_v3_11_3.ap.json_value*)((nint)k + 8), (nlohmann.json_abi_v3_11_3.detail.value_t)(*(byte*)k));
					k = (nlohmann.json_abi_v3_11_3.ap*)((nint)k + 16);
				}
				while ((nint)k != (nint)(nuint)(uint)m);
			}
			(*(int*)((nint)b + 4)) = (*(int*)b);
		}
	}

	internal static unsafe void DestroyJsonVectorPair(std.bd* b)
	{
		oq(b);
	}

	/// <summary>
	/// Zeroes begin, end and capacity end. This is the empty state each vector starts from, and the
	/// Free...Buffer helpers see a null begin as nothing to release.
	/// </summary>
	internal static unsafe std.bd* InitJsonVectorPair(std.bd* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	/// <summary>
	/// Same walk as ClearTree but without resetting the head, so the caller must not reuse the
	/// tree's sentinel until it has been reset.
	/// </summary>
	internal static unsafe void EraseTree(std.bc* b, std.bg* _Al, std.bb* _Rootnode)
	{
		if ((*(sbyte*)((nint)_Rootnode + 13)) == 0)
		{
			do
			{
				// The right subtree is freed completely before this node, so no freed node's right
				// link is read later.
				EraseTree(b, _Al, (*(int*)((nint)_Rootnode + 8)));
				std.bb* k = _Rootnode;
				// The left link at offset 0 is read before the node is freed.
				_Rootnode = (*(int*)_Rootnode);
				DeallocateTreeNode(_Al, k);
			}
			while ((*(sbyte*)((nint)_Rootnode + 13)) == 0);
		}
	}

	/// <summary>
	/// Appends a json value. If spare capacity exists, it is constructed at end and end advances by
	/// 16 bytes. Otherwise ox reallocates and inserts at the old end. The returned pointer is the
	/// new element's address.
	/// </summary>
	internal static unsafe nlohmann.json_abi_v3_11_3.ap* EmplaceJsonBack(std.bd* b, nlohmann.json_abi_v3_11_3.ap* k)
	{
		nlohmann.json_abi_v3_11_3.ap** m;
		int n;
		uint r;
		// s is the address of the end pointer at offset 4. End is compared with the capacity end
		// at offset 8 to see whether a slot is free.
		std.bd* s = (std.bd*)((nint)b + 4);
		r = (uint)(*(int*)s);
		if ((int)r != (*(int*)((nint)b + 8)))
		{
			m = (nlohmann.json_abi_v3_11_3.ap**)s;
			// pe builds the value at the old end before end moves, and x keeps that old end, so
			// the returned pointer is the new element and not the slot after it.
			pe((*(int*)m), k);
			n = (*(int*)m);
			int x = n;
			(*(int*)m) = n + 16;
			return x;
		}
		int t = (int)r;
		// Full vector: ox receives the old end as the insert position. Example: a vector with
		// capacity 4 holding 4 values passes begin + 64.
		return ox(b, t, k);
	}

	/// <summary>
	/// As in MakeTreeIterator, only the element pointer is stored and _Pvector is ignored.
	/// </summary>
	internal static unsafe std.am* MakeJsonIterator(std.am* b, nlohmann.json_abi_v3_11_3.ap* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)b = _Parg;
		return b;
	}

	/// <summary>
	/// The same address serves as both the std.bc argument and the std.bg argument to oy.
	/// </summary>
	internal static unsafe void DestroyTree(std.ax* b)
	{
		oy((std.bc*)b, (std.bg*)b);
	}

	/// <summary>
	/// JsonVectorGrowth clamps to this value. It equals the limit AllocateJsonArray checks, so a
	/// clamped capacity never fails that check.
	/// </summary>
	internal static unsafe uint JsonVectorMaxSize(std.bd* b)
	{
		return 268435455u;
	}

	internal static unsafe sbyte* AllocateChars(std.aq* b, uint _Count)
	{
		void* k;
		if (_Count == 0u)
		{
			k = 0;
		}
		else
		{
			if (_Count >= 4096u)
			{
				k = AllocateAligned(_Count);
			}
			else
			{
				k = @new(_Count);
			}
		}
		return (sbyte*)k;
	}

	internal static unsafe void* AllocateAligned(uint _Bytes)
	{
		uint b;
		void* k;
		// If adding the 35 bytes of slack wraps past uint range, the sum is no longer larger than
		// the request, so na() is called instead of allocating a block that is too small.
		uint m = _Bytes + 35u;
		if (m <= _Bytes)
		{
			na();
		}
		// Example: a 5000-byte request asks @new for 5035. If the block comes back at 0x10004, the
		// aligned address is (0x10004 + 35) masked down to 0x10020, and 0x10004 is stored at
		// 0x1001C. The block still reaches past 0x10020 + 5000.
		b = @new(m);
		// A null result from @new is not returned to callers; the process is sent to
		// _invoke_watson.
		if (b == 0u)
		{
			_invoke_watson(0, 0, 0, 0u, 0u);
		}
		// The alignment mask clears the low 5 bits. The +35 leaves at least 4 bytes below the
		// aligned address for the stored raw pointer.
		k = (void*)((b + 35u) & 4294967264u);
		*(int*)((nint)k - 4) = (int)b;
		// The returned address is a multiple of 32. The raw block address sits in the 4 bytes
		// directly below it.
		return k;
	}

	/// <summary>
	/// Tree nodes are 56 bytes, and the value payload starts at offset 16. The payload is destroyed
	/// before the node memory is released.
	/// </summary>
	internal static unsafe void DeallocateTreeNode(std.bg* _Al, std.bb* _Ptr)
	{
		// pc receives the payload address with the value 0. delete then gets the node pointer with
		// the size 56.
		pc((std.ba*)((nint)_Ptr + 16), 0u);
		delete((void*)_Ptr, 56u);
	}

	/// <summary>
	/// Destroys json values from begin to end without freeing the buffer or changing the stored
	/// pointers. The caller still owns the storage.
	/// </summary>
	internal static unsafe void DestroyJsonRange(std.bl* b)
	{
		nlohmann.json_abi_v3_11_3.ap* k;
		// m is end at offset 4 and k is begin at offset 0. An empty range skips the loop.
		nlohmann.json_abi_v3_11_3.ap* m = (*(int*)((nint)b + 4));
		k = (*(int*)b);
		if (k != (void*)m)
		{
			do
			{
				nx((nlohmann.json_abi_v3_11_3.ap.json_value*)((nint)k + 8), (nlohmann.json_abi_v3_11_3.detail.value_t)(*(byte*)k));
				k = (nlohmann.json_abi_v3_11_3.ap*)((nint)k + 16);
			}
			while ((void*)k != (void*)m);
		}
	}

	/// <summary>
	/// Growth policy used by every vector here: the new capacity is the old capacity plus half of
	/// it, but never less than the requested size, and clamped to the maximum. For example,
	/// capacity 10 becomes 15; with a request for 20 it becomes 20. If 1.5x would pass the maximum,
	/// the maximum is returned.
	/// </summary>
	internal static unsafe uint JsonVectorGrowth(std.bd* b, uint _Newsize)
	{
		// Capacity is derived from the buffer span. The shift by 4 divides by the 16-byte element
		// size.
		uint k = (uint)(((*(int*)((nint)b + 8) - (*(int*)b))) >> 4);
		uint m, n;
		uint r = JsonVectorMaxSize(b);
		n = k >> 1;
		// This test is written as k > r - n rather than k + n > r so the check itself cannot
		// overflow.
		if (k > r - n)
		{
			// Example near the limit: with capacity 200000000, half is 100000000 and the limit
			// minus half is 168435455. The test fires, so 268435455 is returned.
			return r;
		}
		m = n + k;
		uint s;
		// With capacity 0, m is also 0, so the first growth returns exactly the requested size.
		if (m >= _Newsize)
		{
			s = m;
		}
		else
		{
			s = _Newsize;
		}
		return s;
	}

	/// <summary>
	/// Elements are 16 bytes. The count limit, 268435455, is the largest count whose byte size
	/// still fits in 32 bits, so the multiplication below cannot wrap.
	/// </summary>
	internal static unsafe nlohmann.json_abi_v3_11_3.ap* AllocateJsonArray(std.bi* b, uint _Count)
	{
		if (_Count > 268435455u)
		{
			na();
		}
		uint k = _Count * 16u;
		void* m;
		// A zero count gives a null pointer. Counts up to 255 stay below 4096 bytes (255 * 16 =
		// 4080) and go to @new.
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				// From 256 elements, which is 4096 bytes, the request takes the padded aligned
				// path.
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (nlohmann.json_abi_v3_11_3.ap*)m;
	}

	internal static void InitializeHd()
	{
		hd = hi;
	}

	internal static unsafe void DestroyCallback(std.cf* b)
	{
		re((std.cl*)b);
	}

	/// <summary>
	/// Copies field by field and skips byte 3, bytes 13 to 15 and bytes 25 to 31, so the gaps in b
	/// keep what they held. The record spans 48 bytes, ending with doubles at 32 and 40.
	/// </summary>
	internal static unsafe TCannyEdgePara* CopyCannyEdgePara(TCannyEdgePara* b, TCannyEdgePara* m)
	{
		*(byte*)b = *(byte*)m;
		*(byte*)((nint)b + 1) = *(byte*)((nint)m + 1);
		*(byte*)((nint)b + 2) = *(byte*)((nint)m + 2);
		*(int*)((nint)b + 4) = *(int*)((nint)m + 4);
		*(int*)((nint)b + 8) = *(int*)((nint)m + 8);
		*(byte*)((nint)b + 12) = *(byte*)((nint)m + 12);
		*(int*)((nint)b + 16) = *(int*)((nint)m + 16);
		*(int*)((nint)b + 20) = *(int*)((nint)m + 20);
		*(byte*)((nint)b + 24) = *(byte*)((nint)m + 24);
		*(double*)((nint)b + 32) = *(double*)((nint)m + 32);
		*(double*)((nint)b + 40) = *(double*)((nint)m + 40);
		return b;
	}

	/// <summary>
	/// The first 25 bytes are copied exactly as in CopyCannyEdgePara. Then come ints at 28, 32 and
	/// 36, doubles at 40 and 48, and an int at 56.
	/// </summary>
	internal static unsafe TThresContourParameters* CopyThresContourParameters(TThresContourParameters* b, TThresContourParameters* m)
	{
		*(byte*)b = *(byte*)m;
		*(byte*)((nint)b + 1) = *(byte*)((nint)m + 1);
		*(byte*)((nint)b + 2) = *(byte*)((nint)m + 2);
		*(int*)((nint)b + 4) = *(int*)((nint)m + 4);
		*(int*)((nint)b + 8) = *(int*)((nint)m + 8);
		*(byte*)((nint)b + 12) = *(byte*)((nint)m + 12);
		*(int*)((nint)b + 16) = *(int*)((nint)m + 16);
		*(int*)((nint)b + 20) = *(int*)((nint)m + 20);
		*(byte*)((nint)b + 24) = *(byte*)((nint)m + 24);
		*(int*)((nint)b + 28) = *(int*)((nint)m + 28);
		*(int*)((nint)b + 32) = *(int*)((nint)m + 32);
		*(int*)((nint)b + 36) = *(int*)((nint)m + 36);
		*(double*)((nint)b + 40) = *(double*)((nint)m + 40);
		*(double*)((nint)b + 48) = *(double*)((nint)m + 48);
		*(int*)((nint)b + 56) = *(int*)((nint)m + 56);
		return b;
	}

	/// <summary>
	/// Copies two doubles, an int at 16 and three doubles from 24; bytes 20 to 23 are skipped.
	/// CopyFitCrossPara uses this for its nested record at offset 80.
	/// </summary>
	internal static unsafe TFitTwoLinesPara* CopyFitTwoLinesPara(TFitTwoLinesPara* b, TFitTwoLinesPara* m)
	{
		*(double*)b = *(double*)m;
		*(double*)((nint)b + 8) = *(double*)((nint)m + 8);
		*(int*)((nint)b + 16) = *(int*)((nint)m + 16);
		*(double*)((nint)b + 24) = *(double*)((nint)m + 24);
		*(double*)((nint)b + 32) = *(double*)((nint)m + 32);
		*(double*)((nint)b + 40) = *(double*)((nint)m + 40);
		return b;
	}

	/// <summary>
	/// Offsets 12, 20 and 36 are skipped as padding. A new field in those gaps would not be copied
	/// unless it is added here.
	/// </summary>
	internal static unsafe TFitOneLinePara* CopyFitOneLinePara(TFitOneLinePara* b, TFitOneLinePara* m)
	{
		*(double*)b = *(double*)m;
		*(double*)((nint)b + 8) = *(double*)((nint)m + 8);
		*(double*)((nint)b + 40) = *(double*)((nint)m + 40);
		*(int*)((nint)b + 16) = *(int*)((nint)m + 16);
		*(double*)((nint)b + 24) = *(double*)((nint)m + 24);
		*(int*)((nint)b + 32) = *(int*)((nint)m + 32);
		return b;
	}

	/// <summary>
	/// Fields are copied one by one rather than as a block, so padding is never read. The 8-byte
	/// element vector at offset 16 goes through AssignMatVector because it owns heap memory.
	/// </summary>
	internal static unsafe TModelPara* CopyModelPara(TModelPara* b, TModelPara* m)
	{
		*(int*)b = *(int*)m;
		*(int*)((nint)b + 4) = *(int*)((nint)m + 4);
		*(byte*)((nint)b + 12) = *(byte*)((nint)m + 12);
		*(int*)((nint)b + 8) = *(int*)((nint)m + 8);
		// Example: a source vector of 5 eight-byte elements spans 40 bytes, so AssignMatVector
		// hands AssignMatRange a count of 40 >> 3 = 5.
		AssignMatVector((std.cj*)((nint)b + 16), (std.cj*)((nint)m + 16));
		*(int*)((nint)b + 28) = *(int*)((nint)m + 28);
		return b;
	}

	/// <summary>
	/// Copies eleven fields in scattered order. Bytes 44 to 47 and 66 to 67 are not written.
	/// </summary>
	internal static unsafe TFitArcPara* CopyFitArcPara(TFitArcPara* b, TFitArcPara* m)
	{
		*(double*)((nint)b + 24) = *(double*)((nint)m + 24);
		*(double*)((nint)b + 32) = *(double*)((nint)m + 32);
		*(double*)((nint)b + 48) = *(double*)((nint)m + 48);
		*(double*)((nint)b + 56) = *(double*)((nint)m + 56);
		*(double*)b = *(double*)m;
		*(double*)((nint)b + 8) = *(double*)((nint)m + 8);
		*(double*)((nint)b + 16) = *(double*)((nint)m + 16);
		*(int*)((nint)b + 40) = *(int*)((nint)m + 40);
		*(byte*)((nint)b + 64) = *(byte*)((nint)m + 64);
		*(int*)((nint)b + 68) = *(int*)((nint)m + 68);
		*(byte*)((nint)b + 65) = *(byte*)((nint)m + 65);
		return b;
	}

	/// <summary>
	/// Copies three doubles, an int at 24, a double at 32 and an int at 40; bytes 28 to 31 are
	/// skipped.
	/// </summary>
	internal static unsafe TFitNumsCirclePara* CopyFitNumsCirclePara(TFitNumsCirclePara* b, TFitNumsCirclePara* m)
	{
		*(double*)b = *(double*)m;
		*(double*)((nint)b + 8) = *(double*)((nint)m + 8);
		*(double*)((nint)b + 16) = *(double*)((nint)m + 16);
		*(int*)((nint)b + 24) = *(int*)((nint)m + 24);
		*(double*)((nint)b + 32) = *(double*)((nint)m + 32);
		*(int*)((nint)b + 40) = *(int*)((nint)m + 40);
		return b;
	}

	internal static unsafe TFitLinePara* CopyFitLinePara(TFitLinePara* b, TFitLinePara* m)
	{
		*(int*)b = *(int*)m;
		*(int*)((nint)b + 4) = *(int*)((nint)m + 4);
		// The one-line record is nested at offset 8, so each of its fields lands 8 bytes later
		// here. Its double at 40 becomes this record's 48, just below the int at 56.
		CopyFitOneLinePara((TFitOneLinePara*)((nint)b + 8), (TFitOneLinePara*)((nint)m + 8));
		*(int*)((nint)b + 56) = *(int*)((nint)m + 56);
		*(byte*)((nint)b + 60) = *(byte*)((nint)m + 60);
		return b;
	}

	/// <summary>
	/// Copy order follows no layout order. The nested two-lines record at offset 80 is copied
	/// through its own routine, and offsets 0 and 60 to 64 are not copied.
	/// </summary>
	internal static unsafe TFitCrossPara* CopyFitCrossPara(TFitCrossPara* b, TFitCrossPara* m)
	{
		*(double*)((nint)b + 8) = *(double*)((nint)m + 8);
		*(double*)((nint)b + 16) = *(double*)((nint)m + 16);
		*(int*)((nint)b + 24) = *(int*)((nint)m + 24);
		*(double*)((nint)b + 40) = *(double*)((nint)m + 40);
		*(double*)((nint)b + 48) = *(double*)((nint)m + 48);
		*(int*)((nint)b + 56) = *(int*)((nint)m + 56);
		// The nested two-lines record spans offsets 80 to 127, which is why the doubles copied
		// next resume at 128.
		CopyFitTwoLinesPara((TFitTwoLinesPara*)((nint)b + 80), (TFitTwoLinesPara*)((nint)m + 80));
		*(double*)((nint)b + 32) = *(double*)((nint)m + 32);
		*(double*)((nint)b + 128) = *(double*)((nint)m + 128);
		*(double*)((nint)b + 136) = *(double*)((nint)m + 136);
		*(double*)((nint)b + 144) = *(double*)((nint)m + 144);
		*(byte*)((nint)b + 152) = *(byte*)((nint)m + 152);
		*(double*)((nint)b + 64) = *(double*)((nint)m + 64);
		*(double*)((nint)b + 72) = *(double*)((nint)m + 72);
		*(byte*)((nint)b + 153) = *(byte*)((nint)m + 153);
		return b;
	}

	/// <summary>
	/// Copies five doubles, an int at 40 and two doubles at 48 and 56. CopyFitGenericCornerPara
	/// below copies exactly the same offsets.
	/// </summary>
	internal static unsafe TFitCornerPara* CopyFitCornerPara(TFitCornerPara* b, TFitCornerPara* m)
	{
		*(double*)b = *(double*)m;
		*(double*)((nint)b + 8) = *(double*)((nint)m + 8);
		*(double*)((nint)b + 16) = *(double*)((nint)m + 16);
		*(double*)((nint)b + 24) = *(double*)((nint)m + 24);
		*(double*)((nint)b + 32) = *(double*)((nint)m + 32);
		*(int*)((nint)b + 40) = *(int*)((nint)m + 40);
		*(double*)((nint)b + 40 + 8) = *(double*)((nint)m + 40 + 8);
		*(double*)((nint)b + 40 + 16) = *(double*)((nint)m + 40 + 16);
		return b;
	}

	internal static unsafe TFitGenericCornerPara* CopyFitGenericCornerPara(TFitGenericCornerPara* b, TFitGenericCornerPara* m)
	{
		*(double*)b = *(double*)m;
		*(double*)((nint)b + 8) = *(double*)((nint)m + 8);
		*(double*)((nint)b + 16) = *(double*)((nint)m + 16);
		*(double*)((nint)b + 24) = *(double*)((nint)m + 24);
		*(double*)((nint)b + 32) = *(double*)((nint)m + 32);
		*(int*)((nint)b + 40) = *(int*)((nint)m + 40);
		*(double*)((nint)b + 40 + 8) = *(double*)((nint)m + 40 + 8);
		*(double*)((nint)b + 40 + 16) = *(double*)((nint)m + 40 + 16);
		return b;
	}

	/// <summary>
	/// Copies two ints, a byte at 8 and a double at 16. The QR code, laser code and race track
	/// records below start with the same four fields.
	/// </summary>
	internal static unsafe TFitUniversalPara* CopyFitUniversalPara(TFitUniversalPara* b, TFitUniversalPara* m)
	{
		*(int*)b = *(int*)m;
		*(int*)((nint)b + 4) = *(int*)((nint)m + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)m + 8);
		*(double*)((nint)b + 16) = *(double*)((nint)m + 16);
		return b;
	}

	/// <summary>
	/// Adds doubles at 24 and 32 to the universal layout. CopyFitLaserCodePara copies the same
	/// offsets.
	/// </summary>
	internal static unsafe TFitQRCodePara* CopyFitQRCodePara(TFitQRCodePara* b, TFitQRCodePara* m)
	{
		*(int*)b = *(int*)m;
		*(int*)((nint)b + 4) = *(int*)((nint)m + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)m + 8);
		*(double*)((nint)b + 16) = *(double*)((nint)m + 16);
		*(double*)((nint)b + 24) = *(double*)((nint)m + 24);
		*(double*)((nint)b + 32) = *(double*)((nint)m + 32);
		return b;
	}

	internal static unsafe TFitLaserCodePara* CopyFitLaserCodePara(TFitLaserCodePara* b, TFitLaserCodePara* m)
	{
		*(int*)b = *(int*)m;
		*(int*)((nint)b + 4) = *(int*)((nint)m + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)m + 8);
		*(double*)((nint)b + 16) = *(double*)((nint)m + 16);
		*(double*)((nint)b + 24) = *(double*)((nint)m + 24);
		*(double*)((nint)b + 32) = *(double*)((nint)m + 32);
		return b;
	}

	/// <summary>
	/// After the universal head come seven doubles from 16 to 64, a byte at 72 and a double at 80.
	/// </summary>
	internal static unsafe TFitRaceTrackPara* CopyFitRaceTrackPara(TFitRaceTrackPara* b, TFitRaceTrackPara* m)
	{
		*(int*)b = *(int*)m;
		*(int*)((nint)b + 4) = *(int*)((nint)m + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)m + 8);
		*(double*)((nint)b + 16) = *(double*)((nint)m + 16);
		*(double*)((nint)b + 24) = *(double*)((nint)m + 24);
		*(double*)((nint)b + 32) = *(double*)((nint)m + 32);
		*(double*)((nint)b + 40) = *(double*)((nint)m + 40);
		*(double*)((nint)b + 48) = *(double*)((nint)m + 48);
		*(double*)((nint)b + 56) = *(double*)((nint)m + 56);
		*(double*)((nint)b + 64) = *(double*)((nint)m + 64);
		*(byte*)((nint)b + 72) = *(byte*)((nint)m + 72);
		*(double*)((nint)b + 80) = *(double*)((nint)m + 80);
		return b;
	}

	/// <summary>
	/// The record repeats one 16-byte group four times, at offsets 0, 16, 32 and 48. Each group
	/// holds an int, an int, a byte at 8 and an int at 12, and the record ends with an int at 64.
	/// </summary>
	internal static unsafe TGenericLineFindPara* CopyGenericLineFindPara(TGenericLineFindPara* b, TGenericLineFindPara* m)
	{
		*(int*)b = *(int*)m;
		*(int*)((nint)b + 4) = *(int*)((nint)m + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)m + 8);
		*(int*)((nint)b + 12) = *(int*)((nint)m + 12);
		*(int*)((nint)b + 16) = *(int*)((nint)m + 16);
		*(int*)((nint)b + 16 + 4) = *(int*)((nint)m + 16 + 4);
		*(byte*)((nint)b + 16 + 8) = *(byte*)((nint)m + 16 + 8);
		*(int*)((nint)b + 16 + 12) = *(int*)((nint)m + 16 + 12);
		*(int*)((nint)b + 32) = *(int*)((nint)m + 32);
		*(int*)((nint)b + 32 + 4) = *(int*)((nint)m + 32 + 4);
		*(byte*)((nint)b + 32 + 8) = *(byte*)((nint)m + 32 + 8);
		*(int*)((nint)b + 32 + 12) = *(int*)((nint)m + 32 + 12);
		*(int*)((nint)b + 48) = *(int*)((nint)m + 48);
		*(int*)((nint)b + 48 + 4) = *(int*)((nint)m + 48 + 4);
		*(byte*)((nint)b + 48 + 8) = *(byte*)((nint)m + 48 + 8);
		*(int*)((nint)b + 48 + 12) = *(int*)((nint)m + 48 + 12);
		*(int*)((nint)b + 64) = *(int*)((nint)m + 64);
		return b;
	}

	/// <summary>
	/// Only the vector at offset 16 owns memory, the same field that CopyModelPara assigns through
	/// AssignMatVector.
	/// </summary>
	internal static unsafe void DestroyModelPara(TModelPara* b)
	{
		rh((std.cj*)((nint)b + 16));
	}

	/// <summary>
	/// Defaults for blob detection are angle 0, cell width and height 80, area threshold 30, binary
	/// threshold 200, two ints of 3, and a final int of 0.
	/// </summary>
	internal static unsafe aoi.TBlobDetectOptions* InitBlobDetectOptions(aoi.TBlobDetectOptions* b)
	{
		*(double*)b = 0d;
		*(double*)((nint)b + 8) = 80d;
		*(double*)((nint)b + 16) = 80d;
		*(double*)((nint)b + 24) = 30d;
		*(int*)((nint)b + 32) = 200;
		*(int*)((nint)b + 36) = 3;
		*(int*)((nint)b + 40) = 3;
		*(int*)((nint)b + 44) = 0;
		return b;
	}

	/// <summary>
	/// The model holds strings at 1176 and 1256 and an image at 1200, each assigned through its own
	/// routine so ownership is kept. The remaining ints are plain copies.
	/// </summary>
	internal static unsafe TModel* CopyModel(TModel* b, TModel* m)
	{
		AssignString((std.ao*)((nint)b + 1256), (std.ao*)((nint)m + 1256));
		// qf receives both records viewed as TSumPara from their start, so the leading part of a
		// model is copied by that routine rather than here.
		qf((TSumPara*)b, (TSumPara*)m);
		AssignString((std.ao*)((nint)b + 1176), (std.ao*)((nint)m + 1176));
		MatAssign((cv.Mat*)((nint)b + 1200), (cv.Mat*)((nint)m + 1200));
		*(int*)((nint)b + 1296) = *(int*)((nint)m + 1296);
		*(int*)((nint)b + 1280) = *(int*)((nint)m + 1280);
		*(int*)((nint)b + 1280 + 4) = *(int*)((nint)m + 1280 + 4);
		*(int*)((nint)b + 1280 + 8) = *(int*)((nint)m + 1280 + 8);
		*(int*)((nint)b + 1292) = *(int*)((nint)m + 1292);
		return b;
	}

	internal static unsafe void DestroyTargetDetect(TTargetDetect* b)
	{
	}

	/// <summary>
	/// Copies four consecutive doubles, 32 bytes in all. PutText takes a pointer to this type for
	/// its p5.
	/// </summary>
	internal static unsafe cv.cg* CopyScalar(cv.cg* b, cv.cg* s)
	{
		*(double*)b = *(double*)s;
		*(double*)((nint)b + 8) = *(double*)((nint)s + 8);
		*(double*)((nint)b + 16) = *(double*)((nint)s + 16);
		*(double*)((nint)b + 24) = *(double*)((nint)s + 24);
		return b;
	}

	internal static unsafe void DestroyJsonPtrVector(std.ck* b)
	{
		rd(b);
	}

	internal static unsafe void DestroyJsonList(std.cl* b)
	{
		re(b);
	}

	/// <summary>
	/// Self-assignment returns at once. Assigning a vector to itself would otherwise copy over its
	/// own elements while reading them.
	/// </summary>
	internal static unsafe std.cj* AssignMatVector(std.cj* b, std.cj* _Right)
	{
		if (b == _Right)
		{
			return b;
		}
		int k = (*(int*)_Right);
		// Passes the source begin and its element count, which is end minus begin divided by 8. A
		// 24-byte span gives 3.
		AssignMatRange(b, k, (uint)(((*(int*)((nint)_Right + 4) - k)) >> 3));
		return b;
	}

	internal static unsafe void DestroyMatVector(std.cj* b)
	{
		rh(b);
	}

	/// <summary>
	/// The three pointers are zeroed before copying. If rb fails part way, the destination is still
	/// a valid empty vector.
	/// </summary>
	[SpecialName]
	internal static unsafe std.cj* CopyConstructMatVector(std.cj* b, std.cj* _Right)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		// k addresses the source's end pointer, so rb receives pointers to both the source begin
		// and the source end.
		std.cj* k = (std.cj*)((nint)_Right + 4);
		// The element count is the byte span shifted right by 3, since elements are 8 bytes.
		rb(b, (uint)(((*(int*)k - (*(int*)_Right))) >> 3), (cv.cb**)_Right, (cv.cb**)k);
		return b;
	}

	internal static unsafe void DestroyIntVector(std.ch* b)
	{
		ri(b);
	}

	/// <summary>
	/// Moves ownership by stealing the three buffer pointers and zeroing the source. The emptied
	/// source then frees nothing when destroyed, so no buffer is released twice.
	/// </summary>
	internal static unsafe std.ch* MoveIntVector(std.ch* b, std.ch* _Right)
	{
		int* k, m;
		int* n = (*(int*)((nint)_Right + 8));
		(*(int*)((nint)_Right + 8)) = 0;
		m = (*(int*)((nint)_Right + 4));
		(*(int*)((nint)_Right + 4)) = 0;
		k = (*(int*)_Right);
		(*(int*)_Right) = 0;
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = m;
		(*(int*)((nint)b + 8)) = n;
		return b;
	}

	/// <summary>
	/// The count is the byte span shifted right by 2 for 4-byte ints. For example, a 40-byte span
	/// hands rc a count of 10.
	/// </summary>
	[SpecialName]
	internal static unsafe std.ch* CopyConstructIntVector(std.ch* b, std.ch* _Right)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		std.ch* k = (std.ch*)((nint)_Right + 4);
		rc(b, (uint)(((*(int*)k - (*(int*)_Right))) >> 2), (int**)_Right, (int**)k);
		return b;
	}

	/// <summary>
	/// Self-assignment returns early so rj never reads from the buffer it is overwriting. The
	/// length is taken from offset 16.
	/// </summary>
	internal static unsafe std.ao* AssignString(std.ao* b, std.ao* _Right)
	{
		if (b == _Right)
		{
			return b;
		}
		sbyte* k;
		// m is the source length from offset 16 and k is its character pointer through nu. rj
		// receives both.
		uint m = (uint)(*(int*)((nint)_Right + 16));
		k = nu((std.aw*)_Right);
		rj(b, k, m);
		return b;
	}

	/// <summary>
	/// Copies _Newsize 8-byte elements into the vector. If they exceed capacity, it reallocates and
	/// copies into fresh storage. If they exceed the current size, it overwrites the live prefix
	/// and appends the rest. Otherwise it overwrites a prefix and moves end back. Elements are
	/// copied bytewise with memmove, so this is only valid while the element type has no destructor
	/// or owned memory.
	/// </summary>
	internal static unsafe void AssignMatRange(std.cj* b, cv.cb* _First, uint _Newsize)
	{
		int k = (*(int*)b);
		uint m;
		cv.cb* n;
		int r;
		// Example: with capacity 4, size 2 and _Newsize 3, the request fits and is above the size.
		// The 2 live elements are overwritten, 1 is appended, and end lands at begin + 24.
		if (_Newsize > (uint)(((*(int*)((nint)b + 8) - k)) >> 3))
		{
			// rr prepares storage for _Newsize elements. Begin is read again afterwards so the
			// copy targets whatever buffer rr leaves at offset 0.
			rr(b, _Newsize);
			int s = (*(int*)b);
			(*(int*)((nint)b + 4)) = UninitializedCopyMats(_First, _Newsize, s, (std.cq*)b);
		}
		else
		{
			m = (uint)(((*(int*)((nint)b + 4) - k)) >> 3);
			if (_Newsize > m)
			{
				CopyMatsN(_First, m, k);
				// Skips the m elements already written into the live prefix. The byte offset is m
				// * 8.
				_First = (cv.cb*)((int)(m * 8u) + (nint)_First);
				r = (*(int*)((nint)b + 4));
				(*(int*)((nint)b + 4)) = UninitializedCopyMats(_First, _Newsize - m, r, (std.cq*)b);
			}
			else
			{
				// n is the new end, _Newsize * 8 bytes past begin. Elements beyond it are dropped
				// without any per-element call.
				n = (int)(_Newsize * 8u) + k;
				CopyMatsN(_First, _Newsize, k);
				(*(int*)((nint)b + 4)) = n;
			}
		}
	}

	/// <summary>
	/// Leaves the string empty in inline mode: size 0, capacity 15, and a terminator in the first
	/// byte. Any code that later tests IsLargeString depends on the capacity being 15 here.
	/// </summary>
	internal static unsafe void InitEmptyString(std.ao* b)
	{
		(*(int*)((nint)b + 16)) = 0;
		(*(int*)((nint)b + 20)) = 15;
		(*(sbyte*)b) = 0;
	}

	/// <summary>
	/// _Al is never read. The copy is a plain memmove, and the result is _Dest plus _Count * 8; for
	/// example, 3 elements give _Dest + 24.
	/// </summary>
	internal static unsafe cv.cb* UninitializedCopyMats(cv.cb* _First, uint _Count, cv.cb* _Dest, std.cq* _Al)
	{
		CopyMatsN(_First, _Count, _Dest);
		return (cv.cb*)((int)(_Count * 8u) + (nint)_Dest);
	}

	/// <summary>
	/// Bytewise copy of 8-byte elements. memmove tolerates overlapping source and destination.
	/// </summary>
	internal static unsafe cv.cb* CopyMatsN(cv.cb* _First, uint _Object_count, cv.cb* _Dest)
	{
		// Shifting left by 3 turns an element count into bytes: 5 elements are 40 bytes.
		uint b = (_Object_count << 3);
		memmove((void*)_Dest, (void*)_First, b);
		return (cv.cb*)((int)b + (nint)_Dest);
	}

	/// <summary>
	/// Moving here is the same byte copy as copying. The result is _Dest plus the span rounded down
	/// to whole 8-byte elements.
	/// </summary>
	internal static unsafe cv.cb* UninitializedMoveMats(cv.cb* _First, cv.cb* _Last, cv.cb* _Dest, std.cq* _Al)
	{
		CopyMatRange(_First, _Last, _Dest);
		return (cv.cb*)((((nint)_Last - (nint)_First) >> 3) * 8 + (nint)_Dest);
	}

	/// <summary>
	/// Same as UninitializedMoveMats with 4-byte ints, so the span is rounded down to a multiple of
	/// 4.
	/// </summary>
	internal static unsafe int* UninitializedMoveInts(int* _First, int* _Last, int* _Dest, std.co* _Al)
	{
		CopyIntRange(_First, _Last, _Dest);
		return (int*)((((nint)_Last - (nint)_First) >> 2) * 4 + (nint)_Dest);
	}

	/// <summary>
	/// A null begin at offset 0 means there is no storage, so rh is skipped. The other
	/// Free...Buffer helpers below make the same check before their release call.
	/// </summary>
	internal static unsafe void FreeMatBuffer(std.ct* b)
	{
		uint k = (uint)(*(int*)b);
		if (k != 0u)
		{
			rh(k);
		}
	}

	internal static unsafe void FreeIntBuffer(std.cw* b)
	{
		uint k = (uint)(*(int*)b);
		if (k != 0u)
		{
			ri(k);
		}
	}

	/// <summary>
	/// The byte count is the pointer difference taken as 32 bits, and the return value is the
	/// destination end.
	/// </summary>
	internal static unsafe cv.cb* CopyMatRange(cv.cb* _First, cv.cb* _Last, cv.cb* _Dest)
	{
		uint b = (uint)(((int)((nint)_Last - (nint)_First)));
		memmove((void*)_Dest, (void*)_First, b);
		return (cv.cb*)((int)b + (nint)_Dest);
	}

	internal static unsafe int* CopyIntRange(int* _First, int* _Last, int* _Dest)
	{
		uint b = (uint)(((int)((nint)_Last - (nint)_First)));
		memmove((void*)_Dest, (void*)_First, b);
		return (int*)((int)b + (nint)_Dest);
	}

	/// <summary>
	/// Sets begin and end to the new block and the capacity end to begin + _Newcapacity * 8. This
	/// leaves the vector empty with room for _Newcapacity elements; the other Buy helpers differ
	/// only in element size.
	/// </summary>
	internal static unsafe void BuyMatVector(std.cj* b, uint _Newcapacity)
	{
		cv.cb* k = AllocateMats((std.cq*)b, _Newcapacity);
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = k;
		(*(int*)((nint)b + 8)) = (int)((int)_Newcapacity * 8 + (nint)k);
	}

	/// <summary>
	/// Same policy as JsonVectorGrowth with 8-byte elements. Example: a 96-byte buffer holds 12
	/// elements, half of 12 is 6, so 18 is returned unless more than 18 is requested.
	/// </summary>
	internal static unsafe uint MatVectorGrowth(std.cj* b, uint _Newsize)
	{
		uint k = (uint)(((*(int*)((nint)b + 8) - (*(int*)b))) >> 3);
		uint m, n;
		uint r = MatVectorMaxSize(b);
		n = k >> 1;
		if (k > r - n)
		{
			return r;
		}
		m = n + k;
		uint s;
		if (m >= _Newsize)
		{
			s = m;
		}
		else
		{
			s = _Newsize;
		}
		return s;
	}

	/// <summary>
	/// 536870911 times 8 is 4294967288, the largest multiple of 8 below 2^32. AllocateMats checks
	/// the same bound.
	/// </summary>
	internal static unsafe uint MatVectorMaxSize(std.cj* b)
	{
		return 536870911u;
	}

	internal static unsafe void BuyIntVector(std.ch* b, uint _Newcapacity)
	{
		int* k = AllocateInts((std.co*)b, _Newcapacity);
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = k;
		(*(int*)((nint)b + 8)) = (int)((int)_Newcapacity * 4 + (nint)k);
	}

	/// <summary>
	/// 1073741823 times 4 is 4294967292, so the shift in AllocateInts cannot wrap once the count
	/// check passes.
	/// </summary>
	internal static unsafe uint IntVectorMaxSize(std.ch* b)
	{
		return 1073741823u;
	}

	/// <summary>
	/// A count above the limit goes to na first. The shift by 2 multiplies by 4, and 1024 or more
	/// ints, which is 4096 bytes, take the aligned path.
	/// </summary>
	internal static unsafe int* AllocateInts(std.co* b, uint _Count)
	{
		if (_Count > 1073741823u)
		{
			na();
		}
		uint k = (_Count << 2);
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (int*)m;
	}

	/// <summary>
	/// 512 or more elements reach 4096 bytes and take the aligned path.
	/// </summary>
	internal static unsafe cv.cb* AllocateMats(std.cq* b, uint _Count)
	{
		if (_Count > 536870911u)
		{
			na();
		}
		uint k = (_Count << 3);
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (cv.cb*)m;
	}

	/// <summary>
	/// This placement overload frees nothing, so its body is empty.
	/// </summary>
	internal static unsafe void delete(void* p0, void* p1, d.__clr_placement_new_t p2)
	{
	}

	internal static void InitializeHr()
	{
		hr = hw;
	}

	internal static unsafe void DestroyTargetDetectResVector(std.dd* b)
	{
		tl(b);
	}

	/// <summary>
	/// Element count is the byte span divided by 128, the TTargetDetectRes size. This must change
	/// if that record size changes.
	/// </summary>
	[SpecialName]
	internal static unsafe std.dd* CopyConstructTargetDetectResVector(std.dd* b, std.dd* _Right)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		std.dd* k = (std.dd*)((nint)_Right + 4);
		// Example: a 384-byte span gives 384 >> 7 = 3 records.
		td(b, (uint)(((*(int*)k - (*(int*)_Right))) >> 7), (TTargetDetectRes**)_Right, (TTargetDetectRes**)k);
		return b;
	}

	internal static unsafe void DestroyDetectResVector(std.de* b)
	{
		tm(b);
	}

	/// <summary>
	/// TDetectRes records are 240 bytes, so the span is divided rather than shifted.
	/// </summary>
	[SpecialName]
	internal static unsafe std.de* CopyConstructDetectResVector(std.de* b, std.de* _Right)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		std.de* k = (std.de*)((nint)_Right + 4);
		// Example: a 720-byte span gives 720 / 240 = 3 records.
		te(b, (uint)((((*(int*)k - (*(int*)_Right))) / 240)), (TDetectRes**)_Right, (TDetectRes**)k);
		return b;
	}

	internal static unsafe void DestroyTargetCommandVector(std.dc* b)
	{
		tn(b);
	}

	/// <summary>
	/// Uses the same steal-and-zero move as MoveIntVector. The emptied source then releases
	/// nothing.
	/// </summary>
	internal static unsafe std.dc* MoveTargetCommandVector(std.dc* b, std.dc* _Right)
	{
		TCommandTargetDetectePara* k, m;
		TCommandTargetDetectePara* n = (*(int*)((nint)_Right + 8));
		(*(int*)((nint)_Right + 8)) = 0;
		m = (*(int*)((nint)_Right + 4));
		(*(int*)((nint)_Right + 4)) = 0;
		k = (*(int*)_Right);
		(*(int*)_Right) = 0;
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = m;
		(*(int*)((nint)b + 8)) = n;
		return b;
	}

	/// <summary>
	/// TCommandTargetDetectePara records are 92 bytes. The same size is used by the emplace,
	/// append, destroy and allocate helpers below, and all of them must agree.
	/// </summary>
	[SpecialName]
	internal static unsafe std.dc* ConstructTargetCommandVector(std.dc* b, std.dc* _Right)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		std.dc* k = (std.dc*)((nint)_Right + 4);
		// Example: a 276-byte span gives 276 / 92 = 3 records.
		tg(b, (uint)((((*(int*)k - (*(int*)_Right))) / 92)), (TCommandTargetDetectePara**)_Right, (TCommandTargetDetectePara**)k);
		return b;
	}

	/// <summary>
	/// All three pointers are zero, so end equals capacity end. The first EmplaceTargetCommand on
	/// this vector therefore goes to tw, not the in-place branch.
	/// </summary>
	internal static unsafe std.dc* ConstructTargetCommandVector(std.dc* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	internal static unsafe void DestroyCommandVector(std.db* b)
	{
		to(b);
	}

	internal static unsafe std.db* MoveCommandVector(std.db* b, std.db* _Right)
	{
		TCommandDetectePara* k, m;
		TCommandDetectePara* n = (*(int*)((nint)_Right + 8));
		(*(int*)((nint)_Right + 8)) = 0;
		m = (*(int*)((nint)_Right + 4));
		(*(int*)((nint)_Right + 4)) = 0;
		k = (*(int*)_Right);
		(*(int*)_Right) = 0;
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = m;
		(*(int*)((nint)b + 8)) = n;
		return b;
	}

	/// <summary>
	/// TCommandDetectePara records are 104 bytes, matching the stride used in
	/// EmplaceCommandInPlace, AppendCommand and DestroyCommandRange.
	/// </summary>
	[SpecialName]
	internal static unsafe std.db* ConstructCommandVector(std.db* b, std.db* _Right)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		std.db* k = (std.db*)((nint)_Right + 4);
		// Example: a 312-byte span gives 312 / 104 = 3 records.
		ti(b, (uint)((((*(int*)k - (*(int*)_Right))) / 104)), (TCommandDetectePara**)_Right, (TCommandDetectePara**)k);
		return b;
	}

	internal static unsafe std.db* ConstructCommandVector(std.db* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	internal static unsafe void DestroyCircleVector(std.df* b)
	{
		tp(b);
	}

	internal static unsafe std.df* MoveCircleVector(std.df* b, std.df* _Right)
	{
		TCirclePara* k, m;
		TCirclePara* n = (*(int*)((nint)_Right + 8));
		(*(int*)((nint)_Right + 8)) = 0;
		m = (*(int*)((nint)_Right + 4));
		(*(int*)((nint)_Right + 4)) = 0;
		k = (*(int*)_Right);
		(*(int*)_Right) = 0;
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = m;
		(*(int*)((nint)b + 8)) = n;
		return b;
	}

	/// <summary>
	/// TCirclePara records are 64 bytes, so the count is the span shifted right by 6.
	/// </summary>
	[SpecialName]
	internal static unsafe std.df* CopyConstructCircleVector(std.df* b, std.df* _Right)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		std.df* k = (std.df*)((nint)_Right + 4);
		// Example: a 192-byte span gives 192 >> 6 = 3 circles.
		tj(b, (uint)(((*(int*)k - (*(int*)_Right))) >> 6), (TCirclePara**)_Right, (TCirclePara**)k);
		return b;
	}

	/// <summary>
	/// Uses the same three-pointer steal as MoveIntVector, for 8-byte elements.
	/// </summary>
	internal static unsafe std.cj* MoveMatVector(std.cj* b, std.cj* _Right)
	{
		cv.cb* k, m;
		cv.cb* n = (*(int*)((nint)_Right + 8));
		(*(int*)((nint)_Right + 8)) = 0;
		m = (*(int*)((nint)_Right + 4));
		(*(int*)((nint)_Right + 4)) = 0;
		k = (*(int*)_Right);
		(*(int*)_Right) = 0;
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = m;
		(*(int*)((nint)b + 8)) = n;
		return b;
	}

	internal static unsafe void DestroyStringVector(std.at* b)
	{
		tr(b);
	}

	internal static unsafe std.at* InitStringVector(std.at* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	/// <summary>
	/// Shrinking only moves the size and writes a terminator, so capacity is unchanged. Growing
	/// pads with _Ch through ts.
	/// </summary>
	internal static unsafe void ResizeString(std.ao* b, uint _New_size, sbyte _Ch)
	{
		uint k = (uint)(*(int*)((nint)b + 16));
		// Equal sizes also take this branch, so resizing to the current length only rewrites the
		// terminator.
		if (_New_size <= k)
		{
			*(int*)((nint)b + 16) = (int)_New_size;
			*(sbyte*)((nint)ajw((std.aw*)b) + (int)_New_size) = 0;
		}
		else
		{
			// ts receives only the number of characters to add. Going from 5 to 8 passes 3.
			ts(b, _New_size - k, _Ch);
		}
	}

	/// <summary>
	/// Measures a null-terminated source by scanning for the zero byte. A string that is empty at
	/// its first byte assigns length 0.
	/// </summary>
	internal static unsafe std.ao* AssignString(std.ao* b, sbyte* _Ptr)
	{
		sbyte* k = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				k = (sbyte*)((nint)k + 1);
			}
			while (*k != 0);
		}
		// m counts the bytes before the terminator. For a 5-character source, k stops at _Ptr + 5
		// and m is 5.
		int m = (int)((nint)k - (nint)_Ptr);
		return rj(b, _Ptr, (uint)m);
	}

	/// <summary>
	/// Appends in place while end differs from the capacity end. Otherwise tw grows the buffer and
	/// inserts at the old end.
	/// </summary>
	internal static unsafe TCommandTargetDetectePara* EmplaceTargetCommand(std.dc* b, TCommandTargetDetectePara* k)
	{
		uint m = (uint)(*(int*)((nint)b + 4));
		if ((int)m != (*(int*)((nint)b + 8)))
		{
			return EmplaceTargetCommandInPlace(b, k);
		}
		int n = (int)m;
		return tw(b, n, k);
	}

	/// <summary>
	/// Uses the same split as EmplaceTargetCommand: the record is built in place while room
	/// remains, and otherwise tz grows the buffer with the old end as insert position.
	/// </summary>
	internal static unsafe TCommandDetectePara* EmplaceCommand(std.db* b, TCommandDetectePara* k)
	{
		uint m = (uint)(*(int*)((nint)b + 4));
		if ((int)m != (*(int*)((nint)b + 8)))
		{
			return EmplaceCommandInPlace(b, k);
		}
		int n = (int)m;
		return tz(b, n, k);
	}

	/// <summary>
	/// Uses the same split with 24-byte records, building in place while room remains and calling
	/// ud when the vector is full.
	/// </summary>
	internal static unsafe std.ao* EmplaceString(std.at* b, std.ao* k)
	{
		uint m = (uint)(*(int*)((nint)b + 4));
		if ((int)m != (*(int*)((nint)b + 8)))
		{
			return EmplaceStringInPlace(b, k);
		}
		int n = (int)m;
		return ud(b, n, k);
	}

	/// <summary>
	/// so copies the record into the slot at end. End then moves by 92, and the old end is returned
	/// as the new element's address.
	/// </summary>
	internal static unsafe TCommandTargetDetectePara* EmplaceTargetCommandInPlace(std.dc* b, TCommandTargetDetectePara* k)
	{
		so((*(int*)((nint)b + 4)), k);
		int m = (*(int*)((nint)b + 4));
		int n = m;
		(*(int*)((nint)b + 4)) = m + 92;
		return n;
	}

	/// <summary>
	/// A command is copied as two plain ints followed by a TCommandTCPPara at offset 8, which needs
	/// its own copy routine. End then advances by the 104-byte record size.
	/// </summary>
	internal static unsafe TCommandDetectePara* EmplaceCommandInPlace(std.db* b, TCommandDetectePara* k)
	{
		TCommandDetectePara* m = (*(int*)((nint)b + 4));
		(*(int*)m) = (*(int*)k);
		(*(int*)((nint)m + 4)) = (*(int*)((nint)k + 4));
		sh((TCommandTCPPara*)((nint)m + 8), (TCommandTCPPara*)((nint)k + 8));
		int n = (*(int*)((nint)b + 4));
		int r = n;
		(*(int*)((nint)b + 4)) = n + 104;
		return r;
	}

	/// <summary>
	/// Moves 64-byte records with a byte copy. For example, a 128-byte span returns _Dest + 128.
	/// </summary>
	internal static unsafe TCirclePara* UninitializedMoveCircles(TCirclePara* _First, TCirclePara* _Last, TCirclePara* _Dest, std.dl* _Al)
	{
		CopyCircleRange(_First, _Last, _Dest);
		return (TCirclePara*)((((nint)_Last - (nint)_First) >> 6) * 64 + (nint)_Dest);
	}

	/// <summary>
	/// nm builds the new 24-byte record at end before end advances, and the old end is returned.
	/// </summary>
	internal static unsafe std.ao* EmplaceStringInPlace(std.at* b, std.ao* k)
	{
		nm((*(int*)((nint)b + 4)), k);
		int m = (*(int*)((nint)b + 4));
		int n = m;
		(*(int*)((nint)b + 4)) = m + 24;
		return n;
	}

	internal static unsafe void FreeTargetCommandBuffer(std.dm* b)
	{
		uint k = (uint)(*(int*)b);
		if (k != 0u)
		{
			tn(k);
		}
	}

	internal static unsafe void FreeCommandBuffer(std.dn* b)
	{
		uint k = (uint)(*(int*)b);
		if (k != 0u)
		{
			to(k);
		}
	}

	internal static unsafe void FreeTargetDetectResBuffer(std.dp* b)
	{
		uint k = (uint)(*(int*)b);
		if (k != 0u)
		{
			tl(k);
		}
	}

	internal static unsafe void FreeDetectResBuffer(std.dq* b)
	{
		uint k = (uint)(*(int*)b);
		if (k != 0u)
		{
			tm(k);
		}
	}

	internal static unsafe void FreeCircleBuffer(std.ds* b)
	{
		uint k = (uint)(*(int*)b);
		if (k != 0u)
		{
			tp(k);
		}
	}

	/// <summary>
	/// Caller must have already ensured spare capacity. No check is made before constructing at
	/// end.
	/// </summary>
	internal static unsafe void AppendTargetDetectRes(std.dt* b, TTargetDetectRes* k)
	{
		wo((*(int*)((nint)b + 4)), k);
		(*(int*)((nint)b + 4)) = (*(int*)((nint)b + 4)) + 128;
	}

	/// <summary>
	/// Also assumes spare room. sp constructs the 240-byte result at end, and end then moves by
	/// 240.
	/// </summary>
	internal static unsafe void AppendDetectRes(std.du* b, TDetectRes* k)
	{
		sp((*(int*)((nint)b + 4)), k);
		(*(int*)((nint)b + 4)) = (*(int*)((nint)b + 4)) + 240;
	}

	/// <summary>
	/// Also assumes spare room. The 92-byte record is filled by so before end advances.
	/// </summary>
	internal static unsafe void AppendTargetCommand(std.dv* b, TCommandTargetDetectePara* k)
	{
		so((*(int*)((nint)b + 4)), k);
		(*(int*)((nint)b + 4)) = (*(int*)((nint)b + 4)) + 92;
	}

	/// <summary>
	/// Uses the same field-wise construction as EmplaceCommandInPlace, but assumes room and returns
	/// nothing.
	/// </summary>
	internal static unsafe void AppendCommand(std.dw* b, TCommandDetectePara* k)
	{
		TCommandDetectePara* m = (*(int*)((nint)b + 4));
		(*(int*)m) = (*(int*)k);
		(*(int*)((nint)m + 4)) = (*(int*)((nint)k + 4));
		sh((TCommandTCPPara*)((nint)m + 8), (TCommandTCPPara*)((nint)k + 8));
		(*(int*)((nint)b + 4)) = (*(int*)((nint)b + 4)) + 104;
	}

	internal static unsafe TCirclePara* CopyCircleRange(TCirclePara* _First, TCirclePara* _Last, TCirclePara* _Dest)
	{
		uint b = (uint)(((int)((nint)_Last - (nint)_First)));
		memmove((void*)_Dest, (void*)_First, b);
		return (TCirclePara*)((int)b + (nint)_Dest);
	}

	/// <summary>
	/// Copy-constructs a whole vector into the 12-byte slot at end. Each slot is itself a begin,
	/// end and capacity-end triple.
	/// </summary>
	internal static unsafe void AppendMatVector(std.cx* b, std.cj* k)
	{
		CopyConstructMatVector((*(int*)((nint)b + 4)), k);
		(*(int*)((nint)b + 4)) = (*(int*)((nint)b + 4)) + 12;
	}

	/// <summary>
	/// Each element is a 12-byte vector, so rh runs once per slot. The outer storage and its
	/// pointers are left as they are.
	/// </summary>
	internal static unsafe void DestroyMatVectorRange(std.cx* b)
	{
		std.cj* k;
		std.cj* m = (*(int*)((nint)b + 4));
		k = (*(int*)b);
		if (k != (void*)m)
		{
			do
			{
				rh((std.cj*)k);
				k = (std.cj*)((nint)k + 12);
			}
			while (k != (void*)m);
		}
	}

	/// <summary>
	/// wd receives each 104-byte record with the value 0. The outer storage is not freed.
	/// </summary>
	internal static unsafe void DestroyCommandRange(std.dw* b)
	{
		TCommandDetectePara* k;
		TCommandDetectePara* m = (*(int*)((nint)b + 4));
		k = (*(int*)b);
		if (k != (void*)m)
		{
			do
			{
				wd((TCommandDetectePara*)k, 0u);
				k = (TCommandDetectePara*)((nint)k + 104);
			}
			while (k != (void*)m);
		}
	}

	/// <summary>
	/// wc receives each 92-byte record with the value 0, and the range pointers stay unchanged.
	/// </summary>
	internal static unsafe void DestroyTargetCommandRange(std.dv* b)
	{
		TCommandTargetDetectePara* k;
		TCommandTargetDetectePara* m = (*(int*)((nint)b + 4));
		k = (*(int*)b);
		if (k != (void*)m)
		{
			do
			{
				wc((TCommandTargetDetectePara*)k, 0u);
				k = (TCommandTargetDetectePara*)((nint)k + 92);
			}
			while (k != (void*)m);
		}
	}

	/// <summary>
	/// Destroys each 240-byte result in place. Storage is not freed and the range pointers are not
	/// changed.
	/// </summary>
	internal static unsafe void DestroyDetectResRange(std.du* b)
	{
		TDetectRes* k;
		TDetectRes* m = (*(int*)((nint)b + 4));
		k = (*(int*)b);
		if (k != (void*)m)
		{
			do
			{
				sj((TDetectRes*)k);
				k = (TDetectRes*)((nint)k + 240);
			}
			while (k != (void*)m);
		}
	}

	/// <summary>
	/// we runs on each 128-byte record. The storage is kept for the caller.
	/// </summary>
	internal static unsafe void DestroyTargetDetectResRange(std.dt* b)
	{
		TTargetDetectRes* k;
		TTargetDetectRes* m = (*(int*)((nint)b + 4));
		k = (*(int*)b);
		if (k != (void*)m)
		{
			do
			{
				we((TTargetDetectRes*)k);
				k = (TTargetDetectRes*)((nint)k + 128);
			}
			while (k != (void*)m);
		}
	}

	internal static unsafe void BuyTargetDetectResVector(std.dd* b, uint _Newcapacity)
	{
		TTargetDetectRes* k = AllocateTargetDetectRes((std.dh*)b, _Newcapacity);
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = k;
		(*(int*)((nint)b + 8)) = (int)((int)_Newcapacity * 128 + (nint)k);
	}

	/// <summary>
	/// 33554431 times 128 is 4294967168, which stays below 2^32.
	/// </summary>
	internal static unsafe uint TargetDetectResVectorMaxSize(std.dd* b)
	{
		return 33554431u;
	}

	internal static unsafe void BuyDetectResVector(std.de* b, uint _Newcapacity)
	{
		TDetectRes* k = AllocateDetectRes((std.di*)b, _Newcapacity);
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = k;
		(*(int*)((nint)b + 8)) = (int)((int)_Newcapacity * 240 + (nint)k);
	}

	/// <summary>
	/// 17895697 times 240 is 4294967280, the largest multiple of 240 that fits in 32 bits.
	/// </summary>
	internal static unsafe uint DetectResVectorMaxSize(std.de* b)
	{
		return 17895697u;
	}

	internal static unsafe void BuyTargetCommandVector(std.dc* b, uint _Newcapacity)
	{
		TCommandTargetDetectePara* k = AllocateTargetCommands((std.dj*)b, _Newcapacity);
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = k;
		(*(int*)((nint)b + 8)) = (int)((int)_Newcapacity * 92 + (nint)k);
	}

	/// <summary>
	/// Capacity is the span divided by 92, since 92 is not a power of two. Example: 920 bytes is 10
	/// records, and growth returns 15 unless more is requested.
	/// </summary>
	internal static unsafe uint TargetCommandVectorGrowth(std.dc* b, uint _Newsize)
	{
		uint k = (uint)(((((*(int*)((nint)b + 8) - (*(int*)b))) / 92)));
		uint m, n;
		uint r = TargetCommandVectorMaxSize((std.dc*)b);
		n = k >> 1;
		if (k > r - n)
		{
			return r;
		}
		m = n + k;
		uint s;
		if (m >= _Newsize)
		{
			s = m;
		}
		else
		{
			s = _Newsize;
		}
		return s;
	}

	/// <summary>
	/// 46684427 times 92 is 4294967284, which fits in 32 bits.
	/// </summary>
	internal static unsafe uint TargetCommandVectorMaxSize(std.dc* b)
	{
		return 46684427u;
	}

	internal static unsafe void BuyCommandVector(std.db* b, uint _Newcapacity)
	{
		TCommandDetectePara* k = AllocateCommands((std.dk*)b, _Newcapacity);
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = k;
		(*(int*)((nint)b + 8)) = (int)((int)_Newcapacity * 104 + (nint)k);
	}

	/// <summary>
	/// Same policy with 104-byte records. Example: 1040 bytes is 10 records, giving 15.
	/// </summary>
	internal static unsafe uint CommandVectorGrowth(std.db* b, uint _Newsize)
	{
		uint k = (uint)(((((*(int*)((nint)b + 8) - (*(int*)b))) / 104)));
		uint m, n;
		uint r = CommandVectorMaxSize((std.db*)b);
		n = k >> 1;
		if (k > r - n)
		{
			return r;
		}
		m = n + k;
		uint s;
		if (m >= _Newsize)
		{
			s = m;
		}
		else
		{
			s = _Newsize;
		}
		return s;
	}

	/// <summary>
	/// 41297762 times 104 is 4294967248, which fits in 32 bits.
	/// </summary>
	internal static unsafe uint CommandVectorMaxSize(std.db* b)
	{
		return 41297762u;
	}

	internal static unsafe void BuyCircleVector(std.df* b, uint _Newcapacity)
	{
		TCirclePara* k = AllocateCircles((std.dl*)b, _Newcapacity);
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = k;
		(*(int*)((nint)b + 8)) = (int)((int)_Newcapacity * 64 + (nint)k);
	}

	/// <summary>
	/// 67108863 times 64 is 4294967232, which is 2^32 minus 64.
	/// </summary>
	internal static unsafe uint CircleVectorMaxSize(std.df* b)
	{
		return 67108863u;
	}

	internal static unsafe void BuyMatVectorList(std.cn* b, uint _Newcapacity)
	{
		std.cj* k = AllocateMatVectors((std.cp*)b, _Newcapacity);
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = k;
		(*(int*)((nint)b + 8)) = (int)((int)_Newcapacity * 12 + (nint)k);
	}

	/// <summary>
	/// 357913941 times 12 is 4294967292, which fits in 32 bits.
	/// </summary>
	internal static unsafe uint MatVectorListMaxSize(std.cn* b)
	{
		return 357913941u;
	}

	/// <summary>
	/// Uses 24-byte records. Example: 240 bytes is 10 records, so 15 is returned unless more is
	/// requested.
	/// </summary>
	internal static unsafe uint StringVectorGrowth(std.at* b, uint _Newsize)
	{
		uint k = (uint)((((*(int*)((nint)b + 8) - (*(int*)b))) / 24));
		uint m, n;
		uint r = StringVectorMaxSize(b);
		n = k >> 1;
		if (k > r - n)
		{
			return r;
		}
		m = n + k;
		uint s;
		if (m >= _Newsize)
		{
			s = m;
		}
		else
		{
			s = _Newsize;
		}
		return s;
	}

	/// <summary>
	/// 178956970 times 24 is 4294967280, which fits in 32 bits.
	/// </summary>
	internal static unsafe uint StringVectorMaxSize(std.at* b)
	{
		return 178956970u;
	}

	/// <summary>
	/// aka fills the slot here instead of so. End still advances by 92.
	/// </summary>
	internal static unsafe void AppendTargetCommandMoved(std.dv* b, TCommandTargetDetectePara* k)
	{
		aka((*(int*)((nint)b + 4)), k);
		(*(int*)((nint)b + 4)) = (*(int*)((nint)b + 4)) + 92;
	}

	/// <summary>
	/// The body matches AppendCommand, including the sh copy of the block at offset 8.
	/// </summary>
	internal static unsafe void AppendCommandMoved(std.dw* b, TCommandDetectePara* k)
	{
		TCommandDetectePara* m = (*(int*)((nint)b + 4));
		(*(int*)m) = (*(int*)k);
		(*(int*)((nint)m + 4)) = (*(int*)((nint)k + 4));
		sh((TCommandTCPPara*)((nint)m + 8), (TCommandTCPPara*)((nint)k + 8));
		(*(int*)((nint)b + 4)) = (*(int*)((nint)b + 4)) + 104;
	}

	/// <summary>
	/// ajv builds a 24-byte record at end, and end then moves by 24. Room must already exist.
	/// </summary>
	internal static unsafe void AppendString(std.bk* b, std.ao* k)
	{
		ajv((*(int*)((nint)b + 4)), k);
		(*(int*)((nint)b + 4)) = (*(int*)((nint)b + 4)) + 24;
	}

	/// <summary>
	/// Once the limit check passes, the multiply by 92 cannot wrap. 45 or more records reach 4096
	/// bytes (44 * 92 = 4048) and take the aligned path.
	/// </summary>
	internal static unsafe TCommandTargetDetectePara* AllocateTargetCommands(std.dj* b, uint _Count)
	{
		if (_Count > 46684427u)
		{
			na();
		}
		uint k = _Count * 92u;
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (TCommandTargetDetectePara*)m;
	}

	/// <summary>
	/// 40 or more records take the aligned path, since 39 * 104 = 4056 is still below 4096.
	/// </summary>
	internal static unsafe TCommandDetectePara* AllocateCommands(std.dk* b, uint _Count)
	{
		if (_Count > 41297762u)
		{
			na();
		}
		uint k = _Count * 104u;
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (TCommandDetectePara*)m;
	}

	internal static unsafe void DestroyNestedMatVector(std.dg* b)
	{
		ws(b);
	}

	/// <summary>
	/// 342 or more 12-byte slots take the aligned path, since 341 * 12 = 4092.
	/// </summary>
	internal static unsafe std.cj* AllocateMatVectors(std.cp* b, uint _Count)
	{
		if (_Count > 357913941u)
		{
			na();
		}
		uint k = _Count * 12u;
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (std.cj*)m;
	}

	/// <summary>
	/// 171 or more 24-byte records take the aligned path, since 170 * 24 = 4080.
	/// </summary>
	internal static unsafe std.ao* AllocateStrings(std.ay* b, uint _Count)
	{
		if (_Count > 178956970u)
		{
			na();
		}
		uint k = _Count * 24u;
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (std.ao*)m;
	}

	/// <summary>
	/// 32 or more records take the aligned path, since 32 * 128 = 4096.
	/// </summary>
	internal static unsafe TTargetDetectRes* AllocateTargetDetectRes(std.dh* b, uint _Count)
	{
		if (_Count > 33554431u)
		{
			na();
		}
		uint k = _Count * 128u;
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (TTargetDetectRes*)m;
	}

	/// <summary>
	/// 18 or more records take the aligned path, since 17 * 240 = 4080.
	/// </summary>
	internal static unsafe TDetectRes* AllocateDetectRes(std.di* b, uint _Count)
	{
		if (_Count > 17895697u)
		{
			na();
		}
		uint k = _Count * 240u;
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (TDetectRes*)m;
	}

	/// <summary>
	/// 64 or more records take the aligned path, since 64 * 64 = 4096.
	/// </summary>
	internal static unsafe TCirclePara* AllocateCircles(std.dl* b, uint _Count)
	{
		if (_Count > 67108863u)
		{
			na();
		}
		uint k = _Count * 64u;
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (TCirclePara*)m;
	}

	/// <summary>
	/// Elements are 12-byte vector records, so the count is the span divided by 12. wv receives the
	/// count and the two source pointers.
	/// </summary>
	[SpecialName]
	internal static unsafe std.dg* CopyConstructNestedMatVector(std.dg* b, std.dg* _Right)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		std.dg* k = (std.dg*)((nint)_Right + 4);
		wv(b, (uint)((((*(int*)k - (*(int*)_Right))) / 12)), (std.cn**)_Right, (std.cn**)k);
		return b;
	}

	/// <summary>
	/// Uses the same pattern with ww for a list of 12-byte vectors. Example: a 36-byte span gives
	/// 3.
	/// </summary>
	[SpecialName]
	internal static unsafe std.cn* CopyConstructMatVectorList(std.cn* b, std.cn* _Right)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		std.cn* k = (std.cn*)((nint)_Right + 4);
		ww(b, (uint)((((*(int*)k - (*(int*)_Right))) / 12)), (std.cj**)_Right, (std.cj**)k);
		return b;
	}

	internal static unsafe void FreeNestedMatVectorBuffer(std.dy* b)
	{
		uint k = (uint)(*(int*)b);
		if (k != 0u)
		{
			ws(k);
		}
	}

	internal static unsafe void FreeMatVectorListBuffer(std.dz* b)
	{
		uint k = (uint)(*(int*)b);
		if (k != 0u)
		{
			tq(k);
		}
	}

	/// <summary>
	/// Copy-constructs a vector list into the slot at end and advances end by 12. Room must already
	/// exist.
	/// </summary>
	internal static unsafe void AppendMatVectorList(std.ea* b, std.cn* k)
	{
		CopyConstructMatVectorList((*(int*)((nint)b + 4)), k);
		(*(int*)((nint)b + 4)) = (*(int*)((nint)b + 4)) + 12;
	}

	/// <summary>
	/// tq runs once per 12-byte slot, and the range storage is kept.
	/// </summary>
	internal static unsafe void DestroyMatVectorListRange(std.ea* b)
	{
		std.cn* k;
		std.cn* m = (*(int*)((nint)b + 4));
		k = (*(int*)b);
		if (k != (void*)m)
		{
			do
			{
				tq((std.cn*)k);
				k = (std.cn*)((nint)k + 12);
			}
			while (k != (void*)m);
		}
	}

	internal static unsafe void BuyNestedMatVector(std.dg* b, uint _Newcapacity)
	{
		std.cn* k = AllocateNestedMatVectors((std.dx*)b, _Newcapacity);
		(*(int*)b) = k;
		(*(int*)((nint)b + 4)) = k;
		(*(int*)((nint)b + 8)) = (int)((int)_Newcapacity * 12 + (nint)k);
	}

	/// <summary>
	/// The bound matches MatVectorListMaxSize, since both element types are 12 bytes.
	/// </summary>
	internal static unsafe uint NestedMatVectorMaxSize(std.dg* b)
	{
		return 357913941u;
	}

	internal static unsafe std.cn* AllocateNestedMatVectors(std.dx* b, uint _Count)
	{
		if (_Count > 357913941u)
		{
			na();
		}
		uint k = _Count * 12u;
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (std.cn*)m;
	}

	internal static void InitializeIa()
	{
		ia = ih;
	}

	/// <summary>
	/// Only lighting and blob settings are written, and every other field of the native record
	/// keeps its previous value. The enum values are stored as their int values.
	/// </summary>
	internal static unsafe void TTargetDetectCSharpToTargetDetect(TTargetDetectCSharp aDetParamsCSharp, TTargetDetect* aDetParams)
	{
		(*(int*)((nint)aDetParams + 64)) = (aDetParamsCSharp.mLightPara.exploreTime);
		(*(int*)((nint)aDetParams + 68)) = (aDetParamsCSharp.mLightPara.gain);
		(*(int*)((nint)aDetParams + 72)) = (aDetParamsCSharp.mLightPara.gamma);
		(*(double*)((nint)aDetParams + 8)) = (aDetParamsCSharp.mFPara.blobDetectOptions.cellAngle);
		(*(double*)((nint)aDetParams + 16)) = (aDetParamsCSharp.mFPara.blobDetectOptions.cellWidth);
		(*(double*)((nint)aDetParams + 24)) = (aDetParamsCSharp.mFPara.blobDetectOptions.cellHeight);
		(*(double*)((nint)aDetParams + 32)) = (aDetParamsCSharp.mFPara.blobDetectOptions.areaThreshold);
		(*(int*)((nint)aDetParams + 40)) = (aDetParamsCSharp.mFPara.blobDetectOptions.binaryThreshold);
		(*(int*)((nint)aDetParams + 52)) = ((int)aDetParamsCSharp.mFPara.blobDetectOptions.featureColor);
		(*(int*)((nint)aDetParams + 56)) = ((int)aDetParamsCSharp.mFPara.blobGridType);
	}

	/// <summary>
	/// Releases the destination's own buffer before taking over the source's. Self-move is skipped
	/// so a string does not free the buffer it is about to take.
	/// </summary>
	internal static unsafe std.ao* MoveAssignString(std.ao* b, std.ao* _Right)
	{
		if (b != _Right)
		{
			nv(b);
			nw(b, _Right);
		}
		return b;
	}

	/// <summary>
	/// xk builds in place while room remains. Otherwise xl grows the buffer with the old end as
	/// insert position.
	/// </summary>
	internal static unsafe cv.cb* EmplaceMat(std.cj* b, cv.cb* k)
	{
		uint m = (uint)(*(int*)((nint)b + 4));
		if ((int)m != (*(int*)((nint)b + 8)))
		{
			return xk(b, k);
		}
		int n = (int)m;
		return xl(b, n, k);
	}

	/// <summary>
	/// The body is the same as UninitializedMoveMats: a byte copy, returning the destination end.
	/// </summary>
	internal static unsafe cv.cb* MoveMatRange(cv.cb* _First, cv.cb* _Last, cv.cb* _Dest, std.cq* _Al)
	{
		CopyMatRange(_First, _Last, _Dest);
		return (cv.cb*)(((((nint)_Last - (nint)_First) >> 3) * 8 + (nint)_Dest));
	}

	internal static void InitializeIr()
	{
		ir = ix;
	}

	/// <summary>
	/// The byte at offset 1304 records whether a model is actually held. The destructor runs only
	/// when it is set, so an empty slot is never destructed.
	/// </summary>
	internal static unsafe void DestroyOptionalModel(std.eb* b)
	{
		if (*(byte*)((nint)b + 1304) != 0)
		{
			ModelDestruct((TModel*)b);
		}
	}

	/// <summary>
	/// Makes the same flag test for the std.ec type, and also treats the record start as the
	/// TModel.
	/// </summary>
	internal static unsafe void DestroyOptionalModel(std.ec* b)
	{
		if (*(byte*)((nint)b + 1304) != 0)
		{
			ModelDestruct((TModel*)b);
		}
	}

	internal static unsafe std.ck* InitJsonPtrVector(std.ck* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	/// <summary>
	/// Compares a stored string with a null-terminated one. Lengths must match first, and then
	/// every byte must match.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(std.ao* b, sbyte* _Ptr)
	{
		sbyte* k = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				k = (sbyte*)((nint)k + 1);
			}
			while (*k != 0);
		}
		uint m;
		// Example: a stored text of length 3 compared with a 4-character source fails at the
		// length test in CompareChars without reading any characters.
		int n = (int)((nint)k - (nint)_Ptr);
		m = (uint)(*(int*)((nint)b + 16));
		return CompareChars(nu((std.aw*)b), m, _Ptr, (uint)n);
	}

	/// <summary>
	/// Different lengths are unequal at once, and two zero-length inputs are equal. The loop walks
	/// both buffers through one pointer plus a fixed offset and stops at the first differing byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CompareChars(sbyte* _Left, uint _Left_size, sbyte* _Right, uint _Right_size)
	{
		if (_Left_size != _Right_size)
		{
			return false;
		}
		if (_Left_size == 0u)
		{
			return true;
		}
		uint remaining = _Left_size;
		sbyte* rightChar = _Right;
		byte leftValue = *(byte*)_Left;
		byte rightValue = *(byte*)_Right;
		// Left below right at the first byte falls through to false. Inside the loop, left above
		// right also returns false, so only full byte-for-byte agreement returns true.
		if (leftValue >= rightValue)
		{
			// offset is the distance from the right buffer to the left, so offset + rightChar
			// addresses the matching left byte. With left at 0x2000 and right at 0x3000, offset is
			// -0x1000.
			int offset = (int)((nint)_Left - (nint)_Right);
			do
			{
				if (leftValue > rightValue)
				{
					return false;
				}
				if (remaining == 1u)
				{
					return true;
				}
				remaining = remaining - 1u;
				rightChar = (sbyte*)((nint)rightChar + 1);
				leftValue = *(byte*)(offset + (nint)rightChar);
				rightValue = *(byte*)rightChar;
			}
			while (leftValue >= rightValue);
		}
		return false;
	}

	internal static unsafe void delete(void* p0, void* p1, e.__clr_placement_new_t p2)
	{
	}

	internal static void InitializeJb()
	{
		jb = jh;
	}

	/// <summary>
	/// Each ReleaseJsonList, ReleaseNodeList and ReleaseEntryList overload casts its argument to
	/// one shared type and calls yz, za or zb, so all variants share one release path.
	/// </summary>
	internal static unsafe void ReleaseJsonList(std.el* b)
	{
		yz((std.eo*)b);
	}

	internal static unsafe void ReleaseNodeList(std.em* b)
	{
		za((std.ep*)b);
	}

	internal static unsafe void ReleaseEntryList(std.en* b)
	{
		zb((std.eq*)b);
	}

	internal static unsafe void ReleaseJsonList(std.eo* b)
	{
		yz(b);
	}

	internal static unsafe void ReleaseNodeList(std.ep* b)
	{
		za(b);
	}

	internal static unsafe void ReleaseEntryList(std.eq* b)
	{
		zb(b);
	}

	internal static unsafe void ReleaseJsonList(i.__l3.er* b)
	{
		yz((std.eo*)b);
	}

	internal static unsafe void ReleaseNodeList(g.__l3.et* b)
	{
		za((std.ep*)b);
	}

	internal static unsafe void DestroyCallback(f.__l3.ev* b)
	{
		re((std.cl*)b);
	}

	internal static unsafe void ReleaseEntryList(h.__l3.ex* b)
	{
		zb((std.eq*)b);
	}

	/// <summary>
	/// The byte at offset 4 records whether this guard holds the lock. Unlocking only when it is
	/// set avoids releasing a lock that was never taken.
	/// </summary>
	internal static unsafe void UnlockGuard(std.ez* b)
	{
		if (*(byte*)((nint)b + 4) != 0)
		{
			_Smtx_unlock_exclusive(*(int*)b);
		}
	}

	/// <summary>
	/// Makes the same room check as the other Emplace helpers for 4-byte pointer elements: aap
	/// builds in place, and aaq handles growth.
	/// </summary>
	internal static unsafe es** EmplaceNodePtr(std.fa* b, es** k)
	{
		uint m = (uint)(*(int*)((nint)b + 4));
		if ((int)m != (*(int*)((nint)b + 8)))
		{
			return aap(b, k);
		}
		int n = (int)m;
		return aaq(b, n, k);
	}

	internal static unsafe eu** EmplaceAlnodePtr(std.fb* b, eu** k)
	{
		uint m = (uint)(*(int*)((nint)b + 4));
		if ((int)m != (*(int*)((nint)b + 8)))
		{
			return aar(b, k);
		}
		int n = (int)m;
		return aas(b, n, k);
	}

	internal static unsafe ew** EmplaceNodePtrPtr(std.fc* b, ew** k)
	{
		uint m = (uint)(*(int*)((nint)b + 4));
		if ((int)m != (*(int*)((nint)b + 8)))
		{
			return aat(b, k);
		}
		int n = (int)m;
		return aau(b, n, k);
	}

	internal static unsafe ey** EmplaceListNodePtr(std.fd* b, ey** k)
	{
		uint m = (uint)(*(int*)((nint)b + 4));
		if ((int)m != (*(int*)((nint)b + 8)))
		{
			return aav(b, k);
		}
		int n = (int)m;
		return aaw(b, n, k);
	}

	/// <summary>
	/// These holders are 8 bytes with the payload at offset 4. The memory is freed only when
	/// _Dealloc is true, so an in-place destruction leaves storage to its owner.
	/// </summary>
	internal static unsafe void DeleteSmallObject(std.fh* b, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)b, 8u);
		}
	}

	/// <summary>
	/// The payload sits right after the 4-byte head, so the result is b + 4.
	/// </summary>
	internal static unsafe void* GetPayload(std.fh* b)
	{
		return (void*)((nint)b + 4);
	}

	internal static unsafe void DeleteSmallObject(std.fg* b, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)b, 8u);
		}
	}

	internal static unsafe void* GetPayload(std.fg* b)
	{
		return (void*)((nint)b + 4);
	}

	internal static unsafe void DeleteSmallObject(std.ff* b, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)b, 8u);
		}
	}

	internal static unsafe void* GetPayload(std.ff* b)
	{
		return (void*)((nint)b + 4);
	}

	internal static unsafe void DeleteSmallObject(std.fe* b, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)b, 8u);
		}
	}

	internal static unsafe void* GetPayload(std.fe* b)
	{
		return (void*)((nint)b + 4);
	}

	/// <summary>
	/// The four overloads differ only in pointer type. Each returns _Dest advanced by the span in
	/// whole 4-byte slots.
	/// </summary>
	internal static unsafe es** MoveNodePointers(es** _First, es** _Last, es** _Dest, std.fl* _Al)
	{
		CopyNodePointers(_First, _Last, _Dest);
		return (es**)((((nint)_Last - (nint)_First) >> 2) * 4 + (nint)_Dest);
	}

	internal static unsafe eu** MoveNodePointers(eu** _First, eu** _Last, eu** _Dest, std.fm* _Al)
	{
		CopyNodePointers(_First, _Last, _Dest);
		return (eu**)((((nint)_Last - (nint)_First) >> 2) * 4 + (nint)_Dest);
	}

	internal static unsafe ew** MoveNodePointers(ew** _First, ew** _Last, ew** _Dest, std.fn* _Al)
	{
		CopyNodePointers(_First, _Last, _Dest);
		return (ew**)((((nint)_Last - (nint)_First) >> 2) * 4 + (nint)_Dest);
	}

	internal static unsafe ey** MoveNodePointers(ey** _First, ey** _Last, ey** _Dest, std.fo* _Al)
	{
		CopyNodePointers(_First, _Last, _Dest);
		return (ey**)((((nint)_Last - (nint)_First) >> 2) * 4 + (nint)_Dest);
	}

	/// <summary>
	/// Same 1.5x growth policy as the other vectors, applied to 4-byte pointer elements.
	/// </summary>
	internal static unsafe uint NodePointerVectorGrowth(std.fa* b, uint _Newsize)
	{
		// Example: a 40-byte buffer is 10 slots; half of 10 is 5, so 15 is returned unless more is
		// requested.
		uint k = (uint)(((*(int*)((nint)b + 8) - (*(int*)b))) >> 2);
		uint m, n;
		uint r = NodePointerVectorMaxSize(b);
		n = k >> 1;
		if (k > r - n)
		{
			return r;
		}
		m = n + k;
		uint s;
		if (m >= _Newsize)
		{
			s = m;
		}
		else
		{
			s = _Newsize;
		}
		return s;
	}

	/// <summary>
	/// The bound matches IntVectorMaxSize, since both element types are 4 bytes.
	/// </summary>
	internal static unsafe uint NodePointerVectorMaxSize(std.fa* b)
	{
		return 1073741823u;
	}

	internal static unsafe uint NodePointerVectorGrowth(std.fb* b, uint _Newsize)
	{
		uint k = (uint)(((*(int*)((nint)b + 8) - (*(int*)b))) >> 2);
		uint m, n;
		uint r = NodePointerVectorMaxSize(b);
		n = k >> 1;
		if (k > r - n)
		{
			return r;
		}
		m = n + k;
		uint s;
		if (m >= _Newsize)
		{
			s = m;
		}
		else
		{
			s = _Newsize;
		}
		return s;
	}

	internal static unsafe uint NodePointerVectorMaxSize(std.fb* b)
	{
		return 1073741823u;
	}

	internal static unsafe uint NodePointerVectorGrowth(std.fc* b, uint _Newsize)
	{
		uint k = (uint)(((*(int*)((nint)b + 8) - (*(int*)b))) >> 2);
		uint m, n;
		uint r = NodePointerVectorMaxSize(b);
		n = k >> 1;
		if (k > r - n)
		{
			return r;
		}
		m = n + k;
		uint s;
		if (m >= _Newsize)
		{
			s = m;
		}
		else
		{
			s = _Newsize;
		}
		return s;
	}

	internal static unsafe uint NodePointerVectorMaxSize(std.fc* b)
	{
		return 1073741823u;
	}

	internal static unsafe uint NodePointerVectorGrowth(std.fd* b, uint _Newsize)
	{
		uint k = (uint)(((*(int*)((nint)b + 8) - (*(int*)b))) >> 2);
		uint m, n;
		uint r = NodePointerVectorMaxSize(b);
		n = k >> 1;
		if (k > r - n)
		{
			return r;
		}
		m = n + k;
		uint s;
		if (m >= _Newsize)
		{
			s = m;
		}
		else
		{
			s = _Newsize;
		}
		return s;
	}

	internal static unsafe uint NodePointerVectorMaxSize(std.fd* b)
	{
		return 1073741823u;
	}

	internal static unsafe es** CopyNodePointers(es** _First, es** _Last, es** _Dest)
	{
		uint b = (uint)((((int)((nint)_Last - (nint)_First))));
		memmove((void*)_Dest, (void*)_First, b);
		return (es**)((int)b + (nint)_Dest);
	}

	internal static unsafe eu** CopyNodePointers(eu** _First, eu** _Last, eu** _Dest)
	{
		uint b = (uint)((((int)((nint)_Last - (nint)_First))));
		memmove((void*)_Dest, (void*)_First, b);
		return (eu**)((int)b + (nint)_Dest);
	}

	internal static unsafe ew** CopyNodePointers(ew** _First, ew** _Last, ew** _Dest)
	{
		uint b = (uint)((((int)((nint)_Last - (nint)_First))));
		memmove((void*)_Dest, (void*)_First, b);
		return (ew**)((int)b + (nint)_Dest);
	}

	internal static unsafe ey** CopyNodePointers(ey** _First, ey** _Last, ey** _Dest)
	{
		uint b = (uint)((((int)((nint)_Last - (nint)_First))));
		memmove((void*)_Dest, (void*)_First, b);
		return (ey**)((int)b + (nint)_Dest);
	}

	/// <summary>
	/// 1024 or more pointers take the aligned path. The four overloads are the same apart from
	/// their types.
	/// </summary>
	internal static unsafe es** AllocateNodePointers(std.fl* b, uint _Count)
	{
		if (_Count > 1073741823u)
		{
			na();
		}
		uint k = (_Count << 2);
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (es**)m;
	}

	internal static unsafe eu** AllocateNodePointers(std.fm* b, uint _Count)
	{
		if (_Count > 1073741823u)
		{
			na();
		}
		uint k = (_Count << 2);
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (eu**)m;
	}

	internal static unsafe ew** AllocateNodePointers(std.fn* b, uint _Count)
	{
		if (_Count > 1073741823u)
		{
			na();
		}
		uint k = (_Count << 2);
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (ew**)m;
	}

	internal static unsafe ey** AllocateNodePointers(std.fo* b, uint _Count)
	{
		if (_Count > 1073741823u)
		{
			na();
		}
		uint k = (_Count << 2);
		void* m;
		if (k == 0u)
		{
			m = 0;
		}
		else
		{
			if (k >= 4096u)
			{
				m = AllocateAligned(k);
			}
			else
			{
				m = @new(k);
			}
		}
		return (ey**)m;
	}

	/// <summary>
	/// These array wrapper types need no teardown, so the bodies here are empty.
	/// </summary>
	internal static unsafe void DestroyInputArray(cv._InputArray* b)
	{
	}

	internal static unsafe void DestroyOutputArray(cv._OutputArray* b)
	{
	}

	internal static void InitializeLg()
	{
		lg = ll;
	}

	internal static unsafe void DestroyInputOutputArray(cv._InputOutputArray* b)
	{
	}

	/// <summary>
	/// Fills defaults and then initializes 9 camera configs of 32 bytes each, starting at offset
	/// 120. The loop counts down from 9 to 0, so the body runs exactly 9 times.
	/// </summary>
	internal static unsafe TUserConfigTCPPara* InitUserConfigTCPPara(TUserConfigTCPPara* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 12;
		*(int*)((nint)b + 8) = 0;
		*(sbyte*)((nint)b + 12) = 0;
		*(int*)((nint)b + 16) = 60;
		*(double*)((nint)b + 24) = 0.6;
		*(sbyte*)((nint)b + 32) = 0;
		*(sbyte*)((nint)b + 33) = 0;
		*(sbyte*)((nint)b + 34) = 0;
		*(sbyte*)((nint)b + 35) = 0;
		*(sbyte*)((nint)b + 36) = 0;
		*(sbyte*)((nint)b + 37) = 1;
		*(sbyte*)((nint)b + 38) = 0;
		*(sbyte*)((nint)b + 39) = 1;
		*(sbyte*)((nint)b + 40) = 1;
		*(sbyte*)((nint)b + 41) = 0;
		*(int*)((nint)b + 44) = 1;
		*(int*)((nint)b + 48) = 0;
		*(sbyte*)((nint)b + 52) = 0;
		*(sbyte*)((nint)b + 53) = 0;
		*(sbyte*)((nint)b + 69) = 1;
		*(sbyte*)((nint)b + 70) = 1;
		*(sbyte*)((nint)b + 71) = 1;
		*(int*)((nint)b + 72) = 1000;
		*(int*)((nint)b + 76) = 60;
		*(int*)((nint)b + 88) = 1;
		*(int*)((nint)b + 92) = 4;
		*(int*)((nint)b + 100) = 0;
		*(int*)((nint)b + 104) = 2;
		*(int*)((nint)b + 108) = 2;
		*(int*)((nint)b + 112) = 2;
		// Bytes 54 to 68, 80 to 87, 96 to 99 and 116 to 119 are not written by this initializer
		// and keep whatever the storage held.
		void* k;
		// m is decremented before the test, so the body runs for m from 9 down to 1. The configs
		// fill offsets 120 to 407.
		uint m = 9u;
		k = (void*)((nint)b + 120);
		do
		{
			m = m - 1u;
			InitCameraConfig((TCameraConfig*)k);
			k = (void*)((nint)k + 32);
		}
		while (m > 0u);
		return b;
	}

	/// <summary>
	/// Each camera config starts with every field zero.
	/// </summary>
	internal static unsafe TCameraConfig* InitCameraConfig(TCameraConfig* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		*(sbyte*)((nint)b + 12) = 0;
		*(int*)((nint)b + 16) = 0;
		*(double*)((nint)b + 24) = 0d;
		return b;
	}

	/// <summary>
	/// Acts only on the one exception code checked below. It records the exception and its context
	/// as current before calling terminate. For any other code it returns 0 so the search goes on.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
	internal static unsafe int TerminateFilter(_EXCEPTION_POINTERS* pExPtrs)
	{
		EHExceptionRecord* record = *(int*)pExPtrs;
		// The code is the first int of the exception record.
		if (*(int*)record != -529697949)
		{
			return 0;
		}
		*(int*)__current_exception() = record;
		// The context pointer is the second field of the exception pointers block, at offset 4.
		int context = *(int*)((nint)pExPtrs + 4);
		*(int*)__current_exception_context() = context;
		terminate();
		return 0;
	}

	/// <summary>
	/// Wraps both the original load failure and the exception raised while cleaning up after it, so
	/// neither is lost.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new c.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new c.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new c.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Passes handler to AddHandler on c.ModuleUninitializer._ModuleUninitializer.
	/// InitializeUninitializer registers OnDomainUnload through here.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		c.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Rebuilds the Guid from the native layout: a 4-byte field, two 2-byte fields, then 8 single
	/// bytes.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Guid ToGuid(_GUID* guid)
	{
		// The first field is read as an int and cast to uint, so a value with the top bit set
		// keeps its bits.
		Guid result = new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
		return result;
	}

	/// <summary>
	/// Native DllMain reasons 0 and 1 are reported as unsafe for managed code. Every other reason
	/// is allowed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint reason = __scrt_native_dllmain_reason;
		switch (reason)
		{
			case 0:
			case 1:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Ignores cookie and returns 0 every time. The only work done is a GC.KeepAlive on a freshly
	/// boxed int.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive((object)int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Returns true in two cases: acz() holds and lw is false, or ada() holds, md is false and the
	/// native startup state is 0. For example, with acz() true and lw already true, only the second
	/// test decides.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsNativeInitialization()
	{
		int result;
		if (acz() && !lw || ada() && !md && (int)__scrt_current_native_startup_state == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsStartupDone()
	{
		return lu;
	}

	/// <summary>
	/// After this, OnDomainUnload does nothing until domainInitialized is set again.
	/// </summary>
	internal static void ResetDomainInitialized()
	{
		domainInitialized = 0;
	}

	/// <summary>
	/// After this, the next OnDomainUnload with domainInitialized set can run the teardown again.
	/// </summary>
	internal static void ResetUninitializeStarted()
	{
		uninitializeStarted = 0;
	}

	internal static void ResetStartupFlag()
	{
		startupFlag = false;
	}

	internal static void ResetDomainProgress()
	{
		domainProgress = (c.Progress)0;
	}

	internal static void ResetProcessProgress()
	{
		processProgress = (c.Progress)0;
	}

	internal static void ResetVtableProgress()
	{
		vtableProgress = (c.Progress)0;
	}

	internal static void ResetNativeProgress()
	{
		nativeProgress = (c.Progress)0;
	}

	/// <summary>
	/// Writes this step's failure text into the handle before calling ade.
	/// InitializeLanguageSupport's catch blocks report whatever text the handle holds when a
	/// failure reaches them.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe void InitializeDefaultDomain(c.LanguageSupport* languageSupport)
	{
		SetHandleString((fy*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		ade();
	}

	/// <summary>
	/// Follows the same message-first pattern, then hooks OnDomainUnload through
	/// RegisterModuleUninitializer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void InitializeUninitializer(c.LanguageSupport* languageSupport)
	{
		SetHandleString((fy*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(OnDomainUnload));
	}

	/// <summary>
	/// OnDomainUnload and CleanupAfterFailure both call this after decrementing lx and before any
	/// adv call.
	/// </summary>
	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callbacks before clearing state. Native termination through _cexit happens
	/// only if ma shows native startup was done here, and the startup state is reset with it.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int DomainExitCallback(void* cookie)
	{
		_exit_callback();
		// lw and md are cleared on every call. ma and the native state are reset only together
		// with _cexit.
		lw = false;
		if (ma)
		{
			_cexit();
			__scrt_current_native_startup_state = (__scrt_native_startup_state)0;
			ma = false;
		}
		md = false;
		return 0;
	}

	/// <summary>
	/// The exchange ensures the teardown body runs at most once per domain, even if unload is
	/// raised again. Only the call that brings lx to zero runs adv.
	/// </summary>
	[PrePrepareMethod]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnDomainUnload(object sender, EventArgs e)
	{
		if (domainInitialized != 0 && Interlocked.Exchange(ref uninitializeStarted, 1) == 0)
		{
			// adv runs after RunAppExitCallback, never before it, and only for the decrement that
			// brought lx to 0.
			bool isLast = Interlocked.Decrement(ref lx) == 0;
			RunAppExitCallback();
			if (isLast)
			{
				adv();
			}
		}
	}

	/// <summary>
	/// Undoes one count and runs exit callbacks after a failed load. Any exception thrown here is
	/// wrapped together with the original cause.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void CleanupAfterFailure(c.LanguageSupport* languageSupport, Exception innerException)
	{
		try
		{
			bool isLast = Interlocked.Decrement(ref lx) == 0;
			RunAppExitCallback();
			if (isLast)
			{
				adv();
			}
		}
		catch (Exception nested)
		{
			// The typed catch keeps the nested exception. The untyped catch below handles throws
			// that are not Exception and passes null as the nested part.
			ThrowNestedModuleLoadException(innerException, nested);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates the GCHandle that later holds failure messages. This must run before
	/// SetHandleString or GetHandleString is used on the same record.
	/// </summary>
	[SecurityCritical]
	internal static unsafe c.LanguageSupport* ConstructLanguageSupport(c.LanguageSupport* languageSupport)
	{
		AllocHandle((fy*)languageSupport);
		return languageSupport;
	}

	/// <summary>
	/// Frees that handle and zeroes the stored value.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void DestroyLanguageSupport(c.LanguageSupport* languageSupport)
	{
		FreeHandle((fy*)languageSupport);
	}

	/// <summary>
	/// The increment sits in the finally of an empty try so it cannot be cut off half done. The
	/// incremented flag then tells the catch blocks whether CleanupAfterFailure must undo the
	/// count.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void InitializeLanguageSupport(c.LanguageSupport* languageSupport)
	{
		bool incremented = false;
		// PrepareConstrainedRegions before the try makes the runtime prepare the catch and finally
		// code in advance, so running it later needs no fresh JIT work.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleString((fy*)languageSupport, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref lx);
				incremented = true;
			}
			// ads receives languageSupport, whose handle string the catch blocks read back if the
			// load fails.
			ads(languageSupport);
		}
		catch (Exception ex)
		{
			if (incremented)
			{
				CleanupAfterFailure(languageSupport, ex);
			}
			// The stored message reflects the last step reached, because each stage overwrites the
			// handle string before it runs.
			ThrowModuleLoadException(GetHandleString((fy*)languageSupport), ex);
		}
		catch
		{
			if (incremented)
			{
				CleanupAfterFailure(languageSupport, null);
			}
			// A throw that is not an Exception is reported with the same stored text but no inner
			// exception.
			ThrowModuleLoadException(GetHandleString((fy*)languageSupport), (Exception)null);
		}
	}

	/// <summary>
	/// holder stores a GCHandle as a 32-bit value. AllocHandle must have been called first, and
	/// FreeHandle zeroes it so a stale handle is never reused.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe string GetHandleString(fy* holder)
	{
		// The stored int is widened to IntPtr and converted back to the GCHandle. Before any
		// SetHandleString, the target from AllocHandle is null, so null is returned.
		nint pointer = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)pointer;
		return (string)handle.Target;
	}

	/// <summary>
	/// Replaces the handle's target without allocating a new handle, so every stage of a load
	/// reuses one handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe fy* SetHandleString(fy* holder, string text)
	{
		nint pointer = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = (object)text;
		return holder;
	}

	/// <summary>
	/// After this the holder's value is 0, so AllocHandle must run again before the get or set
	/// helpers use this holder.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHandle(fy* holder)
	{
		nint pointer = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)holder = 0;
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and stores its value as an int in the first 4
	/// bytes of holder.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe fy* AllocHandle(fy* holder)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc((object)null);
		*(int*)holder = (int)pointer;
		return holder;
	}

	/// <summary>
	/// Returns the GCHandle boxed as ValueType, or null while lockHandle is null.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ValueType GetLockHandle()
	{
		if (lockHandle != null)
		{
			nint pointer = new IntPtr(lockHandle);
			return (ValueType)GCHandle.FromIntPtr(pointer);
		}
		return null;
	}

	/// <summary>
	/// lockHandle is cleared before aeh receives the new object.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void SetLockObject(object value)
	{
		lockHandle = null;
		aeh(value);
	}

	/// <summary>
	/// Whether a lock exists is decided only by aei() returning non-null.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockCreated()
	{
		int result;
		if (aei() == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// The lock object is created on first use, and the count restarts at 0 when it is made.
	/// ReleaseLockRef disposes of it when the count returns to 0.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AddLockRef()
	{
		if (!IsLockCreated())
		{
			SetLockObject(new object());
			lockCount = 0;
		}
		lockCount = lockCount + 1;
	}

	/// <summary>
	/// Must be paired with AddLockRef. aej runs when the count returns to exactly 0.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseLockRef()
	{
		lockCount = lockCount - 1;
		if (lockCount == 0)
		{
			aej();
		}
	}

	/// <summary>
	/// Calls Monitor.Enter on whatever aei() returns. TryEnterLock checks that a lock exists before
	/// it calls this.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(aei());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(aei());
	}

	/// <summary>
	/// Returns false without blocking when no lock object exists. _atexit_helper then reports -1.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool entered = false;
		if (IsLockCreated())
		{
			EnterLock();
			entered = true;
		}
		return entered;
	}

	/// <summary>
	/// Mirrors TryEnterLock. _atexit_helper calls it from a finally, so the monitor is released
	/// even when the body throws.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool exited = false;
		if (IsLockCreated())
		{
			ExitLock();
			exited = true;
		}
		return exited;
	}

	/// <summary>
	/// Always adds a reference, then reports whether a lock object exists. Both _initatexit methods
	/// allocate their list only when it does.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AcquireLockRef()
	{
		AddLockRef();
		return IsLockCreated();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseLock()
	{
		ReleaseLockRef();
	}

	/// <summary>
	/// Appends a function to an exit list whose begin and end pointers are stored encoded. A null
	/// function, or no lock, gives -1. Returns 0 only if the entry was stored.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		delegate*<void> registered = null;
		if (func == null)
		{
			return -1;
		}
		if (TryEnterLock())
		{
			try
			{
				try
				{
					// Both ends are stored encoded, so they are decoded together while the lock is
					// held.
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					// used is in bytes, with one 4-byte slot per registered function.
					int used = (int)((nint)end - (nint)begin);
					// The list is full when used slots reach the size. Growth adds min(size, 512)
					// slots. For example, 32 slots grow by 128 bytes to 64 slots.
					if ((*__pexit_list_size - 1u) < ((uint)used >> 2))
					{
						try
						{
							// Second example: 600 slots are 2400 bytes, the increment is capped at
							// 2048, the block becomes 4448 bytes and the size becomes 1112.
							uint bytes = *__pexit_list_size * 4u;
							uint increment = bytes >= 2048u ? 2048u : bytes;
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr((int)(bytes + increment)));
							// end is rebuilt from the saved byte offset, since ReAllocHGlobal may
							// return a different address.
							end = (delegate*<void>*)((nint)grown.ToPointer() + used);
							begin = (delegate*<void>*)grown.ToPointer();
							uint size = *__pexit_list_size;
							uint extra = 512u >= size ? size : 512u;
							*__pexit_list_size = size + extra;
						}
						catch (OutOfMemoryException)
						{
							// If the larger reallocation runs out of memory, a much smaller growth
							// is tried instead.
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr((int)(*__pexit_list_size * 4u) + 8));
							// Here end is rebased by its distance from the old begin, which gives
							// the same result as the offset form above. The block grows by 8 bytes
							// and the size by 2 slots.
							end = (delegate*<void>*)((nint)grown.ToPointer() - (nint)begin + (nint)end);
							begin = (delegate*<void>*)grown.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 2u;
						}
					}
					*end = func;
					end = (delegate*<void>*)((nint)end + 4);
					// registered is set only after the store. An OutOfMemoryException from the
					// fallback reallocation therefore leaves it null, and the method returns -1.
					registered = func;
					*__ponexitbegin_e = (delegate*<void>*)EncodePointer((void*)begin);
					*__ponexitend_e = (delegate*<void>*)EncodePointer((void*)end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				// The lock is released before the result is decided, on both the success and the
				// failure path.
				TryExitLock();
			}
			if (registered != null)
			{
				return 0;
			}
		}
		return -1;
	}

	/// <summary>
	/// The initial block is 128 bytes, which is 32 four-byte slots, matching the size value set
	/// below.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (AcquireLockRef())
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			// mn receives the encoded block pointer and mr the same encoded value, so begin equals
			// end and the list starts empty.
			mn = (delegate*<void>*)EncodePointer(block.ToPointer());
			mr = mn;
			mo = 32u;
			result = 1;
		}
		// Returns 0 when no lock object exists, and in that case no block is allocated.
		return result;
	}

	/// <summary>
	/// Sets up the per-domain fields the same way as _initatexit_m. It returns 1 whether or not a
	/// lock existed.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		if (AcquireLockRef())
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// typeof(c.ThisModule).Module gives the module that contains that type, and
	/// ResolveFunctionPointer resolves tokens against it.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(c.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The value is treated as a metadata token in this module and resolved to a callable entry
	/// point.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		IntPtr pointer;
		RuntimeMethodHandle method;
		ModuleHandle module = GetThisModuleHandle();
		// The pointer value is cast to int, so only its low 32 bits serve as the token.
		method = module.ResolveMethodHandle((int)methodToken);
		// GetFunctionPointer gives the entry address of the resolved method, which is returned as
		// an unmanaged function pointer.
		pointer = method.GetFunctionPointer();
		return (delegate*<void*>)pointer.ToPointer();
	}
}

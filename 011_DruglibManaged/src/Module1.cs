/*
 * Provides the fixed-layout memory helpers and module lifecycle code behind a mixed managed and
 * native library. Most helpers work on raw 32-bit layouts. A dynamic array is three ints at
 * offsets 0, 4 and 8: begin, end and capacity end. Elements are 12, 28, 224 or 424 bytes wide, and
 * pointers are stored as 4-byte ints. Appends construct in place while end differs from capacity
 * end, and otherwise hand off to a reallocating routine. Capacity grows by half, capped by a
 * per-type maximum, and memory comes from @new for small requests and from allocateAligned for
 * large ones. The lifecycle part counts loads in aya, holds load-failure messages in GCHandles,
 * guards exit-callback lists with a reference-counted Monitor lock, and undoes initialization on
 * domain unload.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using b;
using f;
using std;

internal partial class Module1
{
	/// <summary>
	/// The Progress and flag statics below are pinned at fixed addresses by FixedAddressValueType.
	/// Each resetX method near the end returns one of them to its default value.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress startupProgress;

	/// <summary>
	/// onDomainUnload sets this to 1 with Interlocked.Exchange, so only the first caller runs the
	/// unload steps until resetUninitializeStarted clears it again.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitializeStarted;

	[FixedAddressValueType]
	internal static Progress processInitProgress;

	/// <summary>
	/// While this is 0, onDomainUnload skips all cleanup.
	/// </summary>
	[FixedAddressValueType]
	internal static int moduleInitialized;

	[FixedAddressValueType]
	internal static Progress appDomainInitProgress;

	[FixedAddressValueType]
	internal static bool nativeInitialized;

	[FixedAddressValueType]
	internal static Progress managedInitProgress;

	/// <summary>
	/// Encoded pointer one slot past the last registered callback in the app-domain exit list. It
	/// is stored through EncodePointer and must be passed through DecodePointer before it is used
	/// as an address.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value of the lock object. getLockObject returns null while this is null, and
	/// setLockObject clears it before calling bni.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* lockHandle;

	/// <summary>
	/// Counts addLockReference calls not yet matched by releaseLockReference. When it drops to 0,
	/// releaseLockReference calls bnk.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockRefCount;

	/// <summary>
	/// Capacity of the app-domain exit list, counted in 4-byte callback slots. It starts at 32,
	/// which matches the 128 bytes that _initatexit_app_domain allocates.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// _atexit_helper uses this to turn the stored begin and end pointers of an exit list back into
	/// usable addresses. EncodePointer below does the reverse before the pointers are stored again.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Every allocateX helper here uses this for requests under 4096 bytes, and allocateAligned
	/// uses it for its padded block.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* @new(uint size);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void deleteBlock(void* pointer, uint size);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* data);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* source, __std_exception_data* destination);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

	/// <summary>
	/// eraseTreeNodes and freeNode call this with the 28-byte node size.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* pointer, uint size);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _invoke_watson(char* expression, char* function, char* file, uint line, uint reserved);

	/// <summary>
	/// copyElementBytes, copyElementCountBytes and copyPointerBytes go through memmove, so their
	/// source and destination ranges may overlap.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* _Dst, void* _Src, uint _Size);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void Sleep(uint milliseconds);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern uint GetCurrentThreadId();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void reportError(sbyte* message);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ai* copyWideString(ai* destination, ai* source);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool matchesLocale(TextLocale* locale, ah* text);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ai* convertToWideString(ai* destination, ah* source, uint codePage);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ai* getTranslation(ai* result, sbyte* key);

	/// <summary>
	/// These ThisCall imports take the stream or buffer object as their first argument, standing in
	/// for the instance pointer.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int setStreamFlags(ios_base* stream, int flags, int mask);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern long setStreamPrecision(ios_base* stream, long precision);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void destroyOutputStream(du* stream);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern dv* writeDouble(dv* stream, double value);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void destroyStreamBuffer(dw* buffer);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void destroyIosBase(dx* ios);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern du* constructOutputStream(du* stream, dw* buffer, int isStandard);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* getReadBegin(dw* buffer);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void setReadArea(dw* buffer, sbyte* begin, sbyte* current, sbyte* end);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* getReadCurrent(dw* buffer);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* getReadEnd(dw* buffer);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* getWriteBegin(dw* buffer);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* getWriteCurrent(dw* buffer);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern dx* constructIosBase(dx* ios);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void setWriteArea(dw* buffer, sbyte* begin, sbyte* end);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern dw* constructStreamBuffer(dw* buffer);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* getWriteEnd(dw* buffer);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ai* formatWideString(ai* destination, int value, sbyte* format);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern char* getWideStringData(ai* text);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint strlen(sbyte* text);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memcpy(void* _Dst, void* _Src, uint _Size);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void abort();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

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

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** __current_exception_context();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** __current_exception();

	/// <summary>
	/// Lays out a 12-byte element: prefix at offset 0, unit type at 4, exponent at 8. elementLess,
	/// elementsEqual and isCompatibleUnitType read the fields at these offsets.
	/// </summary>
	internal unsafe static UnitElement* constructUnitElement(UnitElement* e, UnitType unitType_, UnitPrefix prefix_, int eksponent_)
	{
		*(int*)e = (int)prefix_;
		*(int*)((byte*)e + 4) = (int)unitType_;
		*(int*)((byte*)e + 8) = eksponent_;
		return e;
	}

	/// <summary>
	/// The unit's storage is just the element array at offset 0, so copying it means copying that
	/// array.
	/// </summary>
	[SpecialName]
	internal unsafe static Unit* copyUnit(Unit* e, Unit* u)
	{
		copyElementVector((am*)e, (am*)u);
		return e;
	}

	internal unsafe static void destroyUnit(Unit* e)
	{
		baf((am*)e);
	}

	internal unsafe static ak* appendEntry(ak* e, al* v)
	{
		pushBackEntry(e, v);
		return e;
	}

	/// <summary>
	/// Reads a base pointer from the first int of the map and adds a fixed offset for the unit
	/// type, in 12-byte steps. For example, CONCENTRATION gives base+72 and any unlisted type gives
	/// the base itself.
	/// </summary>
	internal unsafe static ak* getUnitList(Conf.UnitMap* e, DrugAdminInfo.UnitType unitType)
	{
		return (ak*)(unitType switch
		{
			DrugAdminInfo.UnitType.RATE => *(int*)e + 12, 
			DrugAdminInfo.UnitType.PACK => *(int*)e + 36, 
			DrugAdminInfo.UnitType.DROP => *(int*)e + 48, 
			DrugAdminInfo.UnitType.CONCENTRATION => *(int*)e + 72, 
			DrugAdminInfo.UnitType.PER_SQUARE_METER => *(int*)e + 192, 
			DrugAdminInfo.UnitType.PURITY_GROUPED => *(int*)e + 168, 
			DrugAdminInfo.UnitType.INSULIN => *(int*)e + 180, 
			DrugAdminInfo.UnitType.ENERGY_INTAKE => *(int*)e + 132, 
			DrugAdminInfo.UnitType.CENTRATION => *(int*)e + 156, 
			_ => *(int*)e, 
		});
	}

	/// <summary>
	/// Uses the same scheme as getUnitList with a second offset table. PACK and unlisted types map
	/// to the base, RATE and PER_SQUARE_METER both map to base+24, and CENTRATION gives base+156 in
	/// both tables.
	/// </summary>
	internal unsafe static ak* getAlternateUnitList(Conf.UnitMap* e, DrugAdminInfo.UnitType unitType)
	{
		return (ak*)(unitType switch
		{
			DrugAdminInfo.UnitType.RATE => *(int*)e + 24, 
			DrugAdminInfo.UnitType.PACK => *(int*)e, 
			DrugAdminInfo.UnitType.DROP => *(int*)e + 60, 
			DrugAdminInfo.UnitType.CONCENTRATION => *(int*)e + 84, 
			DrugAdminInfo.UnitType.PER_SQUARE_METER => *(int*)e + 24, 
			DrugAdminInfo.UnitType.PURITY_GROUPED => *(int*)e + 108, 
			DrugAdminInfo.UnitType.INSULIN => *(int*)e + 120, 
			DrugAdminInfo.UnitType.ENERGY_INTAKE => *(int*)e + 144, 
			DrugAdminInfo.UnitType.CENTRATION => *(int*)e + 156, 
			_ => *(int*)e, 
		});
	}

	/// <summary>
	/// Indexes a 12-byte stride from the begin pointer stored at e. For example, position 3 gives
	/// begin+36. No range check is made, so _Pos must be below the element count.
	/// </summary>
	internal unsafe static ak* entryListAt(an* e, uint _Pos)
	{
		return (ak*)((int)(_Pos * 12u) + *(int*)e);
	}

	internal unsafe static void destroyEntryList(an* e)
	{
		bad(e);
	}

	/// <summary>
	/// Uses the same 12-byte stride as entryListAt. Position 0 is begin itself.
	/// </summary>
	internal unsafe static Unit* unitAt(ap* e, uint _Pos)
	{
		return (Unit*)((int)(_Pos * 12u) + *(int*)e);
	}

	internal unsafe static void destroyUnitVector(ap* e)
	{
		bae(e);
	}

	/// <summary>
	/// Zeroes begin, end and capacity first so the destination starts empty. It then hands azy the
	/// source count, computed as (end-begin)/12, along with the source range. For example, 36 used
	/// bytes means 3 units.
	/// </summary>
	[SpecialName]
	internal unsafe static ap* copyUnitVector(ap* e, ap* _Right)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)((byte*)e + 8) = 0;
		ap* last = (ap*)((byte*)_Right + 4);
		azy(e, (uint)((*(int*)last - *(int*)_Right) / 12), (Unit**)_Right, (Unit**)last);
		return e;
	}

	internal unsafe static void destroyElementVector(am* e)
	{
		baf(e);
	}

	/// <summary>
	/// Builds the copy the same way as copyUnitVector, but for 12-byte elements, and passes the
	/// range to bab.
	/// </summary>
	[SpecialName]
	internal unsafe static am* copyElementVector(am* e, am* _Right)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)((byte*)e + 8) = 0;
		am* last = (am*)((byte*)_Right + 4);
		bab(e, (uint)((*(int*)last - *(int*)_Right) / 12), (UnitElement**)_Right, (UnitElement**)last);
		return e;
	}

	/// <summary>
	/// Gives an empty array with no storage: begin, end and capacity end are all null.
	/// </summary>
	internal unsafe static am* initElementVector(am* e)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)((byte*)e + 8) = 0;
		return e;
	}

	internal unsafe static void destroyProxyA(ar* e)
	{
	}

	internal unsafe static void destroyProxyB(at* e)
	{
	}

	/// <summary>
	/// Takes the end pointer from offset 4. If it differs from capacity end at offset 8, there is
	/// room and the unit is built in place; otherwise bao gets the end position to regrow the
	/// array.
	/// </summary>
	internal unsafe static Unit* pushBackUnit(ap* e, Unit* t)
	{
		uint num = (uint)(*(int*)((byte*)e + 4));
		if ((int)num != *(int*)((byte*)e + 8))
		{
			return constructUnitAtEnd(e, t);
		}
		return bao(e, num, t);
	}

	internal unsafe static Unit* emplaceBackUnit(ap* e, Unit* t)
	{
		uint num = (uint)(*(int*)((byte*)e + 4));
		if ((int)num != *(int*)((byte*)e + 8))
		{
			return constructUnitCopyAtEnd(e, t);
		}
		return baq(e, num, t);
	}

	/// <summary>
	/// Follows the same room test as pushBackUnit. The in-place path is bas, and the full path
	/// passes the end pointer to bat.
	/// </summary>
	internal unsafe static al* pushBackEntry(ak* e, al* t)
	{
		uint num = (uint)(*(int*)((byte*)e + 4));
		if ((int)num != *(int*)((byte*)e + 8))
		{
			return bas(e, t);
		}
		return bat(e, num, t);
	}

	/// <summary>
	/// Follows the same room test again, using bau when there is room and bav when the array is
	/// full.
	/// </summary>
	internal unsafe static UnitElement* pushBackElement(am* e, UnitElement* t)
	{
		uint num = (uint)(*(int*)((byte*)e + 4));
		if ((int)num != *(int*)((byte*)e + 8))
		{
			return bau(e, t);
		}
		return bav(e, num, t);
	}

	internal unsafe static void destroyWideStorage(au._Bxty* e)
	{
	}

	internal unsafe static void destroyNarrowStorage(av._Bxty* e)
	{
	}

	/// <summary>
	/// Walks both 12-byte element ranges in step and compares the type, exponent and prefix fields.
	/// The first mismatch returns false, and an empty first range returns true. The second range
	/// must hold at least as many elements as the first.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool elementsEqual(UnitElement* _First1, UnitElement* _Last1, UnitElement* _First2, af _Pred)
	{
		UnitElement* ptr = _First1;
		if (_First1 != _Last1)
		{
			// Starts 'other' at offset 8 of the second range, so other-4 and other-8 reach its
			// type and prefix fields. offset+other reaches the first range's field at offset 8
			// through the same cursor.
			UnitElement* other = (UnitElement*)((byte*)_First2 + 8);
			int offset = (int)((byte*)_First1 - (byte*)_First2);
			do
			{
				if (*(int*)((byte*)ptr + 4) != *(int*)((byte*)other - 4) || *(int*)(offset + (byte*)other) != *(int*)other || *(int*)ptr != *(int*)((byte*)other - 8))
				{
					return false;
				}
				ptr = (UnitElement*)((byte*)ptr + 12);
				other = (UnitElement*)((byte*)other + 12);
			}
			while (ptr != _Last1);
		}
		return true;
	}

	/// <summary>
	/// Copy-constructs the new unit in the free slot at end, then advances end by 12 and returns
	/// the old end, which is the address of the new unit.
	/// </summary>
	internal unsafe static Unit* constructUnitAtEnd(ap* e, Unit* t)
	{
		int num;
		Unit* ptr = (Unit*)(*(int*)((byte*)e + 4));
		copyElementVector((am*)ptr, (am*)t);
		// End is re-read after the copy, so the element array is fully built before the slot
		// counts as part of the array.
		num = *(int*)((byte*)e + 4);
		int result = num;
		*(int*)((byte*)e + 4) = num + 12;
		return (Unit*)result;
	}

	internal unsafe static Unit* constructUnitCopyAtEnd(ap* e, Unit* t)
	{
		int num;
		Unit* ptr = (Unit*)(*(int*)((byte*)e + 4));
		copyElementVector((am*)ptr, (am*)t);
		num = *(int*)((byte*)e + 4);
		int result = num;
		*(int*)((byte*)e + 4) = num + 12;
		return (Unit*)result;
	}

	/// <summary>
	/// The returned pointer is Dest plus the range length rounded down to whole 12-byte elements.
	/// For example, 60 bytes (5 elements) gives Dest+60.
	/// </summary>
	internal unsafe static UnitElement* moveElements(UnitElement* _First, UnitElement* _Last, UnitElement* _Dest, az* _Al)
	{
		copyElementBytes(_First, _Last, _Dest);
		return (UnitElement*)(((byte*)_Last - (byte*)_First) / 12 * 12 + (byte*)_Dest);
	}

	/// <summary>
	/// The holder stores an array pointer in its first int, and bae is called only when that
	/// pointer is non-zero.
	/// </summary>
	internal unsafe static void destroyUnitVectorHolder(ba* e)
	{
		uint num = (uint)(*(int*)e);
		if (num != 0)
		{
			bae((ap*)num);
		}
	}

	internal unsafe static void destroyEntryListHolder(bb* e)
	{
		uint num = (uint)(*(int*)e);
		if (num != 0)
		{
			bad((an*)num);
		}
	}

	internal unsafe static void destroyElementVectorHolder(bc* e)
	{
		uint num = (uint)(*(int*)e);
		if (num != 0)
		{
			baf((am*)num);
		}
	}

	/// <summary>
	/// These max-size values are plain constants, independent of e.
	/// </summary>
	internal unsafe static uint wideStringMaxSize(ai* e)
	{
		return 2147483646u;
	}

	internal unsafe static uint narrowStringMaxSize(ah* e)
	{
		return 2147483647u;
	}

	/// <summary>
	/// Zeroes a three-int empty array in the slot at the current end pointer (offset 4), then
	/// advances that pointer by 12.
	/// </summary>
	internal unsafe static void appendEmptyEntry(bd* e)
	{
		ak* ptr = (ak*)(*(int*)((byte*)e + 4));
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
		*(int*)((byte*)e + 4) = *(int*)((byte*)e + 4) + 12;
	}

	/// <summary>
	/// Copies the unit into the slot at offset 4 and then moves that pointer past it, so the copy
	/// comes before the advance.
	/// </summary>
	internal unsafe static void appendUnitCopy(be* e, Unit* t)
	{
		Unit* ptr = (Unit*)(*(int*)((byte*)e + 4));
		copyElementVector((am*)ptr, (am*)t);
		*(int*)((byte*)e + 4) = *(int*)((byte*)e + 4) + 12;
	}

	internal unsafe static UnitElement* copyElementRange(UnitElement* _First, UnitElement* _Last, UnitElement* _Dest, az* _Al)
	{
		copyElementBytes(_First, _Last, _Dest);
		return (UnitElement*)(((byte*)_Last - (byte*)_First) / 12 * 12 + (byte*)_Dest);
	}

	/// <summary>
	/// Copies the raw bytes between _First and _Last and returns the address just past the copied
	/// bytes in _Dest.
	/// </summary>
	internal unsafe static UnitElement* copyElementBytes(UnitElement* _First, UnitElement* _Last, UnitElement* _Dest)
	{
		uint num = (uint)(int)((byte*)_Last - (byte*)_First);
		memmove(_Dest, _First, num);
		return (UnitElement*)((byte*)_Dest + (int)num);
	}

	/// <summary>
	/// Runs baf on each 12-byte unit from the pointer at offset 0 up to the pointer at offset 4.
	/// Nothing happens when the two are equal.
	/// </summary>
	internal unsafe static void destroyUnitRange(be* e)
	{
		Unit* ptr = (Unit*)(*(int*)((byte*)e + 4));
		Unit* current = (Unit*)(*(int*)e);
		if (current != ptr)
		{
			do
			{
				baf((am*)current);
				current = (Unit*)((byte*)current + 12);
			}
			while (current != ptr);
		}
	}

	/// <summary>
	/// Follows the same walk as destroyUnitRange, calling bcr on each 12-byte slot.
	/// </summary>
	internal unsafe static void destroyEntryRange(bd* e)
	{
		ak* ptr = (ak*)(*(int*)((byte*)e + 4));
		ak* current = (ak*)(*(int*)e);
		if (current != ptr)
		{
			do
			{
				bcr(current);
				current = (ak*)((byte*)current + 12);
			}
			while (current != ptr);
		}
	}

	/// <summary>
	/// Installs fresh storage as an empty array: begin and end both point at the block, and
	/// capacity end is block + capacity*12. The byte count is worked out in 64-bit arithmetic.
	/// </summary>
	internal unsafe static void allocateEntryList(an* e, uint _Newcapacity)
	{
		ak* ptr = allocateEntryLists((ao*)e, _Newcapacity);
		*(int*)e = (int)ptr;
		*(int*)((byte*)e + 4) = (int)ptr;
		*(int*)((byte*)e + 8) = (int)((long)_Newcapacity * 12L + (byte*)ptr);
	}

	/// <summary>
	/// 357913941 * 12 = 4294967292, the largest multiple of 12 that fits in a 32-bit byte count.
	/// </summary>
	internal unsafe static uint entryListMaxSize(an* e)
	{
		return 357913941u;
	}

	internal unsafe static void allocateUnitVector(ap* e, uint _Newcapacity)
	{
		Unit* ptr = allocateUnits((ay*)e, _Newcapacity);
		*(int*)e = (int)ptr;
		*(int*)((byte*)e + 4) = (int)ptr;
		*(int*)((byte*)e + 8) = (int)((long)_Newcapacity * 12L + (byte*)ptr);
	}

	/// <summary>
	/// Grows by half the current capacity unless that would pass the maximum. For example, capacity
	/// 10 gives 15, but a request for 20 returns 20. When capacity exceeds max minus half, it
	/// returns the max.
	/// </summary>
	internal unsafe static uint growUnitVectorCapacity(ap* e, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)e + 8) - *(int*)e) / 12);
		uint key = unitVectorMaxSize(e);
		uint half = num >> 1;
		// Comparing against key - half avoids computing num + half, which could overflow.
		if (num > key - half)
		{
			return key;
		}
		uint grown = half + num;
		if (grown >= _Newsize)
		{
			return grown;
		}
		return _Newsize;
	}

	internal unsafe static uint unitVectorMaxSize(ap* e)
	{
		return 357913941u;
	}

	/// <summary>
	/// Uses the same growth rule as growUnitVectorCapacity, but capacity is counted in 28-byte
	/// elements. For example, 280 bytes of capacity means 10 elements, so the result is 15 unless a
	/// larger size was requested.
	/// </summary>
	internal unsafe static uint growEntryCapacity(ak* e, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)e + 8) - *(int*)e) / 28);
		uint key = entryMaxSize(e);
		uint half = num >> 1;
		if (num > key - half)
		{
			return key;
		}
		uint grown = half + num;
		if (grown >= _Newsize)
		{
			return grown;
		}
		return _Newsize;
	}

	/// <summary>
	/// 153391689 * 28 = 4294967292, which keeps the byte count within 32 bits.
	/// </summary>
	internal unsafe static uint entryMaxSize(ak* e)
	{
		return 153391689u;
	}

	internal unsafe static void allocateElementVector(am* e, uint _Newcapacity)
	{
		UnitElement* ptr = allocateElements((az*)e, _Newcapacity);
		*(int*)e = (int)ptr;
		*(int*)((byte*)e + 4) = (int)ptr;
		*(int*)((byte*)e + 8) = (int)((long)_Newcapacity * 12L + (byte*)ptr);
	}

	internal unsafe static uint growElementCapacity(am* e, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)e + 8) - *(int*)e) / 12);
		uint key = elementVectorMaxSize(e);
		uint half = num >> 1;
		if (num > key - half)
		{
			return key;
		}
		uint grown = half + num;
		if (grown >= _Newsize)
		{
			return grown;
		}
		return _Newsize;
	}

	internal unsafe static uint elementVectorMaxSize(am* e)
	{
		return 357913941u;
	}

	internal unsafe static void emplaceUnitCopy(be* e, Unit* t)
	{
		Unit* ptr = (Unit*)(*(int*)((byte*)e + 4));
		copyElementVector((am*)ptr, (am*)t);
		*(int*)((byte*)e + 4) = *(int*)((byte*)e + 4) + 12;
	}

	internal unsafe static Unit* allocateUnits(ay* e, uint _Count)
	{
		if (_Count > 357913941)
		{
			bda();
		}
		uint num = _Count * 12;
		void* ptr;
		if (num == 0)
		{
			ptr = null;
		}
		else if (num < 4096)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = allocateAligned(num);
		}
		return (Unit*)ptr;
	}

	internal unsafe static void destroyEntry(ak* e)
	{
		bcr(e);
	}

	/// <summary>
	/// Uses the same allocation policy as allocateUnits for 28-byte elements, with a matching count
	/// limit.
	/// </summary>
	internal unsafe static al* allocateEntries(bf* e, uint _Count)
	{
		if (_Count > 153391689)
		{
			bda();
		}
		uint num = _Count * 28;
		void* ptr;
		if (num == 0)
		{
			ptr = null;
		}
		else if (num < 4096)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = allocateAligned(num);
		}
		return (al*)ptr;
	}

	internal unsafe static UnitElement* allocateElements(az* e, uint _Count)
	{
		if (_Count > 357913941)
		{
			bda();
		}
		uint num = _Count * 12;
		void* ptr;
		if (num == 0)
		{
			ptr = null;
		}
		else if (num < 4096)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = allocateAligned(num);
		}
		return (UnitElement*)ptr;
	}

	/// <summary>
	/// Doubles the count to get bytes for 2-byte characters. For example, 3000 characters need 6000
	/// bytes, so the aligned path is taken.
	/// </summary>
	internal unsafe static char* allocateWideChars(ax* e, uint _Count)
	{
		if (_Count > 2147483647u)
		{
			bda();
		}
		uint num = _Count << 1;
		void* ptr;
		if (num == 0)
		{
			ptr = null;
		}
		else if (num < 4096)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = allocateAligned(num);
		}
		return (char*)ptr;
	}

	/// <summary>
	/// Uses a byte count directly, so there is no count limit and no multiplication.
	/// </summary>
	internal unsafe static sbyte* allocateBytes(aw* e, uint _Count)
	{
		void* ptr;
		if (_Count == 0)
		{
			ptr = null;
		}
		else if (_Count < 4096)
		{
			ptr = @new(_Count);
		}
		else
		{
			ptr = allocateAligned(_Count);
		}
		return (sbyte*)ptr;
	}

	internal unsafe static ak* allocateEntryLists(ao* e, uint _Count)
	{
		if (_Count > 357913941)
		{
			bda();
		}
		uint num = _Count * 12;
		void* ptr;
		if (num == 0)
		{
			ptr = null;
		}
		else if (num < 4096)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = allocateAligned(num);
		}
		return (ak*)ptr;
	}

	/// <summary>
	/// Requests 35 extra bytes so a 32-byte-aligned address can be carved out with room just before
	/// it to store the original block address.
	/// </summary>
	internal unsafe static void* allocateAligned(uint _Bytes)
	{
		uint num = _Bytes + 35;
		uint block;
		void* ptr;
		// If adding 35 wrapped past 32 bits, the sum is not larger than _Bytes, and bda is called.
		if (num <= _Bytes)
		{
			bda();
		}
		block = (uint)@new(num);
		// A null block from @new goes to _invoke_watson rather than being returned.
		if (block == 0)
		{
			_invoke_watson(null, null, null, 0u, 0u);
		}
		// Rounds block+35 down to a multiple of 32, which lands 4 to 35 bytes past block. For
		// example, block 0x1000 gives 0x1020, and the original address is saved at 0x101C.
		ptr = (void*)((block + 35) & 0xFFFFFFE0u);
		*(int*)((byte*)ptr - 4) = (int)block;
		return ptr;
	}

	internal unsafe static void delete(void* pointer, void* place, __clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Tests bit 10 of the value. For example, 1024 or 1025 gives true, and 1023 gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isEditionFeatureEnabled(Edition.Enum editionEnum)
	{
		return ((uint)editionEnum >> 10) % 2 != 0;
	}

	/// <summary>
	/// Zeroes the double at offset 0 and leaves the unit at offset 8 as an empty element array.
	/// </summary>
	internal unsafe static UnitValue* initUnitValue(UnitValue* e)
	{
		*(double*)e = 0.0;
		Unit* ptr = (Unit*)((byte*)e + 8);
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
		return e;
	}

	internal unsafe static void destroyUnitValue(UnitValue* e)
	{
		Unit* unit = (Unit*)((byte*)e + 8);
		baf((am*)unit);
	}

	/// <summary>
	/// Marks the string as empty: length 0 at offset 16, capacity 7 at offset 20, and a terminating
	/// zero in the first character.
	/// </summary>
	internal unsafe static void initWideString(ai* e)
	{
		*(int*)((byte*)e + 16) = 0;
		*(int*)((byte*)e + 20) = 7;
		*(short*)e = 0;
	}

	/// <summary>
	/// Mirrors initWideString for 1-byte characters, with capacity 15 instead of 7.
	/// </summary>
	internal unsafe static void initNarrowString(ah* e)
	{
		*(int*)((byte*)e + 16) = 0;
		*(int*)((byte*)e + 20) = 15;
		*(sbyte*)e = 0;
	}

	/// <summary>
	/// Builds the copy like copyUnitVector, but with 28-byte elements, passing the range to bdx.
	/// </summary>
	[SpecialName]
	internal unsafe static ak* copyEntryVector(ak* e, ak* _Right)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)((byte*)e + 8) = 0;
		ak* last = (ak*)((byte*)_Right + 4);
		bdx(e, (uint)((*(int*)last - *(int*)_Right) / 28), (al**)_Right, (al**)last);
		return e;
	}

	internal unsafe static void destroyEntryHolder(bt* e)
	{
		uint num = (uint)(*(int*)e);
		if (num != 0)
		{
			bcr((ak*)num);
		}
	}

	internal unsafe static void allocateEntryVector(ak* e, uint _Newcapacity)
	{
		al* ptr = allocateEntries((bf*)e, _Newcapacity);
		*(int*)e = (int)ptr;
		*(int*)((byte*)e + 4) = (int)ptr;
		*(int*)((byte*)e + 8) = (int)((long)_Newcapacity * 28L + (byte*)ptr);
	}

	/// <summary>
	/// Copies the double first, then the element array at offset 8, reusing the destination's
	/// existing storage through assignElementVector.
	/// </summary>
	internal unsafe static UnitValue* assignUnitValue(UnitValue* e, UnitValue* u)
	{
		*(double*)e = *(double*)u;
		assignElementVector((am*)((byte*)e + 8), (am*)((byte*)u + 8));
		return e;
	}

	internal unsafe static DrugLocation* assignDrugLocation(DrugLocation* e, DrugLocation* rhs)
	{
		*(int*)e = *(int*)rhs;
		return e;
	}

	/// <summary>
	/// Stores the bitwise AND of the two values. For example, 6 and 3 give 2.
	/// </summary>
	internal unsafe static DrugLocation* intersectDrugLocation(DrugLocation* e, DrugLocation.Enum* lhs, DrugLocation.Enum* rhs)
	{
		uint num = (uint)(*(int*)lhs);
		*(int*)e = *(int*)rhs & (int)num;
		return e;
	}

	/// <summary>
	/// Takes the begin pointer at offset 0 and adds drug * 424. For example, enum value 2 gives
	/// begin+848. The caller must pass a value below the list's element count.
	/// </summary>
	internal unsafe static DrugInformation* getDrugInformation(bs* infoList, DrugEnum.Enum drug)
	{
		return (DrugInformation*)((int)drug * 424 + *(int*)infoList);
	}

	/// <summary>
	/// The edition value sits at offset 160 of the admin info. The entry is appended only when bit
	/// 10 of it is set.
	/// </summary>
	internal unsafe static void addForEdition(DrugListManager* drugListManager, br* list, DrugAdminInfo* dai)
	{
		if (isEditionFeatureEnabled((Edition.Enum)(*(int*)((byte*)dai + 160))))
		{
			pushBackAdminInfo(list, dai);
		}
	}

	internal unsafe static void destroyDrugInfoList(bs* e)
	{
		bff(e);
	}

	internal unsafe static void destroyAdminInfoList(br* e)
	{
		bfg(e);
	}

	/// <summary>
	/// Self-assignment returns at once. Otherwise the source's begin pointer and element count,
	/// (end-begin)/12, are passed to assignElementRange.
	/// </summary>
	internal unsafe static am* assignElementVector(am* e, am* _Right)
	{
		if (e == _Right)
		{
			return e;
		}
		int num = *(int*)_Right;
		assignElementRange(e, (UnitElement*)num, (uint)((*(int*)((byte*)_Right + 4) - num) / 12));
		return e;
	}

	/// <summary>
	/// Self-assignment is skipped. Otherwise baj runs on the destination before bak copies from
	/// _Right.
	/// </summary>
	internal unsafe static ai* assignWideString(ai* e, ai* _Right)
	{
		if (e == _Right)
		{
			return e;
		}
		baj(e);
		bak(e, _Right);
		return e;
	}

	/// <summary>
	/// Scans for the terminating zero to get the length. For example, "ab" gives 2 and an empty
	/// string gives 0. The pointer and length then go to bfi.
	/// </summary>
	internal unsafe static ah* assignNarrowString(ah* e, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr++;
			}
			while (*ptr != 0);
		}
		int num = (int)(ptr - _Ptr);
		return bfi(e, _Ptr, (uint)num);
	}

	/// <summary>
	/// Uses the same room check as the other push helpers, with 224-byte elements. bfl handles the
	/// full case.
	/// </summary>
	internal unsafe static DrugAdminInfo* pushBackAdminInfo(br* e, DrugAdminInfo* t)
	{
		uint num = (uint)(*(int*)((byte*)e + 4));
		if ((int)num != *(int*)((byte*)e + 8))
		{
			return constructAdminInfoAtEnd(e, t);
		}
		return bfl(e, num, t);
	}

	/// <summary>
	/// Handles three cases. If the new size exceeds capacity, bfq runs and then every element is
	/// copied to the new begin. If it exceeds the current size but fits capacity, the existing
	/// slots are overwritten and the rest is appended at end. Otherwise the first _Newsize slots
	/// are overwritten and end moves back.
	/// </summary>
	internal unsafe static void assignElementRange(am* e, UnitElement* _First, uint _Newsize)
	{
		int num = *(int*)e;
		if (_Newsize > (uint)((*(int*)((byte*)e + 8) - num) / 12))
		{
			bfq(e, _Newsize);
			*(int*)((byte*)e + 4) = (int)copyElementCount(_First, _Newsize, (UnitElement*)(*(int*)e), (az*)e);
			return;
		}
		// For example, with capacity 4, size 2 and a new size of 3, this branch overwrites 2 slots
		// and appends 1 at end.
		uint size = (uint)((*(int*)((byte*)e + 4) - num) / 12);
		if (_Newsize > size)
		{
			copyElementCountBytes(_First, size, (UnitElement*)num);
			_First = (UnitElement*)((int)(size * 12u) + (byte*)_First);
			*(int*)((byte*)e + 4) = (int)copyElementCount(_First, _Newsize - size, (UnitElement*)(*(int*)((byte*)e + 4)), (az*)e);
			return;
		}
		// For example, with size 3 and a new size of 1, one slot is overwritten and end is set to
		// begin+12.
		UnitElement* result = (UnitElement*)((int)(_Newsize * 12u) + num);
		copyElementCountBytes(_First, _Newsize, (UnitElement*)num);
		*(int*)((byte*)e + 4) = (int)result;
	}

	/// <summary>
	/// bdr builds the copy in the slot at end, and only then does end advance by 224. The new
	/// element's address is returned.
	/// </summary>
	internal unsafe static DrugAdminInfo* constructAdminInfoAtEnd(br* e, DrugAdminInfo* t)
	{
		bdr((DrugAdminInfo*)(*(int*)((byte*)e + 4)), t);
		int num = *(int*)((byte*)e + 4);
		int result = num;
		*(int*)((byte*)e + 4) = num + 224;
		return (DrugAdminInfo*)result;
	}

	internal unsafe static UnitElement* copyElementCount(UnitElement* _First, uint _Count, UnitElement* _Dest, az* _Al)
	{
		copyElementCountBytes(_First, _Count, _Dest);
		return (UnitElement*)(_Count * 12 + (byte*)_Dest);
	}

	/// <summary>
	/// Copies a count of 12-byte elements rather than a pointer range. For example, 4 elements
	/// means 48 bytes, and Dest+48 is returned.
	/// </summary>
	internal unsafe static UnitElement* copyElementCountBytes(UnitElement* _First, uint _Object_count, UnitElement* _Dest)
	{
		uint num = _Object_count * 12;
		memmove(_Dest, _First, num);
		return (UnitElement*)((byte*)_Dest + (int)num);
	}

	internal unsafe static void destroyDrugInfoHolder(cy* e)
	{
		uint num = (uint)(*(int*)e);
		if (num != 0)
		{
			bff((bs*)num);
		}
	}

	/// <summary>
	/// bdt constructs a default element in the slot at offset 4, and that pointer then moves on by
	/// 424.
	/// </summary>
	internal unsafe static void appendDefaultDrugInfo(cz* e)
	{
		bdt((DrugInformation*)(*(int*)((byte*)e + 4)));
		*(int*)((byte*)e + 4) = *(int*)((byte*)e + 4) + 424;
	}

	/// <summary>
	/// Runs bge on each 424-byte element from offset 0 to the pointer at offset 4.
	/// </summary>
	internal unsafe static void destroyDrugInfoRange(cz* e)
	{
		DrugInformation* ptr = (DrugInformation*)(*(int*)((byte*)e + 4));
		DrugInformation* current = (DrugInformation*)(*(int*)e);
		if (current != ptr)
		{
			do
			{
				bge(current);
				current = (DrugInformation*)((byte*)current + 424);
			}
			while (current != ptr);
		}
	}

	/// <summary>
	/// Sets up an empty array with room for _Newcapacity 424-byte elements.
	/// </summary>
	internal unsafe static void allocateDrugInfoVector(bs* e, uint _Newcapacity)
	{
		DrugInformation* ptr = allocateDrugInfos((cw*)e, _Newcapacity);
		*(int*)e = (int)ptr;
		*(int*)((byte*)e + 4) = (int)ptr;
		*(int*)((byte*)e + 8) = (int)((long)_Newcapacity * 424L + (byte*)ptr);
	}

	/// <summary>
	/// 10129639 * 424 = 4294966936, the largest such count whose byte size fits in 32 bits.
	/// </summary>
	internal unsafe static uint drugInfoMaxSize(bs* e)
	{
		return 10129639u;
	}

	/// <summary>
	/// Uses the same grow-by-half rule in 224-byte elements, capped at adminInfoMaxSize.
	/// </summary>
	internal unsafe static uint growAdminInfoCapacity(br* e, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)e + 8) - *(int*)e) / 224);
		uint key = adminInfoMaxSize(e);
		uint half = num >> 1;
		if (num > key - half)
		{
			return key;
		}
		uint grown = half + num;
		if (grown >= _Newsize)
		{
			return grown;
		}
		return _Newsize;
	}

	internal unsafe static uint adminInfoMaxSize(br* e)
	{
		return 19173961u;
	}

	internal unsafe static void appendAdminInfoCopy(da* e, DrugAdminInfo* t)
	{
		bdr((DrugAdminInfo*)(*(int*)((byte*)e + 4)), t);
		*(int*)((byte*)e + 4) = *(int*)((byte*)e + 4) + 224;
	}

	internal unsafe static void appendAdminInfoMove(da* e, DrugAdminInfo* t)
	{
		bpc((DrugAdminInfo*)(*(int*)((byte*)e + 4)), t);
		*(int*)((byte*)e + 4) = *(int*)((byte*)e + 4) + 224;
	}

	internal unsafe static void destroyAdminInfoRange(da* e)
	{
		DrugAdminInfo* ptr = (DrugAdminInfo*)(*(int*)((byte*)e + 4));
		DrugAdminInfo* current = (DrugAdminInfo*)(*(int*)e);
		if (current != ptr)
		{
			do
			{
				ber(current);
				current = (DrugAdminInfo*)((byte*)current + 224);
			}
			while (current != ptr);
		}
	}

	internal unsafe static DrugAdminInfo* allocateAdminInfos(cx* e, uint _Count)
	{
		if (_Count > 19173961)
		{
			bda();
		}
		uint num = _Count * 224;
		void* ptr;
		if (num == 0)
		{
			ptr = null;
		}
		else if (num < 4096)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = allocateAligned(num);
		}
		return (DrugAdminInfo*)ptr;
	}

	internal unsafe static DrugInformation* allocateDrugInfos(cw* e, uint _Count)
	{
		if (_Count > 10129639)
		{
			bda();
		}
		uint num = _Count * 424;
		void* ptr;
		if (num == 0)
		{
			ptr = null;
		}
		else if (num < 4096)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = allocateAligned(num);
		}
		return (DrugInformation*)ptr;
	}

	/// <summary>
	/// Only the unit at offset 8 needs cleanup.
	/// </summary>
	internal unsafe static void destroyUnitPair(aj* e)
	{
		Unit* unit = (Unit*)((byte*)e + 8);
		baf((am*)unit);
	}

	/// <summary>
	/// Reads the type at offset 4 of each element. Equal types match, and so does any pair drawn
	/// from {2,3,4} or from {5,6,7,8}. For example, 3 and 4 match, but 4 and 5 do not.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool isCompatibleUnitType(UnitElement* e, UnitElement* ue)
	{
		int num = *(int*)((byte*)e + 4);
		int other = *(int*)((byte*)ue + 4);
		if (num == other)
		{
			return true;
		}
		switch (num)
		{
		case 2:
		case 3:
		case 4:
			switch (other)
			{
			case 2:
			case 3:
			case 4:
				return true;
			}
			break;
		}
		switch (num)
		{
		case 5:
		case 6:
		case 7:
		case 8:
			switch (other)
			{
			case 5:
			case 6:
			case 7:
			case 8:
				return true;
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// Orders elements by type at offset 4, then exponent at offset 8, then prefix at offset 0. For
	/// example, (type 1, exp 2) is less than (type 1, exp 3) regardless of prefix.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool elementLess(UnitElement* e, UnitElement* u)
	{
		int result;
		int leftType = *(int*)((byte*)e + 4);
		int rightType = *(int*)((byte*)u + 4);
		if (leftType < rightType || (leftType == rightType && (*(int*)((byte*)e + 8) < *(int*)((byte*)u + 8) || (*(int*)((byte*)e + 8) == *(int*)((byte*)u + 8) && *(int*)e < *(int*)u))))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	internal unsafe static void destroyElementSet(dk* e)
	{
		destroyTree((dm*)e);
	}

	/// <summary>
	/// The object at offset 104 is cleaned with bjg and then passed to destroyIosBase.
	/// </summary>
	internal unsafe static void destroyStringStream(dl* e)
	{
		dl* ios = (dl*)((byte*)e + 104);
		bjg(ios);
		destroyIosBase((dx*)ios);
	}

	internal unsafe static void destroyPointerVector(dr* e)
	{
		bjr(e);
	}

	internal unsafe static dr* initPointerVector(dr* e)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)((byte*)e + 8) = 0;
		return e;
	}

	internal unsafe static void destroyTree(dm* e)
	{
		bjn((dz*)e, (eb*)e);
	}

	internal unsafe static aq* elementVectorBegin(am* e, aq* t)
	{
		*(int*)t = *(int*)e;
		return t;
	}

	internal unsafe static dp* pushBackPointer(dr* e, dp* t)
	{
		uint num = (uint)(*(int*)((byte*)e + 4));
		if ((int)num != *(int*)((byte*)e + 8))
		{
			return bkf(e, t);
		}
		return bkg(e, num, t);
	}

	internal unsafe static UnitElement* emplaceBackElement(am* e, UnitElement* t)
	{
		uint num = (uint)(*(int*)((byte*)e + 4));
		if ((int)num != *(int*)((byte*)e + 8))
		{
			return bki(e, t);
		}
		return bkj(e, num, t);
	}

	internal unsafe static dq* initPointerIterator(dq* e, dp* _Parg, _Container_base0* _Pvector)
	{
		*(int*)e = (int)_Parg;
		return e;
	}

	internal unsafe static uint pointerVectorMaxSize(dr* e)
	{
		return 1073741823u;
	}

	internal unsafe static ec* initTreeIterator(ec* e, dy* _Pnode, dz* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}

	/// <summary>
	/// Starts with both ints zero, then allocateTreeHead stores a self-linked head node in the
	/// first int.
	/// </summary>
	internal unsafe static dm* constructTree(dm* e, ed* _Parg)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		allocateTreeHead(e);
		return e;
	}

	internal unsafe static aq* initElementIterator(aq* e, UnitElement* _Parg, _Container_base0* _Pvector)
	{
		*(int*)e = (int)_Parg;
		return e;
	}

	/// <summary>
	/// True only when the node at _Bound is a real node (its byte at offset 13 is zero) and its
	/// value at offset 16 is not greater than the key. The head node has that byte set, so it never
	/// matches.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool keyMatchesBound(dm* e, dy* _Bound, UnitElement* _Keyval)
	{
		int num;
		if (*(sbyte*)((byte*)_Bound + 13) == 0 && !elementLess(_Keyval, (UnitElement*)((byte*)_Bound + 16)))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal unsafe static dp* movePointers(dp* _First, dp* _Last, dp* _Dest, eg* _Al)
	{
		copyPointerBytes(_First, _Last, _Dest);
		return (dp*)(((byte*)_Last - (byte*)_First >> 2) * 4 + (byte*)_Dest);
	}

	/// <summary>
	/// Recurses into the link at offset 8, then follows the link at offset 0 iteratively, deleting
	/// each 28-byte node. It stops at a node whose byte at offset 13 is non-zero, such as the head.
	/// </summary>
	internal unsafe static void eraseTreeNodes(dz* e, eb* _Al, dy* _Rootnode)
	{
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				eraseTreeNodes(e, _Al, (dy*)(*(int*)((byte*)_Rootnode + 8)));
				dy* ptr = _Rootnode;
				_Rootnode = (dy*)(*(int*)_Rootnode);
				delete(ptr, 28u);
			}
			while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
		}
	}

	internal unsafe static void freeNodeHolderA(ef* e)
	{
		freeNode((eh*)e);
	}

	/// <summary>
	/// The head node address is stored in the tree's first int.
	/// </summary>
	internal unsafe static void allocateTreeHead(dm* e)
	{
		*(int*)e = (int)createTreeHead((eb*)e);
	}

	/// <summary>
	/// Builds the result bit by bit. Bit 0 clear gives 4, bit 1 clear adds 2, bit 3 adds 8, and bit
	/// 2 adds 16. For example, 0 gives 6, 1 gives 2, and 3 gives 0.
	/// </summary>
	internal static int translateOpenMode(int _Mode)
	{
		int num = 0;
		num = (((_Mode & 1) != 0) ? num : 4);
		if ((_Mode & 2) == 0)
		{
			num |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			num |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			num |= 16;
		}
		return num;
	}

	internal unsafe static void freeNodeHolderB(ei* e)
	{
		freeNode((eh*)e);
	}

	internal unsafe static dp* copyPointerBytes(dp* _First, dp* _Last, dp* _Dest)
	{
		uint num = (uint)(int)((byte*)_Last - (byte*)_First);
		memmove(_Dest, _First, num);
		return (dp*)((byte*)_Dest + (int)num);
	}

	/// <summary>
	/// Allocates one 28-byte node whose three links point to itself, and sets the bytes at offsets
	/// 12 and 13 to 1. The byte at offset 13 is the mark that eraseTreeNodes and keyMatchesBound
	/// treat as the end.
	/// </summary>
	internal unsafe static dy* createTreeHead(eb* _Al)
	{
		dy* ptr = allocateTreeNodes(_Al, 1u);
		*(int*)ptr = (int)ptr;
		*(int*)((byte*)ptr + 4) = (int)ptr;
		*(int*)((byte*)ptr + 8) = (int)ptr;
		*((byte*)ptr + 12) = 1;
		*((byte*)ptr + 13) = 1;
		return ptr;
	}

	/// <summary>
	/// The node pointer is at offset 4 of the holder, and a 28-byte delete runs only if that
	/// pointer is non-zero.
	/// </summary>
	internal unsafe static void freeNode(eh* e)
	{
		uint num = (uint)(*(int*)((byte*)e + 4));
		if (num != 0)
		{
			delete((void*)num, 28u);
		}
	}

	/// <summary>
	/// Counts capacity in 4-byte slots (bytes &gt;&gt; 2) and applies the same grow-by-half rule as
	/// the other grow helpers.
	/// </summary>
	internal unsafe static uint growPointerCapacity(dr* e, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)e + 8) - *(int*)e) >> 2);
		uint key = pointerVectorMaxSize(e);
		uint half = num >> 1;
		if (num > key - half)
		{
			return key;
		}
		uint grown = half + num;
		if (grown >= _Newsize)
		{
			return grown;
		}
		return _Newsize;
	}

	/// <summary>
	/// Uses 4-byte slots with a limit of 1073741823, and the same zero, small and large allocation
	/// split as the others.
	/// </summary>
	internal unsafe static dp* allocatePointers(eg* e, uint _Count)
	{
		if (_Count > 1073741823)
		{
			bda();
		}
		uint num = _Count << 2;
		void* ptr;
		if (num == 0)
		{
			ptr = null;
		}
		else if (num < 4096)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = allocateAligned(num);
		}
		return (dp*)ptr;
	}

	internal unsafe static uint treeMaxSize(dm* e)
	{
		return 153391689u;
	}

	/// <summary>
	/// Node blocks are 28 bytes, so the same count limit as the 28-byte entries applies.
	/// </summary>
	internal unsafe static dy* allocateTreeNodes(eb* e, uint _Count)
	{
		if (_Count > 153391689)
		{
			bda();
		}
		uint num = _Count * 28;
		void* ptr;
		if (num == 0)
		{
			ptr = null;
		}
		else if (num < 4096)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = allocateAligned(num);
		}
		return (dy*)ptr;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool iteratorsDiffer(ev* _Left, ev* _Right)
	{
		byte result;
		if (*(int*)_Left == *(int*)_Right)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	/// <summary>
	/// Reads the lengths at offset 16 and gets the data through bah. Different lengths give false,
	/// two empty strings give true, and otherwise the strings are equal only when wmemcmp returns
	/// 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool wideStringsEqual(ai* e, ai* _Right)
	{
		byte result;
		char* s;
		char* rightText;
		uint num = (uint)(*(int*)((byte*)_Right + 16));
		rightText = bah((au*)_Right);
		uint length = (uint)(*(int*)((byte*)e + 16));
		s = bah((au*)e);
		if (length != num)
		{
			result = 0;
		}
		else if (length == 0)
		{
			result = 1;
		}
		else
		{
			result = (byte)((wmemcmp(s, rightText, length) != 0) ? 0 : 1);
		}
		return result != 0;
	}

	/// <summary>
	/// Returns -1 or 1 at the first differing 2-byte unit and 0 if all _N units match. For example,
	/// "ab" against "ac" gives -1 at index 1.
	/// </summary>
	internal unsafe static int wmemcmp(char* _S1, char* _S2, uint _N)
	{
		uint num = 0u;
		if (0 < _N)
		{
			char* ptr = _S2;
			int offset = (int)((byte*)_S1 - (byte*)_S2);
			do
			{
				ushort left = *(ushort*)(offset + (byte*)ptr);
				ushort right = *(ushort*)ptr;
				if (left != right)
				{
					int result = -1;
					if (left >= right)
					{
						result = -result;
					}
					return result;
				}
				num++;
				ptr++;
			}
			while (num < _N);
		}
		return 0;
	}

	internal unsafe static TemperatureUnit* constructTemperature(TemperatureUnit* e)
	{
		*(int*)e = 0;
		*(double*)((byte*)e + 8) = 0.0;
		return e;
	}

	/// <summary>
	/// Stores the type at offset 0 and the value at offset 8, which is the layout
	/// convertTemperature reads.
	/// </summary>
	internal unsafe static TemperatureUnit* constructTemperature(TemperatureUnit* e, double value_, TemperatureUnit.TempType type_)
	{
		*(int*)e = (int)type_;
		*(double*)((byte*)e + 8) = value_;
		return e;
	}

	/// <summary>
	/// The outer switch picks the target scale and the inner switch the stored one. For example,
	/// 98.6 Fahrenheit to Celsius is (98.6-32)/1.8 = 37, and 273.15 Kelvin to Fahrenheit is
	/// 273.15*1.8-459.67 = 32. An unknown target gives 0, and an unknown stored type returns the
	/// raw value.
	/// </summary>
	internal unsafe static double convertTemperature(TemperatureUnit* e, TemperatureUnit.TempType asType)
	{
		return asType switch
		{
			TemperatureUnit.TempType.CELSIUS => (TemperatureUnit.TempType)(*(int*)e) switch
			{
				TemperatureUnit.TempType.CELSIUS => *(double*)((byte*)e + 8), 
				TemperatureUnit.TempType.KELVIN => *(double*)((byte*)e + 8) - 273.15, 
				TemperatureUnit.TempType.FAHRENHEIT => (*(double*)((byte*)e + 8) - 32.0) / 1.8, 
				_ => *(double*)((byte*)e + 8), 
			}, 
			TemperatureUnit.TempType.KELVIN => (TemperatureUnit.TempType)(*(int*)e) switch
			{
				TemperatureUnit.TempType.CELSIUS => *(double*)((byte*)e + 8) + 273.15, 
				TemperatureUnit.TempType.KELVIN => *(double*)((byte*)e + 8), 
				TemperatureUnit.TempType.FAHRENHEIT => (*(double*)((byte*)e + 8) + 459.67) / 1.8, 
				_ => *(double*)((byte*)e + 8), 
			}, 
			TemperatureUnit.TempType.FAHRENHEIT => (TemperatureUnit.TempType)(*(int*)e) switch
			{
				TemperatureUnit.TempType.CELSIUS => *(double*)((byte*)e + 8) * 1.8 + 32.0, 
				TemperatureUnit.TempType.KELVIN => *(double*)((byte*)e + 8) * 1.8 - 459.67, 
				TemperatureUnit.TempType.FAHRENHEIT => *(double*)((byte*)e + 8), 
				_ => *(double*)((byte*)e + 8), 
			}, 
			_ => 0.0, 
		};
	}

	/// <summary>
	/// Wraps both the original load failure and the one raised during cleanup, so neither is lost.
	/// </summary>
	internal static void throwNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void throwModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void throwModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// The handler is added to ModuleUninitializer's list.
	/// </summary>
	internal static void registerModuleUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecuritySafeCritical]
	internal unsafe static Guid toGuid(_GUID* guid)
	{
		// Reads a 4-byte field, two 2-byte fields, and then eight single bytes from offsets 8 to
		// 15.
		Guid result = new Guid((uint)(*(int*)guid), *(ushort*)((byte*)guid + 4), *(ushort*)((byte*)guid + 6), *((byte*)guid + 8), *((byte*)guid + 9), *((byte*)guid + 10), *((byte*)guid + 11), *((byte*)guid + 12), *((byte*)guid + 13), *((byte*)guid + 14), *((byte*)guid + 15));
		return result;
	}

	/// <summary>
	/// A reason of 0 or 1 gives false, and any higher value gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint reason = __scrt_native_dllmain_reason;
		if (reason <= 1u)
		{
			return false;
		}
		return true;
	}

	[SecuritySafeCritical]
	internal unsafe static int keepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when bmb holds and axz is false. It is also true when bmc holds, ayg is false, and
	/// native startup is still uninitialized.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isInitializationNeeded()
	{
		byte result;
		if ((bmb() && !axz) || (bmc() && !ayg && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool getNativeFlag()
	{
		return axx;
	}

	internal static void resetModuleInitialized()
	{
		moduleInitialized = 0;
	}

	internal static void resetUninitializeStarted()
	{
		uninitializeStarted = 0;
	}

	internal static void resetNativeInitialized()
	{
		nativeInitialized = false;
	}

	internal static void resetManagedInitProgress()
	{
		managedInitProgress = default(Progress);
	}

	internal static void resetAppDomainInitProgress()
	{
		appDomainInitProgress = default(Progress);
	}

	internal static void resetStartupProgress()
	{
		startupProgress = default(Progress);
	}

	internal static void resetProcessInitProgress()
	{
		processInitProgress = default(Progress);
	}

	[SecuritySafeCritical]
	internal unsafe static void initializeDefaultDomain(LanguageSupport* e)
	{
		setHandleString((ew*)e, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		bmf();
	}

	[SecurityCritical]
	internal static void runAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and clears axz. If ayd is set, it also runs _cexit, marks native startup
	/// as uninitialized, and clears ayd. It clears ayg and returns 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int domainUnloadCleanup(void* cookie)
	{
		_exit_callback();
		axz = false;
		if (ayd)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			ayd = false;
		}
		ayg = false;
		return 0;
	}

	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static void onDomainUnload(object sender, EventArgs args)
	{
		// The Interlocked.Exchange makes this body run once: only the caller that flips
		// uninitializeStarted from 0 proceeds.
		if (moduleInitialized != 0 && Interlocked.Exchange(ref uninitializeStarted, 1) == 0)
		{
			// Decrementing aya tells whether this was the last initialized domain. If so, bmw runs
			// after the app exit callback.
			bool lastDomain = Interlocked.Decrement(ref aya) == 0;
			runAppExitCallback();
			if (lastDomain)
			{
				bmw();
			}
		}
	}

	/// <summary>
	/// Undoes the load count taken in initializeLanguageSupport. Any exception raised while undoing
	/// is rethrown, together with the original one, as a nested module-load exception.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void cleanupAfterFailure(LanguageSupport* supportFlags, Exception innerException)
	{
		try
		{
			bool lastDomain = Interlocked.Decrement(ref aya) == 0;
			runAppExitCallback();
			if (lastDomain)
			{
				bmw();
			}
		}
		catch (Exception nestedException)
		{
			throwNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			throwNestedModuleLoadException(innerException, null);
		}
	}

	[SecurityCritical]
	internal unsafe static LanguageSupport* constructLanguageSupport(LanguageSupport* e)
	{
		allocateHandle((ew*)e);
		return e;
	}

	[SecurityCritical]
	internal unsafe static void destroyLanguageSupport(LanguageSupport* e)
	{
		freeHandle((ew*)e);
	}

	/// <summary>
	/// Stores a default failure message, increments aya, then calls bmt. On any failure it undoes
	/// the count if it was taken, and throws ModuleLoadException with the message held in the
	/// handle at that moment.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void initializeLanguageSupport(LanguageSupport* supportFlags)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			setHandleString((ew*)supportFlags, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The increment sits in a finally within a constrained region so it is not
				// interrupted part way, and flag records that it happened. cleanupAfterFailure
				// then decrements aya only when it was actually incremented.
				Interlocked.Increment(ref aya);
				flag = true;
			}
			bmt(supportFlags);
		}
		catch (Exception ex)
		{
			if (flag)
			{
				cleanupAfterFailure(supportFlags, ex);
			}
			throwModuleLoadException(getHandleString((ew*)supportFlags), ex);
		}
		catch
		{
			if (flag)
			{
				cleanupAfterFailure(supportFlags, null);
			}
			throwModuleLoadException(getHandleString((ew*)supportFlags), (Exception)null);
		}
	}

	/// <summary>
	/// The first int of the object is a GCHandle value, and its target is read back as the message
	/// string.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string getHandleString(ew* e)
	{
		int value = *(int*)e;
		IntPtr handlePointer = new IntPtr(value);
		GCHandle gCHandle = (GCHandle)handlePointer;
		return (string)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ew* setHandleString(ew* e, string t)
	{
		int value = *(int*)e;
		IntPtr handlePointer = new IntPtr(value);
		GCHandle gCHandle = (GCHandle)handlePointer;
		gCHandle.Target = t;
		return e;
	}

	/// <summary>
	/// Frees the GCHandle and zeroes the stored value, so the object no longer refers to the freed
	/// handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void freeHandle(ew* e)
	{
		int value = *(int*)e;
		IntPtr handlePointer = new IntPtr(value);
		GCHandle gCHandle = (GCHandle)handlePointer;
		gCHandle.Free();
		*(int*)e = 0;
	}

	/// <summary>
	/// Allocates a handle with a null target. setHandleString fills it in later.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ew* allocateHandle(ew* e)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)e = (int)value.ToPointer();
		return e;
	}

	/// <summary>
	/// Returns the GCHandle rebuilt from lockHandle, or null when lockHandle is null.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType getLockObject()
	{
		if (lockHandle != null)
		{
			void* value = lockHandle;
			IntPtr handlePointer = new IntPtr(value);
			return GCHandle.FromIntPtr(handlePointer);
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void setLockObject(object value)
	{
		lockHandle = null;
		bni(value);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isLockInitialized()
	{
		byte result;
		if (bnj() == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	/// <summary>
	/// The first reference creates the lock object and resets the count, and each call adds one.
	/// For example, two calls leave lockRefCount at 2.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void addLockReference()
	{
		if (!isLockInitialized())
		{
			setLockObject(new object());
			lockRefCount = 0;
		}
		lockRefCount++;
	}

	/// <summary>
	/// Only the call that brings the count to 0 calls bnk.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void releaseLockReference()
	{
		lockRefCount--;
		if (lockRefCount == 0)
		{
			bnk();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void enterLock()
	{
		Monitor.Enter(bnj());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void exitLock()
	{
		Monitor.Exit(bnj());
	}

	/// <summary>
	/// Enters the Monitor only if the lock object exists, and reports whether it did. tryExitLock
	/// mirrors this for leaving.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool tryEnterLock()
	{
		bool result = false;
		if (isLockInitialized())
		{
			enterLock();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool tryExitLock()
	{
		bool result = false;
		if (isLockInitialized())
		{
			exitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds a reference and reports whether a lock object exists afterwards.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool initializeLock()
	{
		addLockReference();
		return isLockInitialized();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void uninitializeLock()
	{
		releaseLockReference();
	}

	/// <summary>
	/// Appends func to an encoded callback array. It returns 0 once the callback is stored, and -1
	/// for a null func, when the lock is not available, or when growth runs out of memory.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		bool locked = true;
		delegate*<void> registered = null;
		if (func == null)
		{
			return -1;
		}
		if (tryEnterLock() == locked)
		{
			try
			{
				try
				{
					// Both pointers are kept encoded, so they are decoded before any address
					// arithmetic.
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					int usedBytes = (int)((byte*)end - (byte*)begin);
					// usedBytes >> 2 is the number of stored callbacks. Growth happens once that
					// count reaches the slot count, so the write below always lands inside the
					// block.
					if (*__pexit_list_size - 1u < (uint)usedBytes >> 2)
					{
						try
						{
							// Adds as many bytes again, up to 2048. For example, 32 slots (128
							// bytes) become 256 bytes and 64 slots. At 600 slots, 2400 bytes
							// become 4448 bytes and 1112 slots.
							uint currentBytes = *__pexit_list_size * 4;
							uint extraBytes = (currentBytes >= 2048u) ? 2048u : currentBytes;
							IntPtr block = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(currentBytes + extraBytes)));
							end = (delegate*<void>*)((byte*)block.ToPointer() + usedBytes);
							begin = (delegate*<void>*)block.ToPointer();
							uint size = *__pexit_list_size;
							// The slot count increase of min(size, 512) matches the bytes added,
							// at 4 bytes a slot.
							uint increment = (512u >= size) ? size : 512u;
							*__pexit_list_size = size + increment;
						}
						catch (OutOfMemoryException)
						{
							// On a failed large growth, retries with room for just 4 more slots
							// and rebases end onto the new block.
							IntPtr block = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4 + 16)));
							end = (delegate*<void>*)((byte*)block.ToPointer() - (byte*)begin + (byte*)end);
							begin = (delegate*<void>*)block.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 4;
						}
					}
					*end = func;
					end++;
					registered = func;
					*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
					*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				tryExitLock();
			}
			// registered is set only after func was stored, so it stays null when an out-of-memory
			// exception skipped the store.
			if (registered != null)
			{
				return 0;
			}
		}
		return -1;
	}

	/// <summary>
	/// Sets up a 32-slot (128-byte) exit list in ayq, ayu and ayr, but only when the lock could be
	/// initialized. It returns 1 in that case and 0 otherwise.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool flag = true;
		int num = 0;
		if (initializeLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			ayq = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			ayu = ayq;
			ayr = 32u;
			num = 1;
		}
		return num;
	}

	/// <summary>
	/// Sets up the app-domain list the same way, but returns 1 even when the lock is not
	/// initialized.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		if (initializeLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Looks at the exception record's first int. Only records carrying the one code tested here
	/// are stored as the current exception, together with their context, before terminate is
	/// called. Any other code returns 0.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
	internal unsafe static int exceptionFilter(_EXCEPTION_POINTERS* pExPtrs)
	{
		EHExceptionRecord* ptr = (EHExceptionRecord*)(*(int*)pExPtrs);
		if (*(int*)ptr != -529697949)
		{
			return 0;
		}
		*(int*)__current_exception() = (int)ptr;
		int num = *(int*)((byte*)pExPtrs + 4);
		*(int*)__current_exception_context() = num;
		terminate();
		return 0;
	}

	/// <summary>
	/// Resolves the module containing ThisModule. resolveFunctionPointer uses this module to look
	/// up its method tokens.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle getModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata token, resolves it to a method in this module, and
	/// returns that method's native entry point.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> resolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = getModuleHandle();
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}

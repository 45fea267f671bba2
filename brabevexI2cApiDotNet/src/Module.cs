/*
 * Declares the native entry points a managed caller uses to drive I2C and SMBus boards: board
 * setup and status, ADC, tracer and CPU access, SMBus and SMBus ARP message objects, C runtime and
 * Win32 file helpers, and C++ exception-runtime helpers. Apart from delete and @new, which go
 * through Marshal, every member is extern and carries MethodImplOptions.Unmanaged instead of
 * DllImport, so the runtime binds it to native code in this module rather than to a named library.
 * Native objects live in unmanaged memory and are passed as typed pointers, with p0 usually the
 * object being acted on. Construct entries build an object in caller-supplied storage, getters
 * hand back pointers to related objects such as a board's ADC, master or tracer, and Send
 * overloads push a built message through a master. A caller therefore allocates, constructs,
 * configures, sends and reads back, then destructs and frees, in that order.
 */
using System.Runtime.InteropServices;

internal partial class Module
{
    /// <summary>
    /// Counts the bytes from p0 up to the first zero byte, not counting that byte, so p0 must point
    /// at a zero-terminated buffer; for the bytes 'a','b','c',0 it returns 3. The result is a
    /// 32-bit uint. PreserveSig hands the native return value back unchanged. On .NET Framework,
    /// SuppressUnmanagedCodeSecurity removes the per-call permission stack walk for unmanaged code.
    /// Every extern below carries the same pair.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint strlen(sbyte* p0);

    /// <summary>
    /// Copies p2 bytes from p1 to p0 and returns p0. Unlike memcpy, the destination ends up holding
    /// the original source bytes even when the two ranges overlap, so it is the right call for
    /// shifting data inside a single buffer. A count of 0 copies nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* memmove(void* p0, void* p1, uint p2);

    // The native driver is not here: delete and @new run over the process heap (Marshal).
    public static unsafe void delete(void* p0) { Marshal.FreeHGlobal((System.IntPtr)p0); }

    /// <summary>
    /// Returns p0 bytes of uninitialised unmanaged memory from Marshal.AllocHGlobal, which throws
    /// OutOfMemoryException rather than returning null when it cannot allocate. The cast turns p0
    /// into a signed 32-bit count, so a size reaches AllocHGlobal unchanged only up to int.MaxValue
    /// (2,147,483,647); 3,000,000,000 arrives as -1,294,967,296. Release memory from here with
    /// delete, which is the matching FreeHGlobal, and not with a native free.
    /// </summary>
    public static unsafe void* @new(uint p0) { return (void*)Marshal.AllocHGlobal((int)p0); }

    /// <summary>
    /// Takes only the _String_base instance and returns nothing, so its outcome cannot be checked
    /// through a return value at this boundary.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void StringBaseXlen(std._String_base* p0);

    /// <summary>
    /// Ends a registration made by __CxxRegisterExceptionObject. p0 must be the same storage block
    /// that call received as p1, and p1 is the rethrow flag from __CxxDetectRethrow. Each
    /// successful registration needs exactly one of these calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    /// <summary>
    /// Raises a native C++ exception, where p0 is the thrown object and p1 is the throw information
    /// that describes its type. The call does not come back normally, so code placed after it runs
    /// only if a handler resumes there.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Records the exception being handled (p0) in the caller's storage p1, which must hold at
    /// least __CxxQueryExceptionSize() bytes. The int result reports whether registration took
    /// place. Pass only a registered block on to __CxxUnregisterExceptionObject.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// Returns the byte size of the storage block that __CxxRegisterExceptionObject needs. Because
    /// it takes no arguments, the size does not depend on which exception is in flight, so it can
    /// be queried once before any registration.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// Returns a nonzero int when the exception record p0 is a rethrow of the exception already
    /// being handled. That value becomes p1 of __CxxUnregisterExceptionObject, so the result of
    /// this call has to be kept until the unregister call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// Decides whether the native exception p0 matches the catch type p1. The int p2 carries the
    /// catch qualifiers, and p3 is where the caught object is built on a match. The int result is
    /// the filter verdict and is handed straight back because of PreserveSig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// Like StringBaseXlen, it takes only the _String_base instance and reports nothing back
    /// through a return value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void StringBaseXran(std._String_base* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void ExceptionDestruct(exception* p0);

    /// <summary>
    /// p0 is an untyped pointer, so the compiler cannot check what is passed. The argument has to
    /// be an instance of whatever the native side expects, because a wrong pointer is not caught
    /// before the call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void DestroyInstance(void* p0);

    /// <summary>
    /// Builds an exception at p0 from the existing one at p1 and returns a pointer of the same
    /// type. Both parameters are exception*, so passing them in the wrong order still compiles, and
    /// the result is then built from the wrong object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern exception* ExceptionConstruct(exception* p0, exception* p1);

    /// <summary>
    /// The one-argument form builds an exception in the storage at p0 with no source object. Its
    /// result pairs with ExceptionDestruct in the same way as the two-argument overload.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern exception* ExceptionConstruct(exception* p0);

    /// <summary>
    /// Compares the first p2 bytes of p0 and p1 as unsigned bytes and returns a negative, zero or
    /// positive int, decided by the first byte that differs. For example, {1,2,3} against {1,5,0}
    /// with p2 = 3 gives a negative value because 2 &lt; 5. With p2 = 0 the result is 0. Only the
    /// sign carries meaning.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int memcmp(void* p0, void* p1, uint p2);

    /// <summary>
    /// Counterpart of LockitConstruct. It must run on the same p0 that LockitConstruct built, once
    /// per construction, so the native state set up by the constructor is undone.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void LockitDestruct(std._Lockit* p0);

    /// <summary>
    /// Builds a _Lockit at p0, with p1 as an int selector, and returns the same pointer. It has to
    /// be matched by LockitDestruct on that storage, including on paths that leave through an
    /// exception.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern std._Lockit* LockitConstruct(std._Lockit* p0, int p1);

    /// <summary>
    /// Counterpart of BoardConstruct on the same storage. The other Board* entries act on a
    /// constructed board, so none of them belong after this call on that pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardDestruct(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Returns the outcome as a bool marshalled as U1: one byte, where zero is false and any other
    /// value is true. The U1 setting matters because the default four-byte BOOL would also read
    /// three bytes that a one-byte native bool never sets. Every bool-returning extern here carries
    /// the same setting. p1 is a 16-bit value and p2 an int.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool BoardConnect(brabevex.I2cApi.Cpp.CBoard* p0, ushort p1, int p2);

    /// <summary>
    /// Takes its int and ushort in the opposite order from BoardConnect. A constant literal
    /// converts implicitly to either type when it is in range, so swapped literals still compile.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardProbe(brabevex.I2cApi.Cpp.CBoard* p0, int p1, ushort p2);

    /// <summary>
    /// Acts on the board alone and returns nothing, so whether the reset and detection succeeded
    /// has to be read afterwards through other calls, such as the detected-board and status
    /// getters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardResetAndDetect(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Returns its result as a one-byte bool, so a caller can check the result before going on to
    /// use the board.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool BoardInitialize(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Passes a single 32-bit uint to the board and returns nothing, so the call gives no sign of
    /// whether its condition was met.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardWaitGone(brabevex.I2cApi.Cpp.CBoard* p0, uint p1);

    /// <summary>
    /// Returns the same 32-bit uint width that BoardSetTimeout accepts, so a value set there can be
    /// read back here without truncation.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint BoardGetTimeout(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Writes the 32-bit value that BoardGetTimeout returns. The shown calls do not state its
    /// units.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardSetTimeout(brabevex.I2cApi.Cpp.CBoard* p0, uint p1);

    /// <summary>
    /// Read-only from here: the class has no matching setter for this 32-bit value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint BoardGetStuckTimeout(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Returns one byte, while BoardSetAddress takes two, so only one byte of what was set is
    /// visible through this getter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern byte BoardGetAddress(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Takes two byte arguments, p1 and p2, after the board. Both have the same type, so the
    /// compiler does not catch them being passed in the wrong order.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardSetAddress(brabevex.I2cApi.Cpp.CBoard* p0, byte p1, byte p2);

    /// <summary>
    /// Returns a byte, so the value read here is limited to 0 to 255 even though BoardSetPingCount
    /// accepts a 16-bit ushort.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern byte BoardGetPingCount(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Takes a 16-bit ushort (0 to 65,535), which is wider than the byte BoardGetPingCount returns;
    /// a value above 255 set here therefore cannot be read back unchanged through that getter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardSetPingCount(brabevex.I2cApi.Cpp.CBoard* p0, ushort p1);

    /// <summary>
    /// Returns the combined value as a 16-bit ushort, whereas BoardSetFound and BoardGetFoundFlags
    /// handle it as five separate bools.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ushort BoardGetFound(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Sets five bool values in parameter order p1 to p5. BoardGetFoundFlags writes its five
    /// outputs in the same positional order, so the two stay consistent only if that order is kept.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardSetFound(brabevex.I2cApi.Cpp.CBoard* p0, bool p1, bool p2, bool p3, bool p4, bool p5);

    /// <summary>
    /// Writes five results through p1 to p5, in the same order as BoardSetFound's arguments. Each
    /// pointer must refer to writable memory for one C# bool, which is one byte, for example the
    /// address of a local bool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardGetFoundFlags(brabevex.I2cApi.Cpp.CBoard* p0, bool* p1, bool* p2, bool* p3, bool* p4, bool* p5);

    /// <summary>
    /// p1 is an int that selects which state to set, and p2 is the new value. BoardGetState reads
    /// back through the same int selector.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardSetState(brabevex.I2cApi.Cpp.CBoard* p0, int p1, bool p2);

    /// <summary>
    /// Reads the bool stored for selector p1, which is the same int that BoardSetState writes
    /// under.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool BoardGetState(brabevex.I2cApi.Cpp.CBoard* p0, int p1);

    /// <summary>
    /// Reports as a one-byte bool whether the item selected by int p1 is locked. It uses the same
    /// int selector as BoardLock.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool BoardIsLocked(brabevex.I2cApi.Cpp.CBoard* p0, int p1);

    /// <summary>
    /// Locks the item selected by p1. The call returns nothing, so the lock can be checked
    /// afterwards through BoardIsLocked or BoardGetLockMask.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardLock(brabevex.I2cApi.Cpp.CBoard* p0, int p1);

    /// <summary>
    /// Returns the lock state packed into a single int, whereas BoardIsLocked answers for one
    /// selector at a time.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int BoardGetLockMask(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Returns a 16-bit ushort. UdidGetDeviceId has the same width but reads from a CUdid rather
    /// than from the board.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ushort BoardGetDeviceId(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Returns a plain int. The call has no bool or out-parameter, so any error state is read from
    /// this value alone.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int BoardGetProtocolError(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Returns a pointer to an SVersionNumber rather than a value copy, so the fields are read
    /// through the pointer. VersionNumberCopy and VersionNumberAssign take this type when a
    /// separate copy is wanted.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern brabevex.I2cApi.Cpp.SVersionNumber* BoardGetFirmwareVersion(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Returns a 16-bit ushort, the same width as Crc16Get and Crc16Set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ushort BoardGetFirmwareCrc(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Takes no board or instance pointer, so the value it sets is not tied to any one CBoard;
    /// every caller of Crc16Get reads whatever the last call here stored.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void Crc16Set(ushort p0);

    /// <summary>
    /// Reads the 16-bit value stored by Crc16Set. Because there is no instance argument, concurrent
    /// users share that single value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern ushort Crc16Get();

    /// <summary>
    /// Sets an override, keyed by int p1, to the bool p2. It stays until
    /// BoardClearDetectedStateOverride clears that key or BoardClearAllDetectedStateOverrides
    /// clears all of them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardSetDetectedStateOverride(brabevex.I2cApi.Cpp.CBoard* p0, int p1, bool p2);

    /// <summary>
    /// Removes the override for one int key p1, the same key used by BoardSetDetectedStateOverride.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardClearDetectedStateOverride(brabevex.I2cApi.Cpp.CBoard* p0, int p1);

    /// <summary>
    /// Clears the overrides for the whole board in one call, without keys, as opposed to the
    /// single-key clear above.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardClearAllDetectedStateOverrides(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Returns a std.b pointer read from the board. It takes no buffer argument, so the storage
    /// behind the pointer comes from the native side.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern std.b* BoardGetRawInstrumentation(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Returns a pointer held by the board, whereas BoardReadHardwareInfo fills a caller-built
    /// SHardwareInfo; use the latter when the caller needs its own instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern brabevex.I2cApi.Cpp.SHardwareInfo* BoardGetHardwareInfo(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Takes no board pointer, so it works before any CBoard exists. p0 must be a writable one-byte
    /// bool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void FindBoards(bool* p0, std.b* p1);

    /// <summary>
    /// Assigns the SVersionNumber at p1 into p0 and returns p0's type. Both parameters have the
    /// same type, so swapping them compiles and overwrites the source instead.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.SVersionNumber* VersionNumberAssign(brabevex.I2cApi.Cpp.SVersionNumber* p0, brabevex.I2cApi.Cpp.SVersionNumber* p1);

    /// <summary>
    /// Returns a CTraciiCpu pointer, which is the type CpuGetBytes, CpuClear, CpuSetControlBit and
    /// SlaveRamConstruct take. This getter is how a board leads to those calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern brabevex.I2cApi.Cpp.CTraciiCpu* BoardGetCpu(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Returns the CMaster pointer that the Master* entries, such as MasterSend and MasterSetValue,
    /// take as p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern brabevex.I2cApi.Cpp.CMaster* BoardGetMaster(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Returns the CAdc pointer that every Adc* entry takes as p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern brabevex.I2cApi.Cpp.CAdc* BoardGetAdc(brabevex.I2cApi.Cpp.CBoard* p0);

    /// <summary>
    /// Returns the CTracer pointer that the Tracer* entries take, including TracerGetInputTestpins,
    /// which leads on to the InputTestpins calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern brabevex.I2cApi.Cpp.CTracer* BoardGetTracer(brabevex.I2cApi.Cpp.CBoard* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CBoard* BoardConstruct(brabevex.I2cApi.Cpp.CBoard* p0, std.b* p1, ushort p2, std.b* p3);

    /// <summary>
    /// Takes no board pointer, so it does not act on any particular CBoard; it receives a bool and
    /// a std.b pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardStatusCallback(bool p0, std.b* p1);

    /// <summary>
    /// Returns nothing, so its output can only come back through p1. The same std.ai parameter type
    /// appears in BoardGetDetectedBoardReport and BoardGetMemoryDeviceMap, so the compiler cannot
    /// tell the three targets apart.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardGetMemoryAddresses(brabevex.I2cApi.Cpp.CBoard* p0, std.ai* p1);

    /// <summary>
    /// Like BoardGetMemoryAddresses, it delivers its output only through the std.ai at p1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardGetDetectedBoardReport(brabevex.I2cApi.Cpp.CBoard* p0, std.ai* p1);

    /// <summary>
    /// Takes a std.c pointer and a bool and returns a one-byte bool. Callers can check that bool to
    /// learn whether the request took effect.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool BoardStartStopCallback(brabevex.I2cApi.Cpp.CBoard* p0, std.c* p1, bool p2);

    /// <summary>
    /// Takes no board, only SVersionNumber storage at p0, and returns a pointer of that type. Its
    /// result therefore does not depend on any CBoard.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.SVersionNumber* BoardGetVersionNumber(brabevex.I2cApi.Cpp.SVersionNumber* p0);

    /// <summary>
    /// Same parameter shape as VersionNumberAssign, but without SpecialName. p0 and p1 share a
    /// type, so their order is not checked by the compiler.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern brabevex.I2cApi.Cpp.SVersionNumber* VersionNumberCopy(brabevex.I2cApi.Cpp.SVersionNumber* p0, brabevex.I2cApi.Cpp.SVersionNumber* p1);

    /// <summary>
    /// Writes its output into the std.ai at p1. This is the third board query with that same output
    /// type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardGetMemoryDeviceMap(brabevex.I2cApi.Cpp.CBoard* p0, std.ai* p1);

    /// <summary>
    /// Fills the caller's SHardwareInfo at p1. That storage should first be built with
    /// HardwareInfoConstruct, so the call writes into an initialised object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardReadHardwareInfo(brabevex.I2cApi.Cpp.CBoard* p0, brabevex.I2cApi.Cpp.SHardwareInfo* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.SHardwareInfo* HardwareInfoConstruct(brabevex.I2cApi.Cpp.SHardwareInfo* p0);

    /// <summary>
    /// Writes into the std.ag at p1, a parameter type that differs from the std.ai taken by the
    /// detected-board report.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void BoardGetDetectedBoardList(brabevex.I2cApi.Cpp.CBoard* p0, std.ag* p1);

    /// <summary>
    /// Returns the timestamp as a single 64-bit ulong, whereas TimestampSetTimeUs takes the value
    /// as two 32-bit uint arguments.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ulong TimestampGetTimeUs(brabevex.I2cApi.Cpp.CTimestamp* p0);

    /// <summary>
    /// Takes two 32-bit uint values, p1 and p2, after the timestamp. They share a type, so putting
    /// them in the wrong order compiles and stores a different value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void TimestampSetTimeUs(brabevex.I2cApi.Cpp.CTimestamp* p0, uint p1, uint p2);

    /// <summary>
    /// Returns a std.b pointer obtained from the CException at p0. That pointer is read from the
    /// object, not supplied by the caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern std.b* ExceptionGetDescription(brabevex.I2cApi.Cpp.CException* p0);

    /// <summary>
    /// Returns an untyped pointer for the object at p0. Together with TypeInfoEquals, it lets code
    /// compare an object's runtime type against an expected one.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* __RTtypeid(void* p0);

    /// <summary>
    /// Compares two type_info pointers and returns a nonzero int when they describe the same type
    /// and zero otherwise, so the result should be tested against zero rather than against 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int TypeInfoEquals(type_info* p0, type_info* p1);

    /// <summary>
    /// Builds a CExceptionSmbI2cAddress at p0 with no further arguments, unlike
    /// ExceptionI2cAddressConstruct, which takes an address value and a flag.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CExceptionSmbI2cAddress* ExceptionSmbI2cAddressConstruct(brabevex.I2cApi.Cpp.CExceptionSmbI2cAddress* p0);

    /// <summary>
    /// Builds the exception at p0 from a 16-bit value p1 and a bool p2, the same argument shape as
    /// I2cAddressConstruct.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CExceptionI2cAddress* ExceptionI2cAddressConstruct(brabevex.I2cApi.Cpp.CExceptionI2cAddress* p0, ushort p1, bool p2);

    /// <summary>
    /// Appends the zero-terminated string p1 to the end of p0 and returns p0. p0 must already be
    /// zero-terminated and have room for strlen(p0) + strlen(p1) + 1 bytes; for "ab" plus "cd",
    /// that is 5 bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern sbyte* strcat(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Builds a CSlaveRam at p0 around the CTraciiCpu at p1. BoardGetCpu returns exactly that
    /// pointer type, so a board's CPU has to be obtained before the slave RAM can be built.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSlaveRam* SlaveRamConstruct(brabevex.I2cApi.Cpp.CSlaveRam* p0, brabevex.I2cApi.Cpp.CTraciiCpu* p1);

    /// <summary>
    /// Builds an I2C address at p0 from a 16-bit value p1 and a bool p2. I2cAddressGetValue later
    /// returns a ushort of the same width.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CI2cAddress* I2cAddressConstruct(brabevex.I2cApi.Cpp.CI2cAddress* p0, ushort p1, bool p2);

    /// <summary>
    /// Stores the address at p1 into the slave RAM at p0. p1 should be a constructed CI2cAddress,
    /// from either I2cAddressConstruct overload.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SlaveRamSetAddress(brabevex.I2cApi.Cpp.CSlaveRam* p0, brabevex.I2cApi.Cpp.CI2cAddress* p1);

    /// <summary>
    /// Returns nothing, so whatever it retrieves stays inside the CSlaveRam rather than reaching
    /// the caller through this call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SlaveRamGetAllBytes(brabevex.I2cApi.Cpp.CSlaveRam* p0);

    /// <summary>
    /// Reports as a one-byte bool a property of the slave RAM, using the same U1 return convention
    /// as the other bool queries.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool SlaveRamIsHardwareRam(brabevex.I2cApi.Cpp.CSlaveRam* p0);

    /// <summary>
    /// Answers a yes/no question about the address at p0 as a one-byte bool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool I2cAddressIsSmbArpResponse(brabevex.I2cApi.Cpp.CI2cAddress* p0);

    /// <summary>
    /// Returns the address value as a 16-bit ushort, the same width that I2cAddressConstruct
    /// accepted as p1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ushort I2cAddressGetValue(brabevex.I2cApi.Cpp.CI2cAddress* p0);

    /// <summary>
    /// Returns a pointer to the slave RAM's address object, not a copy of the value.
    /// I2cAddressGetValue reads the number out of it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern brabevex.I2cApi.Cpp.CI2cAddress* SlaveRamGetAddress(brabevex.I2cApi.Cpp.CSlaveRam* p0);

    /// <summary>
    /// Builds a CI2cAddress at p0 with no value or flag, which is useful as an output target for
    /// calls such as TracerGetDetectedBoardAddress and UdidGetTargetAddress.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CI2cAddress* I2cAddressConstruct(brabevex.I2cApi.Cpp.CI2cAddress* p0);

    /// <summary>
    /// Reads into the byte buffer at p1, with p2 as the int count. The buffer must be writable for
    /// at least p2 bytes; for example, a fixed byte[16] pinned with fixed and passed with p2 = 16.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void CpuGetBytes(brabevex.I2cApi.Cpp.CTraciiCpu* p0, byte* p1, int p2);

    /// <summary>
    /// Takes a 32-bit count and returns an untyped pointer. The result has to be cast before any
    /// typed use, and the compiler cannot check that cast.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* NewAdcChannelMap(uint p0);

    /// <summary>
    /// Acts on the CPU alone and returns nothing, so its effect can be observed only through other
    /// CPU calls such as CpuGetBytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void CpuClear(brabevex.I2cApi.Cpp.CTraciiCpu* p0);

    /// <summary>
    /// Takes a single byte p1 that selects the control bit, and returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void CpuSetControlBit(brabevex.I2cApi.Cpp.CTraciiCpu* p0, byte p1);

    /// <summary>
    /// Sets a 32-bit uint that AdcGetWordReadRetryNumber reads back at the same width.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcSetWordReadRetryNumber(brabevex.I2cApi.Cpp.CAdc* p0, uint p1);

    /// <summary>
    /// Returns the 32-bit value last stored by AdcSetWordReadRetryNumber.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint AdcGetWordReadRetryNumber(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Writes a 16-bit control word that AdcGetVbmcControlWord returns at the same width, so the
    /// pair round-trips without loss.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcSetVbmcControlWord(brabevex.I2cApi.Cpp.CAdc* p0, ushort p1);

    /// <summary>
    /// Returns the 16-bit control word that AdcSetVbmcControlWord writes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ushort AdcGetVbmcControlWord(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Takes a bool option after the ADC and returns nothing, so the effect of the reset has to be
    /// confirmed through the ADC getters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcResetChannels(brabevex.I2cApi.Cpp.CAdc* p0, bool p1);

    /// <summary>
    /// Returns as a one-byte bool the state that AdcEnable sets.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool AdcIsEnabled(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Sets the state that AdcIsEnabled reports. Passing false is how the state is turned back off
    /// through this same entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcEnable(brabevex.I2cApi.Cpp.CAdc* p0, bool p1);

    /// <summary>
    /// Queries the flag that AdcEnableVbmcFrame sets.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool AdcIsVbmcFrameEnabled(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Sets the flag read by AdcIsVbmcFrameEnabled. Like the other Enable entries, a single bool
    /// both turns it on and turns it off.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcEnableVbmcFrame(brabevex.I2cApi.Cpp.CAdc* p0, bool p1);

    /// <summary>
    /// Queries the flag that AdcEnableFaultTestMode sets.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool AdcIsFaultTestModeEnabled(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Sets the flag read by AdcIsFaultTestModeEnabled.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcEnableFaultTestMode(brabevex.I2cApi.Cpp.CAdc* p0, bool p1);

    /// <summary>
    /// Queries the flag that AdcEnableVbmcFaultTestMode sets, which is a separate flag from the one
    /// used by AdcIsFaultTestModeEnabled.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool AdcIsVbmcFaultTestModeEnabled(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Sets the flag read by AdcIsVbmcFaultTestModeEnabled.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcEnableVbmcFaultTestMode(brabevex.I2cApi.Cpp.CAdc* p0, bool p1);

    /// <summary>
    /// Paired by position with AdcEnableVbmcCrcCorrupting, although the names differ: this entry
    /// reads back the state that one sets.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool AdcIsVbmcCrcCorrupted(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Sets the state that AdcIsVbmcCrcCorrupted reports.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcEnableVbmcCrcCorrupting(brabevex.I2cApi.Cpp.CAdc* p0, bool p1);

    /// <summary>
    /// Queries the flag that AdcEnableVbmcAlertResponseAddressMode sets.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool AdcIsVbmcAlertResponseAddressEnabled(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Sets the flag read by AdcIsVbmcAlertResponseAddressEnabled.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcEnableVbmcAlertResponseAddressMode(brabevex.I2cApi.Cpp.CAdc* p0, bool p1);

    /// <summary>
    /// Returns a one-byte bool, while AdcSetVbmcAlertPullDownReason takes a full byte. A set value
    /// therefore comes back here only as zero (false) or nonzero (true); for example, 5 reads back
    /// as true.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool AdcGetVbmcAlertPullDownReason(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Takes a byte (0 to 255), which AdcGetVbmcAlertPullDownReason reduces to a bool when it is
    /// read back.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcSetVbmcAlertPullDownReason(brabevex.I2cApi.Cpp.CAdc* p0, byte p1);

    /// <summary>
    /// Returns an 8-bit status value. AdcRefreshInstrumentation is the call on this class that
    /// updates instrumentation.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern byte AdcGetStatusInstrumentation(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Reports one failure condition as a one-byte bool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool AdcMasterReceiveSlaveTransmitFailure(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Reports an alert condition as a one-byte bool, using the same convention as the other ADC
    /// queries.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool AdcSensorAlert(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Returns nothing, so the refreshed values are read afterwards through getters such as
    /// AdcGetStatusInstrumentation.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcRefreshInstrumentation(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Acts on the ADC alone and returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcReportWordProblem(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Fills the caller-supplied SAdcData at p1. That storage must be writable for the size of
    /// SAdcData.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcGetData(brabevex.I2cApi.Cpp.CAdc* p0, brabevex.I2cApi.Cpp.SAdcData* p1);

    /// <summary>
    /// Acts on the ADC alone and returns nothing, so callers cannot branch on its result through
    /// this call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcInjectHardwareException(brabevex.I2cApi.Cpp.CAdc* p0);

    /// <summary>
    /// Builds a CTimestamp at p0, which TimestampGetTimeUs and TimestampSetTimeUs then operate on.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CTimestamp* TimestampConstruct(brabevex.I2cApi.Cpp.CTimestamp* p0);

    /// <summary>
    /// Both std.c parameters have the same type, as they do in AdcConvertCountsFromData. Swapping
    /// p1 and p2, or calling the other conversion by mistake, compiles without any warning.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcConvertDataFromCount(brabevex.I2cApi.Cpp.CAdc* p0, std.c* p1, std.c* p2);

    /// <summary>
    /// Converts in the opposite direction from AdcConvertDataFromCount, with the identical
    /// signature, so argument order is the only thing that separates input from output.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AdcConvertCountsFromData(brabevex.I2cApi.Cpp.CAdc* p0, std.c* p1, std.c* p2);

    /// <summary>
    /// Sets up the CInputTestpins at p0. InputTestpinsDestruct is the matching teardown on that
    /// same pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void InputTestpinsInitialize(brabevex.I2cApi.Cpp.CInputTestpins* p0);

    /// <summary>
    /// Teardown counterpart of InputTestpinsInitialize for the same CInputTestpins.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void InputTestpinsDestruct(brabevex.I2cApi.Cpp.CInputTestpins* p0);

    /// <summary>
    /// Returns as a one-byte bool the test-pin property that TracerIsLowSide reports for the
    /// tracer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool InputTestpinsIsLowSide(brabevex.I2cApi.Cpp.CInputTestpins* p0);

    /// <summary>
    /// Hands the test pins a std.cu pointer with an int p2 and returns an int. The buffer type
    /// differs from the std.cy taken by TracerSetBuffer, so the two buffers cannot be swapped
    /// without a cast.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int InputTestpinsSetBuffer(brabevex.I2cApi.Cpp.CInputTestpins* p0, std.cu* p1, int p2);

    /// <summary>
    /// Returns the CInputTestpins pointer that the InputTestpins* entries take as p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern brabevex.I2cApi.Cpp.CInputTestpins* TracerGetInputTestpins(brabevex.I2cApi.Cpp.CTracer* p0);

    /// <summary>
    /// One of two teardown entries for a CTracer, alongside TracerRelease. Both take only the
    /// tracer pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void TracerDestruct(brabevex.I2cApi.Cpp.CTracer* p0);

    /// <summary>
    /// Takes only the tracer and returns nothing, like TracerDestruct; the signature alone does not
    /// separate the two.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void TracerRelease(brabevex.I2cApi.Cpp.CTracer* p0);

    /// <summary>
    /// Returns as a one-byte bool the tracer-level counterpart of InputTestpinsIsLowSide.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool TracerIsLowSide(brabevex.I2cApi.Cpp.CTracer* p0);

    /// <summary>
    /// Returns nothing and writes the address into the CI2cAddress at p1. That target should be
    /// built first, for example with the no-argument I2cAddressConstruct.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void TracerGetDetectedBoardAddress(brabevex.I2cApi.Cpp.CTracer* p0, brabevex.I2cApi.Cpp.CI2cAddress* p1);

    /// <summary>
    /// Stores the address at p1, the counterpart of TracerGetDetectedBoardAddress with the same
    /// parameter type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void TracerSetDetectedBoardAddress(brabevex.I2cApi.Cpp.CTracer* p0, brabevex.I2cApi.Cpp.CI2cAddress* p1);

    /// <summary>
    /// Acts on the tracer alone and returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void TracerReset(brabevex.I2cApi.Cpp.CTracer* p0);

    /// <summary>
    /// Acts on the tracer alone and returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void TracerHide(brabevex.I2cApi.Cpp.CTracer* p0);

    /// <summary>
    /// Hands the tracer a std.cy pointer and an int p2, and returns an int that the caller can
    /// check.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int TracerSetBuffer(brabevex.I2cApi.Cpp.CTracer* p0, std.cy* p1, int p2);

    /// <summary>
    /// Deletes the file whose zero-terminated name is p0. It returns 0 on success and nonzero on
    /// failure, for example when the file does not exist.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int @remove(sbyte* p0);

    /// <summary>
    /// Closes the stream p0 after flushing its buffer, and returns 0 on success or EOF on failure.
    /// It pairs with fopen, and p0 must not be used after this call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int fclose(_iobuf* p0);

    /// <summary>
    /// Creates the directory named by the zero-terminated ANSI string p0. p1 may be null for
    /// default security. The call returns nonzero on success and zero on failure, for example when
    /// the directory already exists or its parent does not.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int CreateDirectoryA(sbyte* p0, _SECURITY_ATTRIBUTES* p1);

    /// <summary>
    /// Returns the current time as a 32-bit signed count of seconds, which tops out at
    /// 2,147,483,647. When p0 is not null, the same value is also stored there.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int time(int* p0);

    /// <summary>
    /// Writes the temporary-directory path, ending in a backslash, into p1, whose size in
    /// characters is p0. It returns the length without the terminator, for example 9 for a
    /// nine-character path. A result larger than p0 means the buffer was too small and gives the
    /// size required including the terminator, while 0 means failure.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint GetTempPathA(uint p0, sbyte* p1);

    /// <summary>
    /// Writes any buffered output of stream p0 to the file and returns 0 on success or EOF on
    /// failure. It matters before reading back data written through the same stream.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int fflush(_iobuf* p0);

    /// <summary>
    /// Writes p2 items of p1 bytes each from p0 to stream p3 and returns the number of whole items
    /// written. With p1 = 4 and p2 = 10 it writes up to 40 bytes and returns 10 on full success; a
    /// smaller count means an error.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

    /// <summary>
    /// With p1 null, turns buffering off for stream p0. Otherwise p1 must be a buffer of BUFSIZ
    /// bytes that stays valid while the stream uses it. The call must come before any other
    /// operation on the stream.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void setbuf(_iobuf* p0, sbyte* p1);

    /// <summary>
    /// Opens the file named by p0 with the mode string p1, both zero-terminated, and returns null
    /// on failure. A returned stream pairs with fclose.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern _iobuf* fopen(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Builds a temporary file name in p3 from the directory p0 (such as the one GetTempPathA
    /// writes) and up to three characters of the prefix p1. With p2 = 0, a unique name is generated
    /// and the file is created. p3 must hold MAX_PATH (260) characters, and a return of 0 means
    /// failure.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint GetTempFileNameA(sbyte* p0, sbyte* p1, uint p2, sbyte* p3);

    /// <summary>
    /// Reads up to p2 items of p1 bytes each from stream p3 into p0 and returns the number of whole
    /// items read. A count below p2 means end of file or an error.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

    /// <summary>
    /// Moves stream p0 to offset p1 relative to origin p2, where 0 is the start, 1 is the current
    /// position and 2 is the end. For example, p1 = 0 with p2 = 0 rewinds. The call returns 0 on
    /// success, and p1 is a 32-bit int.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int fseek(_iobuf* p0, int p1, int p2);

    /// <summary>
    /// Removes the directory named p0, which must be empty. It returns nonzero on success and zero
    /// on failure, so any files inside it, for example ones created by GetTempFileNameA, have to be
    /// removed first.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int RemoveDirectoryA(sbyte* p0);

    /// <summary>
    /// Stores a 32-bit uint that MasterGetValue returns at the same width.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void MasterSetValue(brabevex.I2cApi.Cpp.CMaster* p0, uint p1);

    /// <summary>
    /// Returns the 32-bit value last stored by MasterSetValue.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint MasterGetValue(brabevex.I2cApi.Cpp.CMaster* p0);

    /// <summary>
    /// Adds one 32-bit value to the master's transmit data. MasterGetTransmitSize reports the
    /// resulting size.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void MasterAddTransmitData(brabevex.I2cApi.Cpp.CMaster* p0, uint p1);

    /// <summary>
    /// Returns the transmit size as a 32-bit uint, reflecting the MasterAddTransmitData calls made
    /// before it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint MasterGetTransmitSize(brabevex.I2cApi.Cpp.CMaster* p0);

    /// <summary>
    /// Stores a 16-bit value that MasterGetTriggerSize returns at the same width.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void MasterSetTriggerSize(brabevex.I2cApi.Cpp.CMaster* p0, ushort p1);

    /// <summary>
    /// Returns the 16-bit value set by MasterSetTriggerSize.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ushort MasterGetTriggerSize(brabevex.I2cApi.Cpp.CMaster* p0);

    /// <summary>
    /// Sends through the master with two CI2cAddress arguments, p1 and p2, followed by an int and a
    /// std.ea pointer. The two addresses have the same type, so passing them in the wrong order
    /// compiles.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void MasterSend(brabevex.I2cApi.Cpp.CMaster* p0, brabevex.I2cApi.Cpp.CI2cAddress* p1, brabevex.I2cApi.Cpp.CI2cAddress* p2, int p3, std.ea* p4);

    /// <summary>
    /// Takes an I2C address pointer, a 16-bit value and a bool, the same shape as
    /// I2cAddressConstruct, so p0 is storage for a CI2cAddress.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void MasterBuildResponseName(brabevex.I2cApi.Cpp.CI2cAddress* p0, ushort p1, bool p2);

    /// <summary>
    /// Returns a std.c pointer read from the CMasterMessage at p0, which is also the type that the
    /// Tx constructor takes as its data argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern std.c* MasterMessageGetRawData(brabevex.I2cApi.Cpp.CMasterMessage* p0);

    /// <summary>
    /// Takes the master and a std.dz pointer and returns nothing, so its output can only go to p1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void MasterPrintProtocols(brabevex.I2cApi.Cpp.CMaster* p0, std.dz* p1);

    /// <summary>
    /// Builds a receive message at p0 for the address p1, with a 32-bit count p2. Unlike the Tx
    /// constructor, it takes a number rather than a data pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CMasterMessageRx* MasterMessageRxConstruct(brabevex.I2cApi.Cpp.CMasterMessageRx* p0, brabevex.I2cApi.Cpp.CI2cAddress* p1, uint p2);

    /// <summary>
    /// Builds a transmit message at p0 for the address p1, carrying the std.c data at p2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CMasterMessageTx* MasterMessageTxConstruct(brabevex.I2cApi.Cpp.CMasterMessageTx* p0, brabevex.I2cApi.Cpp.CI2cAddress* p1, std.c* p2);

    /// <summary>
    /// Returns the UDID's status as a plain int.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int UdidGetStatusCode(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Reports as a one-byte bool a validity check on the UDID.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool UdidInvalidCardinality(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Returns one received byte, identified only by the suffix of its name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern byte UdidGetReceivedByte09(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Returns one received byte, like UdidGetReceivedByte09 but for a different suffix.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern byte UdidGetReceivedByte0E(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Returns a 16-bit value from the UDID.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ushort UdidGetVendorId(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Returns a 16-bit value from the UDID, the same width as BoardGetDeviceId but read from the
    /// CUdid rather than from a board.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ushort UdidGetDeviceId(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Reports a UDID flag as a one-byte bool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool UdidGetRevisionSupported(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Reports a UDID flag as a one-byte bool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool UdidGetPec(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Reports a UDID flag as a one-byte bool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool UdidGetNotReserved(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Returns one received byte, like the other ReceivedByte getters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern byte UdidGetReceivedByte11(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Returns a 16-bit value from the UDID.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ushort UdidGetInterfaceReg(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Returns a 16-bit value from the UDID.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ushort UdidGetSubsystemVendorId(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Returns a 32-bit uint, wider than the UDID's other id getters, which return ushort.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint UdidGetSubsystemDeviceId(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Reports as a one-byte bool whether the UDID is in a failed state.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe extern bool UdidFail(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0);

    /// <summary>
    /// Takes CI2cAddress storage as p1 and returns a pointer of that same type. p1 should be a
    /// constructed address object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern brabevex.I2cApi.Cpp.CI2cAddress* UdidGetAssignAddress(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0, brabevex.I2cApi.Cpp.CI2cAddress* p1);

    /// <summary>
    /// Returns nothing and writes into the CI2cAddress at p1, which has to be built beforehand.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void UdidGetTargetAddress(brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p0, brabevex.I2cApi.Cpp.CI2cAddress* p1);

    /// <summary>
    /// Builds an SMBus ARP master at p0 on the board p1. The board must already have been built
    /// with BoardConstruct.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbArpMaster* SmbArpMasterConstruct(brabevex.I2cApi.Cpp.CSmbArpMaster* p0, brabevex.I2cApi.Cpp.CBoard* p1);

    /// <summary>
    /// Acts on the ARP master alone and returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbArpMasterResetUdids(brabevex.I2cApi.Cpp.CSmbArpMaster* p0);

    /// <summary>
    /// Acts on the ARP master alone and returns nothing, so what it finds is read afterwards
    /// through calls such as SmbArpMasterGetUdid and SmbArpMasterGetAssignments.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbArpMasterProtocolDiscovery(brabevex.I2cApi.Cpp.CSmbArpMaster* p0);

    /// <summary>
    /// The two-argument form takes only the UDID. The overload below adds an explicit address p2,
    /// and C# picks between them by argument count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbArpMasterAssignUdid(brabevex.I2cApi.Cpp.CSmbArpMaster* p0, brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p1);

    /// <summary>
    /// Adds the CI2cAddress p2 to the UDID assignment. p2 should be a constructed address object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbArpMasterAssignUdid(brabevex.I2cApi.Cpp.CSmbArpMaster* p0, brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p1, brabevex.I2cApi.Cpp.CI2cAddress* p2);

    /// <summary>
    /// Uses the address p1 and writes into the CUdid at p2. The two parameters have different
    /// types, so the compiler enforces their order.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbArpMasterGetUdid(brabevex.I2cApi.Cpp.CSmbArpMaster* p0, brabevex.I2cApi.Cpp.CI2cAddress* p1, brabevex.I2cApi.Cpp.CSmbArpMaster.CUdid* p2);

    /// <summary>
    /// Takes only the address p1 after the ARP master and returns nothing, unlike
    /// SmbArpMasterGetUdid, which also takes CUdid storage.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbArpMasterPerformGetUdid(brabevex.I2cApi.Cpp.CSmbArpMaster* p0, brabevex.I2cApi.Cpp.CI2cAddress* p1);

    /// <summary>
    /// Writes through a std.ea pointer and a std.eg pointer. Their types differ, so swapping them
    /// does not compile.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbArpMasterGetAssignments(brabevex.I2cApi.Cpp.CSmbArpMaster* p0, std.ea* p1, std.eg* p2);

    /// <summary>
    /// Builds an SMBus master at p0 on the board p1. The SmbMasterSend overloads take this object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbMaster* SmbMasterConstruct(brabevex.I2cApi.Cpp.CSmbMaster* p0, brabevex.I2cApi.Cpp.CBoard* p1);

    /// <summary>
    /// Takes the general CSmbMasterMessage type. C# pointers do not convert implicitly, so a
    /// specific message pointer, such as a read-byte message, needs an explicit cast here, and that
    /// cast is not checked.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbMasterMessageSetAddress(brabevex.I2cApi.Cpp.CSmbMasterMessage* p0, brabevex.I2cApi.Cpp.CI2cAddress* p1);

    /// <summary>
    /// One of several SmbMasterSend overloads, and C# selects among them by the message pointer's
    /// declared type. Casting a message pointer to another message type therefore changes which
    /// native entry runs, with no check at this boundary.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbMasterSend(brabevex.I2cApi.Cpp.CSmbMaster* p0, brabevex.I2cApi.Cpp.CSmbMasterMessageQuickCommand* p1);

    /// <summary>
    /// Sets the read/write bool on a quick-command message, before it is passed to SmbMasterSend.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void QuickCommandSetRead(brabevex.I2cApi.Cpp.CSmbMasterMessageQuickCommand* p0, bool p1);

    /// <summary>
    /// Builds a quick-command message at p0, which can then be configured with QuickCommandSetRead
    /// and SmbMasterMessageSetAddress before it is sent.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbMasterMessageQuickCommand* QuickCommandConstruct(brabevex.I2cApi.Cpp.CSmbMasterMessageQuickCommand* p0);

    /// <summary>
    /// The send-byte overload of SmbMasterSend. The message should first be built with
    /// SendByteConstruct and given its command through SendByteSetCommand.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbMasterSend(brabevex.I2cApi.Cpp.CSmbMaster* p0, brabevex.I2cApi.Cpp.CSmbMasterMessageSendByte* p1);

    /// <summary>
    /// Sets the PEC bool on a send-byte message. Send-byte messages have their own setter rather
    /// than CmdSetPec.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SendByteSetPec(brabevex.I2cApi.Cpp.CSmbMasterMessageSendByte* p0, bool p1);

    /// <summary>
    /// Sets the single command byte of a send-byte message.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SendByteSetCommand(brabevex.I2cApi.Cpp.CSmbMasterMessageSendByte* p0, byte p1);

    /// <summary>
    /// Builds a send-byte message at p0, ready for SendByteSetPec, SendByteSetCommand and the
    /// matching send.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbMasterMessageSendByte* SendByteConstruct(brabevex.I2cApi.Cpp.CSmbMasterMessageSendByte* p0);

    /// <summary>
    /// Returns the received byte. It is meaningful after the SmbMasterSend overload for
    /// receive-byte messages has run.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern byte ReceiveByteGetData(brabevex.I2cApi.Cpp.CSmbMasterMessageReceiveByte* p0);

    /// <summary>
    /// The receive-byte overload of SmbMasterSend. ReceiveByteGetData reads its result afterwards.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbMasterSend(brabevex.I2cApi.Cpp.CSmbMaster* p0, brabevex.I2cApi.Cpp.CSmbMasterMessageReceiveByte* p1);

    /// <summary>
    /// Sets the PEC bool on a receive-byte message before it is sent.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void ReceiveByteSetPec(brabevex.I2cApi.Cpp.CSmbMasterMessageReceiveByte* p0, bool p1);

    /// <summary>
    /// Builds a receive-byte message at p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbMasterMessageReceiveByte* ReceiveByteConstruct(brabevex.I2cApi.Cpp.CSmbMasterMessageReceiveByte* p0);

    /// <summary>
    /// Takes the CmdWord message type, so a read-word or write-word message pointer needs an
    /// explicit cast before it can be passed here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ushort CmdWordGetWord(brabevex.I2cApi.Cpp.CSmbMasterMessageCmdWord* p0);

    /// <summary>
    /// The read-word overload of SmbMasterSend. The word it receives is read afterwards with
    /// CmdWordGetWord on the same message.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbMasterSend(brabevex.I2cApi.Cpp.CSmbMaster* p0, brabevex.I2cApi.Cpp.CSmbMasterMessageReadWord* p1);

    /// <summary>
    /// Takes the general CSmbMasterMessageCmd type, so each command message needs an explicit
    /// pointer cast to reach this shared PEC setter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void CmdSetPec(brabevex.I2cApi.Cpp.CSmbMasterMessageCmd* p0, bool p1);

    /// <summary>
    /// Sets the command byte through the general Cmd type, which again requires an explicit cast
    /// from the specific message pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void CmdSetCommand(brabevex.I2cApi.Cpp.CSmbMasterMessageCmd* p0, byte p1);

    /// <summary>
    /// Builds a read-word message at p0, which is then configured through CmdSetCommand and
    /// CmdSetPec after the necessary casts.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbMasterMessageReadWord* ReadWordConstruct(brabevex.I2cApi.Cpp.CSmbMasterMessageReadWord* p0);

    /// <summary>
    /// Returns the 16-bit write word that ProcessCallSetWriteDataWord stored.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern ushort ProcessCallGetWriteDataWord(brabevex.I2cApi.Cpp.CSmbMasterMessageCmdProcessCall* p0);

    /// <summary>
    /// The process-call overload of SmbMasterSend. It sends the word set through
    /// ProcessCallSetWriteDataWord.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbMasterSend(brabevex.I2cApi.Cpp.CSmbMaster* p0, brabevex.I2cApi.Cpp.CSmbMasterMessageCmdProcessCall* p1);

    /// <summary>
    /// Stores the 16-bit word that the process call sends.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void ProcessCallSetWriteDataWord(brabevex.I2cApi.Cpp.CSmbMasterMessageCmdProcessCall* p0, ushort p1);

    /// <summary>
    /// Builds a process-call message at p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbMasterMessageCmdProcessCall* ProcessCallConstruct(brabevex.I2cApi.Cpp.CSmbMasterMessageCmdProcessCall* p0);

    /// <summary>
    /// Takes the CmdByte type, so a read-byte message needs an explicit cast to read its byte here
    /// after sending.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern byte CmdByteGetByte(brabevex.I2cApi.Cpp.CSmbMasterMessageCmdByte* p0);

    /// <summary>
    /// The read-byte overload of SmbMasterSend. Its result is read through CmdByteGetByte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbMasterSend(brabevex.I2cApi.Cpp.CSmbMaster* p0, brabevex.I2cApi.Cpp.CSmbMasterMessageReadByte* p1);

    /// <summary>
    /// Builds a read-byte message at p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbMasterMessageReadByte* ReadByteConstruct(brabevex.I2cApi.Cpp.CSmbMasterMessageReadByte* p0);

    /// <summary>
    /// The write-word overload of SmbMasterSend. The word should be stored with CmdWordSetWord
    /// beforehand.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbMasterSend(brabevex.I2cApi.Cpp.CSmbMaster* p0, brabevex.I2cApi.Cpp.CSmbMasterMessageWriteWord* p1);

    /// <summary>
    /// Stores a 16-bit word through the CmdWord type, which CmdWordGetWord returns at the same
    /// width.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void CmdWordSetWord(brabevex.I2cApi.Cpp.CSmbMasterMessageCmdWord* p0, ushort p1);

    /// <summary>
    /// Builds a write-word message at p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbMasterMessageWriteWord* WriteWordConstruct(brabevex.I2cApi.Cpp.CSmbMasterMessageWriteWord* p0);

    /// <summary>
    /// The write-byte overload of SmbMasterSend. The byte should be stored with CmdByteSetByte
    /// beforehand.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbMasterSend(brabevex.I2cApi.Cpp.CSmbMaster* p0, brabevex.I2cApi.Cpp.CSmbMasterMessageWriteByte* p1);

    /// <summary>
    /// Stores one byte through the CmdByte type, the counterpart of CmdByteGetByte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void CmdByteSetByte(brabevex.I2cApi.Cpp.CSmbMasterMessageCmdByte* p0, byte p1);

    /// <summary>
    /// Builds a write-byte message at p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbMasterMessageWriteByte* WriteByteConstruct(brabevex.I2cApi.Cpp.CSmbMasterMessageWriteByte* p0);

    /// <summary>
    /// The block-write overload of SmbMasterSend. The block it sends is reached through
    /// CmdBlockGetBlock.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbMasterSend(brabevex.I2cApi.Cpp.CSmbMaster* p0, brabevex.I2cApi.Cpp.CSmbMasterMessageBlockWrite* p1);

    /// <summary>
    /// Returns a std.c pointer from the CmdBlock type, the same pointer type that the Tx
    /// constructor and the ADC conversions use.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern std.c* CmdBlockGetBlock(brabevex.I2cApi.Cpp.CSmbMasterMessageCmdBlock* p0);

    /// <summary>
    /// Builds a block-write message at p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbMasterMessageBlockWrite* BlockWriteConstruct(brabevex.I2cApi.Cpp.CSmbMasterMessageBlockWrite* p0);

    /// <summary>
    /// The block-read overload of SmbMasterSend.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbMasterSend(brabevex.I2cApi.Cpp.CSmbMaster* p0, brabevex.I2cApi.Cpp.CSmbMasterMessageBlockRead* p1);

    /// <summary>
    /// Builds a block-read message at p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbMasterMessageBlockRead* BlockReadConstruct(brabevex.I2cApi.Cpp.CSmbMasterMessageBlockRead* p0);

    /// <summary>
    /// Returns the write-side std.c block of a combined write/read message. The read side comes
    /// from BlockWriteReadGetReadBlock, and both return the same type, so confusing the two is not
    /// caught by the compiler.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern std.c* BlockWriteReadGetWriteBlock(brabevex.I2cApi.Cpp.CSmbMasterMessageBlockWriteRead* p0);

    /// <summary>
    /// The block write/read overload of SmbMasterSend. It uses the write block and fills the read
    /// block.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern void SmbMasterSend(brabevex.I2cApi.Cpp.CSmbMaster* p0, brabevex.I2cApi.Cpp.CSmbMasterMessageBlockWriteRead* p1);

    /// <summary>
    /// Returns the read-side block, which is meaningful after the block write/read SmbMasterSend
    /// has run.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern std.c* BlockWriteReadGetReadBlock(brabevex.I2cApi.Cpp.CSmbMasterMessageBlockWriteRead* p0);

    /// <summary>
    /// Builds a combined block write/read message at p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe extern brabevex.I2cApi.Cpp.CSmbMasterMessageBlockWriteRead* BlockWriteReadConstruct(brabevex.I2cApi.Cpp.CSmbMasterMessageBlockWriteRead* p0);

    /// <summary>
    /// Takes two untyped pointers around a 32-bit count and returns an int. Because p0 and p2 are
    /// void*, the compiler cannot check what is passed in either position.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe extern int CallbackReceive(void* p0, uint p1, void* p2);
}

/*
 * Unsafe static helpers that read and write native objects directly in memory as arrays of 32-bit
 * words at fixed offsets, with every address cast to a 32-bit int. One group handles a character
 * container whose text lives inline at offset 4 while the capacity word is below 16, or behind a
 * heap pointer once it is 16 or more. Another group handles three-word vectors of bytes, ushorts,
 * uints and 328-byte records, plus iterators that hold a single address word. Memory comes from
 * @new and is returned through the extern delete, and the free-and-reset helpers zero their
 * pointer words after freeing, so a second call frees nothing. A further group keeps GCHandles in
 * native words so that native board callbacks can reach managed Board objects; such a handle must
 * be allocated before its target is set or read, and freed once at the end.
 */
using static Module;

using System;
using System.Runtime.InteropServices;

internal partial class Module : object {
  /// <summary>
  /// Has no managed body; the runtime binds it as an unmanaged method, and the helpers below pass
  /// it the pointers they release.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged|System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)][System.Security.SuppressUnmanagedCodeSecurity()]
  public static extern unsafe void delete(void* p0);

  public static unsafe void AssignChar(sbyte* _Left, sbyte* _Right) {
    *_Left = *_Right;
  }

  /// <summary>
  /// Counts the characters before the terminating zero, so the terminator is not included in the
  /// count.
  /// </summary>
  public static unsafe uint CharLength(sbyte* _First) {
    return strlen(_First);
  }

  /// <summary>
  /// Uses memmove, so the source and destination ranges may overlap; the return value is the
  /// destination pointer.
  /// </summary>
  public static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count) {
    return (sbyte*) memmove(_First1, _First2, _Count);
  }

  /// <summary>
  /// Only the type of the returned default tag matters: it selects the overloads that take a
  /// _Scalar_ptr_iterator_tag, and the two pointers are never read.
  /// </summary>
  public static unsafe std._Scalar_ptr_iterator_tag PtrCategory(byte* first, byte* last) {
    std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
    return tag;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.a* AssignFacet(std.a* self, std.a* other) {
    return self;
  }

  /// <summary>
  /// The message object starts 12 bytes into self; reading it through StringPtr works whether its
  /// text is stored inline or on the heap.
  /// </summary>
  public static unsafe sbyte* ErrorWhat(std.logic_error* self) {
    return StringPtr((std.b*) (((int) self) + 12));
  }

  /// <summary>
  /// Frees the buffer held in word 1, then zeroes words 1 to 3 so the object is left as an empty
  /// vector.
  /// </summary>
  public static unsafe void* VectorDeletingDtor(std.c* self, uint flags) {
    uint buffer;
    buffer = *(((uint*) self) + 1);
    if (buffer != 0U) {
      delete((void*) buffer);
    }
    *(((uint*) self) + 1) = 0U;
    *(((uint*) self) + 2) = 0U;
    *(((uint*) self) + 3) = 0U;
    // Bit 0 of flags also frees the object itself, for example flags 1; with flags 0 only the
    // buffer is released. The returned pointer may already be freed, so callers must not
    // dereference it.
    if ((flags & 1U) != 0U) {
      delete(self);
    }
    return self;
  }

  /// <summary>
  /// Puts self into the empty state first (capacity word 6 set to 15, length word 5 set to 0, a
  /// zero byte at offset 4) so that pe receives a valid object, then passes _Right to pe with
  /// position 0 and count UInt32.MaxValue. The inline area runs from offset 4 to offset 19, which
  /// is 16 bytes: 15 characters plus the terminator.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.b* StringConstruct(std.b* self, std.b* _Right) {
    *(((int*) self) + 6) = 15;
    *(((int*) self) + 5) = 0;
    *(((sbyte*)self) + 4) = 0;
    pe(self, _Right, 0U, System.UInt32.MaxValue);
    return self;
  }

  /// <summary>
  /// Frees word 1 only when the capacity word is 16 or more, because below that the text is inline
  /// and was never allocated. It then restores the empty inline state, so calling it a second time
  /// frees nothing.
  /// </summary>
  public static unsafe void StringDestruct(std.b* self) {
    if (16U <= *(((uint*) self) + 6)) {
      delete((void*) *(((int*) self) + 1));
    }
    *(((int*) self) + 6) = 15;
    *(((int*) self) + 5) = 0;
    *(((sbyte*)self) + 4) = 0;
  }

  /// <summary>
  /// Zeroes the begin, end and capacity-end words (1 to 3); word 0 is left untouched.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.c* ByteVectorConstruct(std.c* self) {
    *(((int*) self) + 1) = 0;
    *(((int*) self) + 2) = 0;
    *(((int*) self) + 3) = 0;
    return self;
  }

  /// <summary>
  /// Frees the byte buffer if there is one and zeroes all three pointer words.
  /// </summary>
  public static unsafe void ByteVectorDestruct(std.c* self) {
    uint buffer;
    buffer = *(((uint*) self) + 1);
    if (buffer != 0U) {
      delete((void*) buffer);
    }
    *(((uint*) self) + 1) = 0U;
    *(((uint*) self) + 2) = 0U;
    *(((uint*) self) + 3) = 0U;
  }

  /// <summary>
  /// Copies the begin word into the caller-supplied result and returns that same pointer, so the
  /// call can be chained.
  /// </summary>
  public static unsafe std.c.iterator* ByteVectorBegin(std.c* self, std.c.iterator* result) {
    *(((int*) result) + 0) = *(((int*) self) + 1);
    return result;
  }

  /// <summary>
  /// Size in bytes is end minus begin, for example begin 0x1000 and end 0x1010 give 16. A null
  /// buffer gives 0 without reading the end word.
  /// </summary>
  public static unsafe uint ByteVectorSize(std.c* self) {
    uint buffer, size;
    buffer = *(((uint*) self) + 1);
    size = ((buffer == 0U) ? ((uint)0U) : (((uint) (*(((int*) self) + 2) - ((uint) buffer)))));
    return size;
  }

  public static unsafe void ByteVectorTidy(std.c* self) {
    uint buffer;
    buffer = *(((uint*) self) + 1);
    if (buffer != 0U) {
      delete((void*) buffer);
    }
    *(((uint*) self) + 1) = 0U;
    *(((uint*) self) + 2) = 0U;
    *(((uint*) self) + 3) = 0U;
  }

  /// <summary>
  /// A capacity of 16 or more means the text is on the heap at the address in word 1; otherwise it
  /// sits inline at self plus 4. For example, capacity 15 selects the inline address.
  /// </summary>
  public static unsafe sbyte* StringPtr(std.b* self) {
    sbyte* ptr;
    if (16U <= *(((uint*) self) + 6)) {
      ptr = (sbyte*) *(((int*) self) + 1);
    } else {
      ptr = (sbyte*) (((int) self) + 4);
    }
    return ptr;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.g* StringValConstruct(std.g* self, std.e* _Al) {
    return self;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.e* CharAllocatorConstruct(std.e* self, std.e* other) {
    return self;
  }

  /// <summary>
  /// Capacity in bytes is capacity-end (word 3) minus begin (word 1), and 0 when there is no
  /// buffer.
  /// </summary>
  public static unsafe uint ByteVectorCapacity(std.c* self) {
    uint buffer, capacity;
    buffer = *(((uint*) self) + 1);
    capacity = ((buffer == 0U) ? ((uint)0U) : (((uint) (*(((int*) self) + 3) - ((uint) buffer)))));
    return capacity;
  }

  /// <summary>
  /// Copies the end word (word 2), which points one past the last byte.
  /// </summary>
  public static unsafe std.c.iterator* ByteVectorEnd(std.c* self, std.c.iterator* result) {
    *(((int*) result) + 0) = *(((int*) self) + 2);
    return result;
  }

  [return:MarshalAs(UnmanagedType.U1)]
  public static unsafe bool ByteVectorBuy(std.c* self, uint _Capacity) {
    *(((int*) self) + 1) = 0;
    *(((int*) self) + 2) = 0;
    *(((int*) self) + 3) = 0;
    if (_Capacity == 0U) {
      return false;
    }
    if (System.UInt32.MaxValue < _Capacity) {
      qc(self);
    }
    int buffer;
    buffer = (int) @new(_Capacity);
    *(((int*) self) + 1) = buffer;
    *(((int*) self) + 2) = buffer;
    *(((int*) self) + 3) = buffer + (int) _Capacity;
    return true;
  }

  /// <summary>
  /// Bytes need no per-element teardown, so the range is ignored.
  /// </summary>
  public static unsafe void ByteVectorDestroy(std.c* self, byte* _First, byte* _Last) {
  }

  /// <summary>
  /// Frees the buffer and zeroes the three words, the same steps as ByteVectorTidy.
  /// </summary>
  public static unsafe void ByteVectorRelease(std.c* self) {
    uint buffer;
    buffer = *(((uint*) self) + 1);
    if (buffer != 0U) {
      delete((void*) buffer);
    }
    *(((uint*) self) + 1) = 0U;
    *(((uint*) self) + 2) = 0U;
    *(((uint*) self) + 3) = 0U;
  }

  /// <summary>
  /// Writes _Count copies of *_Val starting at _Ptr and returns one past the last byte written; for
  /// example, _Ptr 0x3000 with count 4 returns 0x3004. self is passed in place of the allocator
  /// argument.
  /// </summary>
  public static unsafe byte* ByteVectorFill(std.c* self, byte* _Ptr, uint _Count, byte* _Val) {
    std._Scalar_ptr_iterator_tag tag;
    tag = default(std._Scalar_ptr_iterator_tag);
    UninitializedFillScalar(_Ptr, _Count, _Val, ((std.f*) self), tag);
    return (byte*) (((uint) _Ptr) + _Count);
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.h* VectorValConstruct(std.h* self, std.f* _Al) {
    return self;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.f* ByteAllocatorConstruct(std.f* self) {
    return self;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.c.iterator* ByteIteratorConstruct(std.c.iterator* self, byte* _Ptr) {
    *(((int*) self) + 0) = (int) _Ptr;
    return self;
  }

  public static unsafe byte* ByteIteratorUnchecked(std.c.iterator* self) {
    return (byte*) *(((int*) self) + 0);
  }

  /// <summary>
  /// Moves the address by _Off bytes in place; a negative offset moves it backwards.
  /// </summary>
  public static unsafe std.c.iterator* ByteIteratorAdvance(std.c.iterator* self, int _Off) {
    *(((int*) self) + 0) = *(((int*) self) + 0) + _Off;
    return self;
  }

  /// <summary>
  /// Reads the length word 5 directly; the terminator is not counted.
  /// </summary>
  public static unsafe uint StringSize(std.b* self) {
    return *(((uint*) self) + 5);
  }

  /// <summary>
  /// Uses the same capacity rule as StringPtr to choose between the heap pointer and the inline
  /// bytes.
  /// </summary>
  public static unsafe sbyte* StringCStr(std.b* self) {
    sbyte* ptr;
    if (16U <= *(((uint*) self) + 6)) {
      ptr = (sbyte*) *(((int*) self) + 1);
    } else {
      ptr = (sbyte*) (((int) self) + 4);
    }
    return ptr;
  }

  /// <summary>
  /// The count is ignored; the block is released through delete on its own.
  /// </summary>
  public static unsafe void CharDeallocate(std.e* self, sbyte* _Ptr, uint count) {
    delete(_Ptr);
  }

  public static unsafe uint ByteVectorMaxSize(std.c* self) {
    return System.UInt32.MaxValue;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.f* ByteAllocatorConstruct(std.f* self, std.f* other) {
    return self;
  }

  public static unsafe void ByteDeallocate(std.f* self, byte* _Ptr, uint count) {
    delete(_Ptr);
  }

  /// <summary>
  /// Allocates one byte per element, so _Count is also the number of bytes.
  /// </summary>
  public static unsafe byte* ByteAllocate(std.f* self, uint _Count) {
    return (byte*) @new(_Count);
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.c.const_iterator* ByteConstIteratorConstruct(std.c.const_iterator* self, byte* _Ptr) {
    *(((int*) self) + 0) = (int) _Ptr;
    return self;
  }

  public static unsafe byte* ByteConstIteratorUnchecked(std.c.const_iterator* self) {
    return (byte*) *(((int*) self) + 0);
  }

  /// <summary>
  /// Starts from the empty state, then gives pe the strlen length of _Ptr, so _Ptr must be
  /// zero-terminated.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.b* StringConstruct(std.b* self, sbyte* _Ptr) {
    *(((int*) self) + 6) = 15;
    *(((int*) self) + 5) = 0;
    *(((sbyte*)self) + 4) = 0;
    uint length;
    length = strlen(_Ptr);
    pe(self, _Ptr, length);
    return self;
  }

  public static unsafe uint StringMaxSize(std.b* self) {
    return System.UInt32.MaxValue - 1U;
  }

  public static unsafe uint ByteAllocatorMaxSize(std.f* self) {
    return System.UInt32.MaxValue;
  }

  /// <summary>
  /// Returns the byte distance self minus _Right; for example, 0x1010 and 0x1000 give 16, and
  /// swapping the arguments gives -16.
  /// </summary>
  public static unsafe int ByteIteratorDistance(std.c.const_iterator* self, std.c.const_iterator* _Right) {
    return *(((int*) self) + 0) - *(((int*) _Right) + 0);
  }

  /// <summary>
  /// Measures _Ptr with strlen, so only the characters before its first zero byte are passed to pe.
  /// </summary>
  public static unsafe std.b* StringAssign(std.b* self, sbyte* _Ptr) {
    uint length;
    length = strlen(_Ptr);
    return pe(self, _Ptr, length);
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.e* CharAllocatorConstruct(std.e* self) {
    return self;
  }

  public static unsafe sbyte* CharAllocate(std.e* self, uint _Count) {
    return (sbyte*) @new(_Count);
  }

  public static unsafe uint CharAllocatorMaxSize(std.e* self) {
    return System.UInt32.MaxValue;
  }

  /// <summary>
  /// Returns true only when _Ptr lies in the half-open range from the data start to the data start
  /// plus the length. For example, with start 0x100 and length 5, 0x104 gives true while 0x105, the
  /// terminator position, gives false.
  /// </summary>
  [return:MarshalAs(UnmanagedType.U1)]
  public static unsafe bool StringInside(std.b* self, sbyte* _Ptr) {
    uint start;
    if (16U <= *(((uint*) self) + 6)) {
      start = *(((uint*) self) + 1);
    } else {
      start = (uint) (((int) self) + 4);
    }
    // The outer test rejects addresses below the start; the inner test rejects addresses at or
    // past the end.
    if (((uint) (((uint) _Ptr) < start ? (uint) 1U : (uint) 0U)) == 0U) {
      if (((uint) (*(((uint*) self) + 5) + start <= ((uint) _Ptr) ? (uint) 1U : (uint) 0U)) == 0U) {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Passes a default scalar tag so the memmove-based copy is used; the result is the destination
  /// plus the number of bytes copied.
  /// </summary>
  public static unsafe byte* CopyBytes(byte* _First, byte* _Last, byte* _Dest) {
    std._Scalar_ptr_iterator_tag _Unchecked_tag;
    _Unchecked_tag = default(std._Scalar_ptr_iterator_tag);
    return CopyBytesScalar(_First, _Last, _Dest, _Unchecked_tag);
  }

  public static unsafe void DestroyBytes(byte* _First, byte* _Last, std.f* _Al) {
  }

  /// <summary>
  /// Delegates to UninitializedFillScalar with a default scalar tag; a _Count of 0 writes nothing.
  /// </summary>
  public static unsafe void UninitializedFillBytes(byte* _First, uint _Count, byte* _Val, std.f* _Al) {
    std._Scalar_ptr_iterator_tag _Unchecked_tag;
    _Unchecked_tag = default(std._Scalar_ptr_iterator_tag);
    UninitializedFillScalar(_First, _Count, _Val, _Al, _Unchecked_tag);
  }

  /// <summary>
  /// Copies the range [_First, _Last) to _Ptr with memmove and returns the end of the copied range,
  /// using self as the allocator argument.
  /// </summary>
  public static unsafe byte* ByteVectorMove(std.c* self, byte* _First, byte* _Last, byte* _Ptr) {
    std._Scalar_ptr_iterator_tag _Unchecked_tag;
    _Unchecked_tag = default(std._Scalar_ptr_iterator_tag);
    return UninitializedCopyScalar(_First, _Last, _Ptr, ((std.f*) self), _Unchecked_tag);
  }

  /// <summary>
  /// The guard makes an empty range write nothing. _Last must be reachable from _First by
  /// single-byte steps, because the loop stops only on equality.
  /// </summary>
  public static unsafe void FillBytes(byte* _First, byte* _Last, byte* _Val) {
    if (((uint) (_First != _Last ? (uint) 1U : (uint) 0U)) != 0U) {
      do {
        *_First = *_Val;
        _First++;
      } while (_First != _Last);
    }
  }

  /// <summary>
  /// Here _Dest marks the end of the destination. For example, _First 0x10, _Last 0x14 and _Dest
  /// 0x40 write bytes 0x3C to 0x3F and return 0x3C.
  /// </summary>
  public static unsafe byte* CopyBytesBackward(byte* _First, byte* _Last, byte* _Dest) {
    std._Scalar_ptr_iterator_tag _Unchecked_tag;
    _Unchecked_tag = default(std._Scalar_ptr_iterator_tag);
    return CopyBytesBackwardScalar(_First, _Last, _Dest, _Unchecked_tag);
  }

  public static unsafe byte* AllocateBytes(uint _Count, byte* hint) {
    return (byte*) @new(_Count);
  }

  public static unsafe sbyte* AllocateChars(uint _Count, sbyte* hint) {
    return (sbyte*) @new(_Count);
  }

  /// <summary>
  /// The count is the unsigned address difference; memmove's return value plus that count gives one
  /// past the last byte written.
  /// </summary>
  public static unsafe byte* CopyBytesScalar(byte* _First, byte* _Last, byte* _Dest, std._Scalar_ptr_iterator_tag tag) {
    int _Count;
    _Count = ((int) (((uint) _Last) - (uint) _First));
    return ((byte*) memmove(_Dest, _First, ((uint) _Count))) + _Count;
  }

  public static unsafe void DestroyBytes(byte* _First, byte* _Last, std.f* _Al, std._Scalar_ptr_iterator_tag tag) {
  }

  /// <summary>
  /// Writes _Count copies of *_Val one byte at a time and returns nothing, so callers such as
  /// ByteVectorFill compute the end pointer themselves.
  /// </summary>
  public static unsafe void UninitializedFillScalar(byte* _First, uint _Count, byte* _Val, std.f* _Al, std._Scalar_ptr_iterator_tag tag) {
    uint _UCount;
    byte* _Dest;
    _Dest = _First;
    if (((uint) (0U < _Count ? (uint) 1U : (uint) 0U)) != 0U) {
      _UCount = _Count;
      while (0U < _UCount) {
        *_Dest = *_Val;
        _Dest++;
        _UCount--;
      }
    }
  }

  public static unsafe byte* UninitializedCopyBytes(byte* _First, byte* _Last, byte* _Dest, std.f* _Al) {
    std._Scalar_ptr_iterator_tag _Unchecked_tag;
    _Unchecked_tag = default(std._Scalar_ptr_iterator_tag);
    return UninitializedCopyScalar(_First, _Last, _Dest, _Al, _Unchecked_tag);
  }

  /// <summary>
  /// memmove receives _Dest minus the count as its target, so the copied bytes end exactly at
  /// _Dest.
  /// </summary>
  public static unsafe byte* CopyBytesBackwardScalar(byte* _First, byte* _Last, byte* _Dest, std._Scalar_ptr_iterator_tag tag) {
    int _Count;
    _Count = ((int) (((uint) _Last) - (uint) _First));
    return (byte*) memmove(_Dest - _Count, _First, ((uint) _Count));
  }

  /// <summary>
  /// Same loop as UninitializedFillScalar, without the allocator or tag arguments; a count of 0
  /// leaves memory untouched.
  /// </summary>
  public static unsafe void FillBytesN(byte* _First, uint _Count, byte* _Val) {
    uint _UCount;
    if (((uint) (0U < _Count ? (uint) 1U : (uint) 0U)) != 0U) {
      _UCount = _Count;
      while (0U < _UCount) {
        *_First = *_Val;
        _First++;
        _UCount--;
      }
    }
  }

  /// <summary>
  /// Copies with memmove and returns the destination plus the byte count.
  /// </summary>
  public static unsafe byte* UninitializedCopyScalar(byte* _First, byte* _Last, byte* _Dest, std.f* _Al, std._Scalar_ptr_iterator_tag tag) {
    uint _Count;
    _Count = ((uint) ((int) (((uint) _Last) - (uint) _First)));
    return ((byte*) memmove(_Dest, _First, _Count)) + _Count;
  }

  /// <summary>
  /// Returns _Where as it is, without allocating, and ignores size.
  /// </summary>
  public static unsafe void* @new(uint size, void* _Where) {
    return _Where;
  }

  /// <summary>
  /// Frees nothing.
  /// </summary>
  public static unsafe void delete(void* ptr, void* _Where) {
  }

  /// <summary>
  /// Returns memcmp's result: negative, zero or positive by the first byte that differs within
  /// _Count bytes.
  /// </summary>
  public static unsafe int CompareChars(sbyte* _First1, sbyte* _First2, uint _Count) {
    return memcmp(_First1, _First2, _Count);
  }

  public static unsafe std._Scalar_ptr_iterator_tag PtrCategory(ushort* first, ushort* last) {
    std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
    return tag;
  }

  public static unsafe std._Scalar_ptr_iterator_tag PtrCategory(uint* first, uint* last) {
    std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
    return tag;
  }

  public static unsafe std._Scalar_ptr_iterator_tag PtrCategoryOfUInt(uint* first, uint* last) {
    std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
    return tag;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std._Timevec* TimevecConstruct(std._Timevec* self, std._Timevec* _Right) {
    *(((int*) self) + 0) = *(((int*) _Right) + 0);
    *(((int*) _Right) + 0) = 0;
    return self;
  }

  /// <summary>
  /// Does the same move as TimevecConstruct; the word previously in self is overwritten as it
  /// stands.
  /// </summary>
  public static unsafe std._Timevec* TimevecAssign(std._Timevec* self, std._Timevec* _Right) {
    *(((int*) self) + 0) = *(((int*) _Right) + 0);
    *(((int*) _Right) + 0) = 0;
    return self;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.locale* LocaleConstruct(std.locale* self, std.locale* _Right) {
    int implementation;
    implementation = *(((int*) _Right) + 0);
    *(((int*) self) + 0) = implementation;
    rj(implementation);
    return self;
  }

  /// <summary>
  /// Called with a native board and private data whose first word holds a GCHandle's integer value.
  /// It turns that value back into the handle and calls TriggerBoardAddedRemoved on the target
  /// Board, so the handle must still be allocated and must point at a Board, or the call throws.
  /// </summary>
  public static unsafe void OnBoardAddedRemoved(brabevex.I2cApi.Cpp.CBoard* board, void* private_data) {
    GCHandle handle;
    handle = (GCHandle) new IntPtr(*(((int*) private_data) + 0));
    ((brabevex.I2cApi.DotNet.Board) handle.Target).TriggerBoardAddedRemoved();
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe brabevex.I2cApi.DotNet.ConvertBoardAddedRemoved* ConvertBoardAddedRemovedConstruct(brabevex.I2cApi.DotNet.ConvertBoardAddedRemoved* self) {
    GCHandle handle;
    handle = GCHandle.Alloc(null);
    IntPtr pointer;
    pointer = (IntPtr) handle;
    *(((int*) self) + 0) = pointer.ToInt32();
    return self;
  }

  /// <summary>
  /// Calls aps on self, then frees self only when bit 0 of flags is set.
  /// </summary>
  public static unsafe void* BoardDeletingDtor(brabevex.I2cApi.Cpp.CBoard* self, uint flags) {
    aps(self);
    if ((flags & 1U) != 0U) {
      delete(self);
    }
    return self;
  }

  /// <summary>
  /// Releases the GCHandle through ConvertBoardAddedRemovedDestruct before the optional free of
  /// self, so the managed handle is never left allocated.
  /// </summary>
  public static unsafe void* ConvertBoardAddedRemovedDeletingDtor(brabevex.I2cApi.DotNet.ConvertBoardAddedRemoved* self, uint flags) {
    ConvertBoardAddedRemovedDestruct(self);
    if ((flags & 1U) != 0U) {
      delete(self);
    }
    return self;
  }

  /// <summary>
  /// Frees the handle and zeroes word 0. Calling it again turns 0 into a handle, and GCHandle.Free
  /// throws on that.
  /// </summary>
  public static unsafe void ConvertBoardAddedRemovedDestruct(brabevex.I2cApi.DotNet.ConvertBoardAddedRemoved* self) {
    GCHandle handle;
    handle = (GCHandle) new IntPtr(*(((int*) self) + 0));
    handle.Free();
    *(((int*) self) + 0) = 0;
  }

  /// <summary>
  /// Maps each listed enum member to a fixed native integer; any other value falls through the
  /// switch and returns 0.
  /// </summary>
  public static int ConvertBoardType(brabevex.I2cApi.DotNet.BoardType board_type) {
    int result = 0;
    switch(board_type) {
      case brabevex.I2cApi.DotNet.BoardType.TRACII_400:
        result = 1;
      break;

      case brabevex.I2cApi.DotNet.BoardType.TRACII_XL:
        result = 2;
      break;

      case brabevex.I2cApi.DotNet.BoardType.TRACII_XL2:
        result = 6;
      break;

      case brabevex.I2cApi.DotNet.BoardType.CONNII:
        result = 3;
      break;

      case brabevex.I2cApi.DotNet.BoardType.CONNII_MM:
        result = 5;
      break;

      case brabevex.I2cApi.DotNet.BoardType.CONNII_MM2:
        result = 7;
      break;

      case brabevex.I2cApi.DotNet.BoardType.DUMMY:
        result = 4;
      break;
    }
    return result;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.b* StringConstruct(std.b* self) {
    *(((int*) self) + 6) = 15;
    *(((int*) self) + 5) = 0;
    *(((sbyte*)self) + 4) = 0;
    return self;
  }

  /// <summary>
  /// Passes _Right to pe with position 0 and count UInt32.MaxValue, the same call the copy
  /// constructor makes.
  /// </summary>
  public static unsafe std.b* StringSet(std.b* self, std.b* _Right) {
    return pe(self, _Right, 0U, System.UInt32.MaxValue);
  }

  /// <summary>
  /// Measures _Ptr with strlen before handing it and that length to pe.
  /// </summary>
  public static unsafe std.b* StringSet(std.b* self, sbyte* _Ptr) {
    uint length;
    length = strlen(_Ptr);
    return pe(self, _Ptr, length);
  }

  /// <summary>
  /// A third copy of the inline-or-heap selection used by StringPtr and StringCStr.
  /// </summary>
  public static unsafe sbyte* StringData(std.b* self) {
    sbyte* ptr;
    if (16U <= *(((uint*) self) + 6)) {
      ptr = (sbyte*) *(((int*) self) + 1);
    } else {
      ptr = (sbyte*) (((int) self) + 4);
    }
    return ptr;
  }

  /// <summary>
  /// Copies word 1 of self into the iterator; MapHead reads the same word.
  /// </summary>
  public static unsafe std.af.const_iterator* MapBegin(std.af* self, std.af.const_iterator* result) {
    *(((int*) result) + 0) = *(((int*) self) + 1);
    return result;
  }

  /// <summary>
  /// Uses the same three-word layout and free-and-reset steps as the byte vector.
  /// </summary>
  public static unsafe void UShortVectorDestruct(std.ap* self) {
    uint buffer;
    buffer = *(((uint*) self) + 1);
    if (buffer != 0U) {
      delete((void*) buffer);
    }
    *(((uint*) self) + 1) = 0U;
    *(((uint*) self) + 2) = 0U;
    *(((uint*) self) + 3) = 0U;
  }

  /// <summary>
  /// The byte difference is shifted right by 1 because each element is 2 bytes; for example, 12
  /// bytes gives 6.
  /// </summary>
  public static unsafe uint UShortVectorSize(std.ap* self) {
    uint buffer, size;
    buffer = *(((uint*) self) + 1);
    size = ((buffer == 0U) ? ((uint)0U) : (((uint) (*(((int*) self) + 2) - ((uint) buffer)) >> 1)));
    return size;
  }

  public static unsafe void UIntVectorDestruct(std.aq* self) {
    uint buffer;
    buffer = *(((uint*) self) + 1);
    if (buffer != 0U) {
      delete((void*) buffer);
    }
    *(((uint*) self) + 1) = 0U;
    *(((uint*) self) + 2) = 0U;
    *(((uint*) self) + 3) = 0U;
  }

  /// <summary>
  /// Shifts the byte difference right by 2 for 4-byte elements; for example, 12 bytes gives 3.
  /// </summary>
  public static unsafe uint UIntVectorSize(std.aq* self) {
    uint buffer, size;
    buffer = *(((uint*) self) + 1);
    size = ((buffer == 0U) ? ((uint)0U) : (((uint) (*(((int*) self) + 2) - ((uint) buffer)) >> 2)));
    return size;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.ag* HardwareInfoVectorConstruct(std.ag* self) {
    *(((int*) self) + 1) = 0;
    *(((int*) self) + 2) = 0;
    *(((int*) self) + 3) = 0;
    return self;
  }

  /// <summary>
  /// When a buffer exists, it first passes the [begin, end) range to zm with self as the allocator
  /// and a non-scalar tag, and only then frees the block, in that order, before zeroing the three
  /// words.
  /// </summary>
  public static unsafe void HardwareInfoVectorDestruct(std.ag* self) {
    uint buffer;
    buffer = *(((uint*) self) + 1);
    if (buffer != 0U) {
      std._Nonscalar_ptr_iterator_tag _Unchecked_tag;
      _Unchecked_tag = default(std._Nonscalar_ptr_iterator_tag);
      zm(buffer, *(((int*) self) + 2), ((std.ar*) self), _Unchecked_tag);
      delete((void*) *(((int*) self) + 1));
    }
    *(((int*) self) + 1) = 0;
    *(((int*) self) + 2) = 0;
    *(((int*) self) + 3) = 0;
  }

  /// <summary>
  /// Divides the byte difference by the 328-byte element size; for example, 656 bytes gives 2.
  /// </summary>
  public static unsafe uint HardwareInfoVectorSize(std.ag* self) {
    uint buffer, size;
    buffer = *(((uint*) self) + 1);
    size = ((buffer == 0U) ? ((uint)0U) : (((uint) ((*(((int*) self) + 2) - ((uint) buffer)))/328)));
    return size;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe at* BoardHandleConstruct(at* self) {
    GCHandle handle;
    handle = GCHandle.Alloc(null);
    IntPtr pointer;
    pointer = (IntPtr) handle;
    *(((int*) self) + 0) = pointer.ToInt32();
    return self;
  }

  /// <summary>
  /// Frees the handle and zeroes word 0; this must run once, after every use of the handle is
  /// finished.
  /// </summary>
  public static unsafe void BoardHandleDestruct(at* self) {
    GCHandle handle;
    handle = (GCHandle) new IntPtr(*(((int*) self) + 0));
    handle.Free();
    *(((int*) self) + 0) = 0;
  }

  /// <summary>
  /// Changes only the target of the existing handle, so no new handle is allocated and nothing
  /// extra needs freeing.
  /// </summary>
  public static unsafe at* BoardHandleAssign(at* self, brabevex.I2cApi.DotNet.Board board) {
    GCHandle handle;
    handle = (GCHandle) new IntPtr(*(((int*) self) + 0));
    handle.Target = board;
    return self;
  }

  /// <summary>
  /// Returns null if no Board has been assigned since the handle was constructed.
  /// </summary>
  public static unsafe brabevex.I2cApi.DotNet.Board BoardHandleTarget(at* self) {
    GCHandle handle;
    handle = (GCHandle) new IntPtr(*(((int*) self) + 0));
    return (brabevex.I2cApi.DotNet.Board) handle.Target;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.af.const_iterator* MapConstIteratorConstruct(std.af.const_iterator* self) {
    *(((int*) self) + 0) = 0;
    return self;
  }

  /// <summary>
  /// The stored value begins 12 bytes into the node.
  /// </summary>
  public static unsafe std.ao* MapConstIteratorValue(std.af.const_iterator* self) {
    return (std.ao*) (((int) *((((int*) self) + 0))) + 12);
  }

  [return:MarshalAs(UnmanagedType.U1)]
  public static unsafe bool MapConstIteratorNotEqual(std.af.const_iterator* self, std.af.const_iterator* _Right) {
    int differs;
    differs = ((*(((int*) self) + 0) == *(((int*) _Right) + 0)) ? 0 : 1);
    return differs != 0;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.ai* BitVectorConstruct(std.ai* self) {
    *(((int*) self) + 0) = 0;
    std.ai* words;
    words = (std.ai*) (((int) self) + 4);
    *(((int*) words) + 1) = 0;
    *(((int*) words) + 2) = 0;
    *(((int*) words) + 3) = 0;
    return self;
  }

  /// <summary>
  /// Returns word 0, which BitVectorConstruct set to 0.
  /// </summary>
  public static unsafe uint BitVectorSize(std.ai* self) {
    return *(((uint*) self) + 0);
  }

  /// <summary>
  /// Reads the capacity word at offset 24, the same position as word 6 in the string helpers. It
  /// frees word 1 when that capacity is 16 or more, then resets to capacity 15, length 0 and a zero
  /// byte at offset 4.
  /// </summary>
  public static unsafe void MapValueDestruct(std.ao* self) {
    std.ao* reserved;
    reserved = (std.ao*) (((int) self) + 24);
    if (16U <= *(((uint*) reserved) + 0)) {
      delete((void*) *(((int*) self) + 1));
    }
    *(((int*) reserved) + 0) = 15;
    *(((int*) self) + 5) = 0;
    *(((sbyte*)self) + 4) = 0;
  }

  public static unsafe std.b* StringAssign(std.b* self, std.b* _Right) {
    return pe(self, _Right, 0U, System.UInt32.MaxValue);
  }

  /// <summary>
  /// Returns the node address plus 12, the same offset the map iterators use for the value, so the
  /// key sits at the start of the value.
  /// </summary>
  public static unsafe std.b* NodeKey(std.au._Node* _Pnode) {
    return (std.b*) (((int) _Pnode) + 12);
  }

  public static unsafe std.af.iterator* MapBegin(std.af* self, std.af.iterator* result) {
    *(((int*) result) + 0) = *(((int*) self) + 1);
    return result;
  }

  /// <summary>
  /// Stores vc's result for _Keyval as the iterator's node word.
  /// </summary>
  public static unsafe std.af.iterator* MapLowerBound(std.af* self, std.af.iterator* result, std.b* _Keyval) {
    *(((int*) result) + 0) = vc(self, _Keyval);
    return result;
  }

  public static unsafe std.au._Node** MapHead(std.af* self) {
    return (std.au._Node**) *(((int*) self) + 1);
  }

  [return:MarshalAs(UnmanagedType.U1)]
  public static unsafe bool StringLess(std.aw* self, std.b* _Left, std.b* _Right) {
    int rightPtr;
    uint rightSize;
    rightSize = *(((uint*) _Right) + 5);
    rightPtr = ((16U <= *(((uint*) _Right) + 6)) ? (*(((int*) _Right) + 1)) : (((int) _Right) + 4));
    return aae(_Left, 0U, *(((uint*) _Left) + 5), rightPtr, rightSize) < 0;
  }

  /// <summary>
  /// Capacity in elements is the byte span from begin to capacity-end shifted right by 1.
  /// </summary>
  public static unsafe uint UShortVectorCapacity(std.ap* self) {
    uint buffer, capacity;
    buffer = *(((uint*) self) + 1);
    capacity = ((buffer == 0U) ? ((uint)0U) : (((uint) (*(((int*) self) + 3) - ((uint) buffer)) >> 1)));
    return capacity;
  }

  public static unsafe std.ap.const_iterator* UShortVectorBegin(std.ap* self, std.ap.const_iterator* result) {
    *(((int*) result) + 0) = *(((int*) self) + 1);
    return result;
  }

  public static unsafe std.ap.iterator* UShortVectorEnd(std.ap* self, std.ap.iterator* result) {
    *(((int*) result) + 0) = *(((int*) self) + 2);
    return result;
  }

  public static unsafe void UShortVectorTidy(std.ap* self) {
    uint buffer;
    buffer = *(((uint*) self) + 1);
    if (buffer != 0U) {
      delete((void*) buffer);
    }
    *(((uint*) self) + 1) = 0U;
    *(((uint*) self) + 2) = 0U;
    *(((uint*) self) + 3) = 0U;
  }

  /// <summary>
  /// Passes the fill to aal, then returns _Ptr plus _Count times 2 bytes; for example, 0x4000 with
  /// count 3 gives 0x4006.
  /// </summary>
  public static unsafe ushort* UShortVectorFill(std.ap* self, ushort* _Ptr, uint _Count, ushort* _Val) {
    std._Scalar_ptr_iterator_tag _Unchecked_tag;
    _Unchecked_tag = default(std._Scalar_ptr_iterator_tag);
    aal(_Ptr, _Count, _Val, ((std.bd*) self), _Unchecked_tag);
    return (ushort*) (((uint) _Ptr) + _Count*2);
  }

  /// <summary>
  /// Capacity in elements is the byte span shifted right by 2.
  /// </summary>
  public static unsafe uint UIntVectorCapacity(std.aq* self) {
    uint buffer, capacity;
    buffer = *(((uint*) self) + 1);
    capacity = ((buffer == 0U) ? ((uint)0U) : (((uint) (*(((int*) self) + 3) - ((uint) buffer)) >> 2)));
    return capacity;
  }

  public static unsafe std.aq.const_iterator* UIntVectorBegin(std.aq* self, std.aq.const_iterator* result) {
    *(((int*) result) + 0) = *(((int*) self) + 1);
    return result;
  }

  public static unsafe std.aq.iterator* UIntVectorEnd(std.aq* self, std.aq.iterator* result) {
    *(((int*) result) + 0) = *(((int*) self) + 2);
    return result;
  }

  public static unsafe void UIntVectorTidy(std.aq* self) {
    uint buffer;
    buffer = *(((uint*) self) + 1);
    if (buffer != 0U) {
      delete((void*) buffer);
    }
    *(((uint*) self) + 1) = 0U;
    *(((uint*) self) + 2) = 0U;
    *(((uint*) self) + 3) = 0U;
  }

  /// <summary>
  /// Passes the fill to aam and returns _Ptr plus _Count times 4 bytes; for example, 0x4000 with
  /// count 3 gives 0x400C.
  /// </summary>
  public static unsafe uint* UIntVectorFill(std.aq* self, uint* _Ptr, uint _Count, uint* _Val) {
    std._Scalar_ptr_iterator_tag _Unchecked_tag;
    _Unchecked_tag = default(std._Scalar_ptr_iterator_tag);
    aam(_Ptr, _Count, _Val, ((std.be*) self), _Unchecked_tag);
    return (uint*) (((uint) _Ptr) + _Count*4);
  }

  public static unsafe std.c.const_iterator* ByteVectorBegin(std.c* self, std.c.const_iterator* result) {
    *(((int*) result) + 0) = *(((int*) self) + 1);
    return result;
  }

  public static unsafe std.ag.iterator* HardwareInfoVectorBegin(std.ag* self, std.ag.iterator* result) {
    *(((int*) result) + 0) = *(((int*) self) + 1);
    return result;
  }

  [return:MarshalAs(UnmanagedType.U1)]
  public static unsafe bool HardwareInfoVectorBuy(std.ag* self, uint _Capacity) {
    *(((int*) self) + 1) = 0;
    *(((int*) self) + 2) = 0;
    *(((int*) self) + 3) = 0;
    if (_Capacity == 0U) {
      return false;
    }
    if (13094412U < _Capacity) {
      vp(self);
    }
    int buffer;
    uint byteCount;
    byteCount = _Capacity*328;
    buffer = (int) @new(byteCount);
    *(((int*) self) + 1) = buffer;
    *(((int*) self) + 2) = buffer;
    *(((int*) self) + 3) = buffer + (int) byteCount;
    return true;
  }

  /// <summary>
  /// Passes the element range to zm before freeing the block, in the same order as
  /// HardwareInfoVectorDestruct.
  /// </summary>
  public static unsafe void HardwareInfoVectorTidy(std.ag* self) {
    uint buffer;
    buffer = *(((uint*) self) + 1);
    if (buffer != 0U) {
      std._Nonscalar_ptr_iterator_tag _Unchecked_tag;
      _Unchecked_tag = default(std._Nonscalar_ptr_iterator_tag);
      zm(buffer, *(((int*) self) + 2), ((std.ar*) self), _Unchecked_tag);
      delete((void*) *(((int*) self) + 1));
    }
    *(((int*) self) + 1) = 0;
    *(((int*) self) + 2) = 0;
    *(((int*) self) + 3) = 0;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.ax* HardwareInfoVectorValConstruct(std.ax* self, std.ar* _Al) {
    return self;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.ar* HardwareInfoAllocatorConstruct(std.ar* self) {
    return self;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.af.const_iterator* MapConstIteratorConstruct(std.af.const_iterator* self, std.au._Node* _Pnode) {
    *(((int*) self) + 0) = (int) _Pnode;
    return self;
  }

  public static unsafe std.ao* MapConstIteratorDeref(std.af.const_iterator* self) {
    return (std.ao*) (((int) *((((int*) self) + 0))) + 12);
  }

  /// <summary>
  /// Advances the iterator in place through vs and returns the same pointer.
  /// </summary>
  public static unsafe std.af.const_iterator* MapConstIteratorIncrement(std.af.const_iterator* self) {
    vs(self);
    return self;
  }

  [return:MarshalAs(UnmanagedType.U1)]
  public static unsafe bool MapConstIteratorEqual(std.af.const_iterator* self, std.af.const_iterator* _Right) {
    return *(((int*) self) + 0) == *(((int*) _Right) + 0);
  }

  public static unsafe std.au._Node* MapConstIteratorNode(std.af.const_iterator* self) {
    return (std.au._Node*) *(((int*) self) + 0);
  }

  /// <summary>
  /// Sets word 0 of the result to 0 and word 1 to word 2 of self.
  /// </summary>
  public static unsafe std.ai.iterator* BitVectorEnd(std.ai* self, std.ai.iterator* result) {
    int words;
    words = *(((int*) self) + 2);
    *(((int*) result) + 0) = 0;
    *(((int*) result) + 1) = words;
    return result;
  }

  [System.Runtime.CompilerServices.SpecialName()]
  public static unsafe std.ay* IntVectorConstruct(std.ay* self) {
    *(((int*) self) + 1) = 0;
    *(((int*) self) + 2) = 0;
    *(((int*) self) + 3) = 0;
    return self;
  }

  /// <summary>
  /// Frees the buffer if present and zeroes the three words, the same steps as the other plain
  /// vectors.
  /// </summary>
  public static unsafe void IntVectorDestruct(std.ay* self) {
    uint buffer;
    buffer = *(((uint*) self) + 1);
    if (buffer != 0U) {
      delete((void*) buffer);
    }
    *(((uint*) self) + 1) = 0U;
    *(((uint*) self) + 2) = 0U;
    *(((uint*) self) + 3) = 0U;
  }

  /// <summary>
  /// Word 1 of the reference holds the address of the word that contains the bit.
  /// </summary>
  public static unsafe uint* BitReferencePtr(std.ai.reference* self) {
    return (uint*) *(((int*) self) + 1);
  }

  /// <summary>
  /// Shifts 1 left by word 0, for example 5 gives 0x20; C# uses only the low 5 bits of the shift
  /// count, so 32 gives 1.
  /// </summary>
  public static unsafe uint BitReferenceMask(std.ai.reference* self) {
    return 1U << *((((int*) self) + 0));
  }

  public static unsafe std.ao* MapIteratorValue(std.af.iterator* self) {
    return (std.ao*) (((int) *((((int*) self) + 0))) + 12);
  }

  public static unsafe ushort* UShortConstIteratorPtr(std.ap.const_iterator* self) {
    return (ushort*) *(((int*) self) + 0);
  }

  public static unsafe uint* UIntConstIteratorPtr(std.aq.const_iterator* self) {
    return (uint*) *(((int*) self) + 0);
  }

  /// <summary>
  /// Returns the iterator's address word reinterpreted as a record pointer.
  /// </summary>
  public static unsafe brabevex.I2cApi.Cpp.SHardwareInfo* HardwareInfoIteratorPtr(std.ag.iterator* self) {
    return (brabevex.I2cApi.Cpp.SHardwareInfo*) *(((int*) self) + 0);
  }
}

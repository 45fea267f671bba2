/*
 * Memory-level helpers for an ADC tracer bridge. Some store a GCHandle in the first 4 bytes of a
 * native object so that native completion callbacks can reach a managed Adc. Others convert
 * data-confirmation codes between int and enum. The rest work directly on raw 32-bit layouts:
 * growable arrays with first/last/end pointers at offsets 4/8/12, circular deques with an offset
 * at 12 and a size at 16, and a tree map whose head node sits at offset 4. Every pointer in these
 * layouts is held in a 4-byte int slot. A handle slot must be constructed before it is assigned or
 * read, and destroyed exactly once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using brabevex.I2cApi.Cpp;
using brabevex.I2cApi.DotNet;

internal partial class Module
{
    /// <summary>
    /// Copies the uint range [_First, _Last) to _Dest with memmove and returns one past the last
    /// written element. For example, if _First is 0x1000 and _Last is 0x100C, the distance is 12
    /// bytes, 12&gt;&gt;2 gives 3 elements, and 3*4 gives 12 bytes; the result is _Dest advanced by
    /// 3 elements. The last two parameters are never read and only select this overload.
    /// </summary>
    public static unsafe uint* CopyScalars (uint* _First, uint* _Last, uint* _Dest, std.be* unused, std._Scalar_ptr_iterator_tag tag) {
        uint byteCount;
        // Shifting right and then multiplying by 4 rounds the byte distance down to a whole number
        // of 4-byte elements.
        byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        return (uint*)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Same body as the overload above; only the type of the ignored pointer parameter differs.
    /// </summary>
    public static unsafe uint* CopyScalars (uint* _First, uint* _Last, uint* _Dest, std.az* unused, std._Scalar_ptr_iterator_tag tag) {
        uint byteCount;
        byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        return (uint*)((byte*)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive uint slots starting at _First. *_Val is re-read on
    /// every pass, so _Val may point into the destination range.
    /// </summary>
    public static unsafe void FillScalars (uint* _First, uint _Count, uint* _Val) {
        // A count of zero writes nothing; the guard keeps the do-while from running once and then
        // wrapping the unsigned counter.
        if (0 < _Count)
        {
            uint remaining;
            remaining = _Count;
            do
            {
                *_First = *_Val;
                _First = _First + 1;
                remaining = remaining - 1;
            } while (0 < remaining);
        }
    }

    /// <summary>
    /// Element-destroy step that runs rs on the object without releasing its memory.
    /// </summary>
    public static unsafe void DestroyHardwareInfo (SHardwareInfo* _Ptr) {
        rs(_Ptr);
    }

    /// <summary>
    /// Deleting-destructor form: runs rs first, then frees the memory only when bit 0 of flags is
    /// set, and returns self either way. Callers that own only the contents pass flags with bit 0
    /// clear.
    /// </summary>
    public static unsafe void* DeleteHardwareInfo (SHardwareInfo* self, uint flags) {
        rs(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Maps the native codes 0, 1 and 2 to NONE, ACK and NACK. Any other int also becomes NONE, so
    /// an unknown native code does not survive a round trip through ToUnmanagedDataConfirmation.
    /// </summary>
    public static TracerMessageDataConfirmation ToManagedDataConfirmation (int unmanaged) {
        switch (unmanaged)
        {
            case 0:
                return TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE;
            case 1:
                return TracerMessageDataConfirmation.DATA_CONFIRMATION_ACK;
            case 2:
                return TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK;
            default:
                return TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE;
        }
    }

    /// <summary>
    /// Inverse of ToManagedDataConfirmation. An enum value outside the three named members is sent
    /// as 0, the same as NONE.
    /// </summary>
    public static int ToUnmanagedDataConfirmation (TracerMessageDataConfirmation managed) {
        switch (managed)
        {
            case TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE:
                return 0;
            case TracerMessageDataConfirmation.DATA_CONFIRMATION_ACK:
                return 1;
            case TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK:
                return 2;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Native sampling-completion callback. private_data is read as a 32-bit GCHandle value, and
    /// the handle's target is cast to Adc. The cast throws if the target is some other type; a
    /// handle whose target is still null leads to a NullReferenceException on the call.
    /// </summary>
    public static unsafe void OnSamplingCompletion (CAdc* adc, void* private_data) {
        IntPtr pointer;
        // Only 4 bytes are read, matching the int that the Construct* methods below write into
        // their slots.
        pointer = new IntPtr(*(int*)private_data);
        GCHandle handle = (GCHandle)pointer;
        ((Adc)handle.Target).TriggerSamplingCompletion();
    }

    /// <summary>
    /// Transmission counterpart of OnSamplingCompletion, with the same handle lookup and the same
    /// requirement that the slot's target be an Adc.
    /// </summary>
    public static unsafe void OnTransmissionCompletion (CAdc* adc, void* private_data) {
        IntPtr pointer;
        pointer = new IntPtr(*(int*)private_data);
        GCHandle handle = (GCHandle)pointer;
        ((Adc)handle.Target).TriggerTransmissionCompletion();
    }

    [SpecialName]
    public static unsafe ConvertSamplingCompletion* ConstructSamplingCompletion (ConvertSamplingCompletion* self) {
        // A handle with a null target is allocated so the slot always holds a valid handle value;
        // the target is filled in later (AssignAdcRoot does this for the ct slot).
        GCHandle handle = GCHandle.Alloc(null);
        IntPtr pointer = (IntPtr)handle;
        *(int*)self = pointer.ToInt32();
        return self;
    }

    [SpecialName]
    public static unsafe ConvertTransmissionCompletion* ConstructTransmissionCompletion (ConvertTransmissionCompletion* self) {
        GCHandle handle = GCHandle.Alloc(null);
        IntPtr pointer = (IntPtr)handle;
        *(int*)self = pointer.ToInt32();
        return self;
    }

    /// <summary>
    /// Runs aby on the data, then frees its memory when bit 0 of flags is set; returns self in both
    /// cases.
    /// </summary>
    public static unsafe void* DeleteAdcData (SAdcData* self, uint flags) {
        aby(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Releases the GCHandle first, then frees the object's memory when bit 0 of flags is set, so
    /// the handle is never left allocated behind freed memory.
    /// </summary>
    public static unsafe void* DeleteSamplingCompletion (ConvertSamplingCompletion* self, uint flags) {
        DestroySamplingCompletion(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Transmission counterpart of DeleteSamplingCompletion, with the same order of release.
    /// </summary>
    public static unsafe void* DeleteTransmissionCompletion (ConvertTransmissionCompletion* self, uint flags) {
        DestroyTransmissionCompletion(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Frees the handle stored in the slot and zeroes the slot. Calling this on a slot that was
    /// never constructed, or calling it twice, hands a zero or stale value to GCHandle.
    /// </summary>
    public static unsafe void DestroySamplingCompletion (ConvertSamplingCompletion* self) {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Same release as DestroySamplingCompletion, for the transmission converter's slot.
    /// </summary>
    public static unsafe void DestroyTransmissionCompletion (ConvertTransmissionCompletion* self) {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Gives the ct object an empty GCHandle in its first 4 bytes. AssignAdcRoot and GetAdcRoot
    /// rely on this having run first.
    /// </summary>
    [SpecialName]
    public static unsafe ct* ConstructAdcRoot (ct* self) {
        GCHandle handle = GCHandle.Alloc(null);
        IntPtr pointer = (IntPtr)handle;
        *(int*)self = pointer.ToInt32();
        return self;
    }

    /// <summary>
    /// Frees the ct slot's handle and zeroes the slot. After this, AssignAdcRoot and GetAdcRoot
    /// must not be called on it.
    /// </summary>
    public static unsafe void DestroyAdcRoot (ct* self) {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Points the existing handle at adc without allocating a new one, so repeated calls simply
    /// retarget it. Returns root for chaining.
    /// </summary>
    public static unsafe ct* AssignAdcRoot (ct* root, Adc adc) {
        IntPtr pointer = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = adc;
        return root;
    }

    /// <summary>
    /// Returns the Adc held by the slot, or null if AssignAdcRoot has not yet been called.
    /// </summary>
    public static unsafe Adc GetAdcRoot (ct* root) {
        IntPtr pointer = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)pointer;
        return (Adc)handle.Target;
    }

    /// <summary>
    /// An empty vector is all three pointers null: first at 4, last at 8, end of storage at 12. The
    /// first 4 bytes are left untouched.
    /// </summary>
    [SpecialName]
    public static unsafe std.cu* ConstructInputTestpinsVector (std.cu* self) {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Frees the buffer when first is non-null. Elements need no per-item cleanup
    /// (DestroyInputTestpinsElement is empty), so freeing the buffer is the whole teardown. It then
    /// resets the vector to the empty state.
    /// </summary>
    public static unsafe void DestroyInputTestpinsVector (std.cu* self) {
        uint buffer;
        buffer = (uint)*(int*)((byte*)self + 4);
        if (buffer != 0)
        {
            delete((void*)buffer);
        }
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
    }

    /// <summary>
    /// Element count, computed from 16-byte elements. For example, first at 0x2000 and last at
    /// 0x2030 give 48 bytes, and 48&gt;&gt;4 gives 3. A null first returns 0 without reading last.
    /// </summary>
    public static unsafe uint InputTestpinsVectorSize (std.cu* self) {
        uint first;
        first = (uint)*(int*)((byte*)self + 4);
        int size;
        if (first == 0)
        {
            size = 0;
        }
        else
        {
            size = (*(int*)((byte*)self + 8) - (int)first) >> 4;
        }
        return (uint)size;
    }

    /// <summary>
    /// The allocator holds nothing these helpers touch, so constructing it does nothing.
    /// </summary>
    [SpecialName]
    public static unsafe std.cv* ConstructInputTestpinsAllocator (std.cv* self) {
        return self;
    }

    /// <summary>
    /// A vector iterator is just an element pointer, so begin is a copy of first.
    /// </summary>
    public static unsafe std.cu.iterator* InputTestpinsVectorBegin (std.cu* self, std.cu.iterator* result) {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Allocates storage for _Capacity 16-byte elements and leaves the vector empty (first == last)
    /// with end at first + _Capacity*16. Any pointers already stored are overwritten without
    /// delete, so the vector must not own a buffer when this is called. Example: capacity 3 gives
    /// 48 bytes, first = last = buffer, and end = buffer + 48. Returns false with all pointers null
    /// when _Capacity is 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool BuyInputTestpinsVector (std.cu* self, uint _Capacity) {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // 268435455 is the largest count whose size in 16-byte units still fits in 32 bits
        // (268435455*16 = 4294967280). Larger requests go to acu before the allocation is
        // attempted.
        if (268435455u < _Capacity)
        {
            acu(self);
        }
        int buffer;
        uint bytes;
        bytes = _Capacity * 16u;
        buffer = (int)@new(bytes);
        *(int*)((byte*)self + 4) = buffer;
        *(int*)((byte*)self + 8) = buffer;
        *(int*)((byte*)self + 12) = (int)bytes + buffer;
        return true;
    }

    /// <summary>
    /// Same release-and-reset as DestroyInputTestpinsVector; afterwards the vector may be reused,
    /// for example with BuyInputTestpinsVector.
    /// </summary>
    public static unsafe void TidyInputTestpinsVector (std.cu* self) {
        uint buffer;
        buffer = (uint)*(int*)((byte*)self + 4);
        if (buffer != 0)
        {
            delete((void*)buffer);
        }
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
    }

    [SpecialName]
    public static unsafe std.cw* ConstructInputTestpinsVectorValue (std.cw* self, std.cv* _Al) {
        return self;
    }

    /// <summary>
    /// The iterator's only field is the element pointer, so dereferencing just reinterprets it.
    /// </summary>
    public static unsafe SInputTestpinsMessage* DereferenceInputTestpinsIterator (std.cu.iterator* self) {
        return (SInputTestpinsMessage*)*(int*)self;
    }

    [SpecialName]
    public static unsafe std.cv* ConstructInputTestpinsAllocator (std.cv* self, std.cv* other) {
        return self;
    }

    /// <summary>
    /// Frees the block with delete. count is not used.
    /// </summary>
    public static unsafe void DeallocateInputTestpins (std.cv* self, SInputTestpinsMessage* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Raw storage for _Count 16-byte elements, with no element construction; _Count*16 is only
    /// within 32 bits up to the maximum size.
    /// </summary>
    public static unsafe SInputTestpinsMessage* AllocateInputTestpins (std.cv* self, uint _Count) {
        return (SInputTestpinsMessage*)@new(_Count * 16u);
    }

    /// <summary>
    /// Same limit as the capacity check in BuyInputTestpinsVector.
    /// </summary>
    public static unsafe uint InputTestpinsVectorMaxSize (std.cu* self) {
        return 268435455u;
    }

    /// <summary>
    /// Elements need no teardown, so destroying a range does nothing.
    /// </summary>
    public static unsafe void DestroyInputTestpinsRange (std.cu* self, SInputTestpinsMessage* _First, SInputTestpinsMessage* _Last) {
    }

    [SpecialName]
    public static unsafe std.cu.iterator* ConstructInputTestpinsIterator (std.cu.iterator* self, SInputTestpinsMessage* _Ptr) {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Moves by whole 16-byte elements. For example, _Off 2 adds 32 bytes and _Off -1 subtracts 16.
    /// No bounds are checked.
    /// </summary>
    public static unsafe std.cu.iterator* AdvanceInputTestpinsIterator (std.cu.iterator* self, int _Off) {
        *(int*)self = *(int*)self + _Off * 16;
        return self;
    }

    /// <summary>
    /// Const iterators share the single-pointer layout with the mutable iterator.
    /// </summary>
    public static unsafe SInputTestpinsMessage* DereferenceInputTestpinsConstIterator (std.cu.const_iterator* self) {
        return (SInputTestpinsMessage*)*(int*)self;
    }

    public static unsafe uint InputTestpinsAllocatorMaxSize (std.cv* self) {
        return 268435455u;
    }

    [SpecialName]
    public static unsafe std.cu.const_iterator* ConstructInputTestpinsConstIterator (std.cu.const_iterator* self, SInputTestpinsMessage* _Ptr) {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Same raw allocation as AllocateInputTestpins; typeHint is never read.
    /// </summary>
    public static unsafe SInputTestpinsMessage* AllocateInputTestpinsBlock (uint _Count, SInputTestpinsMessage* typeHint) {
        return (SInputTestpinsMessage*)@new(_Count * 16u);
    }

    public static unsafe void DestroyInputTestpinsElements (SInputTestpinsMessage* _First, SInputTestpinsMessage* _Last, std.cv* _Al) {
    }

    /// <summary>
    /// Always returns the non-scalar tag, steering range operations to the element-wise overloads,
    /// which are empty here.
    /// </summary>
    public static unsafe std._Nonscalar_ptr_iterator_tag InputTestpinsPointerCategory (SInputTestpinsMessage** first, SInputTestpinsMessage** second) {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static unsafe void DestroyInputTestpinsElements (SInputTestpinsMessage* _First, SInputTestpinsMessage* _Last, std.cv* _Al, std._Nonscalar_ptr_iterator_tag tag) {
    }

    public static unsafe void DestroyInputTestpinsElement (std.cv* self, SInputTestpinsMessage* _Ptr) {
    }

    public static unsafe void DestroyInputTestpinsElement (SInputTestpinsMessage* _Ptr) {
    }

    /// <summary>
    /// Empty state for a vector of 24-byte tracer messages, using the same first/last/end offsets
    /// as the 16-byte vector.
    /// </summary>
    [SpecialName]
    public static unsafe std.cy* ConstructTracerMessageVector (std.cy* self) {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Frees the buffer if present and resets all three pointers. Per-element teardown is empty, so
    /// no message fields are released here.
    /// </summary>
    public static unsafe void DestroyTracerMessageVector (std.cy* self) {
        uint buffer;
        buffer = (uint)*(int*)((byte*)self + 4);
        if (buffer != 0)
        {
            delete((void*)buffer);
        }
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
    }

    [SpecialName]
    public static unsafe std.cz* ConstructTracerMessageAllocator (std.cz* self) {
        return self;
    }

    /// <summary>
    /// Same pattern as BuyInputTestpinsVector, with 24-byte elements. Example: capacity 2 gives 48
    /// bytes, and end = buffer + 48.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool BuyTracerMessageVector (std.cy* self, uint _Capacity) {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // 178956970 is floor(2^32/24); 178956970*24 = 4294967280, so the byte count cannot wrap.
        // Larger requests go to adr.
        if (178956970u < _Capacity)
        {
            adr(self);
        }
        int buffer;
        uint bytes;
        bytes = _Capacity * 24u;
        buffer = (int)@new(bytes);
        *(int*)((byte*)self + 4) = buffer;
        *(int*)((byte*)self + 8) = buffer;
        *(int*)((byte*)self + 12) = (int)bytes + buffer;
        return true;
    }

    /// <summary>
    /// Release-and-reset that leaves the vector reusable.
    /// </summary>
    public static unsafe void TidyTracerMessageVector (std.cy* self) {
        uint buffer;
        buffer = (uint)*(int*)((byte*)self + 4);
        if (buffer != 0)
        {
            delete((void*)buffer);
        }
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
    }

    [SpecialName]
    public static unsafe std.da* ConstructTracerMessageVectorValue (std.da* self, std.cz* _Al) {
        return self;
    }

    [SpecialName]
    public static unsafe std.cz* ConstructTracerMessageAllocator (std.cz* self, std.cz* other) {
        return self;
    }

    /// <summary>
    /// Frees the block; count is ignored.
    /// </summary>
    public static unsafe void DeallocateTracerMessages (std.cz* self, STracerMessage* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Raw 24-byte-per-element storage; no STracerMessage constructor runs, so
    /// ConstructTracerMessage must be applied where initialised timestamps are needed.
    /// </summary>
    public static unsafe STracerMessage* AllocateTracerMessages (std.cz* self, uint _Count) {
        return (STracerMessage*)@new(_Count * 24u);
    }

    public static unsafe uint TracerMessageVectorMaxSize (std.cy* self) {
        return 178956970u;
    }

    /// <summary>
    /// No teardown is needed for the range.
    /// </summary>
    public static unsafe void DestroyTracerMessageRange (std.cy* self, STracerMessage* _First, STracerMessage* _Last) {
    }

    public static unsafe uint TracerMessageAllocatorMaxSize (std.cz* self) {
        return 178956970u;
    }

    /// <summary>
    /// Same raw allocation as AllocateTracerMessages; typeHint is unused.
    /// </summary>
    public static unsafe STracerMessage* AllocateTracerMessageBlock (uint _Count, STracerMessage* typeHint) {
        return (STracerMessage*)@new(_Count * 24u);
    }

    public static unsafe void DestroyTracerMessageElements (STracerMessage* _First, STracerMessage* _Last, std.cz* _Al) {
    }

    /// <summary>
    /// Non-scalar tag, as for the input-testpin pointers.
    /// </summary>
    public static unsafe std._Nonscalar_ptr_iterator_tag TracerMessagePointerCategory (STracerMessage** first, STracerMessage** second) {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static unsafe void DestroyTracerMessageElements (STracerMessage* _First, STracerMessage* _Last, std.cz* _Al, std._Nonscalar_ptr_iterator_tag tag) {
    }

    public static unsafe void DestroyTracerMessageElement (std.cz* self, STracerMessage* _Ptr) {
    }

    public static unsafe void DestroyTracerMessageElement (STracerMessage* _Ptr) {
    }

    /// <summary>
    /// Runs afm on the deque, then frees the object's memory if bit 0 of flags is set.
    /// </summary>
    public static unsafe void* DeleteIntDeque (std.db* self, uint flags) {
        afm(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Same deleting pattern, using aeb for the contents.
    /// </summary>
    public static unsafe void* DeleteContainer (std.dc* self, uint flags) {
        aeb(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Same deleting pattern, using afh for the contents.
    /// </summary>
    public static unsafe void* DeleteTracerMessageDeque (std.cx* self, uint flags) {
        afh(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    [SpecialName]
    public static unsafe STracerMessage* ConstructTracerMessage (STracerMessage* self) {
        ate((CTimestamp*)((byte*)self + 8));
        return self;
    }

    /// <summary>
    /// Empty deque: fields 4 and 8 zeroed, start offset (12) zero, size (16) zero. The first 4
    /// bytes are left untouched.
    /// </summary>
    [SpecialName]
    public static unsafe std.cx* ConstructTracerMessageDeque (std.cx* self) {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
        *(int*)((byte*)self + 16) = 0;
        return self;
    }

    /// <summary>
    /// Destroy and ClearTracerMessageDeque both just call afh, so they have the same effect.
    /// </summary>
    public static unsafe void DestroyTracerMessageDeque (std.cx* self) {
        afh(self);
    }

    /// <summary>
    /// Size is stored directly at offset 16, so reading it costs nothing.
    /// </summary>
    public static unsafe uint TracerMessageDequeSize (std.cx* self) {
        return (uint)*(int*)((byte*)self + 16);
    }

    public static unsafe void ClearTracerMessageDeque (std.cx* self) {
        afh(self);
    }

    [SpecialName]
    public static unsafe std.db* ConstructIntDeque (std.db* self) {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
        *(int*)((byte*)self + 16) = 0;
        return self;
    }

    /// <summary>
    /// Destroy and ClearIntDeque both call afm.
    /// </summary>
    public static unsafe void DestroyIntDeque (std.db* self) {
        afm(self);
    }

    public static unsafe uint IntDequeSize (std.db* self) {
        return (uint)*(int*)((byte*)self + 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IntDequeEmpty (std.db* self) {
        return *(int*)((byte*)self + 16) == 0;
    }

    /// <summary>
    /// Drops the front element by moving the start offset forward one slot; the element itself
    /// needs no teardown. An empty deque is left unchanged.
    /// </summary>
    public static unsafe void PopFrontIntDeque (std.db* self) {
        uint oldSize;
        oldSize = (uint)*(int*)((byte*)self + 16);
        if (oldSize != 0)
        {
            *(int*)((byte*)self + 12) = *(int*)((byte*)self + 12) + 1;
            uint offset;
            offset = (uint)*(int*)((byte*)self + 12);
            // The offset wraps to 0 once it reaches four times the value at offset 8. Example:
            // with 2 there, the offset ranges over 0–7, so 7 becomes 8 and then wraps to 0.
            if ((uint)(*(int*)((byte*)self + 8) << 2) <= offset)
            {
                *(int*)((byte*)self + 12) = 0;
            }
            uint newSize;
            newSize = oldSize - 1;
            *(int*)((byte*)self + 16) = (int)newSize;
            // An emptied deque has its offset reset to 0, so the next element starts at slot 0.
            if (newSize == 0)
            {
                *(int*)((byte*)self + 12) = 0;
            }
        }
    }

    public static unsafe void ClearIntDeque (std.db* self) {
        afm(self);
    }

    /// <summary>
    /// The head node stored at offset 4 serves as the end position; it is not a real entry.
    /// </summary>
    public static unsafe std.de.iterator* MapEnd (std.de* self, std.de.iterator* result) {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// A default iterator holds a null node and is not valid to dereference.
    /// </summary>
    [SpecialName]
    public static unsafe std.de.iterator* ConstructMapIterator (std.de.iterator* self) {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// A node's value begins 12 bytes in, after its left, parent and right links.
    /// </summary>
    public static unsafe std.dj* MapIteratorValue (std.de.iterator* self) {
        return (std.dj*)(*(int*)self + 12);
    }

    /// <summary>
    /// Advancing in key order is delegated to ahz, which works on the const-iterator form of the
    /// same node pointer.
    /// </summary>
    public static unsafe std.de.iterator* IncrementMapIterator (std.de.iterator* self) {
        ahz((std.de.const_iterator*)self);
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool MapIteratorNotEqual (std.de.const_iterator* self, std.de.const_iterator* _Right) {
        bool notEqual;
        if (*(int*)self == *(int*)_Right)
        {
            notEqual = false;
        }
        else
        {
            notEqual = true;
        }
        return notEqual;
    }

    /// <summary>
    /// Count of 24-byte messages. For example, a 72-byte span gives 3. Division is used because 24
    /// is not a power of two. A null first gives 0.
    /// </summary>
    public static unsafe uint TracerMessageVectorSize (std.cy* self) {
        uint first;
        first = (uint)*(int*)((byte*)self + 4);
        int size;
        if (first == 0)
        {
            size = 0;
        }
        else
        {
            size = (*(int*)((byte*)self + 8) - (int)first) / 24;
        }
        return (uint)size;
    }

    /// <summary>
    /// The value is a 4-byte key followed by a string object at +4, with the character data (or a
    /// pointer to it) at +4, the length at +20 and the capacity at +24. A capacity of 16 or more
    /// means the text is in a separate heap block, which is freed; the string is then reset to
    /// empty inline form (capacity 15, length 0, leading terminator 0).
    /// </summary>
    public static unsafe void DestroyMapValue (std.dj* self) {
        byte* text;
        text = (byte*)self + 4;
        if (16u <= (uint)*(int*)(text + 24))
        {
            delete((void*)*(int*)(text + 4));
        }
        *(int*)(text + 24) = 15;
        *(int*)(text + 20) = 0;
        *(sbyte*)(text + 4) = 0;
    }

    /// <summary>
    /// A deque iterator is a (deque pointer, logical offset) pair, and begin takes the offset from
    /// the start slot at 12.
    /// </summary>
    public static unsafe std.cx.iterator* TracerMessageDequeBegin (std.cx* self, std.cx.iterator* result) {
        uint offset;
        offset = (uint)*(int*)((byte*)self + 12);
        *(int*)result = (int)self;
        *(int*)((byte*)result + 4) = (int)offset;
        return result;
    }

    [SpecialName]
    public static unsafe std.dl* ConstructTracerMessageDequeValue (std.dl* self, std.cz* _Al) {
        return self;
    }

    /// <summary>
    /// Same pair construction for the int deque.
    /// </summary>
    public static unsafe std.db.iterator* IntDequeBegin (std.db* self, std.db.iterator* result) {
        uint offset;
        offset = (uint)*(int*)((byte*)self + 12);
        *(int*)result = (int)self;
        *(int*)((byte*)result + 4) = (int)offset;
        return result;
    }

    [SpecialName]
    public static unsafe std.dm* ConstructIntDequeValue (std.dm* self, std.dg* _Al) {
        return self;
    }

    [SpecialName]
    public static unsafe std.dg* ConstructIntAllocator (std.dg* self) {
        return self;
    }

    /// <summary>
    /// Bytes for _Count ints; _Count &lt;&lt; 2 stays within 32 bits up to IntAllocatorMaxSize.
    /// </summary>
    public static unsafe int* AllocateInts (std.dg* self, uint _Count) {
        return (int*)@new(_Count << 2);
    }

    /// <summary>
    /// Copies the value only when _Ptr is non-null; a null target is skipped without error.
    /// </summary>
    public static unsafe void ConstructInt (std.dg* self, int* _Ptr, int* _Val) {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Ints need no teardown.
    /// </summary>
    public static unsafe void DestroyInt (std.dg* self, int* _Ptr) {
    }

    /// <summary>
    /// The color byte sits at 44 because the 32-byte value occupies bytes 12–43 of the node.
    /// </summary>
    public static unsafe sbyte* NodeColor (std.dk._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 44);
    }

    /// <summary>
    /// The flag byte at 45 marks the head (sentinel) node.
    /// </summary>
    public static unsafe sbyte* NodeIsNil (std.dk._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 45);
    }

    /// <summary>
    /// The key is the first field of the value at node offset 12.
    /// </summary>
    public static unsafe uint* NodeKey (std.dk._Node* _Pnode) {
        return (uint*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// Left link at offset 0, parent at 4 and right at 8. The head node reuses these three slots
    /// for leftmost, root and rightmost.
    /// </summary>
    public static unsafe std.dk._Node** NodeLeft (std.dk._Node* _Pnode) {
        return (std.dk._Node**)_Pnode;
    }

    public static unsafe std.dk._Node** NodeParent (std.dk._Node* _Pnode) {
        return (std.dk._Node**)((byte*)_Pnode + 4);
    }

    public static unsafe std.dk._Node** NodeRight (std.dk._Node* _Pnode) {
        return (std.dk._Node**)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// Stores the node returned by ahu for _Keyval.
    /// </summary>
    public static unsafe std.de.iterator* MapLowerBound (std.de* self, std.de.iterator* result, uint* _Keyval) {
        *(int*)result = (int)ahu(self, _Keyval);
        return result;
    }

    /// <summary>
    /// The head node's left slot (offset 0) holds the leftmost node.
    /// </summary>
    public static unsafe std.dk._Node** MapLeftmost (std.de* self) {
        return (std.dk._Node**)*(int*)((byte*)self + 4);
    }

    public static unsafe std.dk._Node** MapRightmost (std.de* self) {
        // The head node's right slot, at +8, holds the rightmost node.
        return (std.dk._Node**)(*(int*)((byte*)self + 4) + 8);
    }

    public static unsafe std.dk._Node** MapRoot (std.de* self) {
        // The head node's parent slot, at +4, holds the root.
        return (std.dk._Node**)(*(int*)((byte*)self + 4) + 4);
    }

    [SpecialName]
    public static unsafe std.dh* ConstructKeyCompare (std.dh* self) {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool LessKey (std.di* self, uint* _Left, uint* _Right) {
        return *_Left < *_Right;
    }

    /// <summary>
    /// Frees the node memory; count is not used.
    /// </summary>
    public static unsafe void DeallocateNode (std.dp* self, std.dk._Node* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Calls ajw on the node; freeing its memory is left to DeallocateNode.
    /// </summary>
    public static unsafe void DestroyNode (std.dp* self, std.dk._Node* _Ptr) {
        ajw(_Ptr);
    }

    [SpecialName]
    public static unsafe std.de.iterator* ConstructMapIterator (std.de.iterator* self, std.dk._Node* _Pnode) {
        *(int*)self = (int)_Pnode;
        return self;
    }

    [SpecialName]
    public static unsafe std.de.const_iterator* ConstructMapConstIterator (std.de.const_iterator* self) {
        *(int*)self = 0;
        return self;
    }

    public static unsafe std.dj* MapConstIteratorValue (std.de.const_iterator* self) {
        return (std.dj*)(*(int*)self + 12);
    }

    /// <summary>
    /// Same stepping as IncrementMapIterator, through ahz.
    /// </summary>
    public static unsafe std.de.const_iterator* IncrementMapConstIterator (std.de.const_iterator* self) {
        ahz(self);
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool MapConstIteratorEqual (std.de.const_iterator* self, std.de.const_iterator* _Right) {
        // Equality is node-pointer identity.
        return *(int*)self == *(int*)_Right;
    }

    public static unsafe std.dk._Node* MapConstIteratorNode (std.de.const_iterator* self) {
        return (std.dk._Node*)*(int*)self;
    }

    /// <summary>
    /// Stores the key, puts the string at +4 into the empty inline state that DestroyMapValue also
    /// leaves behind, then calls pe with position 0 and count uint.MaxValue. The empty state has to
    /// be set first because pe receives the string object.
    /// </summary>
    [SpecialName]
    public static unsafe std.dj* ConstructMapValue (std.dj* self, uint* _Val1, std.b* _Val2) {
        *(int*)self = *(int*)_Val1;
        byte* text;
        text = (byte*)self + 4;
        *(int*)(text + 24) = 15;
        *(int*)(text + 20) = 0;
        *(sbyte*)(text + 4) = 0;
        pe((std.b*)text, _Val2, 0u, uint.MaxValue);
        return self;
    }

    /// <summary>
    /// Vector begin, copied from first.
    /// </summary>
    public static unsafe std.cy.const_iterator* TracerMessageVectorBegin (std.cy* self, std.cy.const_iterator* result) {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    public static unsafe STracerMessage* DereferenceTracerMessageConstIterator (std.cy.const_iterator* self) {
        return (STracerMessage*)*(int*)self;
    }

    /// <summary>
    /// Same limit as the tracer message vector, since the elements are the same 24 bytes.
    /// </summary>
    public static unsafe uint TracerMessageDequeMaxSize (std.cx* self) {
        return 178956970u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool TracerMessageDequeEmpty (std.cx* self) {
        return *(int*)((byte*)self + 16) == 0;
    }

    /// <summary>
    /// Removes the back element by decrementing the size only, with no element teardown and no
    /// change to the start offset unless the deque becomes empty.
    /// </summary>
    public static unsafe void PopBackTracerMessageDeque (std.cx* self) {
        uint oldSize;
        oldSize = (uint)*(int*)((byte*)self + 16);
        if (oldSize != 0)
        {
            uint newSize;
            newSize = oldSize - 1;
            *(int*)((byte*)self + 16) = (int)newSize;
            if (newSize == 0)
            {
                *(int*)((byte*)self + 12) = 0;
            }
        }
    }

    [SpecialName]
    public static unsafe std.dr* ConstructTracerMessageDequeMap (std.dr* self, std.cz* _Al) {
        return self;
    }

    /// <summary>
    /// Frees a block of message pointers; count is not used.
    /// </summary>
    public static unsafe void DeallocateTracerMessagePointers (std.ds* self, STracerMessage** _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Four bytes per pointer slot, matching the 32-bit pointer size used throughout.
    /// </summary>
    public static unsafe STracerMessage** AllocateTracerMessagePointers (std.ds* self, uint _Count) {
        return (STracerMessage**)@new(_Count << 2);
    }

    public static unsafe void DestroyTracerMessagePointer (std.ds* self, STracerMessage** _Ptr) {
    }

    /// <summary>
    /// 2^30 - 1 ints, so the element count times 4 bytes fits in 32 bits.
    /// </summary>
    public static unsafe uint IntDequeMaxSize (std.db* self) {
        return 1073741823u;
    }

    /// <summary>
    /// Same size-only removal as PopBackTracerMessageDeque, for ints.
    /// </summary>
    public static unsafe void PopBackIntDeque (std.db* self) {
        uint oldSize;
        oldSize = (uint)*(int*)((byte*)self + 16);
        if (oldSize != 0)
        {
            uint newSize;
            newSize = oldSize - 1;
            *(int*)((byte*)self + 16) = (int)newSize;
            if (newSize == 0)
            {
                *(int*)((byte*)self + 12) = 0;
            }
        }
    }

    [SpecialName]
    public static unsafe std.dt* ConstructIntDequeMap (std.dt* self, std.dg* _Al) {
        return self;
    }

    [SpecialName]
    public static unsafe std.dg* ConstructIntAllocator (std.dg* self, std.dg* other) {
        return self;
    }

    public static unsafe void DeallocateInts (std.dg* self, int* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Frees a block of int pointers.
    /// </summary>
    public static unsafe void DeallocateIntPointers (std.du* self, int** _Ptr, uint count) {
        delete(_Ptr);
    }

    public static unsafe int** AllocateIntPointers (std.du* self, uint _Count) {
        return (int**)@new(_Count << 2);
    }

    public static unsafe void DestroyIntPointer (std.du* self, int** _Ptr) {
    }

    /// <summary>
    /// Same value address as MapIteratorValue, taken from a node pointer instead of an iterator.
    /// </summary>
    public static unsafe std.dj* NodeValue (std.dk._Node* _Pnode) {
        return (std.dj*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// Entry count stored at offset 8 of the map, next to the head pointer at offset 4.
    /// </summary>
    public static unsafe uint MapSize (std.de* self) {
        return (uint)*(int*)((byte*)self + 8);
    }

    [SpecialName]
    public static unsafe std.dv* ConstructMapTree (std.dv* self, std.di* _Parg, std.dh* _Al) {
        return self;
    }

    /// <summary>
    /// The key is the value's first 4 bytes.
    /// </summary>
    public static unsafe uint* MapValueKey (std.dj* _Val) {
        return (uint*)_Val;
    }

    [SpecialName]
    public static unsafe std.dh* ConstructKeyCompare (std.dh* self, std.dh* other) {
        return self;
    }

    public static unsafe void DestroyNodePointer (std.dw* self, std.dk._Node** _Ptr) {
    }

    /// <summary>
    /// Moves back one position through aiw.
    /// </summary>
    public static unsafe std.de.iterator* DecrementMapIterator (std.de.iterator* self) {
        aiw((std.de.const_iterator*)self);
        return self;
    }

    [SpecialName]
    public static unsafe std.de.const_iterator* ConstructMapConstIterator (std.de.const_iterator* self, std.dk._Node* _Pnode) {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Builds the (deque, offset) pair directly from its arguments.
    /// </summary>
    [SpecialName]
    public static unsafe std.cx.iterator* ConstructTracerMessageDequeIterator (std.cx.iterator* self, uint _Off, std.cx* _Pdeque) {
        *(int*)self = (int)_Pdeque;
        *(int*)((byte*)self + 4) = (int)_Off;
        return self;
    }

    /// <summary>
    /// Adds _Off to the logical offset with no wrapping and no bounds check; wrapping into actual
    /// slots is left to whatever code dereferences the iterator.
    /// </summary>
    public static unsafe std.cx.iterator* AdvanceTracerMessageDequeIterator (std.cx.iterator* self, int _Off) {
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + _Off;
        return self;
    }

    [SpecialName]
    public static unsafe std.db.iterator* ConstructIntDequeIterator (std.db.iterator* self, uint _Off, std.db* _Pdeque) {
        *(int*)self = (int)_Pdeque;
        *(int*)((byte*)self + 4) = (int)_Off;
        return self;
    }

    /// <summary>
    /// Same unbounded offset step for the int deque iterator.
    /// </summary>
    public static unsafe std.db.iterator* AdvanceIntDequeIterator (std.db.iterator* self, int _Off) {
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + _Off;
        return self;
    }

    [SpecialName]
    public static unsafe std.cy.const_iterator* ConstructTracerMessageConstIterator (std.cy.const_iterator* self, STracerMessage* _Ptr) {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Moves by whole 24-byte messages. For example, _Off 3 adds 72 bytes.
    /// </summary>
    public static unsafe std.cy.const_iterator* AdvanceTracerMessageConstIterator (std.cy.const_iterator* self, int _Off) {
        *(int*)self = *(int*)self + _Off * 24;
        return self;
    }

    /// <summary>
    /// Matches IntDequeMaxSize.
    /// </summary>
    public static unsafe uint IntAllocatorMaxSize (std.dg* self) {
        return 1073741823u;
    }

    /// <summary>
    /// Fixed limit for the map's entry count.
    /// </summary>
    public static unsafe uint MapMaxSize (std.de* self) {
        return 134217727u;
    }
}

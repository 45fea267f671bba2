using System;
using System.Runtime.InteropServices;
using brabevex.I2cApi.Cpp;
using brabevex.I2cApi.DotNet;

//
// MASTER ROOT
//
struct MasterRoot
{
    /// <summary>
    /// Carries a GCHandle as a 32-bit int, so native code can hold a reference to a managed Master.
    /// </summary>
    public int Handle;
}

//
// CONVERTTRANSFERDATASTATUS
//
unsafe partial class Module
{
    /// <summary>
    /// Marshals the result as a one-byte bool for the native caller.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool TransferDataStatus(uint current_pos, uint max_pos, void* private_data)
    {
        // private_data points at an int holding a GCHandle value; its Target must be a Master, or
        // the cast throws.
        IntPtr handle = new IntPtr(*(int*)private_data);
        var t = (GCHandle)handle;
        Master master = (Master)t.Target;

        return master.TriggerTransferDataStatus(current_pos, max_pos);
    }

    public static ConvertTransferDataStatus* ConvertTransferDataStatus_Initialize(ConvertTransferDataStatus* @this)
    {
        // The handle starts with a null Target, so a Master must be set as Target before the
        // callback runs.
        GCHandle handle = GCHandle.Alloc(null);
        IntPtr iPtr = (IntPtr)handle;
        int @object = iPtr.ToInt32();
        *(int*)@this = @object;
        return @this;
    }
}

//
// MASTER
//
unsafe partial class Module
{
    public static MasterRoot* MasterRoot_Initialize(MasterRoot* @this)
    {
        // GCHandle.Alloc(null) creates the handle that SetManagedObject and GetManagedObject later
        // read back from the struct's first int.
        GCHandle @null = GCHandle.Alloc(null);
        IntPtr @object;
        @object = (IntPtr)@null;
        *(int*)@this = @object.ToInt32();
        return @this;
    }

    public static void MasterRoot_Uninitialize(MasterRoot* @this)
    {
        IntPtr @as;

        @as = new IntPtr(*(int*)@this);
        GCHandle @do = (GCHandle)@as;
        // The handle is freed, and then the field is zeroed so it holds no stale handle value.
        @do.Free();
        *(int*)@this = 0;
    }

    public static MasterRoot* MasterRoot_SetManagedObject(MasterRoot* @this, Master t)
    {
        IntPtr @as;
        @as = new IntPtr(*(int*)@this);
        GCHandle @do = (GCHandle)@as;
        // Setting Target replaces the object without changing the stored handle value.
        @do.Target = t;
        return @this;
    }

    public static Master MasterRoot_GetManagedObject(MasterRoot* @this)
    {
        IntPtr @as;
        @as = new IntPtr(*(int*)@this);
        GCHandle by = (GCHandle)@as;
        return (Master)by.Target;
    }
}

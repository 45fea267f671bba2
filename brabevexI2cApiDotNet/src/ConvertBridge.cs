namespace brabevex.I2cApi.DotNet
{
	// The bridges that carry the driver's callbacks to the managed objects: each holds a GCHandle
	// of its target as an int, as Trampoline.cs reads it; Done frees the handle.
	internal struct ConvertBoardAddedRemoved { public int Handle; public void Done() { BridgeHandle.Free( ref Handle ); } }
	internal struct ConvertTransferDataStatus { public int Handle; public void Done() { BridgeHandle.Free( ref Handle ); } }
	internal struct ConvertSamplingCompletion { public int Handle; public void Done() { BridgeHandle.Free( ref Handle ); } }
	internal struct ConvertTransmissionCompletion { public int Handle; public void Done() { BridgeHandle.Free( ref Handle ); } }
	internal struct ConvertCompletion { public int Handle; public void Done() { BridgeHandle.Free( ref Handle ); } }

	internal static class BridgeHandle
	{
		public static void Free( ref int handle ) {
			if (handle != 0) {
				((System.Runtime.InteropServices.GCHandle)new System.IntPtr( handle )).Free();
			}
			handle = 0;
		}
	}
}

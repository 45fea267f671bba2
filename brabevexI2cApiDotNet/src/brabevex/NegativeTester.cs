/*
 * Wraps a native I2C negative tester, in master and slave forms, in managed classes. Each
 * constructor gets a native handle from i2capi_dotnet_net11 and keeps it in one IntPtr field.
 * Every property and method passes that handle and its arguments to the matching native function,
 * so all settings and results live on the native side and nothing is cached here. The master takes
 * timing, bitrate, loop and NACK settings and then a caller-built sequence of Send, Receive and
 * Delay calls. The slave takes address, mask, stretching and loop settings and a sequence of
 * Create calls. Both expose GetMessages and release the handle through Dispose.
 */
using System;
using System.Windows.Forms;

namespace brabevex {
  namespace I2cApi {
    namespace DotNet {
////////////////////////////////

	public sealed partial class NegativeTesterMaster : IDisposable {
		/// <summary>
		/// Handle from new_NegativeTesterMaster, set once in the constructor; every member passes
		/// it on, so it must stay valid for as long as any member is called.
		/// </summary>
		private IntPtr m_neg_tester_master;
		public NegativeTesterMaster() {
			m_neg_tester_master = i2capi_dotnet_net11.new_NegativeTesterMaster();
		}

	
	///////////////////////////////////////////
	// Attributes
	public uint Bitrate {
      // Like every property here, the setter forwards the value without range checks and the
      // getter asks the native object again, so a read returns whatever the native side kept, not
      // necessarily what was set.
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_Bitrate_set(m_neg_tester_master, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterMaster_Bitrate_get(m_neg_tester_master);
      }
    } 
  
	public uint TimeLowBeforeHigh {
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_TimeLowBeforeHigh_set(m_neg_tester_master, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterMaster_TimeLowBeforeHigh_get(m_neg_tester_master);
      }
    } 
  
	public uint TimeLowAfterHigh {
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_TimeLowAfterHigh_set(m_neg_tester_master, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterMaster_TimeLowAfterHigh_get(m_neg_tester_master);
      }
    } 
  
	public uint TimeHigh {
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_TimeHigh_set(m_neg_tester_master, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterMaster_TimeHigh_get(m_neg_tester_master);
      }
    } 
  
	public uint TimeBuf {
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_TimeBuf_set(m_neg_tester_master, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterMaster_TimeBuf_get(m_neg_tester_master);
      }
    } 
  
	public uint TimeHdSta {
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_TimeHdSta_set(m_neg_tester_master, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterMaster_TimeHdSta_get(m_neg_tester_master);
      }
    } 
  
	public uint TimeSuSto {
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_TimeSuSto_set(m_neg_tester_master, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterMaster_TimeSuSto_get(m_neg_tester_master);
      }
    } 
  
	public bool IgnoreStretching {
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_IgnoreStretching_set(m_neg_tester_master, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterMaster_IgnoreStretching_get(m_neg_tester_master);
      }
    } 
  
	public bool StopAtArbitrationLost {
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_StopAtArbitrationLost_set(m_neg_tester_master, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterMaster_StopAtArbitrationLost_get(m_neg_tester_master);
      }
    } 
  
	/// <summary>
	/// A ushort, so the managed side limits the count to 0–65535 before the native call.
	/// </summary>
	public ushort LoopCount {
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_LoopCount_set(m_neg_tester_master, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterMaster_LoopCount_get(m_neg_tester_master);
      }
    } 
  

    public NegativeTester.ENackBehaviour NackBehaviour {
      // The enum is cast to int for the native call and the int cast back on read; an int that
      // matches no ENackBehaviour member still casts without error and gives an unnamed enum
      // value.
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_NackBehaviour_set(m_neg_tester_master, (int)value);
      } 
      get {
        return (NegativeTester.ENackBehaviour)i2capi_dotnet_net11.NegativeTesterMaster_NackBehaviour_get(m_neg_tester_master);
      }
    } 
    
	




	/////////////////////////////
	// Methods:
	
	  public void Clear() {
	    // Forwards to the native Clear on the same handle; what it resets is decided there.
	    i2capi_dotnet_net11.NegativeTesterMaster_Clear(m_neg_tester_master);
	  }

	// general functionality
	public bool Testpin1 {
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_Testpin1_set(m_neg_tester_master, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterMaster_Testpin1_get(m_neg_tester_master);
      }
    } 
    
	
	public bool Testpin2 {
      set {
        i2capi_dotnet_net11.NegativeTesterMaster_Testpin2_set(m_neg_tester_master, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterMaster_Testpin2_get(m_neg_tester_master);
      }
    } 
    
	
	  /// <summary>
	  /// These calls reach the native object in the order the caller makes them, so a sequence such
	  /// as SendStart, SendByte, ReceiveAckBit, SendStop is built one step per call.
	  /// </summary>
	  public void	SendStart() {
	    i2capi_dotnet_net11.NegativeTesterMaster_SendStart(m_neg_tester_master);
	  }
	  public void	SendStop() {
	    i2capi_dotnet_net11.NegativeTesterMaster_SendStop(m_neg_tester_master);
	  }
	  public void	SendBit(bool data) {
	    i2capi_dotnet_net11.NegativeTesterMaster_SendBit(m_neg_tester_master, data);
	  }
	  public void	SendByte(byte data) {
	    i2capi_dotnet_net11.NegativeTesterMaster_SendByte(m_neg_tester_master, data);
	  }
	  public void	SendAckBit() {
	    i2capi_dotnet_net11.NegativeTesterMaster_SendAckBit(m_neg_tester_master);
	  }
	  public void	SendNackBit() {
	    i2capi_dotnet_net11.NegativeTesterMaster_SendNackBit(m_neg_tester_master);
	  }
	  /// <summary>
	  /// Returns nothing; the received bit or byte is not handed back by this call.
	  /// </summary>
	  public void		ReceiveBit() {
	    i2capi_dotnet_net11.NegativeTesterMaster_ReceiveBit(m_neg_tester_master);
	  }
	  public void		ReceiveByte() {
	    i2capi_dotnet_net11.NegativeTesterMaster_ReceiveByte(m_neg_tester_master);
	  }
	  /// <summary>
	  /// ignore_nack is passed through unchanged; its effect on a NACK is decided natively.
	  /// </summary>
	  public void		ReceiveAckBit(bool ignore_nack) {
	    i2capi_dotnet_net11.NegativeTesterMaster_ReceiveAckBit(m_neg_tester_master, ignore_nack);
	  }

	  /// <summary>
	  /// time is forwarded as given, with no unit conversion on this side.
	  /// </summary>
	  public void		Delay(uint time) {
	    i2capi_dotnet_net11.NegativeTesterMaster_Delay(m_neg_tester_master, time);
	  }

	  /// <summary>
	  /// Each call builds a new MessagesMaster around the pointer the native call returns, so two
	  /// calls give two separate wrapper objects.
	  /// </summary>
	  public NegativeTester.MessagesMaster GetMessages() {
	    return new NegativeTester.MessagesMaster(i2capi_dotnet_net11.NegativeTesterMaster_GetMessages(m_neg_tester_master));
	  }

	  public void Dispose() {
	    // Finalization is suppressed before Release runs, so a finalizer is skipped even if
	    // Release throws.
	    GC.SuppressFinalize(this);
	    Release();
	  }
        }


////////////////////////////////

	public sealed partial class NegativeTesterSlave : IDisposable {
		/// <summary>
		/// Slave handle from new_NegativeTesterSlave, used by every slave member the same way the
		/// master handle is.
		/// </summary>
		private IntPtr m_neg_tester_slave;
		public NegativeTesterSlave() {
			m_neg_tester_slave = i2capi_dotnet_net11.new_NegativeTesterSlave();
		}

	// Methods

	public void Clear() {
	    i2capi_dotnet_net11.NegativeTesterSlave_Clear(m_neg_tester_slave);
	}

	public bool Testpin1 {
      set {
        i2capi_dotnet_net11.NegativeTesterSlave_Testpin1_set(m_neg_tester_slave, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterSlave_Testpin1_get(m_neg_tester_slave);
      }
    } 
    
	
	public bool Testpin2 {
      set {
        i2capi_dotnet_net11.NegativeTesterSlave_Testpin2_set(m_neg_tester_slave, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterSlave_Testpin2_get(m_neg_tester_slave);
      }
    } 
    
	
	/// <summary>
	/// Unsigned value forwarded as is; zero and large values reach the native setter unchecked.
	/// </summary>
	public uint Stretching {
      set {
        i2capi_dotnet_net11.NegativeTesterSlave_Stretching_set(m_neg_tester_slave, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterSlave_Stretching_get(m_neg_tester_slave);
      }
    } 
  

	// general functionality
	public byte SlaveAddress {
      // The address is a single byte and goes to the native object unmodified, with no shifting or
      // masking here.
      set {
        i2capi_dotnet_net11.NegativeTesterSlave_SlaveAddress_set(m_neg_tester_slave, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterSlave_SlaveAddress_get(m_neg_tester_slave);
      }
    } 
    
	
	public byte SlaveAddressMask {
      // Stored separately from SlaveAddress; how the two combine is decided natively.
      set {
        i2capi_dotnet_net11.NegativeTesterSlave_SlaveAddressMask_set(m_neg_tester_slave, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterSlave_SlaveAddressMask_get(m_neg_tester_slave);
      }
    } 
  
	
	/////////////////////////////////////////////////////
    // Attributes
	public bool LoopMode {
      // Forwarded like the other flags; the managed side keeps no copy.
      set {
        i2capi_dotnet_net11.NegativeTesterSlave_LoopMode_set(m_neg_tester_slave, value);
      } 
      get {
        return   i2capi_dotnet_net11.NegativeTesterSlave_LoopMode_get(m_neg_tester_slave);
      }
    } 
  

    /////////////////////////////////////////////////////
    // Methods

    public void	CreateStart() {
	    // As on the master, the order of Create calls is the order the native object receives
	    // them.
	    i2capi_dotnet_net11.NegativeTesterSlave_CreateStart(m_neg_tester_slave);
	}
	public void	CreateTransmitterBit(bool data) {
	  i2capi_dotnet_net11.NegativeTesterSlave_CreateTransmitterBit(m_neg_tester_slave, data);
	}
	public void	CreateTransmitterByte(byte data) {
	  i2capi_dotnet_net11.NegativeTesterSlave_CreateTransmitterByte(m_neg_tester_slave, data);
	}
	public void	CreateTransmitterAckBit() {
	  i2capi_dotnet_net11.NegativeTesterSlave_CreateTransmitterAckBit(m_neg_tester_slave);
	}
	public void	CreateReceiverBit() {
	  i2capi_dotnet_net11.NegativeTesterSlave_CreateReceiverBit(m_neg_tester_slave);
	}
	public void	CreateReceiverByte() {
	  i2capi_dotnet_net11.NegativeTesterSlave_CreateReceiverByte(m_neg_tester_slave);
	}
	public void	CreateReceiverAckBit() {
	  i2capi_dotnet_net11.NegativeTesterSlave_CreateReceiverAckBit(m_neg_tester_slave);
	}
	public void	CreateReceiverNackBit() {
	  i2capi_dotnet_net11.NegativeTesterSlave_CreateReceiverNackBit(m_neg_tester_slave);
	}
	/// <summary>
	/// pVector only renames data, and there is no null or empty check before the native call.
	/// </summary>
	public void		CreateTransmitter(ArrayListByte data) {
		ArrayListByte pVector = data;
		i2capi_dotnet_net11.NegativeTesterSlave_CreateTransmitter(m_neg_tester_slave, pVector);
	}
	public void		CreateReceiver(uint cnt) {
		// cnt goes to the native call unchecked, so zero is passed on as well.
		i2capi_dotnet_net11.NegativeTesterSlave_CreateReceiver(m_neg_tester_slave, cnt);
	}

	public NegativeTester.MessagesSlave GetMessages() {
	  // Builds a new MessagesSlave around the returned pointer on each call, as the master does.
	  return new NegativeTester.MessagesSlave(i2capi_dotnet_net11.NegativeTesterSlave_GetMessages(m_neg_tester_slave));
	}

	public void Dispose() {
	  // Same order as in the master: finalization is suppressed first, then Release runs.
	  GC.SuppressFinalize(this);
	  Release();
	}
        }
    }
  }
}

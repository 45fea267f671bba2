/*
 * Managed side of a negative tester that holds unmanaged pointers to native converter and tester
 * objects and raises a completion event. Nested classes describe master level sequences and slave
 * messages. The internal LevelsMaster and LevelsSlave constructors copy native level structs into
 * managed fields, turning nonzero values into true. TriggerCompletion, callable within the
 * assembly, fires OnCompletion with this tester.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class NegativeTester
	{
		unsafe private ConvertCompletion* m_convert_completion;
		
		public delegate void EventHandler(NegativeTester neg_tester);
		private EventHandler m_on_completion;
		public event EventHandler OnCompletion
		{
			// Synchronized locks this instance, so adding, removing and raising never interleave
			// on one tester.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_on_completion = (EventHandler)System.Delegate.Combine(m_on_completion, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_on_completion = (EventHandler)System.Delegate.Remove(m_on_completion, value);
			}
		}
		
		/// <summary>
		/// The delegate is copied to a local before the null check. Handlers run while the instance
		/// lock is held, so another thread adding or removing a handler waits until they return.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_OnCompletion(NegativeTester neg_tester)
		{
			EventHandler eventHandler = m_on_completion;
			
			if (eventHandler != null)
				eventHandler(neg_tester);
		}
		
		unsafe private brabevex.I2cApi.Cpp.CNegativeTester* m_neg_tester;
		internal void TriggerCompletion()
		{
			raise_OnCompletion(this);
		}
		
		public sealed class LevelsMaster
		{
			public LevelsMaster()
			{
			}
			
			/// <summary>
			/// Each native field that is nonzero becomes true, and the native current_source maps
			/// to enable_high_speed_current_source. drive_sda is not read from the struct, so it
			/// stays true.
			/// </summary>
			unsafe internal LevelsMaster(brabevex.I2cApi.Cpp.CNegativeTester.SLevelsMaster* levels)
			{
				scl = (levels->scl != 0);
				sda = (levels->sda != 0);
				testpin1 = (levels->testpin1 != 0);
				testpin2 = (levels->testpin2 != 0);
				time = (uint)levels->time;
				ignore_stretching = (levels->ignore_stretching != 0);
				enable_high_speed_current_source = (levels->current_source != 0);
				// The plain cast keeps any native number, even one outside EStopTrigger's three
				// named values.
				stop_trigger = (EStopTrigger)levels->stop_trigger;
			}
			
			public bool scl;
			public bool sda;
			public bool testpin1;
			public bool testpin2;
			public uint time;
			public EStopTrigger stop_trigger;
			public bool ignore_stretching;
			/// <summary>
			/// False leaves SDA released (high) at this level, whatever sda says.
			/// </summary>
			public bool drive_sda = true;
			public bool enable_high_speed_current_source;
		}
		
		public sealed partial class MessagesMaster
		{
			public MessagesMaster()
			{
				levels = new ArrayList();
			}
			
			public ArrayList levels;
			public ushort loop_cnt;
			public ENackBehaviour nack_behaviour;
		}
		
		public sealed class LevelsSlave
		{
			public LevelsSlave()
			{
			}
			
			/// <summary>
			/// Same nonzero-to-true conversion as LevelsMaster, without the stop trigger,
			/// stretching and current source fields.
			/// </summary>
			unsafe internal LevelsSlave(brabevex.I2cApi.Cpp.CNegativeTester.SLevelsSlave* levels)
			{
				scl = (levels->scl != 0);
				sda = (levels->sda != 0);
				testpin1 = (levels->testpin1 != 0);
				testpin2 = (levels->testpin2 != 0);
				time = (uint)levels->time;
			}
			
			public bool scl;
			public bool sda;
			public bool testpin1;
			public bool testpin2;
			public uint time;
		}
		
		/// <summary>
		/// Adds no members, so a MessageSlave behaves exactly as an ArrayList under its own type
		/// name.
		/// </summary>
		public sealed class MessageSlave : ArrayList
		{
		}
		
		public sealed partial class MessagesSlave
		{
			public MessagesSlave()
			{
				msgs = new ArrayList();
			}
			
			public ArrayList msgs;
			public bool loop;
			public byte slave_addr;
			public byte slave_addr_dc;
		}
		
		public enum ENackBehaviour
		{
			NACK_RELEASE_SCL_SDA = 0,
			NACK_GENERATE_STOP = 1
		}
		
		public enum EStopTrigger
		{
			STOP_TRIGGER_NONE = 0,
			STOP_TRIGGER_ARBITRATION_LOST = 1,
			STOP_TRIGGER_ARBITRATION_NOT_LOST = 2
		}
	};
}

/*
 * Holds one boolean abort flag. Its getter and setter both lock the same private object, so
 * threads read and write it under one lock.
 */
using System;

namespace brabevex.I2cStudio
{
	public class CAbort
	{
		private bool m_Abort;

		private object m_lockAbort;

		public bool Abort
		{
			get
			{
				bool abort;
				lock (m_lockAbort)
				{
					abort = m_Abort;
				}
				return(abort);
			}
			set
			{
				lock (m_lockAbort)
				{
					m_Abort = value;
				}
			}
		}

		public CAbort()
		{
			m_lockAbort = new Object();

			Abort = false;
		}
	}
}

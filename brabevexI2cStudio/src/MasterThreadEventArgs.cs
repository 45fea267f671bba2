/*
 * Carries event data from the master thread: an optional master start or stop state and an
 * optional list of remote boards, each left null when the chosen constructor does not set it.
 */
using System;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    class MasterThreadEventArgs : EventArgs
    {
        /// <summary>
        /// Nullable, so handlers can tell that no state was reported (null) apart from an actual
        /// EStartStop value.
        /// </summary>
        private EStartStop? m_master = null;

        public EStartStop? MasterState
        {
            get
            {
                return m_master;
            }
            set
            {
                m_master = value;
            }
        }

        /// <summary>
        /// The list reference is stored as passed, so changes the sender makes to that list remain
        /// visible to handlers.
        /// </summary>
        private List<HardwareInfo> m_list_of_boards;

        public List<HardwareInfo> ListOfRemoteBoards
        {
            get
            {
                return m_list_of_boards;
            }
            set
            {
                m_list_of_boards = value;
            }
        }

        public MasterThreadEventArgs()
        {

        }

        public MasterThreadEventArgs(List<HardwareInfo> list_of_boards)
        {
            m_list_of_boards = list_of_boards;
        }

        public MasterThreadEventArgs(EStartStop master_state)
        {
            m_master = master_state;
        }

        public MasterThreadEventArgs(List<HardwareInfo> list_of_boards, EStartStop master_state)
        {
            m_list_of_boards = list_of_boards;
            m_master = master_state;
        }
    }
}

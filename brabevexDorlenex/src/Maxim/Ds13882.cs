/*
 * Binds an I2C address to "ds1388-2.dorlenex" through a private map and master, then sets up
 * zero-length message and flush arrays, so only Flush and AutoFlush are exposed. The constructor
 * must set the master and address before __Init, which asks the master for the value groups at
 * that address. With AutoFlush off, a transmit would only mark its slot in m_tx_flush_needed for
 * Flush to send later.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
/// <summary>
/// Driver bound to "ds1388-2.dorlenex" with no properties. Its message arrays are empty.
/// </summary>
public class Ds13882
{
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;

    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;
    private bool m_tx_auto_flush;
    private bool[] m_tx_flush_needed;

    public Ds13882(
        Board board,
        I2cAddress i2c_addr,
        string dorlenex_directory)
    {
        // Each instance builds its own map, so the file bound to this address does not depend on
        // other drivers on the same board.
        m_dorlenex_map = new DorlenexMap();
        m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
        m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1388-2.dorlenex");
        m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

        m_i2c_addr = i2c_addr;
        m_tx_auto_flush = true;
        // Must run last, since it reads m_dorlenex_master and m_i2c_addr set above.
        __Init();
    }

    private void
    __InitMsgs(
        DorlenexMaster.ValueGroups value_groups,
        int idx,
        string id,
        bool process_call)
    {
        int idx_vg = value_groups.FindIndexById(id);
        // FindIndexById gives -1 when the loaded file lacks the id, and the throw stops
        // construction instead of leaving a null slot.
        if (idx_vg == -1)
        {
            throw new Exception("This class has been created using an other version of the DORLENEX file.");
        }
        m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_vg]);
        // When process_call is true the receive slot holds the same object as the transmit slot,
        // so reads and writes share one message.
        if (!process_call)
        {
            m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_vg]);
        }
        else
        {
            m_msgs_rx[idx] = m_msgs_tx[idx];
        }
    }

    private void
    __Init()
    {
        DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
        // With zero-length arrays the foreach below and the loop in Flush run no iterations.
        m_msgs_tx = new DorlenexMasterMessageTx[0];
        m_msgs_rx = new DorlenexMasterMessage[0];
        m_tx_flush_needed = new bool[0];

        foreach (DorlenexMasterMessageTx v in m_msgs_tx)
        {
            v.SetDefaultData();
        }
    }

    private void
    __TransferDataTx(int idx)
    {
        if (m_tx_auto_flush)
        {
            m_dorlenex_master.TransferData(m_msgs_tx[idx]);
        }
        else
        {
            // Auto flush is off, so the message is only marked here and sent by Flush.
            m_tx_flush_needed[idx] = true;
        }
    }

    /// <summary>
    /// Send the data to the device, if it has not been done before.
    /// </summary>
    public void
    Flush()
    {
        for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
        {
            if (m_tx_flush_needed[idx])
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                m_tx_flush_needed[idx] = false;
            }
        }
    }

    /// <summary>
    /// Automatically send the data to the device after a call to property setter.
    /// </summary>
    public bool
    AutoFlush
    {
        get { return m_tx_auto_flush; }
        set
        {
            m_tx_auto_flush = value;
            // Switching auto flush back on sends whatever was marked while it was off.
            if (m_tx_auto_flush)
            {
                Flush();
            }
        }
    }
}
}

/*
 * Saves a range of traced messages and ADC data to a file in the user format, then closes the
 * abort dialog. The constructor captures everything the save needs, so ExportRun takes no
 * arguments and can be used as a parameterless callback. Any exception from the save is caught,
 * and its message and stack trace go to the function window's ExitCausedByException.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;

namespace brabevex.I2cStudio
{
    public class ExportLogFile
    {
        /// <summary>
        /// Range bounds passed unchanged to SaveUserFormat.
        /// </summary>
        private int m_end_index;
        private int m_start_index;
        private string m_export_filename;
        private string m_export_file_description;
        private AbortBox m_abort_box;
        private AdcDataList m_adc_data_list;
        private FunctionWindow m_function_window;
        private brabevex.I2cApi.DotNet.HardwareInfo m_hardware_info;
        private SynchronizeAbort m_synchronize_abort;
        private brabevex.I2cApi.DotNet.TracerMessageList m_tracer_message_list;

        public ExportLogFile(FunctionWindow function_window, AbortBox abort_box, SynchronizeAbort synchronize_abort, string export_filename, string export_file_description, brabevex.I2cApi.DotNet.TracerMessageList tracer_message_list, AdcDataList adc_data_list, brabevex.I2cApi.DotNet.HardwareInfo hardware_info, int start_index, int end_index)
        {
            m_function_window = function_window;
            m_abort_box = abort_box;
            m_synchronize_abort = synchronize_abort;
            m_export_filename = export_filename;
            m_export_file_description = export_file_description;
            m_tracer_message_list = tracer_message_list;
            m_adc_data_list = adc_data_list;
            m_hardware_info = hardware_info;
            m_start_index = start_index;
            m_end_index = end_index;
        }

        public void ExportRun()
        {
            try
            {
                StorageTraceData.SaveUserFormat(m_synchronize_abort, m_export_filename, m_export_file_description, m_tracer_message_list, m_adc_data_list, m_hardware_info, m_start_index, m_end_index);
                
                // The abort box closes only after a successful save; when the save throws, control
                // skips this line.
                m_abort_box.Close();
            }
            catch (brabevex.I2cApi.DotNet.Exception the_exception)
            {
               // Library exceptions are caught separately but handled exactly like any other
               // exception, with this class name as the source.
               m_function_window.ExitCausedByException("brabevex.I2cStudio.ExportLogFile", the_exception.Message, the_exception.StackTrace, true);
            }
            catch (System.Exception the_exception)
            {
                m_function_window.ExitCausedByException("brabevex.I2cStudio.ExportLogFile", the_exception.Message, the_exception.StackTrace, true);
            }
        }
    }
}

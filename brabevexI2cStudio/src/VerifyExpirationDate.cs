/*
 * Builds a status string from the expires entry of the assembly configuration: "Expired" once the
 * local time is past that date, otherwise "Expires: " followed by the configured text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace brabevex.I2cStudio
{
    public class VerifyExpirationDate
    {
        private static string m_result = null;

        public static string Verify()
        {
            // Only a computed status is cached, so a process started before the date keeps its
            // first answer. A missing key returns an empty string without caching, so the
            // configuration is read again on the next call.
            if (m_result != null)
            {
                return m_result;
            }

            Dictionary<string, string> mydic = ToolMethods.GetAssemblyConfiguration();

            string s_expiration_date;

            if (mydic.ContainsKey("expires"))
            {
                s_expiration_date = mydic["expires"];
            }
            else
            {
                return "";
            }

            DateTime expiration_date;
            DateTime currentDateTime;

            // Parsed with US English rules, so numeric dates are read month first; text that does
            // not parse makes DateTime.Parse throw FormatException.
            expiration_date = DateTime.Parse(s_expiration_date, new CultureInfo("en-US", true));
            currentDateTime = DateTime.Now;

            if (DateTime.Compare(currentDateTime, expiration_date) > 0)
            {
                m_result = "Expired";

            }

            else
            {
                m_result = "Expires: " + s_expiration_date;
            }

            return m_result;
        }
    }
}

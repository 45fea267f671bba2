using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Runtime.Serialization;

using brabevex.I2cApi.DotNet;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.IO;



using ICSharpCode.SharpZipLib.Zip;
using System.Security.Cryptography;
namespace brabevex.I2cStudio
{      

   



  /// <summary>
  /// This class provides some tool functions.
  /// </summary>
  public class ToolMethods : Component
  {
		#region Constants and Definitions

    /// <summary>
    /// Name of the data file.
    /// </summary>
    public const string THE_FILE = "data.xml";


    /// <summary>
    /// Describes that a relative path is not possible to build
    /// </summary>
    public const string RELATIVE_PATH_NOT_AVAILABLE = "::";

    /// <summary>
    /// Describes that two relative paths are equal
    /// </summary>
    public const string RELATIVE_PATH_ARE_EQUAL = "";

    /// <summary>Defines the separator sign in a relative path.</summary>
    private const string RELATIVE_PATH_SIGN = "..\\";

    /// <summary>
    /// Contains the assembly configuration.
    /// </summary>
    static Dictionary<string, string> m_assembly_configuration;

   

    /// <summary>Contains the subkey to access the uninstall strings of all registered applications.</summary>
    private static string REGISTRY_UNINSTALL_KEY = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

    /// <summary>Contains the subkey to access the version of the I2C Studio.</summary>
    private static string REGISTRY_I2CSTUDIO_VERSION_KEY = "SOFTWARE\\brabevex EDV Systementwicklung GmbH\\I2C Studio";

    #endregion Constants and Definitions

    #region Member variables

    /// <summary>This variable is used for caching assembly type names.</summary>
    static private Hashtable m_found_typenames = new Hashtable(); 
      
    /// <summary>Provides ascii encoding functionality.</summary>
    static private System.Text.ASCIIEncoding m_ascii = new System.Text.ASCIIEncoding();

    #endregion Member variables

    #region Init properties

    /// <summary>Gets the initial path for configuration files.</summary>
    static public string InitI2cConfigPath
    {
        get
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" + Application.CompanyName + "\\" + Application.ProductName;
        }
    }

    /// <summary>Gets the initial path of the project log file.</summary>
    static public string InitLogFilePath
    {
        get
        {
            return Path.GetTempPath();
        }
    }

    /// <summary>Gets the initial path of the workspace.</summary>
    static public string InitWorkspacePath
    {
        get
        {
            return GetInitPath();
        }
    }

    /// <summary>Gets the initial path of the document.</summary>
    static public string InitFilePath
    {
        get
        {
            return GetInitPath();
        }
    }

    /// <summary>Gets the initial plugin path.</summary>
    static public string InitPluginPath
    {
        get
        {
            return GetSubdirPath("plugins");
        }
    }

    /// <summary>Gets the initial DORLENEX path.</summary>
    static public string InitDORLENEXPath
    {
        get
        {
            return GetSubdirPath("dorlenex");
        }
    }

    /// <summary>Gets the default eMail address.</summary>
    static public string InitEMailAddress
    {
        get
        {
            return null;
        }
    }

   

    /// <summary>Gets the default previous log file.</summary>
    static public string InitPreviousLogFile
    {
        get
        {
            return null;
        }
    }
    #endregion Init properties

    #region Sub routes

    #region Conversions

    /// <summary>
    /// Converts a byte array to hex string.
    /// </summary>
    /// <param name="data">input data</param>
    /// <returns>hexadecimal output string</returns>
    static public string ByteArrayToHexString(byte[] data)
    {
        StringBuilder hex = new StringBuilder(data.Length * 2);

        for (int i = 0; i < data.Length; i++)
        {
            hex.Append(data[i].ToString("X02"));
        }

        return hex.ToString();
    }

    /// <summary>
    /// Converts a byte array to hex string. A separator is put in between each element of
    /// the byte array.
    /// </summary>
    /// <param name="data">input data</param>
    /// <param name="separator">signs which should be put in between each byte element</param>
    /// <returns>hexadecimal output string</returns>
    static public string ByteArrayToHexString(byte[] data, char separator)
    {
        StringBuilder hex = new StringBuilder(data.Length * 2 + data.Length - 1);

        for (int i = 0; i < data.Length - 1; i++)
        {
            hex.Append(data[i].ToString("X02") + separator);
        }

        hex.Append(data[data.Length - 1].ToString("X02"));

        return hex.ToString();
    }

    /// <summary>
    /// Converts a byte array to hex string. A separator is put in between each element of
    /// the byte array.
    /// </summary>
    /// <param name="data">input data</param>
    /// <param name="offset">offset inside the array where the transfer data begins</param>
    /// <param name="length">length of the data part of the array</param>
    /// <param name="separator">signs which should be put in between each byte element</param>
    /// <returns>hexadecimal output string</returns>
    static public string ByteArrayToHexString(byte[] data, int offset, int length, char separator)
    {
        StringBuilder hex = new StringBuilder();

        for (int i = offset; i < offset + length - 1; i++)
        {
            hex.Append(data[i].ToString("X02") + separator);
        }

        hex.Append(data[offset + length - 1].ToString("X02"));

        return hex.ToString();
    }

    /// <summary>
    /// Converts a hex string into a byte array.
    /// </summary>
    /// <param name="hexString">input hex string</param>
    /// <returns>output byte array</returns>
    static public byte[] HexStringToByteArray(string hexString)
    {
        hexString = hexString.Trim();
        int numberChars = hexString.Length / 2;
        byte[] bytes = new byte[numberChars];

        for (int i = 0; i < numberChars; i++)
        {
            bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
        }

        return bytes;
    }
    
    /// <summary>
    /// Converts a string to byte array.
    /// </summary>
    /// <param name="str">input string</param>
    /// <returns>byte array</returns>
    public static byte[] StringToByteArray(string str)
    {
        byte[] bytes = new byte[str.Length];
        for (int i = 0; i < str.Length; i++)
        {
            bytes[i] = Convert.ToByte(str[i]);
        }
        return bytes;
    }

    /// <summary>
    /// Converts a byte array to string.
    /// </summary>
    /// <param name="buf">buffer to be converted</param>
    /// <returns>converted string representation of buffer</returns>
    static public string ByteArrayToString(byte[] buf)
    {
      return m_ascii.GetString(buf);
    }

		#endregion Conversions

		#region Buffer methods
  
    /// <summary>
    /// Test if two Buffers are equal
    /// </summary>
	  static public bool BuffersEqual (byte[] buf1, byte[] buf2)
	  {
		  if (buf1.Length != buf2.Length)
		  {
			  return false;
		  }

		  for (int i = 0; i < buf1.Length; i++)
		  {
			  if (buf1[i] != buf2[i])
			  {
				  return false;
			  }
		  }

		  return true;
	  }

    #endregion Buffer methods

    #region Process methods
  
    /// <summary>
    /// This method searches the registry for the uninstall string of the application with the given display name.<br></br>
    /// </summary>
    /// <param name="applicationDisplayName">Contains the display name of the application</param>
    /// <returns>uninstall command in the path that can be executed quietly without user interaction, otherwise null</returns>
    static public string GetUninstallCommand(string applicationDisplayName)
    {
      if (applicationDisplayName == null)
        return null;

      if (applicationDisplayName == string.Empty)
        return null;

      try
      {
        Microsoft.Win32.RegistryKey regKey;

        regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(REGISTRY_UNINSTALL_KEY, false);

        string[] subkeynames = regKey.GetSubKeyNames();

        foreach (string subkeyname in subkeynames)
        {
          regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(REGISTRY_UNINSTALL_KEY + "\\" + subkeyname, false);

          string[] valuenames = regKey.GetValueNames();

          foreach (string valuename in valuenames)
          {
            if (valuename == "DisplayName" )
            {
              try
              {
                if ((string)regKey.GetValue(valuename) == applicationDisplayName)
                {
                  foreach (string vn in valuenames)
                  {
                    if (vn == "UninstallString")
                    {
                      string uninstall_command = (string)regKey.GetValue(vn);

                      return uninstall_command;
                    }
                  }
                }
              }
              catch (Exception e)
              { }
            }
          }
        }
        return null;
      }
      catch (Exception e)
      {
        return null;
      }
    
    }

    /// <summary>
    /// Starts a http post request to the given url with the given poslt and returns the response 
    /// as string.
    /// </summary>
    /// <param name="url">Url of the server which provides the post method</param>
    /// <param name="payload">String of the post data</param>
    /// <param name="UseIEProxySettings"></param>
    /// <param name="payload_encoded">True if the payload is already URL-encoded and is sent as it is.</param>
    /// <returns>post result as string</returns>
    static public string GetPage(string url, string payload, bool UseIEProxySettings, bool payload_encoded = false)
    {
      System.Net.WebResponse response = null;
      string strresult = "";

      try
      {
        System.Net.WebRequest web_request = System.Net.WebRequest.Create(url);

        // preparing uses of proxies
        SetProxy(ref web_request, UseIEProxySettings);

        // setting request header
        web_request.Method = "POST";
        web_request.ContentType = "application/x-www-form-urlencoded";

        System.Text.StringBuilder sb = new StringBuilder();
        char[] delimiters = new char[] { '?', '=', '&' };
        byte[] data = null;

        if (payload != null)
        {
          int start = 0, index;

          if (payload_encoded) sb.Append(payload);
          while (!payload_encoded && start < payload.Length)
          {
            index = payload.IndexOfAny(delimiters, start);

            if (index == -1)
            {
              sb.Append(System.Web.HttpUtility.UrlEncode(payload.Substring(start, payload.Length - start)));
              break;
            }

            sb.Append(System.Web.HttpUtility.UrlEncode(payload.Substring(start, index - start)));
            sb.Append(payload.Substring(index, 1));
            start = index + 1;
          }

          data = System.Text.Encoding.UTF8.GetBytes(sb.ToString());

          web_request.ContentLength = data.Length;

          System.IO.Stream newStream = web_request.GetRequestStream();
          newStream.Write(data, 0, data.Length);
          newStream.Close();
        }
        else
        {
          web_request.ContentLength = 0;
        }

        response = web_request.GetResponse();

        System.IO.Stream response_stream = response.GetResponseStream();
        System.Text.Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
        System.IO.StreamReader read_stream = new System.IO.StreamReader(response_stream, encode);

        char[] read = new char[256];
        int count = read_stream.Read(read, 0, read.Length);

        while (count > 0)
        {
          string str = new String(read, 0, count);
          strresult += str;
          count = read_stream.Read(read, 0, 256);
        }
      }
      catch (Exception e)
      {
        strresult += e.ToString();
      }
      finally
      {
        if (response != null)
          response.Close();
      }

      return strresult;
    }


    static public void SetProxy(ref System.Net.WebRequest web_request, bool UseIEProxySettings)
    {
      if (UseIEProxySettings)
      {
        // read proxy definition from Internet Explorer
        System.Net.IWebProxy proxy = System.Net.WebRequest.GetSystemWebProxy();

        if (proxy != null)
        {
          web_request.Proxy = proxy;
        }
      }
      else
      {
        // use default proxy from .NET (use proxy.exe.config settings in \bin\release)
        web_request.Proxy = System.Net.WebRequest.DefaultWebProxy;
      }
    }
    #endregion Process methods

    #region Window methods
    
    /// <summary>
    /// This function sets the position of a form to the center of the screen and makes the form visible and in Focus. 
    /// </summary>
    /// <param name="form">Is the form that should be displayed.</param>
    static public void CenterToScreen(System.Windows.Forms.Form form)
    {
      try
      {
        if (form != null)
        {
          form.TopMost = true;

          // Get the desired position
          System.Drawing.Rectangle screen = Screen.GetWorkingArea (new System.Drawing.Point (0, 0));
          int centered_position_x = (screen.Width - form.Width) / 2;
          if (centered_position_x < 0) centered_position_x = 0;
          int centered_position_y = (screen.Height - form.Height) / 2;
          if (centered_position_y < 0) centered_position_y = 0;

          // Set Position
          form.SetDesktopLocation(centered_position_x, centered_position_y);

          // Put the window to the front and set the focus
          if (form.CanSelect)
            form.Select();

          form.TopMost = false;
        }
      }
      catch (Exception e)
      {
        Console.Write (e.Message);
      }       
    }

    #endregion Window methods

    #region Transfer basic type methods

    /// <summary>
    /// Crops an ArrayListByte if its legth exceeds the maxLength
    /// </summary>
    /// <param name="byte_array">the output read by the sensor</param>
    /// <param name="max_length">maximum length of the data array</param>
    /// <returns>cropped ArrayListByte</returns>
    static public ArrayListByte CropArrayListByte(ArrayListByte byte_array, uint max_length)
    {
      ArrayListByte new_byte_array = new ArrayListByte();

      if (byte_array.Count <= (long)max_length)
        return byte_array;

      for (int i = 0; i < (long)max_length; i++)
      {
        new_byte_array.Add(byte_array[i]);
      }
      return new_byte_array;
    }


    #endregion

    #region Date and time methods

    static public bool TestForLeapYear(int year)
    {
        if ((year % 4) == 0)
        {
            if ((year % 100 != 0) || ((year % 100 == 0) && (year % 400 == 0)))
            {
                return true;
            }
        }

        return false;
    }

    #endregion Date and time methods

    #region Hardware methods

    public static string BuildHardwareInfo(BoardType boardType, ushort serialNumber)
    {
      string info;

      try
      {
        info = boardType.ToString().PadRight(12, ' ') + "[SN 0x" + serialNumber.ToString("X").PadLeft(4, '0') + "]";
      }
      catch (System.SystemException)
      {
        info = string.Empty;
      }

      return info;
    }

    public static BoardType? ExtractBoardType(string type_of_board)
    {
      if (type_of_board == null)
        return null;

      try
      {
        string strBoardType = type_of_board.Substring(0, type_of_board.IndexOf(" "));
        strBoardType.Trim();

        foreach (BoardType board_type in Enum.GetValues(typeof(BoardType)))
        {
          if (strBoardType == board_type.ToString())
            return board_type;
        }

        return null;
      }
      catch (System.SystemException)
      {
        return null;
      }
    }

    static public int ExtractSerialNumber(string type_of_board)
    {
      string serialNumberHex = type_of_board.Substring( type_of_board.IndexOf("x") + 1, type_of_board.Length - type_of_board.IndexOf("x")- 2);

      return Int32.Parse(serialNumberHex, System.Globalization.NumberStyles.HexNumber);
    }
    #endregion Hardware methods

    #region File parser methods

    /// <summary>
    /// This function parse the command line arguments and returns the paths of all files that
    /// are given as parameters.
    /// </summary>
    /// <param name="with_workspace">describes whether there is a workspace file given or not</param>
    /// <returns>list of all given filepaths</returns>
    static public List<string> GetCommandLineArguments (ref bool with_workspace)
    {
      List<string> filesToOpen = new List<string> ();

      try
      {
        string[]     args = Environment.GetCommandLineArgs();
        int          i;
        List<string> allFilesFound = new List<string> ();

        int          startindex = 0;

        if (args.Length > 1)
        {
						//ignore first agument given on Unix, see bug no. 873
						string fileExtension = "";
						for (i = startindex; i < args.Length; i++)
						{
							fileExtension = GetExtensionOfFile(args[i]);
							if (fileExtension != null)
							{
								if (fileExtension == "exe")
								{
									startindex = i + 1;
									break;
								}
							}
						}

						// test each command argument if its a filename and adds it to allFilesFound
						for (i = startindex; i < args.Length; i++)
						{
							fileExtension = "";

							if ((fileExtension = GetExtensionOfFile(args[i])) != null)
							{
								bool is_valid = false;
								
								switch(fileExtension)
								{
									case "i2cm" :
									case "i2cn" :
									case "i2cc" :
									case "cs" :
									case "i2ct" :
									case "i2cl" :
									case "i2cw" :
										is_valid = true;
										break;
								}

								if (is_valid)
								{
									string _fileToAdd = "";

									for (int j = startindex; j <= i; j++)
										_fileToAdd = _fileToAdd + args[j] + " ";

									allFilesFound.Add(_fileToAdd.Trim());

									startindex = i + 1;
								}
							}
						}
					}

        if (allFilesFound.Count > 0)
				{
					//check to see if the file exists 
					for (i = 0; i < allFilesFound.Count; i++)
					{
						try
						{
							if (System.IO.File.Exists(allFilesFound[i]) == false)
							{
								allFilesFound.RemoveAt(i);
								i--;
							}
						}
						catch (Exception)
						{ }
					}

					// find workspace file
					for (i = 0; i < allFilesFound.Count; i++)
					{
						if (GetExtensionOfFile(allFilesFound[i]) == "i2cw")
						{
							with_workspace = false;
							filesToOpen.Add((string)allFilesFound[i].Clone());
							break;
						}
					}

					// if none workspace file is not found, use any others
					if (filesToOpen.Count == 0)
					{
						for (i = 0; i < allFilesFound.Count; i++)
						{
							if (GetExtensionOfFile(allFilesFound[i]) == "i2cm")
							{
								filesToOpen.Add((string)allFilesFound[i].Clone());
							}
							if (GetExtensionOfFile(allFilesFound[i]) == "i2cn")
							{
								filesToOpen.Add((string)allFilesFound[i].Clone());
							}
							if (GetExtensionOfFile(allFilesFound[i]) == "i2cc")
							{
								filesToOpen.Add((string)allFilesFound[i].Clone());
							}
							if (GetExtensionOfFile(allFilesFound[i]) == "cs")
							{
								filesToOpen.Add((string)allFilesFound[i].Clone());
							}
							if (GetExtensionOfFile(allFilesFound[i]) == "i2ct")
							{
								filesToOpen.Add((string)allFilesFound[i].Clone());
							}
							if (GetExtensionOfFile(allFilesFound[i]) == "i2cl")
							{
								filesToOpen.Add((string)allFilesFound[i].Clone());
							}
						}
					}
				}
			}
			catch (Exception) 
      { }

      return filesToOpen;
    }

    /// <summary>
    /// This function checks the file attributes and determines if the devise can
    /// be written or not.
    /// </summary>
    /// <param name="filename">contains the file path</param>
    /// <param name="show">describes whether a message window should be popped up when the test fails</param>
    /// <returns>true if the devise is writable otherwise false</returns>
    static public bool CheckFileAttributes (string filename, bool show)
    {
      if (System.IO.File.Exists (filename))
      {
        if ((System.IO.File.GetAttributes (filename) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
        {
          if (show)
            MessageBox.Show("File '" + filename + "' could not be saved because the 'Read Only' attribute is set.", "Save Document", MessageBoxButtons.OK, MessageBoxIcon.Warning);

          return false;
        }
      }

      return true;
    }

    static public string CheckPath(string pathToCheck)
    {
      if (pathToCheck == null) return "Path is not valid (empty string).";

      pathToCheck = pathToCheck.Trim();

      if (pathToCheck.Length == 0) return "Path is not valid (empty string).";

      try
      {
        if (System.IO.Directory.Exists(pathToCheck))
        {
          // last sign should be an separator, if not add it temporary for checking path
          if (pathToCheck.LastIndexOf('\\') != pathToCheck.Length - 1)
          {
            pathToCheck += "\\";
          }

          // create some 'random' sub folder and check if it would be possible to write to path
          pathToCheck += DateTime.Now.GetHashCode().ToString();
          System.IO.Directory.CreateDirectory(pathToCheck);
          System.IO.Directory.Delete(pathToCheck, true);
          return null; // is ok
        }
        else // directory does not exists, test if creation would be possible
        {
          System.IO.Directory.CreateDirectory (pathToCheck);
          System.IO.Directory.Delete (pathToCheck, true);
          return null; // is ok
        }
      }
      catch (System.IO.PathTooLongException ) { return "The length of the path or the absolute path information for the path exceeds the system-defined maximum length."; }
      catch (System.IO.DirectoryNotFoundException ) { return "The specified path was not found."; }
      catch (System.IO.IOException ) { return "The directory specified by the path is read-only or is not empty."; }
      catch (System.Security.SecurityException ) { return "The caller does not have the required permission."; }
      catch (System.ArgumentNullException ) { return "The path is a null reference."; }
      catch (System.ArgumentException ) { return "Path is a zero-length string or contains invalid signs."; }
      catch (System.NotSupportedException ) { return "Creating a directory with only the colon (:) character was attempted."; }
      catch (Exception ) { return "During checking the path an unknown error occured."; }
    }

    /// <summary>
    /// Builds a relative path from the 2 given paths and method output starts with a path
    /// like ..\..\file...
    /// </summary>
    /// <param name="mainPath">mainPath (like it is the .i2cm file path or 
    /// workspace file path)</param>
    /// <param name="subPath">subPath (like the path of a included file)</param>
    /// <returns>relative path</returns>
    static public string BuildRelativePath (string mainPath, string subPath)
    {
      mainPath = GetPathOfFile (mainPath);
      subPath = GetPathOfFile (subPath);

      if (mainPath != null && subPath != null)
      {

        mainPath = mainPath.ToLower ();
        subPath = subPath.ToLower ();

        if (mainPath.Length > 0 && subPath.Length > 0)
        {
          // return relative path empty, if equal
          if (mainPath == subPath)
            return RELATIVE_PATH_ARE_EQUAL;

          // check to be on same drive
          if (mainPath.Substring (0, 1) == subPath.Substring (0, 1))
          {
            int     i,
              forIndexCount;

            if (mainPath.Length >= subPath.Length)
              forIndexCount = subPath.Length;
            else
              forIndexCount = mainPath.Length;

            for (i = 0; i < forIndexCount; i++)
            {
              if (mainPath[i] != subPath[i])
                break;
            }

            subPath = subPath.Remove (0, i - 1);

            if (i != forIndexCount)
            {
              while ((i = mainPath.IndexOf ("\\", i, mainPath.Length - i) + 1) != 0)
              {
                subPath = RELATIVE_PATH_SIGN + subPath;
              }
            }
            return subPath;
          }
        }
      }

      return RELATIVE_PATH_NOT_AVAILABLE;
    }


    /// <summary>
    /// Builds a new path from a path and a relativ path.
    /// </summary>
    /// <param name="path">path from which should be moved in the volume specified by the 
    /// relativepath</param>
    /// <param name="relativePath">path that mentions the relative move from path in the 
    /// volume e.g. BuildNewPathFromRelativPath("C:\trash\file1.txt", "..\..\" 
    /// + "\proj1\file2.txt") will result in "C:\proj1\file2.txt"</param>
    /// <returns> new path or null in case of an error </returns>
    static public string BuildNewPathFromRelativPath (string path, string relativePath)
    {
      if (path == null || relativePath == null)
        return null;

      path = path.Trim ();
      relativePath = relativePath.Trim ();

      if (path.Length < 1 || relativePath.Length < 1)
        return null;

      int     i = 0,
        rel_path_sign_count = 0,
        findIndex = 0;

      //search for relative path signs
      while ((findIndex = relativePath.IndexOf (RELATIVE_PATH_SIGN, findIndex, relativePath.Length - findIndex)) != -1)
      {
        i = findIndex + RELATIVE_PATH_SIGN.Length;
        findIndex++;
        rel_path_sign_count++;
      }

      if (rel_path_sign_count < 1)
        return null;

      if (relativePath.Length - i < 1)
        return null;

      string  subPath = relativePath.Substring (i, relativePath.Length - i);


      if (subPath.Substring (0, 1) == "\\")
        subPath = subPath.Substring (1, subPath.Length - 1);


      if (path.Substring (path.Length - 1, 1) == "\\")
        path = path.Substring (0, path.Length - 1);

      i = path.Length - 1;

      for (; i >= 0; i--)
      {
        if (path[i] == '\\')
          rel_path_sign_count--;

        if (rel_path_sign_count == 0)
          return path.Substring (0, i + 1) + subPath;
      }
      return null;
    }

    /// <summary>
    /// Extracts the extension from a given filename or file path.
    /// </summary>
    /// <param name="pathAndFile">filename with or without path</param>
    /// <returns>extension without dot in lower case, null if no extension is available</returns>
    static public string GetExtensionOfFile (string pathAndFile)
	  {
		  if (pathAndFile == null)
			  return null;

		  pathAndFile = pathAndFile.ToLower().Trim();

		  if (pathAndFile.Length < 1)
			  return null;

		  try
		  {
				if (pathAndFile.LastIndexOf('.') == pathAndFile.Length - 1)   //no extension, cause '.'' is last sign
				  return null;

				return pathAndFile.Substring(pathAndFile.LastIndexOf('.') + 1, pathAndFile.Length - pathAndFile.LastIndexOf('.') - 1);
		  }
		  catch (Exception)
		  {
			  return null;
		  }
	  }

    /// <summary>
    /// Extracts the naming part from a given Path/File.
    /// </summary>
    /// <param name="pathAndFile">filename with or without path</param>
    /// <returns>file name without path, null if no file name is available</returns>
	  public static string GetNameOfFile(string pathAndFile)
    {
      if (pathAndFile == null || pathAndFile == "")
        return null;

      pathAndFile = pathAndFile.Trim();

      if (pathAndFile.Length < 1)
        return null;

      try
      {
        int     index = pathAndFile.LastIndexOf('\\') + 1;

        if (index > pathAndFile.Length - 1)
          return null;

        return pathAndFile.Substring(index);
      }
      catch (Exception)
      {
        return null;
      }
    }

    /// <summary>
    /// Extracts the path part from a given Path/File. The ending is '\'.
    /// </summary>
    /// <param name="pathAndFile">filename with or without path</param>
    /// <returns>path, ends with '\', null if not found</returns>
    static public string GetPathOfFile (string pathAndFile)
    {
      if (pathAndFile == null)
        return null;

      pathAndFile = pathAndFile.Trim ();

      if (pathAndFile.Length < 1)
        return null;

      try
      {
        if (pathAndFile.LastIndexOf('\\') < 0)
          return null;

        string path = pathAndFile.Substring(0, pathAndFile.LastIndexOf('\\'));

        if (path.LastIndexOf('\\') != path.Length - 1)
          path += "\\";


        return path;
      }
      catch (Exception)
      {
        return null;
      }
    }

    /// <summary>
    /// Builds a path(c:\projekt\include) from a given input and with a given file extension.
    /// Given fileExtension will be deleted from inputPath.
    /// </summary>
    /// <param name="inputPath">input path, null returns null</param>
    /// <param name="fileExtension">file extension without dot, null will be ignored</param>
    /// <returns>complete path, null if inputPath is not valid</returns>
    static public string BuildPath (string inputPath, string fileExtension)
    {
      try
      {
        int     i, j, characterCount = 0;
        char[]  forbiddenCharacters = new char[8] { '/', ':', '*', '?', '"', '<', '>', '|' };


        if (inputPath == null)
          return null;

        inputPath = inputPath.Trim ();

        if ((characterCount = inputPath.Length) < 1)
          return null;

        if ((fileExtension != null) && (i = inputPath.ToLower().LastIndexOf("." + fileExtension.ToLower())) != 0 && i == characterCount - (fileExtension.Length) - 1)
        {
          if ((i = inputPath.LastIndexOf ('\\')) == -1)
            return null;

          inputPath = inputPath.Substring (0, i + 1);
        }

        if (inputPath.LastIndexOf('\\') != inputPath.Length - 1)
          inputPath += "\\";

        for (i = 0; i < forbiddenCharacters.Length; i++)
        {
          for (j = 0; j < inputPath.Length; j++)
          {
            if (inputPath[j] == forbiddenCharacters[i])
            {
              if (!(forbiddenCharacters[i] == ':' && j == 1))
                return null;
            }
          }
        }
        return inputPath;
      }
      catch (Exception)
      {
        return null;
      }
    }

    /// <summary>
    /// Builds a filename from a given string. The path part will be removed and the extension will be renamed to the given.
    /// </summary>
    /// <param name="inputFileName">input file name (with or without path), null returns null</param>
    /// <param name="fileExtension">file extension, null returns null</param>
    /// <returns>filename with extension without path, null if inputFilename or file extension is not valid</returns>
    static public string BuildFileName (string inputFileName, string fileExtension)
    {
      try
      {
        int characterCount = 0;
        int i, j, index;

        char[] forbiddenCharacters = new char[8] { '/', ':', '*', '?', '"', '<', '>', '|' };


        if (inputFileName == null)
          return null;

        inputFileName = inputFileName.Trim ();

        if ((characterCount = inputFileName.Length) < 1)
          return null;

        if (fileExtension == null)
          return null;

        fileExtension = fileExtension.Trim ().ToLower ();
        if (fileExtension.Length < 1)
          return null;

        if ((index = inputFileName.LastIndexOf ('\\')) != -1)
        {
          if (index == characterCount - 1)
            return null;

          inputFileName = inputFileName.Substring (index + 1, characterCount - index - 1);
        }

        if ((index = inputFileName.ToLower ().LastIndexOf ("." + fileExtension)) == -1)
        {
          inputFileName = inputFileName + "." + fileExtension;
        }
        else if (index != (inputFileName.Length - fileExtension.Length - 1))
        {
          inputFileName = inputFileName + "." + fileExtension;
        }

        for (i = 0; i < forbiddenCharacters.Length; i++)
        {
          for (j = 0; j < inputFileName.Length; j++)
          {
            if (inputFileName[j] == forbiddenCharacters[i])
               return null;
          }
        }
        return inputFileName;
      }
      catch (Exception)
      {
        return null;
      }
    }

    /// <summary>
    /// Split up module name into nice formated string. Every part stands for itself
    /// and will be separated by whitespace e.g.
    /// "CAPACITANCE_MEASUREMENT_WIZARD" will be "Capacitance Measurement Wizard"
    /// </summary>
    /// <param name="module_name">name of the module to split up</param>
    /// <returns>formated string</returns>
    static public string FormatModuleName (string module_name)
    {
      string formatedName = null;

      string[] parts = module_name.Split ('_');

      for (int i = 0; i < parts.Length; i++)
      {
        string part = parts[i];

        part = part.Substring (0, 1).ToUpper () + part.Substring (1).ToLower ();
        // appending from left to right
        formatedName += part;

        // seperate if its not the last part
        if (i < parts.Length - 1)
          formatedName += " ";
      }

      return formatedName;
    }

    #endregion

    #region Read from/write to memory methods

    /// <summary>
    /// This function loads the given file and transforms it into a memory stream for further operations.
    /// </summary>
    /// <param name="filename">Contains the path to the file to load.</param>
    /// <returns>Returns the memory stream of the newly created stream.</returns>
    static public System.IO.MemoryStream StreamFileIntoMemory (string filename)
    {
      if (filename == "")
        return null;


      string tempFileName = null;

      try
      {
        // check if file can be shared as read only
        if (CheckFileAttributes (filename, false) == false)
        {
          // copy file to temp-path to ensure independent loading of file
          tempFileName = Path.GetTempPath() + "i2c_" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + ".tmp";
          File.Copy(filename, tempFileName, true);
          File.SetAttributes(tempFileName, File.GetAttributes(tempFileName) & ~FileAttributes.ReadOnly);
          filename = tempFileName;
        }
      }
      catch (Exception e)
      {
        ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
        return null;
      }

      MemoryStream ms = null;
      FileStream fs = null;

      try
      {
        ms = new MemoryStream ();
        fs = new FileStream(filename, FileMode.Open);
        StreamWriter writer = new StreamWriter(ms);
        ZipInputStream zis = new ZipInputStream(fs);
        ICSharpCode.SharpZipLib.Zip.ZipEntry ze = zis.GetNextEntry();
        while (ze.Name != THE_FILE)
        {
          ze = zis.GetNextEntry();
        }
        StreamReader reader = new StreamReader(zis);

        byte[] buffer = new byte[1000];

        int length = zis.Read(buffer, 0, 1000);
        while (length > 0)
        {
          ms.Write(buffer, 0, length);

          length = zis.Read(buffer, 0, 1000);
        }
        ms.Seek(0, SeekOrigin.Begin);
        return ms;
      }
      catch (Exception e)
      {
        ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
        return null;
      }
      finally
      {
        if (fs != null)
          fs.Close();

        if (tempFileName != null)
        {
          // cleanup any temporary created file
          try
          {
            File.Delete (tempFileName);
          }
          catch (Exception) {  }
        }
      }        

    }

    /// <summary>
    /// This function streams a memory stream into a file.
    /// </summary>
    /// <param name="ms">Contains the memory stream that should be stored.</param>
    /// <param name="file_name">Contains the path to the file where the data should be stored.</param>
    /// <returns>true if the generation was successfull, otherwise false</returns>
    static public bool StreamMemoryIntoFile(MemoryStream ms,
                                            string file_name)
    {
      // save the data
      if ((ms == null) ||
          (file_name == ""))
      {
        ExceptionHandling.HandleException(new Exception("Filename not given or empty contents for writing."), ExceptionHandling.OutputMode.LOG);
        return false;
      }
      else
      {
        FileStream fs = null;
        ICSharpCode.SharpZipLib.Zip.ZipEntry ze = null;
        ICSharpCode.SharpZipLib.Zip.ZipOutputStream zs = null;
        StreamWriter writer = null;
        StreamReader reader = null;

        try
        {
          if (!Directory.Exists(file_name))
          {
            Directory.CreateDirectory(GetInitPath());
          }

          // check if file exists and test for read only attribute
          if (File.Exists (file_name) && (File.GetAttributes (file_name) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
          {
            throw new Exception("File '" + file_name + "' could not be saved because the 'Read Only' attribute is set.");
          }

          fs = new FileStream(file_name, System.IO.FileMode.Create);

          ze = new ICSharpCode.SharpZipLib.Zip.ZipEntry(THE_FILE);
          zs = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(fs);

          zs.PutNextEntry(ze);
          writer = new StreamWriter(zs);

          // Create the array and read the memory stream into it
          char[] buffer = new char[1000];
          ms.Seek(0, SeekOrigin.Begin);
          reader = new StreamReader(ms);

          int length = reader.Read(buffer, 0, 1000);
          while (length > 0)
          {
            writer.Write(buffer, 0, length);

            length = reader.Read(buffer, 0, 1000);
          }

          return true;
        }
        catch (Exception e)
        {
          ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
          return false;
        }
        finally
        {
          if (reader != null)
            reader.Close();

          if (writer != null)
            writer.Close();

          if (zs != null)
            zs.Close();

          if (fs != null)
            fs.Close();
        }
      }
    }

    #endregion Read from/write to memory methods

    #region Serialization and deserialization methods

		/// <summary>
    /// This function binds an assembly to a specific name.
    /// </summary>
    /// <param name="assembly_name">Contains the assembly name.</param>
    /// <param name="type_name">Contains the name of the requested type.</param>
    /// <returns>Returns the assembly for the requested name.</returns>
    public static Type BindToType (string assembly_name,
                                   string type_name)
    {
      try
      {
        Type assembly = null;

        // Check for initial values
        if (m_found_typenames == null)
        {
          m_found_typenames = new Hashtable ();
        }

        // Use the cached kown type names for quicker access
        if ((m_found_typenames.Count > 0) &&
            (m_found_typenames.ContainsKey (type_name)))
        {
          assembly = (Type) m_found_typenames[type_name];

          if (assembly != null)
          {
            return assembly;
          }
        }

        AssemblyName[] assemblyNames = Assembly.GetExecutingAssembly ().GetReferencedAssemblies ();

        // Check for local typenames
        assembly = Type.GetType (type_name);

        if (assembly != null)
        {  
          return assembly;
        }

        int i;
        for (i = 0; i < assemblyNames.Length; ++i)
        {
          if (assembly != null)
          {
            // Cache the found type for quicker access
            if (m_found_typenames.ContainsKey (type_name) == false)
            {
              m_found_typenames.Add (type_name, assembly);
            }
            return assembly;
          }
          assembly = Type.GetType (type_name + ", " + assemblyNames[i].FullName);
        }

        FakeType ft = new FakeType ();

        return ft.GetType ();
      }
      catch (Exception e)
      {
        throw e;
      }
    }

    /// <summary>
    /// This function builds the full type name.
    /// </summary>
    /// <param name="baseFullTypeName">Contains the base full type name.</param>
    /// <returns>Returns the full type name.</returns>
    public static string BuildFullTypeName (string baseFullTypeName)
    {
      return baseFullTypeName.Replace ("brabevex.I2cStudio.", String.Empty);
    }

    /// <summary>
    /// This function builds the full type name.
    /// </summary>
    /// <param name="baseFullTypeName">Contains the base full type name.</param>
    /// <param name="currentFullTypeName">Contains the current full type name.</param>
    /// <returns>Returns the full type name.</returns>
    public static string BuildFullTypeName (string baseFullTypeName,
                                            string currentFullTypeName)
    {
      string baseTypeName = baseFullTypeName.Replace ('+', '.');
      baseTypeName = baseTypeName.Replace ("brabevex.I2cStudio.", String.Empty);
      string currentTypeName = currentFullTypeName.Replace ('+', '.');
      currentTypeName = currentTypeName.Replace ("brabevex.I2cStudio.", String.Empty);

      if (baseTypeName.IndexOf (currentTypeName) == -1)
      {
        if (baseTypeName == String.Empty)
          return currentTypeName;

        return baseTypeName + '.' + currentTypeName;
      }

      return baseTypeName;
    }

    /// <summary>
    /// This function serializes the given data into a SOAP stream.
    /// </summary>
    /// <param name="data">Contains the data that should be serialized.</param>
    /// <returns>Returns a streams that contain the serialized data.</returns>
    public static MemoryStream SoapSerialization (object data, SerializationBinder type_binder)
    {
      if (data == null)
      {
        return null;
      }

      MemoryStream serializedStream = null;

      try
      {
        System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();

        if (type_binder != null)
          formatter.Binder = type_binder;

        formatter.Context = new StreamingContext(StreamingContextStates.Persistence);
        serializedStream = new MemoryStream();
        formatter.Serialize(serializedStream, data);

        return serializedStream;
      }
      catch (Exception e)
      {
        ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);

        return null;
      }
    }

    /// <summary>
    /// This function deserializes the data from a given stream.
    /// </summary>
    /// <param name="stream">Contains the stream with the serialized data.</param>
    /// <returns>Returns the deserialized data.</returns>
    public static Object SoapDeSerialization (MemoryStream stream, SerializationBinder type_binder)
    {
      if (stream == null)
      {
        return null;
      }

      try
      {
        System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();

        if (type_binder != null)
          formatter.Binder = type_binder;

        formatter.Context = new StreamingContext(StreamingContextStates.Persistence);

        return (formatter.Deserialize(stream));
      }
      catch (Exception e)
      {
        ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);

        return null;
      }
    }

    /// <summary>
    /// This function finds the index of a string in a stream.
    /// </summary>
    /// <param name="search">Contains the search pattern.</param>
    /// <param name="stream">Contains the stream in which should be searched.</param>
    /// <returns>Returns the starting position of the string inside the stream.</returns>
    static private long FindSequence (string search, MemoryStream stream)
    {
      long start = 0;

      if (stream != null && search != string.Empty)
      {
        try
        {
          start = stream.Position;

          byte[] searchBytes = System.Text.Encoding.UTF8.GetBytes(search);
          int currentIndex = 0;

          for (long i = 0; i < stream.Length; i++)
          {
            if (stream.ReadByte() == searchBytes[currentIndex])
              currentIndex++;
            else
              currentIndex = 0;

            if (currentIndex == searchBytes.Length)
              return ((i - currentIndex) + 1 + start);
          }
        }
        catch (Exception e)
        {
          ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
        }
        finally
        {
          stream.Position = start;
        }
      }

      return -1;
    }
    #endregion Serialization and deserialization methods

    #region Deployment check methods

    /// <summary>
    /// This functions provides the attribute values of the assembly.
    /// </summary>
    /// <returns>Returns the attributes of the assembly.</returns>
    static public Dictionary<string, string> GetAssemblyConfiguration()
    {
        if (m_assembly_configuration == null)
        {
            m_assembly_configuration = new Dictionary<string, string>();

            Type t = Type.GetType("System.Reflection.AssemblyConfigurationAttribute");
            Object[] attrs = Assembly.GetExecutingAssembly().GetCustomAttributes(t, false);
            string conf = ((System.Reflection.AssemblyConfigurationAttribute)attrs[0]).Configuration;

            string[] split = conf.Split(new char[] { ',', '=' });

            for (int i = 0; i + 1 < split.Length; i += 2)
            {
                m_assembly_configuration.Add(split[i], split[i + 1]);
            }
        }

        return m_assembly_configuration;
    }

    /// <summary>
    /// This function checks if it is a beta version.
    /// </summary>
    /// <returns>Returns true if it is a beta version, otherwise false.</returns>
    static public bool IsBetaVersion()
    {
        Dictionary<string, string> conf = GetAssemblyConfiguration();

        if (conf.ContainsKey("release") == false)
        {
            return true;
        }

        string release = conf["release"];

        if (release == "true")
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// This function gets the newest version number.
    /// </summary>
    /// <returns>The version number of the software.</returns>
    public static System.Version GetVersion()
    {
      try
      {
        System.Version version, latestVersion;

        latestVersion = new System.Version (Application.ProductVersion);

        // Get the setup build number
        Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey (ToolMethods.REGISTRY_I2CSTUDIO_VERSION_KEY);

        if (key != null)
        {
          // To see if this value exists
          object o = key.GetValue ("Version");

          if (o is string)
            version = new System.Version ((string) key.GetValue ("Version"));
          else // Revision doesn't exist 
          {
            if (latestVersion != null)
              return latestVersion;
            else
              return new System.Version (0, 0, 0, 0);
          }
        }
        else // UpdateCheck doesn't exist 
        {
          if (latestVersion != null)
            return latestVersion;
          else
             return new System.Version (0, 0, 0, 0);
        }

        version = new System.Version (version.Major, version.Minor, version.Build, Int32.MaxValue);

        // Compare latest setup version with current version
        if (version == null)
        {
          if (latestVersion != null)
            return latestVersion;
          else
            return new System.Version (0, 0, 0, 0);
        }

        if (latestVersion == null)
          return version;

        if (version.Major == latestVersion.Major)
        {
          if (version.Minor == latestVersion.Minor)
          {
             if (version.Build > latestVersion.Build)
                 return version;
              else
                 return latestVersion;
          }
          else if (version.Minor > latestVersion.Minor)
            return version;
          else
            return latestVersion;
        }
        else if (version.Major > latestVersion.Major)
          return version;
        else
          return latestVersion;
      }
      catch (Exception)
      {
        return new System.Version (0, 0, 0, 0);
      }
    }

    /// <summary>
    /// This function gets the version of the program in short form.
    /// </summary>
    /// <returns>Returns the version number of the program.</returns>
    static public string GetVersionShort()
    {
      try
      {
        string release;
        System.Version newestVersion = GetVersion();

        if (newestVersion.Build == 0)
          release = "V" + newestVersion.Major + "." + newestVersion.Minor;
        else
          release = "V" + newestVersion.Major + "." + newestVersion.Minor + "." + newestVersion.Build;

        if (IsBetaVersion())
          release += " (Beta)";

        return release;
      }
      catch (Exception)
      {
        return "";
      }
    }

    /// <summary>
    /// This function gets the version of the program in long form.
    /// </summary>
    /// <returns>Returns the version number of the program.</returns>
    static public string GetVersionLong()
    {
      try
      {
        string release;
        System.Version newestVersion = GetVersion();

        release = "V" + newestVersion.Major + "." + newestVersion.Minor + "." + newestVersion.Build + "." + newestVersion.Revision;

        if (IsBetaVersion())
          release += " (Beta)";

        return release;
      }
      catch (Exception)
      {
        return "";
      }
    }

    #endregion Deployment check methods

    #region Text utils

    /// <summary>
    /// This function converts the Termination resitance values into a formatted string.
    /// </summary>
    /// <param name="termination">Contains the resistance value which should be converted.</param>
    /// <returns></returns>
    public static string TerminationUintToString(uint termination)
    {
      if (termination >= 1000)
      {
        double stringValue = termination / 1000.0;
        return stringValue.ToString("F2") + " kOhm";
      }

      return termination.ToString("F2") + " Ohm"; 
    }

    /// <summary>
    /// This functions converts the voltage value into a formatted string.
    /// </summary>
    /// <param name="voltage">Contains the voltage that should be converted.</param>
    /// <returns></returns>
    public static string VoltageUshortToString(ushort voltage)
    {
      if (voltage >= 1000)
      {
        double stringValue = voltage / 1000.0;
        return stringValue.ToString("F2") + " V";
      }

      return voltage.ToString("F2") + " mV"; 
    }

    /// <summary>
    /// This functions converts the SamplingRate value into a formatted string.
    /// </summary>
    /// <param name="samplingRate">Contains the samplng rate that should be converted.</param>
    /// <returns></returns>
    public static string SamplingRateUintToString(uint samplingRate)
    {
      if (samplingRate >= 1000000)
      {
        double stringValue = samplingRate / 1000000.0;
        return stringValue.ToString("F2") + " MHz";
      }

      if (samplingRate >= 1000)
      {
        double stringValue = samplingRate / 1000.0;
        return stringValue.ToString("F2") + " kHz";
      }

      return samplingRate.ToString("F2") + " Hz";
    }

    /// <summary>
    /// This function gets a serialized STRING value.
    /// </summary>
    /// <param name="info">Source serialization object.</param>
    /// <param name="value_name">Name of the value.</param>
    /// <param name="default_value">Default value if not found.</param>
    /// <returns>Returns the appropriate value.</returns>
    public static string GetStringValue(SerializationInfo info, string value_name, string default_value)
    {
      string str;

      try
      {
        SerializationInfoEnumerator se = info.GetEnumerator();

        while (se.MoveNext())
        {
          if (se.Current.Name == value_name)
          {
            if (se.Current.ObjectType == typeof(string))
            {
              str = info.GetString(value_name);
              return str;
            }
          }
        }
      }
      catch (SerializationException e)
      {
        ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
      }

      return default_value;
    }

    /// <summary>
    /// This function gets a serialized value of a object.
    /// </summary>
    /// <param name="info">Source serialization object.</param>
    /// <param name="value_name">Name of the value.</param>
    /// <param name="default_value">Default value if not found.</param>
    /// <returns>Returns the appropriate value.</returns>
    public static object GetObjectValue(SerializationInfo info, string value_name, Type object_type, object default_value)
    {
      try
      {
        SerializationInfoEnumerator se = info.GetEnumerator();

        while (se.MoveNext())
        {
          if (se.Current.Name == value_name)
          {
            return info.GetValue(value_name, object_type);
          }
        }
      }
      catch (SerializationException e)
      {
        string information;

        information = "DEBUG Information:\r\n";
        information += "Field \"" + value_name + "\" not found.\r\n";
        information += "Using default value: " + default_value.ToString();

        ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
      }

      return default_value;
    }

    /// <summary>
    /// This function gets a serialized ushort value.
    /// </summary>
    /// <param name="info">Source serialization object.</param>
    /// <param name="value_name">Name of the value.</param>
    /// <param name="default_value">Default value if not found.</param>
    /// <returns>Returns the appropriate value.</returns>
    public static ushort GetUshortValue(SerializationInfo info, string value_name, ushort default_value)
    {
      try
      {
        SerializationInfoEnumerator se = info.GetEnumerator();

        while (se.MoveNext())
        {
          if (se.Current.Name == value_name)
          {
            return (info.GetUInt16(value_name));
          }
        }
      }
      catch (SerializationException e)
      {
        string information;

        information = "DEBUG Information:\r\n";
        information += "Field \"" + value_name + "\" not found.\r\n";
        information += "Using default value: " + default_value.ToString();

        ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
      }

      return default_value;
    }

    /// <summary>
    /// This function gets a serialized boolean value.
    /// </summary>
    /// <param name="info">Source serialization object.</param>
    /// <param name="value_name">Name of the value.</param>
    /// <param name="default_value">Default value if not found.</param>
    /// <returns>Returns the appropriate value.</returns>
    public static bool GetBooleanValue(SerializationInfo info, string value_name, bool default_value)
    {
      try
      {
        SerializationInfoEnumerator se = info.GetEnumerator();

        while (se.MoveNext())
        {
          if (se.Current.Name == value_name)
          {
            return info.GetBoolean(value_name);
          }
        }
      }
      catch (SerializationException e)
      {
        string information;

        information = "DEBUG Information:\r\n";
        information += "Field \"" + value_name + "\" not found.\r\n";
        information += "Using default value: " + default_value.ToString();

        ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
      }

      return default_value;
    }

    /// <summary>
    /// This function gets the specified value from the serialization buffer.
    /// </summary>
    /// <param name="info">Contains the information about the serialized data.</param>
    /// <param name="value_name">Contains the name of the value that should be deserialized.</param>
    /// <returns>Returns the deserialized ArrayList value.</returns>
    public static ArrayList GetArrayListValue(SerializationInfo info, string value_name)
    {
      try
      {
        SerializationInfoEnumerator se = info.GetEnumerator();

        while (se.MoveNext())
        {
          if (se.Current.Name == value_name)
          {
            return (ArrayList)(info.GetValue(value_name, typeof(ArrayList)));
          }
        }
      }
      catch (SerializationException e)
      {
        string information = "DEBUG Information:\r\n";
        information += "Field \"" + value_name + "\" not found.";

        ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
      }

      return new ArrayList();
    }
    #endregion Text utils

    #endregion Sub routes

    #region Helper routines

    /// <summary>
    /// Creates a init path for further work.
    /// </summary>
    /// <returns>
    /// The path.
    /// </returns>
    private static string GetInitPath ()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.CompanyName + "\\" + Application.ProductName + "\\";
		}

    /// <summary>
    /// This function generates a subdirecoty of the i2cStudio application.
    /// </summary>
    /// <param name="sub_dir">Name of the subdirectory.</param>
    /// <returns>Returns the path.</returns>
    private static string GetSubdirPath(string sub_dir)
    {
      string path = "C:\\";

      if (sub_dir == "")
      {
        return path;
      }
              
      string startup_path = Application.StartupPath;

      if (startup_path.Length > 3)
      {
        // Cut the string soe that we only get the directory without the Debug/DebugProxyHtml directories.
        int index = -1;
        if ((index = startup_path.LastIndexOf('\\')) != -1)
        {
          startup_path = startup_path.Substring (0, index + 1) + sub_dir;

          // Create the new directory if it doesn't yet exist
          if (Directory.Exists(startup_path) == false)
          {
            Directory.CreateDirectory(startup_path);
          }

          path = startup_path;
        }
      }

      return path;
    }

		#endregion Helper routines        
  }
} // namespace brabevex.I2cStudio

using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The document that is controlling our application.
    /// </summary>
    [Serializable()]
    public class I2cStudioDoc : SerializationBinder, ISerializable
    {
        #region Constants

        public const string UNTITLED_DOCUMENT = "Untitled";

        #endregion

        #region Enums

        /// <summary>
        /// The different types of documents I2cStudio can work with.
        /// </summary>
        public enum DocumentType
        {
            START_PAGE,
            TRACER,
            MASTER,
            SCRIPT,
            UNSPECIFIED,
            NEGATIVE_TESTER
        };

        #endregion

        #region Fields

        private bool m_is_opened;
        private bool m_not_saved_in_file;

        private string m_default_file_path;
        private string m_default_workspace_path;
        private string m_default_plugin_path;
        private string m_default_dorlenex_file_path;
        private string m_filename;
        private string m_file_extension;
        private string m_path;
        private string m_relative_path;

        private string m_text;

        private TypeOfDoc m_type_of_board;

        private FunctionWindow m_window;
        private Guid m_guid;
        private DocumentType m_doc_type;
        private TreeNode m_tree_node;

        #endregion

        #region Properties

        /// <summary>
        /// Backward reference to our document window.
        /// </summary>
        public FunctionWindow Window
        {
            get { return this.m_window; }
            set { this.m_window = value; }
        }

        /// <summary>
        /// The tree node in the workspace if it is there.
        /// </summary>
        public TreeNode IsTreeNode
        {
            get { return this.m_tree_node; }
            set { this.m_tree_node = value; }
        }

        /// <summary>
        /// Represents the type of document.
        /// </summary>
        public DocumentType DocType
        {
            set { this.m_doc_type = value; }
            get { return this.m_doc_type; }
        }

        /// <summary>
        /// The whole path information for the file.
        /// </summary>
        public string Path
        {
            set
            {
                // BuildPath returns null for a value it cannot use, and the document then falls
                // back to the default file path.
                value = ToolMethods.BuildPath(value, this.FileExtension);
                if (value == null)
                {
                    value = this.m_default_file_path;
                }
                this.m_path = value;
                // The relative path is built from the default workspace path and the value just
                // set.
                this.RelativePath = ToolMethods.BuildRelativePath(m_default_workspace_path, value);
            }
            get { return this.m_path; }
        }

        /// <summary>
        /// The custom plugin path for the document.
        /// </summary>
        public string PluginPath
        {
            set { this.m_default_plugin_path = value; }
            get { return this.m_default_plugin_path; }
        }

        /// <summary>
        /// The custom DORLENEX file path for this document.
        /// </summary>
        public string DorlenexFilePath
        {
            set { this.m_default_dorlenex_file_path = value; }
            get { return this.m_default_dorlenex_file_path; }
        }

        /// <summary>
        /// The file path relative to the workspace.
        /// </summary>
        public string RelativePath
        {
            set { this.m_relative_path = value; }
            get { return this.m_relative_path; }
        }

        /// <summary>
        /// The filename of our physical file.
        /// </summary>
        public string Filename
        {
            // CreateFileExtension can change FileExtension, Path, Text and IsDirty as side
            // effects, so setting Filename does more than store a name.
            set { this.m_filename = this.CreateFileExtension(value); }
            get { return this.m_filename; }
        }

        /// <summary>
        /// The file extension of the document i.e. "i2cc" or "i2cm".
        /// </summary>
        public string FileExtension
        {
            set { this.m_file_extension = value; }
            get { return this.m_file_extension; }
        }

        /// <summary>
        /// The title text of our document.
        /// </summary>
        public string Text
        {
            set
            {
                // The update runs only when the title changes, so setting the same title again
                // leaves the dirty flag alone.
                if (this.m_text != value)
                {
                    this.m_text = value;
                    if (IsTreeNode != null)
                    {
                        this.IsTreeNode.Text = this.m_text;
                    }
                    if (this.Window != null)
                    {
                        this.Window.Text = this.m_text;
                    }
                    // The filename is rebuilt from the title, so Text and Filename stay in step.
                    // With a null extension the name ends in a bare dot.
                    this.m_filename = this.m_text + "." + this.m_file_extension;
                    this.IsDirty = true;
                }
            }
            get { return this.m_text; }
        }

        /// <summary>
        /// Document loaded from a file flag.
        /// </summary>
        public bool IsOpened
        {
            set { this.m_is_opened = value; }
            get { return this.m_is_opened; }
        }

        /// <summary>
        /// Flag used to indicate whether or not the document has been edited and not saved yet.
        /// </summary>
        public bool IsDirty
        {
            // The dirty state lives on the window. With no window attached, a set is dropped and a
            // get returns false.
            set 
            {
                if (this.Window != null)
                    this.Window.IsDocumentDirty = value;
            }
            get 
            {
                return (this.Window != null && this.Window.IsDocumentDirty);
            }
        }

        /// <summary>
        /// Document not yet saved in a file.
        /// </summary>
        public bool NotSavedInFile
        {
            set { this.m_not_saved_in_file = value; }
            get { return this.m_not_saved_in_file; }
        }

        /// <summary>
        /// Holds information on which hardware this document was created with.
        /// </summary>
        public TypeOfDoc TypeOfBoard
        {
            set { this.m_type_of_board = value; }
            get { return this.m_type_of_board; }
        }

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Creates a clean and empty document.
        /// </summary>
        public I2cStudioDoc() : base()
        {
        }

        /// <summary>
        /// Creates a clean, empty and named document.
        /// </summary>
        /// <param name="default_file_path">The default path prefix for a file of this document.</param>
        /// <param name="default_workspace_path">The default path prefix for a workspace the way documents are saved relatively.</param>
        public I2cStudioDoc(string default_file_path, string default_workspace_path) : this()
        {
            // Only this constructor gives the document a new Guid and the default paths. The
            // parameterless constructor leaves all fields at their defaults.
            this.m_doc_type = DocumentType.UNSPECIFIED;
            this.m_filename = null;
            this.m_file_extension = null;
            this.m_guid = Guid.NewGuid();
            this.m_is_opened = false;
            this.m_path = null;
            this.m_text = UNTITLED_DOCUMENT;
            this.m_tree_node = null;
            this.m_window = null;
            this.SetDefaultPath(default_file_path, default_workspace_path);
        }

        /// <summary>
        /// Constructor for serialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected I2cStudioDoc(SerializationInfo info, StreamingContext context)
        {
            // Each field is read in its own try block, so a stream that lacks a key still loads;
            // only that field falls back to its default.
            ExtendedSerializationInfo new_info = new ExtendedSerializationInfo(this.GetType().ToString(), info, context);
            try
            {
                this.DocType = (DocumentType)new_info.GetUInt32("i2c_document_type");
            }
            catch (SerializationException e)
            {
                e.GetType();
                this.DocType = DocumentType.UNSPECIFIED;
            }
            try
            {
                // The Path setter runs BuildPath with FileExtension, which has not been read yet
                // at this point, so the path is built before the extension is known.
                this.Path = new_info.GetString("i2c_document_path");
            }
            catch (SerializationException e)
            {
                e.GetType();
                this.Path = null;
            }
            try
            {
                this.RelativePath = new_info.GetString("i2c_document_relative_path");
            }
            catch (SerializationException e)
            {
                e.GetType();
                // This fallback reads the default file and workspace paths, but this constructor
                // never calls SetDefaultPath, so both are still null here.
                this.RelativePath = ToolMethods.BuildRelativePath(m_default_workspace_path, m_default_file_path);
            }
            try
            {
                // The Filename setter goes through CreateFileExtension, which may set
                // FileExtension, Path and Text as side effects before those keys are read below.
                this.Filename = new_info.GetString("i2c_document_filename");
            }
            catch (SerializationException e)
            {
                e.GetType();
                this.Filename = null;
            }
            try
            {
                this.FileExtension = new_info.GetString("i2c_document_file_extension");
            }
            catch (SerializationException e)
            {
                e.GetType();
                this.FileExtension = null;
            }
            try
            {
                // Setting Text marks the document dirty and rewrites m_filename from the title and
                // the extension.
                this.Text = new_info.GetString("i2c_document_title");
            }
            catch (SerializationException e)
            {
                e.GetType();
                this.Text = UNTITLED_DOCUMENT;
            }
            try
            {
                this.IsOpened = new_info.GetBoolean("is_open_flag");
            }
            catch (SerializationException e)
            {
                e.GetType();
                this.IsOpened = false;
            }
            try
            {
                // The hardware is stored in one of several shapes, tried in turn: a TypeOfDoc
                // object, then a string read through GetTypeOfDoc, then TypeOfDoc fields kept in
                // this same info. If all fail, a new TypeOfDoc is used.
                this.m_type_of_board = (TypeOfDoc)info.GetValue("used_hardware", typeof(TypeOfDoc));
            }
            catch (SerializationException e)
            {
                e.GetType();
                try
                {
                    this.TypeOfBoard = new_info.GetTypeOfDoc(new_info.GetString("used_hardware"));
                }
                catch (SerializationException e2)
                {
                    e2.GetType();
                    try
                    {
                        this.m_type_of_board = new TypeOfDoc(info, context);
                    }
                    catch (SerializationException e3)
                    {
                        e3.GetType();
                        this.TypeOfBoard = new TypeOfDoc();
                    }
                }
            }
        }

        /// <summary>
        /// Releases the references held by the document.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Disposes managed data if desired.
        /// </summary>
        /// <param name="disposing">If true managed data will be disposed else not.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.m_window = null;
                this.m_tree_node = null;
            }
        }

        #endregion

        #region ISerializable Member

        /// <summary>
        /// Serializes the object.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //set our assembly name
            info.AssemblyName = "I2cStudio";

            info.AddValue("i2c_document_type", (uint)this.DocType);
            info.AddValue("i2c_document_path", this.Path);
            info.AddValue("i2c_document_relative_path", this.RelativePath);
            info.AddValue("i2c_document_filename", this.Filename);
            info.AddValue("i2c_document_file_extension", this.FileExtension);
            info.AddValue("i2c_document_title", this.Text);
            info.AddValue("is_open_flag", this.IsOpened);
            // The hardware key is written only when it is set. Loading copes with the key being
            // absent.
            if (TypeOfBoard != null)
                info.AddValue("used_hardware", this.TypeOfBoard);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the default path and workspace path for this document.
        /// </summary>
        /// <param name="defaultFilePath"></param>
        /// <param name="defaultWorkspacePath"></param>
        public void SetDefaultPath(string defaultFilePath, string defaultWorkspacePath)
        {
            this.m_default_file_path = defaultFilePath;
            this.m_default_workspace_path = defaultWorkspacePath;
        }

        /// <summary>
        /// Deduces the document type from the file extension.
        /// </summary>
        /// <param name="file_extension"></param>
        public void SetDocumentType(string file_extension)
        {
            // The match is exact and case sensitive, so "I2CM" gives UNSPECIFIED. "te4" maps to
            // MASTER and "cs" maps to SCRIPT.
            switch (file_extension)
            {
                case "te4":
                case "i2cm":
                    this.DocType = DocumentType.MASTER;
                    break;
                case "i2cn":
                    this.DocType = DocumentType.NEGATIVE_TESTER;
                    break;
                case "i2cc":
                    this.DocType = DocumentType.SCRIPT;
                    break;
                case "cs":
                    this.DocType = DocumentType.SCRIPT;
                    break;
                case "i2ct":
                    this.DocType = DocumentType.TRACER;
                    break;
                default:
                    this.DocType = DocumentType.UNSPECIFIED;
                    break;
            }
        }

        public override System.Type BindToType(string assembly_name, string type_name)
        {
            return ToolMethods.BindToType(assembly_name, type_name);
        }

        /// <summary>
        /// Takes file_name and builds the extension around it, deducing the document type.
        /// </summary>
        /// <param name="file_name"></param>
        /// <returns></returns>
        private string CreateFileExtension(string file_name)
        {
            // With no extension yet, one is chosen from DocType. An unknown type gives "i2cx",
            // resets the path and returns the name "NOT_VALID_FILENAME.i2cx".
            if (this.FileExtension == null)
            {
                switch (this.DocType)
                {
                    case DocumentType.MASTER:
                        this.FileExtension = "i2cm";
                        break;
                    case DocumentType.NEGATIVE_TESTER:
                        this.FileExtension = "i2cn";
                        break;
                    case DocumentType.SCRIPT:
                        if (this.FileExtension == "i2cc" || this.FileExtension == "cs")
                            break;
                        this.FileExtension = "i2cc";
                        break;
                    case DocumentType.TRACER:
                        this.FileExtension = "i2ct";
                        break;
                    default:
                        this.FileExtension = "i2cx";
                        this.Path = this.m_default_file_path;
                        return "NOT_VALID_FILENAME." + this.m_file_extension;
                }
            }
            else
            {
                // An extension outside the known set is replaced by "i2cx", and the given file
                // name is discarded.
                if (this.FileExtension != "i2cm" && this.FileExtension != "i2cn" && this.FileExtension != "i2ct" &&
                    this.FileExtension != "te4" && this.FileExtension != "i2cc" && this.FileExtension != "cs")
                {
                    this.FileExtension = "i2cx";
                    this.Path = this.m_default_file_path;
                    return "NOT_VALID_FILENAME." + this.m_file_extension;
                }
            }
            file_name = ToolMethods.BuildFileName(file_name, this.FileExtension);
            // A null result marks the document as not yet saved to a file and as dirty. Otherwise
            // the title becomes the name without its last extension.
            if (file_name == null)
            {
                this.m_not_saved_in_file = true;
                this.Path = this.m_default_file_path;
                this.IsDirty = true;
            }
            else
            {
                this.m_not_saved_in_file = false;
                // The Text setter rewrites m_filename, so the returned name and the stored one
                // agree. For example, "seq.i2cm" gives the title "seq" and returns "seq.i2cm".
                this.Text = file_name.Substring(0, file_name.LastIndexOf('.'));
            }
            return this.Text + "." + this.m_file_extension;
        }

        private void LoadData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion
    }
}

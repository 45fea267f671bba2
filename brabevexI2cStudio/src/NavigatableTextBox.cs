using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace brabevex.I2cStudio
{
  /// <summary>
  /// A RichTextBox with scroll focus functionality
  /// </summary>
  public class NavigatableTextBox : RichTextBox
  {

    /// <summary>
    /// Layout must match the Win32 POINT that EM_GETSCROLLPOS fills and EM_SETSCROLLPOS reads: two
    /// 32-bit ints in this order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
      public Int32 X;
      public Int32 Y;
    }

    //win32 api for scrolling
    private const int WM_USER = 0x0400;
    private const int EM_GETSCROLLPOS = WM_USER + 29;
    private const int EM_SETSCROLLPOS = WM_USER + 30;

    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    private static extern IntPtr GetScrollPosition(IntPtr hWnd, int wMsg, IntPtr wParam, out POINT lParam);
    [DllImport("user32.Dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    private static extern IntPtr SetScrollPosition(IntPtr hWnd, int wMsg, IntPtr wParam, ref POINT lParam);

    private IContainer components = null;

    public NavigatableTextBox()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Scrolls text box to a given line number
    /// </summary>
    public int FirstLine
    {
      get
      {
        POINT p = new POINT();
        GetScrollPosition(this.Handle, EM_GETSCROLLPOS, new IntPtr(0), out p);

        int firstline = p.Y / FontHeight;
        return firstline;
      }
      set
      {
        POINT p = new POINT();
        GetScrollPosition(this.Handle, EM_GETSCROLLPOS, new IntPtr(0), out p);
        // Skip the message when already at that line, so repeated updates do not scroll.
        if (p.Y == (value * FontHeight)) return;


        p.Y = value * FontHeight + this.Margin.Top;

        SetScrollPosition(this.Handle, EM_SETSCROLLPOS, new IntPtr(0), ref p);
      }
    }

    /// <summary>
    /// Calculate and return number of visible lines in current display window
    /// </summary>
    public int VisibleLines
    {
      get
      {
        int visibleLines = Height / FontHeight;
        return visibleLines;
      }
    }

    /// <summary>
    /// Returns total number of lines of text in textbox
    /// </summary>
    public int NumberOfLines
    {
      get
      {
        // This is the zero-based index of the last line, so three lines of text give 2.
        int numberOfLines = GetLineFromCharIndex(Text.Length - 1);
        return numberOfLines;
      }
    }

    /// <summary>
    /// Calculates and sets cursor position as column (X) and line (Y)
    /// </summary>
    public Point CursorLocation
    {
      get
      {
        int charindex = SelectionStart;
        int line = GetLineFromCharIndex(charindex);
        int firstInLine = GetFirstCharIndexFromLine(line);
        int position = charindex - firstInLine;
        return new Point(position, line);
      }
      set
      {
        int charPosition = GetFirstCharIndexFromLine(value.Y) + value.X;
        if (SelectionStart == charPosition) return;
        SelectionStart = charPosition;
      }
    }

    /// <summary>
    /// Calculate and return the max number of chars per line in current window
    /// </summary>
    public int CharsPerLine
    {
      get
      {
        int fitLen = 0;
        string x = "";

        // Grows a run of X until it is wider than the control and returns the last length that
        // fit. For example, 8-pixel glyphs and Width 100 give 12.
        do
        {
          x += "X";
          fitLen = TextRenderer.MeasureText(x, this.Font).Width;
        } while (fitLen <= this.Width);

        return x.Length - 1;
      }
    }

    /// <summary>
    /// Method to set contents to new text while retaining cursor position
    /// and scroll location
    /// </summary>
    /// <param name="new_text"></param>
    public void UpdateText(string new_text)
    {
      // Scroll and selection are read before Text is replaced, since replacing it moves the caret
      // to the start.
      int firstLine = this.FirstLine;
      int cursorPos = this.SelectionStart;
      int cursorLen = this.SelectionLength;

      //only upate text itself when the text has changed to
      //avoid any kind of flashing which can be noticed if the
      //text box gets updated very often intentionally
      if (this.Text != new_text)
      {
        this.Text = new_text;
      }

      this.SelectionStart = cursorPos;
      this.SelectionLength = cursorLen;

      // Scroll is restored last, as setting the selection can scroll the caret into view.
      this.FirstLine = firstLine;
    }
    /// <summary>
    /// Method to set contents to new text while setting first 
    /// visible line to cursor position
    /// </summary>
    /// <param name="new_text"></param>
    /// <param name="cursor_pos"></param>
    public void UpdateText(string new_text, int cursor_pos)
    {
      int firstLine = this.FirstLine;
      int cursorLen = this.SelectionLength;

      //only upate text itself when the text has changed to
      //avoid any kind of flashing which can be noticed if the
      //text box gets updated very often intentionally
      if (this.Text != new_text)
      {
        this.Text = new_text;
      }

      this.Select(cursor_pos,cursorLen);
      Point p = this.CursorLocation;

      // Keep the old scroll only when the new cursor line was already in view; otherwise keep the
      // scroll that Select produced.
      if ((p.Y >= firstLine) && ((p.Y <=  (firstLine+VisibleLines))))
      {
        this.FirstLine = firstLine;
      }

      //make sure we do not go beyond (NumberOfLines + 1) - VisibleLines
      if ((FirstLine + VisibleLines) > (NumberOfLines + 1))
        FirstLine = (NumberOfLines + 1) - VisibleLines;

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new Container();
    }

  }
}

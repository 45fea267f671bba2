/*
 * Routes text output and focus requests to a RichTextBox from any thread. Each public call checks
 * InvokeRequired. When the call comes from a thread other than the control's own, it passes a
 * delegate bound to the matching private method to Invoke, which runs it on the control's thread
 * and waits for it to finish. SetTextControl must be called first, because every other call reads
 * the control.
 */
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
   public class DebugOutput
   {
      private delegate void PrintText( string text );
      private delegate void AccessGuiElement();

      private AccessGuiElement m_focus_textbox;
      private PrintText        m_add_text;
      private PrintText        m_append_text;

      private RichTextBox      m_debug_out;
      public RichTextBox TextBox
      {
         get { return m_debug_out; }
      }


      public DebugOutput()
      {
         m_add_text    = new PrintText( AddNewText );
         m_append_text = new PrintText( AppendNewText );
         m_focus_textbox = new AccessGuiElement( SetFocus );
      }


      /// <summary>
      /// Adds the text exactly as given, with no line break, unlike AddText.
      /// </summary>
      public void AppendText( string text )
      {
         if ( m_debug_out.InvokeRequired )
         {
            m_debug_out.Invoke( m_append_text, new object[] { text } );
         }
         else
         {
            m_debug_out.AppendText( text );
         }
      }


      public void Focus()
      {
         if ( m_debug_out.InvokeRequired )
         {
            m_debug_out.Invoke( m_focus_textbox );
         }
         else
         {
            m_debug_out.Focus();
         }
      }


      public void SetTextControl( RichTextBox txt )
      {
         m_debug_out = txt;
      }


      /// <summary>
      /// Adds the text plus a CRLF line end by assigning the whole Text property, so the full
      /// content of the box is rewritten on every call.
      /// </summary>
      public void AddText( string text )
      {
         if ( m_debug_out.InvokeRequired )
         {
            m_debug_out.Invoke( m_add_text, new object[] { text } );
         }
         else
         {
            m_debug_out.Text += text + "\r\n";
         }
      }


      private void AddNewText( string text )
      {
         m_debug_out.Text += text + "\r\n";
      }


      private void AppendNewText( string text )
      {
         m_debug_out.AppendText( text );
      }


      private void SetFocus()
      {
         m_debug_out.Focus();
      }
   }
}

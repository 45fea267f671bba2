using System;
using System.Drawing;


namespace brabevex.I2cStudio
{
   /// <summary>
   /// This is the smallest part of one line in the renderer.
   /// </summary>
   public abstract class AdvListerDrawableItem
   {
      /// <summary>
      /// Lets a row tell item kinds apart without checking subclass types.
      /// </summary>
      public abstract AdvListerDrawableItemType Type { get; }

      public abstract RectangleF Rect { get; }

      public abstract void DrawItem(Graphics graph, RectangleF rect, bool selected);
   }

   public class TextEcho
   {
      public PointF m_next_char_position;
      public PointF m_next_line_position;
      public float m_used_string_width;
      public int m_used_characters;
   }
}

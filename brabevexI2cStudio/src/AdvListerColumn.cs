namespace brabevex.I2cStudio
{
   /// <summary>
   /// Listercolumn, used to calculate renderer width for cell output.
   /// Column width, first absulute width, then percent width is assigned.
   /// Absolute width is used for first line of text (left/right/center)
   /// Not used of figures => use percent
   /// </summary>
   public class AdvListerColumn
   {
      /// <summary>
      /// Create new column from absolute values
      /// </summary>
      /// <param name="visible">Column separator visible</param>
      /// <returns>Generated column</returns>
      public static AdvListerColumn CreateColumnAbsolute(string column_text, int abs_width, bool visible)
      {
         // Fixed-width column: it gets Absolute pixels before any percent column is sized, or only
         // what is left if less remains.
         AdvListerColumn new_column = new AdvListerColumn()
         {
            Text = column_text,
            Absolute = abs_width,
            Percent = 0,
            Visible = visible
         };

         return new_column;
      }
      /// <summary>
      /// Create new column from persent values
      /// </summary>
      /// <param name="visible">Column separator visible</param>
      /// <returns>Generated column</returns>
      public static AdvListerColumn CreateColumnPercent(string column_text, int percent, bool visible)
      {
         // Sized as a percentage of the width left after all fixed columns, plus a part of any
         // leftover width.
         AdvListerColumn new_column = new AdvListerColumn()
         {
            Text = column_text,
            Absolute = 0,
            Percent = percent,
            Visible = visible
         };
         return new_column;
      }

      /// <summary>
      /// Create new column from percent and minimum absolute values
      /// </summary>
      /// <param name="visible">Column separator visible</param>
      /// <returns>Generated column</returns>
      public static AdvListerColumn CreateColumnPercentWithAbsoluteMinimum(string column_text, int percent, int abs_width, bool visible)
      {
         // Absolute acts as a lower bound when the percent share is smaller. If that minimum does
         // not fit, the column gets no width.
         AdvListerColumn new_column = new AdvListerColumn()
         {
            Text = column_text,
            Absolute = abs_width,
            Percent = percent,
            Visible = visible
         };
         return new_column;
      }

      /// <summary>
      /// Percent width
      /// </summary>
      public int Percent
      {
         get;
         private set;
      }

      /// <summary>
      /// Absolute width
      /// </summary>
      public int Absolute
      {
         get;
         private set;
      }

      /// <summary>
      /// Text
      /// </summary>
      public string Text
      {
         get;
         private set;
      }

      /// <summary>
      /// Visibility
      /// </summary>
      public bool Visible
      {
         // The renderer gives a column with Visible false no width.
         get;
         private set;
      }
   }
}

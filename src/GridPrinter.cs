using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

/// <summary>
/// Prints a DataGridView across pages: column widths are fixed on the first page, then each call
/// prints the header row plus as many data rows as fit.
/// </summary>
internal sealed class GridPrinter
{
    private DataGridView pCurrentDataGridView;
    private float[] pColumnLengths;
    private float pCurrentHeight;
    private Brush pForeColorBrush;
    private Brush pBackColorBrush;
    private int pCurrentRow;
    private Font pPrintFont;
    private StringFormat pStringFormat = new StringFormat();

    public GridPrinter()
    {
        pPrintFont = SystemFonts.DefaultFont;
    }

    public DataGridView Grid() 
    {
        return pCurrentDataGridView; 
    }
    
    /// <summary>
    /// Brushes are taken from the grid's default cell style at the time of the call; later style
    /// changes to the grid are not reflected. A null grid throws here.
    /// </summary>
    public void SetGrid(DataGridView value)
    {
        pCurrentDataGridView = value;

        if (pForeColorBrush != null) pForeColorBrush.Dispose();
        if (pBackColorBrush != null) pBackColorBrush.Dispose();
        pForeColorBrush = new SolidBrush(pCurrentDataGridView.DefaultCellStyle.ForeColor);
        pBackColorBrush = new SolidBrush(pCurrentDataGridView.DefaultCellStyle.BackColor);
    }

    /// <summary>
    /// Calculates the number of currently visible columns.
    /// </summary>
    /// <returns>Count of visible columns</returns>
    public int GetVisibleColumnCount()
    {
        // Must match the visibility filter used in every column loop, because the width array is
        // indexed by visible-column position only.
        int columnCount = 0;

        if (Grid() != null)
        {
            foreach (DataGridViewColumn dgvc in Grid().Columns)
            {
                if (dgvc.Visible) columnCount++;
            }
        }

        return columnCount;
    }

    /// <summary>
    /// Gets the current Y value for printing -- after a call to PrintPage() will show
    /// the Y value of the last row printed.
    /// </summary>
    /// <returns>Y Value</returns>
    public float GetCurrentY()
    {
        return pCurrentHeight;
    }

    /// <summary>
    /// Current font
    /// </summary>
    public Font GetFont()
    {
        return pPrintFont;
    }

    public void SetFont(Font value)
    {
        pPrintFont = value;
    }

    /// <summary>
    /// Measure what the string would take up to draw normally, but with an extra 2 pixels
    /// on the top and left to account for a coding defect in .NET for printing.
    /// </summary>
    /// <param name="g">Graphics device on which to measure</param>
    /// <param name="s">String to draw</param>
    /// <param name="f">Font in which to draw</param>
    /// <returns>New SizeF including space for upper left indent</returns>
    private SizeF MeasureDisplayStringWidth(Graphics g, string s, Font f)
    {
        SizeF retVal = g.MeasureString(s, f);
        // Adds 4 to each dimension, 2 for the inset on the top-left applied in DrawCell plus 2 of
        // matching slack on the opposite side.
        return new SizeF(retVal.Width + 4, retVal.Height + 4);
    }

    /// <summary>
    /// Measure what the string would take up to draw normally, but with an extra 2 pixels
    /// on the top and left to account for a coding defect in .NET for printing.
    /// </summary>
    /// <param name="g">Graphics device on which to measure</param>
    /// <param name="s">String to draw</param>
    /// <param name="f">Font in which to draw</param>
    /// <returns>New SizeF including space for upper left indent</returns>
    private SizeF MeasureDisplayStringWidth(Graphics g, string s, Font f, int w)
    {
        // Wrapping at width w lets tall multi-line cells report their real height; e.g. a 60-wide
        // column with long text returns a height for several lines.
        SizeF retVal = g.MeasureString(s, f, w);
        return new SizeF(retVal.Width + 4, retVal.Height + 4);
    }

    /// <summary>
    /// Calculates the column lengths based on available space and the column values
    /// </summary>
    /// <param name="e">PrintPageEventArgs from controlling print function</param>
    private void CalculateColumnLengths(PrintPageEventArgs e)
    {
        float columnsLength = 0;
        // Remaining page width; each visible column may use at most half of it, so later columns
        // always keep some room.
        float tempWidth = e.MarginBounds.Width;

        pColumnLengths = new float[GetVisibleColumnCount()];

        for (int columnCounter = 0, columnLengthArrayCounter = 0; columnCounter < Grid().ColumnCount; columnCounter++)
        {
            DataGridViewColumn dgvc = pCurrentDataGridView.Columns[columnCounter];

            //
            // Only calculate visible column widths
            //
            if (dgvc.Visible)
            {
                float thisColumnLength = MeasureDisplayStringWidth(e.Graphics, dgvc.HeaderText, dgvc.HeaderCell.InheritedStyle.Font).Width;

                foreach (DataGridViewRow dgvr in Grid().Rows)
                {
                    // Widths are measured in each cell's own style font, though cells are later
                    // drawn in pPrintFont, so the two can differ.
                    thisColumnLength = Math.Max(thisColumnLength, MeasureDisplayStringWidth(e.Graphics, dgvr.Cells[columnCounter].FormattedValue.ToString(), dgvr.Cells[columnCounter].InheritedStyle.Font).Width);
                }

                //
                // Don't let the column width exceed 50% of page width
                // (or 100% width for the last column being printed)
                //
                thisColumnLength = Math.Min(thisColumnLength, (columnCounter == (Grid().ColumnCount-1)) ? tempWidth : tempWidth * 0.5F);
                
                pColumnLengths[columnLengthArrayCounter++] = thisColumnLength;
                columnsLength += thisColumnLength;
                tempWidth -= thisColumnLength;
            }
        }

        //
        // If there are any areas of empty space, start auto-column sizing
        //
        if (columnsLength < e.MarginBounds.Width)
        {
            // Scales all columns up to fill the page exactly; e.g. widths 100 and 200 on a
            // 600-wide margin become 200 and 400. With no visible columns columnsLength is 0, but
            // the loop then has nothing to scale.
            float multiplier = e.MarginBounds.Width / columnsLength;
            
            for(int i = 0 ; i < pColumnLengths.Length ; i++)
                pColumnLengths[i] = pColumnLengths[i] * multiplier;
        }
    }

    /// <summary>
    /// Calculates the greated Y value of all the cells in the datagridview for the specified line.  If
    /// -1 is passed it is assumed the headers are being calculated, else a specific row in the datagridview
    /// </summary>
    /// <param name="g">The current graphics object</param>
    /// <param name="font">The font to use for measuring the string length</param>
    /// <param name="row">The datagridviewrow, or -1 for the header</param>
    /// <returns>The highest Y value for all of the columns on this line</returns>
    private float CalculateLineHeight(Graphics g, Font font, int row)
    {
        // Row -1 measures header texts without wrapping; data rows wrap at their rounded column
        // width, so the widths must be computed first.
        float currentHigh = 0;

        //
        // Measure the headers if necessary...
        //
        if (-1 == row)
        {
            // i = columns
            for (int i = 0; i < Grid().ColumnCount; i++)
            {
                if (Grid().Columns[i].Visible)
                    currentHigh = Math.Max(currentHigh, MeasureDisplayStringWidth(g, Grid().Columns[i].HeaderText, font).Height);
            }
        }
        else
        {
            int columnArrayCounter = 0;

            // i = columns
            for (int i = 0; i < Grid().ColumnCount; i++)
            {
                if (Grid().Columns[i].Visible)
                    currentHigh = Math.Max(currentHigh, MeasureDisplayStringWidth(g, Grid().Rows[row].Cells[i].FormattedValue.ToString(), font, (int)Math.Round(pColumnLengths[columnArrayCounter++])).Height);
            }
        }

        return currentHigh;
    }

    /// <summary>
    /// Draw the specified info
    /// </summary>
    /// <param name="g">The graphics device</param>
    /// <param name="column">The column number</param>
    /// <param name="row">The row number, or -1 for the headers</param>
    /// <param name="area">The boundaries for this cell</param>
    private void DrawCell(Graphics g, int column, int row, RectangleF area)
    {
        // The RectangleF offners are to accommodate a small defect in .NET Printing
        RectangleF areaWithInset = new RectangleF(area.X + 2, area.Y + 2, area.Width, area.Height);

        if (-1 == row)
        {
            DataGridViewColumn dgvc = Grid().Columns[column];
            DataGridViewCellStyle dgvcs = dgvc.HeaderCell.InheritedStyle;
            string val = pCurrentDataGridView.Columns[column].HeaderText;

            using (Brush backBrush = new SolidBrush(dgvcs.BackColor))
                g.FillRectangle(backBrush, area);
            using (Brush foreBrush = new SolidBrush(dgvcs.ForeColor))
                g.DrawString(val, pPrintFont, foreBrush, areaWithInset);
        }
        else
        {
            DataGridViewCell cell = pCurrentDataGridView.Rows[row].Cells[column];

            // Cells with their own or row-level style use inherited colours; all others share the
            // cached default brushes from SetGrid.
            if (cell.HasStyle || Grid().Rows[row].HasDefaultCellStyle)
            {
                using (Brush backBrush = new SolidBrush(cell.InheritedStyle.BackColor))
                    g.FillRectangle(backBrush, area);
                using (Brush foreBrush = new SolidBrush(cell.InheritedStyle.ForeColor))
                    g.DrawString(cell.FormattedValue.ToString(), pPrintFont, foreBrush, areaWithInset);
            }
            else
            {
                g.FillRectangle(pBackColorBrush, area);
                g.DrawString(cell.FormattedValue.ToString(), pPrintFont, pForeColorBrush, areaWithInset);
            }
        }

        //
        // Lines around the cells
        //
        g.DrawLine(Pens.Black, area.X, area.Y, area.X, area.Bottom);
        // Only left and top edges are drawn per cell; the page's right and bottom borders come
        // from PrintPage.
        g.DrawLine(Pens.Black, area.X, area.Y, area.Right, area.Y);
    }

    /// <summary>
    /// Print a single row of the datagridview given the specified settings
    /// </summary>
    /// <param name="currentTop">Current Y value of line</param>
    /// <param name="topMargin">Margin to adjust for</param>
    /// <param name="row">-1 for headers, else specific row in datagridview</param>
    /// <param name="e">The PrintPageEventArgs from PrintPage()</param>
    /// <returns>True if the row was printed, false if it does not fit on the page</returns>
    private bool PrintRow(ref float currentTop, int topMargin, int row, PrintPageEventArgs e)
    {
        float currentLeft = e.MarginBounds.Left;
        float lineHeight = CalculateLineHeight(e.Graphics, pPrintFont, row);

        // The bottom limit is reduced by the header height passed by the caller, reserving that
        // space at the foot of the page.
        if (currentTop + lineHeight > e.MarginBounds.Bottom - topMargin)
        {
            return false;
        }

        // i = columns
        for (int i = 0, j = 0; i < pCurrentDataGridView.ColumnCount; i++)
        {
            if (Grid().Columns[i].Visible)
            {
                RectangleF area = new RectangleF(currentLeft, currentTop, pColumnLengths[j++], lineHeight);
                DrawCell(e.Graphics, i, row, area);
                currentLeft += area.Width;
            }
        }

        // Advances through the ref parameter so the caller's running Y position stays current.
        currentTop = currentTop + lineHeight;
        return true;
    }

    /// <summary>
    /// Resets the helper class, e.g., move to the first row
    /// </summary>
    public void ResetRowIndex()
    {
        // Call before each print job; column widths are only recalculated when this index is zero.
        pCurrentRow = 0;
    }

    /// <summary>
    /// Prints the current page of data
    /// </summary>
    /// <param name="topMargin">The offset of the top margin</param>
    /// <param name="headerHeight">Header height in Pixels</param>
    /// <param name="e">PrintPageEventArgs</param>
    /// <returns>True if more pages, false if finished printing all data</returns>
    public bool PrintPage(int topMargin, int headerHeight, PrintPageEventArgs e)
    {
        if (null == pCurrentDataGridView)
        {
            // Returning true with no grid reports more pages, so the caller must set a grid first
            // or it will keep requesting pages.
            return true;
        }

        if (pCurrentRow == 0)
        {
            CalculateColumnLengths(e);          // First action is to determine the column sizes
        }

        pCurrentHeight = e.MarginBounds.Top + topMargin;
        // Every page starts with the header row; if even that does not fit, no data rows print and
        // true is returned.
        bool result = PrintRow(ref pCurrentHeight, headerHeight, -1, e);        // Print the row headers

        while ( result && pCurrentRow < pCurrentDataGridView.RowCount )
        {
            // The index advances only past a printed row, so a row that did not fit starts the
            // next page.
            result = PrintRow(ref pCurrentHeight, headerHeight, pCurrentRow, e);

            if (result)
                pCurrentRow++;
        }

        // For some reason the right margin line doesn't show up, added more lines
        e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Right, e.MarginBounds.Top + topMargin, e.MarginBounds.Right, pCurrentHeight);
        // Closes the table at the last printed Y, since cells draw only their left and top edges.
        e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left, pCurrentHeight, e.MarginBounds.Right, pCurrentHeight);

        // True means the loop stopped on a row that did not fit; false means every row was
        // printed.
        return !result;
    }

    /// <summary>
    /// Returns the width of the specified string in pixels.
    /// </summary>
    public static float MeasureStringWidth(Graphics graphics, string text, Font font)
    {
        // Empty or null text measures as zero without touching the graphics object.
        if (String.IsNullOrEmpty(text))
        {
            return 0f;
        }

        StringFormat stringFormat = new StringFormat();
        // The fixed 1000 by 1000 box bounds the measurement, so text wider than 1000 wraps and the
        // result never exceeds that width.
        RectangleF boundingRect = new RectangleF(0f, 0f, 1000, 1000);
        CharacterRange[] characterRanges = { new CharacterRange(0, text.Length) };
        Region[] regions;

        stringFormat.SetMeasurableCharacterRanges(characterRanges);
        regions = graphics.MeasureCharacterRanges(text, font, boundingRect, stringFormat);
        boundingRect = regions[0].GetBounds(graphics);
        regions[0].Dispose();
        stringFormat.Dispose();

        return boundingRect.Right;
    }

}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyteNix.Utilities
{
    /// <summary>
    /// Functions for taking the contents of a DataGridView control and copying them to an Image.
    /// </summary>
    static public class DataGridPrinter
    {
        #region COMPOUND TYPES-------------------------

        /// <summary>Formatting contents for a single cell or group of similar cells.</summary>
        public struct PrintOptions
        {
            public Font contentsFont;      //font of the cell contents
            public bool fill;               //if the cell background is painted
            public Color backColor;         //background color
            public Color foreColor;         //text color
            public Padding padding;         //empty area inside the cell
            /// <summary>
            /// When false, the cells are neither measured nor drawn with this style. For alternate
            /// rows, the default style is used instead.
            /// </summary>
            public bool visible;            //true if the cell should display
        }

        /// <summary>Formatting contents for a group of cells.</summary>
        public struct DataGridPrintOptions
        {
            public PrintOptions defaultRowStyle;        //data cells
            /// <summary>
            /// These are data rows at index 1, 3, 5 and so on, counted from the first data row and
            /// not from the header row.
            /// </summary>
            public PrintOptions alternateRowStyle;      //oddly indexed data cells
            public PrintOptions colHeaderStyle;         //column header cells
            public PrintOptions rowHeaderStyle;         //row header cells
            public Color gridColor;                     //grid lines
        }

        /// <summary>Extended CellValue type for the data grid's cells.</summary>
        public struct CellValue
        {
            /// <summary>
            /// This holds the cell's formatted value, which is the text the grid shows.
            /// </summary>
            public Object value;            //value to write to the cells
            public Type type;               //value's type
            public CellValue(Object newValue, Type newType)
            {
                value = newValue;
                type = newType;
            }

            /// <summary>Creates a new CellValue with the given
            /// string value. The displayed type will be string.</summary>
            static public CellValue FromString(String val)
            {
                return new CellValue(val, typeof(String));
            }
        }

        #endregion                  //COMPOUND TYPES

        #region PRINTING OPERATIONS--------------------

        //prints the contents of the given grid view into an image compatible with the specified graphics instance
        //returns an image containing the contents of the given grid view
        static public Bitmap Print(Graphics g, DataGridView grid, bool printBackground)
        {
            DataGridPrintOptions details = new DataGridPrintOptions();

            //copies the current settings for the printed grid
            //and assigns them into the print options
            DataGridViewCellStyle cellStyle = grid.DefaultCellStyle;
            details.defaultRowStyle.contentsFont = cellStyle.Font;
            // Only the data row styles take printBackground. The header styles leave fill false,
            // so this overload never paints header backgrounds.
            details.defaultRowStyle.fill = printBackground;
            details.defaultRowStyle.backColor = cellStyle.BackColor;
            details.defaultRowStyle.foreColor = cellStyle.ForeColor;
            details.defaultRowStyle.padding = cellStyle.Padding;
            details.defaultRowStyle.visible = true;
            
            cellStyle = grid.AlternatingRowsDefaultCellStyle;
            if (cellStyle != null) //might not actually be defined
            {
                // The alternate style falls back to the default font because measuring and drawing
                // need a font for every odd row.
                details.alternateRowStyle.contentsFont = cellStyle.Font != null ? cellStyle.Font : details.defaultRowStyle.contentsFont;
                details.alternateRowStyle.fill = printBackground;
                details.alternateRowStyle.backColor = cellStyle.BackColor.IsEmpty ? details.defaultRowStyle.backColor : cellStyle.BackColor;
                details.alternateRowStyle.foreColor = cellStyle.ForeColor.IsEmpty ? details.defaultRowStyle.foreColor : cellStyle.ForeColor;
                details.alternateRowStyle.padding = cellStyle.Padding;
                details.alternateRowStyle.visible = true;
            }
            else
            {
                details.alternateRowStyle.visible = false;
            }

            cellStyle = grid.ColumnHeadersDefaultCellStyle;
            details.colHeaderStyle.contentsFont = cellStyle.Font;
            details.colHeaderStyle.backColor = cellStyle.BackColor;
            details.colHeaderStyle.foreColor = cellStyle.ForeColor;
            details.colHeaderStyle.padding = cellStyle.Padding;
            // The header styles copy the grid's visibility, which decides whether the printed
            // table has a header row or column.
            details.colHeaderStyle.visible = grid.ColumnHeadersVisible;

            cellStyle = grid.RowHeadersDefaultCellStyle;
            details.rowHeaderStyle.contentsFont = cellStyle.Font;
            details.rowHeaderStyle.backColor = cellStyle.BackColor;
            details.rowHeaderStyle.foreColor = cellStyle.ForeColor;
            details.rowHeaderStyle.padding = cellStyle.Padding;
            details.rowHeaderStyle.visible = grid.RowHeadersVisible;

            details.gridColor = grid.GridColor;

            //copies the contents of the grid view to local structures to get passed to the printing function

            int i = 0;
            // Every column in grid.Columns is copied, hidden ones included, in the order the
            // collection yields them.
            CellValue[] cols = new CellValue[grid.ColumnCount];
            foreach(DataGridViewColumn col in grid.Columns)
            {
                CellValue val = new CellValue(col.HeaderCell.FormattedValue, col.HeaderCell.FormattedValueType);
                cols[i] = val;
                i++;
            }

            // Every row in grid.Rows is copied, including the new-row placeholder the grid shows
            // when users can add rows.
            CellValue[] rows = new CellValue[grid.RowCount];
            i = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                CellValue val = new CellValue(row.HeaderCell.FormattedValue, row.HeaderCell.FormattedValueType);
                rows[i] = val;
                i++;
            }

            CellValue[,] data = new CellValue[grid.RowCount, grid.ColumnCount];
            i = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                int j = 0;
                // row.Cells is walked in column order, so j lines up with the entries in cols.
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CellValue val = new CellValue(cell.FormattedValue, cell.FormattedValueType);
                    data[i, j] = val;
                    j++;
                }
                i++;
            }

            return Print(g, cols, rows, data, details);
        }

        //prints the given column headers, row headers, and cell data into an image compatible with the specified graphics context
        //returns the created image
        static public Bitmap Print(Graphics g, CellValue[] columnHeaders, CellValue[] rowHeaders, CellValue[,] data, DataGridPrintOptions options)
        {
            Size totalSize = new Size();

            //locates the sizes of each table element
            int[] widths = MeasureColumns(g, columnHeaders, rowHeaders, data, options);
            // widths and heights put the header column and header row first when they are visible,
            // and the paint steps below rely on that layout.
            int[] heights = MeasureRows(g, columnHeaders, rowHeaders, data, options);

            //sums the widths and heights to determine the size of the entire table
            foreach(int w in widths)
            {
                totalSize.Width += w;
            }
            foreach(int h in heights)
            {
                totalSize.Height += h;
            }

            //creates the image data
            Bitmap output = new Bitmap(totalSize.Width + 1, totalSize.Height + 1, g);
            Graphics gr = Graphics.FromImage(output);

            //fills in the background
            PaintBackground(gr, widths, heights, totalSize, options);
            //draws the grid
            PaintGrid(gr, widths, heights, totalSize, options);
            //draws the contents of the cells
            PaintContents(gr, widths, heights, totalSize, options, columnHeaders, rowHeaders, data);

            return output;
        }

        //determines the width of the columns
        static private int[] MeasureColumns(Graphics g, CellValue[] colHead, CellValue[] rowHead, CellValue[,] data, DataGridPrintOptions op)
        {
            int[] widths;
            int numWidths;

            //the row header column is at [0] when row headers are visible

            //determines the number of columns to show
            if(op.colHeaderStyle.visible)
            {
                //col headers are visible, prints a width for each column
                numWidths = colHead.Length;
            }
            else
            {
                //no col headers, prints only the number of data cells
                numWidths = data.GetLength(1);
            }

            //starting column number for the main grid area
            int i = 0;

            // widths[0] is the row header column when row headers are visible. The data columns
            // follow.
            if(op.rowHeaderStyle.visible)
            {
                //the first column is allocated for the row heades, so adds one
                ++numWidths;
                widths  = new int[numWidths];

                widths[i] = MeasureRowHeader(g, rowHead, op);
                ++i;
            }
            else
            {
                //no leading row header column
                widths = new int[numWidths];
            }
            int colNum = 0;
            while (i < numWidths)
            {
                // A null colHead can only work when column headers are hidden, because the branch
                // above reads colHead.Length.
                if(colHead != null)
                {
                    widths[i] = MeasureColumn(g, colHead[colNum], data, colNum, op);
                }
                else
                {
                    widths[i] = MeasureColumn(g, data, colNum, op);
                }

                ++i;
                ++colNum;
            }
            return widths;
        }

        //determines the width of the row headers; this should equal the space required for the largest header string
        static private int MeasureRowHeader(Graphics g, CellValue[] rows, DataGridPrintOptions op)
        {
            int width = 0;
            foreach(CellValue row in rows)
            {
                // Every row header value must be non-null, because ToString is called on it
                // directly.
                String str = row.value.ToString();
                // Fractional text widths round up, so 37.2 becomes 38, and then left and right
                // padding are added.
                int size = Convert.ToInt32(Math.Ceiling(g.MeasureString(str, op.rowHeaderStyle.contentsFont).Width));
                size += op.rowHeaderStyle.padding.Horizontal;

                width = Math.Max(width, size);
            }
            return width;
        }
        
        //determines the width of a column based on the width of the contents of a grid within that column
        //this should equal the space required for the largest column contents
        static private int MeasureColumn(Graphics g, CellValue header, CellValue[,] data, int column, DataGridPrintOptions op)
        {
            int width = 0;
            
            if (op.colHeaderStyle.visible)
            {
                // A failed header measurement is reported and counts as width 0, so the column
                // falls back to its widest data cell.
                try
                {
                    width = Convert.ToInt32(Math.Ceiling(g.MeasureString(header.value.ToString(), op.colHeaderStyle.contentsFont).Width));
                    width += op.colHeaderStyle.padding.Horizontal;
                }
                catch(Exception e)
                {
                    MessageBox.Show("Error Line 379-80: " + e.Message);
                }
            }

            // The column takes the wider of its header and its widest data cell.
            return Math.Max(width, MeasureColumn(g, data, column, op));
        }

        static private int MeasureColumn(Graphics g, CellValue[,] data, int column, DataGridPrintOptions op)
        {
            int width = 0;
            for (int i = 0; i < data.GetLength(0); ++i)
            {
                String str = "";
                if(data[i, column].value != null)
                {
                    str = data[i, column].value.ToString();
                }
                int size = 0;
                // Odd rows are measured with the alternate font and padding, using the same parity
                // rule as drawing, so the measured widths match what is painted.
                if (i % 2 == 1 && op.alternateRowStyle.visible)
                {
                    try
                    {
                        size = Convert.ToInt32(Math.Ceiling(g.MeasureString(str, op.alternateRowStyle.contentsFont).Width));
                        size += op.alternateRowStyle.padding.Horizontal;
                    }
                    catch(Exception e)
                    {
                        MessageBox.Show("Error: Line 421" + e.Message);
                    }
                }
                else
                {
                    try
                    {
                        size = Convert.ToInt32(Math.Ceiling(g.MeasureString(str, op.defaultRowStyle.contentsFont).Width));
                        size += op.defaultRowStyle.padding.Horizontal;
                    }
                    catch(Exception e)
                    {
                        MessageBox.Show("Error: Line 433" + e.Message);
                    }
                }
                
                width = Math.Max(width, size);
            }
            
            return width;
        }

        //determines the height of the rows in the table
        static private int[] MeasureRows(Graphics g, CellValue[] colHead, CellValue[] rowHead, CellValue[,] data, DataGridPrintOptions op)
        {
            int[] heights;
            int numHeights;

            // The row count comes from rowHead when row headers are visible, so rowHead must not
            // be longer than data's row count.
            if (op.rowHeaderStyle.visible)
            {
                numHeights = rowHead.Length;
            }
            else
            {
                numHeights = data.GetLength(0);
            }

            int i = 0;
            if (op.colHeaderStyle.visible)
            {
                // heights[0] is the column header row when column headers are visible. The data
                // rows follow.
                ++numHeights;
                heights = new int[numHeights];

                heights[i] = MeasureColumnHeader(g, colHead, op);
                ++i;
            }
            else
            {
                heights = new int[numHeights];
            }

            int row = 0;
            while(i < numHeights)
            {
                if(rowHead != null)
                {
                    heights[i] = MeasureRow(g, rowHead[row], data, row, op);
                }
                else
                {
                    heights[i] = MeasureRow(g, data, row, op);
                }

                ++i;
                ++row;
            }
            return heights;
        }

        //determines the height of a header row
        static private int MeasureColumnHeader(Graphics g, CellValue[] columns, DataGridPrintOptions op)
        {
            int height = 0;
            foreach(CellValue col in columns)
            {
                // Every column header value must be non-null here.
                String str = col.value.ToString();
                int size = Convert.ToInt32(Math.Ceiling(g.MeasureString(str, op.colHeaderStyle.contentsFont).Height));
                size += op.colHeaderStyle.padding.Vertical;
                
                height = Math.Max(height, size);
            }
            return height;
        }

        //determines the height of a row in the data grid
        static private int MeasureRow(Graphics g, CellValue header, CellValue[,] data, int row, DataGridPrintOptions op)
        {
            int height = 0;
            // A null header value measures as 0, which leaves the row height to its data cells.
            if(op.rowHeaderStyle.visible && header.value != null)
            {
                height = Convert.ToInt32(Math.Ceiling(g.MeasureString(header.value.ToString(), op.rowHeaderStyle.contentsFont).Height));
            }

            return Math.Max(height, MeasureRow(g, data, row, op));
        }

        static private int MeasureRow(Graphics g, CellValue[,] data, int row, DataGridPrintOptions op)
        {
            int height = 0;
            for(int i = 0; i < data.GetLength(1); ++i)
            {
                String str = "";
                if(data[row, i].value != null)
                {
                    str = data[row, i].value.ToString();
                }
                int size;
                // This is the same odd-row rule as the width measurement and the drawing.
                if (row % 2 == 1 && op.alternateRowStyle.visible)
                {
                    size = Convert.ToInt32(Math.Ceiling(g.MeasureString(str, op.alternateRowStyle.contentsFont).Height));
                    size += op.alternateRowStyle.padding.Vertical;
                }
                else
                {
                    size = Convert.ToInt32(Math.Ceiling(g.MeasureString(str, op.defaultRowStyle.contentsFont).Height));
                    size += op.defaultRowStyle.padding.Vertical;
                }

                height = Math.Max(height, size);
            }
            
            return height;
        }

        //--------------------------------
        // Cell background painting
        //--------------------------------

        //fills in all backgrounds
        static private void PaintBackground(Graphics g, int[] widths, int[] heights, Size total, DataGridPrintOptions details)
        {
            if(details.colHeaderStyle.visible && details.colHeaderStyle.fill)
            {
                // The column header row is heights[0], and widths[0] is passed as the row header
                // width to skip over.
                FillColumnHeader(g, widths[0], heights[0], total.Width, details);
            }

            if(details.rowHeaderStyle.visible && details.rowHeaderStyle.fill)
            {
                FillRowHeader(g, widths[0], heights[0], total.Height, details);
            }

            // widths[0] counts as a row header width only when row headers are visible.
            FillRows(g, widths[0], heights, total, details);
        }

        //fills in the background of a horizontal column header
        static private void FillColumnHeader(Graphics g, int rowHeader, int height, int totalWidth, DataGridPrintOptions details)
        {
            Brush back = new SolidBrush(details.colHeaderStyle.backColor);
            Rectangle headerArea = new Rectangle(0, 0, totalWidth, height);
            if(details.rowHeaderStyle.visible)
            {
                // Skipping the row header column leaves the top-left corner to the row header
                // fill, or unpainted.
                headerArea.X = rowHeader;
                headerArea.Width -= rowHeader;
            }
            g.FillRectangle(back, headerArea);
        }

        //fills in the background of a vertical row header
        static private void FillRowHeader(Graphics g, int width, int colHeader, int totalHeight, DataGridPrintOptions details)
        {
            Brush back = new SolidBrush(details.rowHeaderStyle.backColor);
            Rectangle headerArea = new Rectangle(0, 0, width, totalHeight);
            if (details.colHeaderStyle.visible)
            {
                // The row header fill starts below the column header row so the two fills do not
                // overlap.
                headerArea.Y = colHeader;
                headerArea.Height -= colHeader;
            }
            g.FillRectangle(back, headerArea);
        }

        //fills each row in the table
        static private void FillRows(Graphics g, int rowHeader, int[] heights, Size total, DataGridPrintOptions details)
        {
            Brush back = new SolidBrush(details.defaultRowStyle.backColor);
            Brush alt = new SolidBrush(details.alternateRowStyle.backColor);

            //starting rectangle is the size of the total width
            Rectangle bounds = new Rectangle(0, 0, total.Width, 0);

            //default starting position is the first heights element
            int i = 0;
            //but if there is a col header, starting position shifts down
            if(details.colHeaderStyle.visible)
            {
                // Data rows start below the column header row, and the heights index moves past
                // it.
                bounds.Y = heights[i];
                ++i;
            }

            //and if there's a row header, indent the fill
            if(details.rowHeaderStyle.visible)
            {
                bounds.X += rowHeader;
                bounds.Width -= rowHeader;
            }

            //fills in the data rows
            int row = 0;
            while(i < heights.Length)
            {
                bounds.Height = heights[i];
                // The row counter starts at the first data row. An odd row gets the alternate
                // color only if that style is visible and filled. Otherwise it gets the default
                // fill if enabled, or stays unpainted.
                if (row % 2 == 1 && details.alternateRowStyle.visible &&  details.alternateRowStyle.fill)
                {
                    g.FillRectangle(alt, bounds);
                }
                else if(details.defaultRowStyle.fill)
                {
                    g.FillRectangle(back, bounds);
                }
                bounds.Y += heights[i];
                ++i;
                ++row;
            }
        }

        //paints the lines for the table
        static private void PaintGrid(Graphics g, int[] widths, int[] heights, Size total, DataGridPrintOptions details)
        {
            Pen pen = new Pen(details.gridColor);

            //draws the column grid
            int x = 0;
            int y = 0;
            // There is one line at the left edge of each column, plus a closing line. For example,
            // widths {30, 50} draw lines at x = 0, 30 and 80.
            for (int i = 0; i < widths.Length; ++i)
            {
                g.DrawLine(pen, x, 0, x, total.Height);
                x += widths[i];
            }
            g.DrawLine(pen, x, 0, x, total.Height);

            //draws the row grid
            for (int i = 0; i < heights.Length; ++i)
            {
                g.DrawLine(pen, 0, y, total.Width, y);
                y += heights[i];
            }
            g.DrawLine(pen, 0, y, total.Width, y);
        }

        //paints the headers and the cell contents
        static private void PaintContents(Graphics g, int[] widths, int[] heights, Size total, DataGridPrintOptions details, 
                                            CellValue[] cols, CellValue[] rows, CellValue[,] data)
        {
            int yPos = 0;
            int rowCount = 0;
            int colCount = 0;


            if(details.colHeaderStyle.visible)
            {
                // Passing 1 skips the row header column, so column headers start above the first
                // data column.
                WriteColumnHeaders(g, widths, details.rowHeaderStyle.visible ? 1 : 0, heights[0], details.colHeaderStyle, cols);
                // The data rows and row headers start below the header row.
                yPos += heights[rowCount];
                ++rowCount;
            }

            if(details.rowHeaderStyle.visible)
            {
                // rowCount makes the row headers start below the column header row when it is
                // shown.
                WriteRowHeaders(g, widths[0], heights, rowCount, details.rowHeaderStyle, rows);
                ++colCount;
            }

            int i = 0;
            while(rowCount < heights.Length)
            {
                // i counts data rows from 0, matching the parity used when measuring and filling.
                if(i % 2 == 1 && details.alternateRowStyle.visible)
                {
                    WriteRow(g, widths, colCount, yPos, details.alternateRowStyle, data, i);
                }
                else
                {
                    WriteRow(g, widths, colCount, yPos, details.defaultRowStyle, data, i);
                }

                yPos += heights[rowCount];
                ++rowCount;
                ++i;
            }
        }

        static private void WriteColumnHeaders(Graphics g, int[] widths, int currentCol, int height, PrintOptions headerOptions, CellValue[] columns)
        {
            Brush textBrush = new SolidBrush(headerOptions.foreColor);
            int xPos = 0;
            for(int i=0; i < currentCol; ++i)
            {
                xPos += widths[i];
            }

            for(int i=0; i < columns.Length; ++i)
            {
                Point textPos = new Point(xPos, 0);
                textPos.X += headerOptions.padding.Left;
                textPos.Y += headerOptions.padding.Top;
                g.DrawString(columns[i].value.ToString(), headerOptions.contentsFont, textBrush, textPos);
                // currentCol indexes widths, so this advances by the width of the column just
                // written.
                xPos += widths[currentCol];

                ++currentCol;
            }
        }

        static private void WriteRowHeaders(Graphics g, int width, int[] heights, int currentRow, PrintOptions headerOptions, CellValue[] rows)
        {
            Brush textBrush = new SolidBrush(headerOptions.foreColor);
            int yPos = 0;
            for (int i = 0; i < currentRow; ++i)
            {
                yPos += heights[i];
            }

            for (int i = 0; i < rows.Length; ++i)
            {
                Point textPos = new Point(0, yPos);
                textPos.X += headerOptions.padding.Left;
                textPos.Y += headerOptions.padding.Top;
                // Every row header value must be non-null, because ToString is called on it
                // directly.
                g.DrawString(rows[i].value.ToString(), headerOptions.contentsFont, textBrush, textPos);
                // currentRow indexes heights, so this advances by the height of the row just
                // written.
                yPos += heights[currentRow];

                ++currentRow;
            }
        }

        //writes the contents of a row of the table to the data
        static private void WriteRow(Graphics g, int[] widths, int currentColumn, int yLocation, PrintOptions rowOptions, CellValue[,] data, int rowNum)
        {
            Brush textBrush = new SolidBrush(rowOptions.foreColor);
            int xPos = 0;
            for(int i = 0; i < currentColumn; ++i)
            {
                xPos += widths[i];
            }

            for (int i = 0; i < data.GetLength(1); ++i)
            {
                Point textPos = new Point(xPos, yLocation);
                textPos.X += rowOptions.padding.Left;
                textPos.Y += rowOptions.padding.Top;

                String txt = "";
                // A null cell value is drawn as empty text.
                if(data[rowNum, i].value != null)
                {
                    txt = data[rowNum, i].value.ToString();
                }

                g.DrawString(txt, rowOptions.contentsFont, textBrush, textPos);
                // currentColumn indexes widths, offset by one when a row header column comes
                // first.
                xPos += widths[currentColumn];

                ++currentColumn;
            }
        }

        #endregion                          //PRINTING OPERATIONS
    }
}

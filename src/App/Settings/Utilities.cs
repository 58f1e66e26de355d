/*
 * Recognises a table's grid from loose segments and gathers statistics about its text. TableGrid
 * sorts each segment into a horizontal or vertical list. BuildCells then adds a bounding frame,
 * sorts both lists and groups nearby edges into RowBand and ColumnBand objects. These bands use
 * tolerances scaled by DrawingSettings.AverageTextHeight, so the caller must set that value first.
 * Cells are made between consecutive bands and merged wherever a band has no edge across them.
 * TextEntryList keeps the labels for height averaging and a numeric summary, and
 * HardwareIdProvider reads one property through a WMI query.
 */
using System;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using System.Management;
using System.ComponentModel;

using App.Licensing;
using Startup;
using g;

namespace App.Settings
{
    [LicenseProvider(typeof(CipherLicenseProvider))]
    class HardwareIdProvider
    {
        /// <summary>
        /// Returns a property of the first WMI result whose flag property converts to true. If no
        /// result matches, it returns an empty string.
        /// </summary>
        internal static string ReadSerialNumber()
        {
            string sNic = "";
            ManagementObjectSearcher query = new ManagementObjectSearcher(ResourceStrings.Get(3458));
            foreach (ManagementObject mo in query.Get())
            {
                // Convert.ToBoolean on a null object returns false, so a missing flag value skips
                // that object.
                if (Convert.ToBoolean(mo[ResourceStrings.Get(3556)]) == true)
                {
                    sNic = mo[ResourceStrings.Get(3578)].ToString();
                    break;
                }
            }
            return sNic;
        }

        public HardwareIdProvider()
        {
            LicenseManager.Validate(typeof(HardwareIdProvider));
            Initializer.Initialize();
        }
    }

    /// <summary>
    /// A growable array indexed by its last used slot. That index starts at -1, so an empty list
    /// reports a Count of 0.
    /// </summary>
    [LicenseProvider(typeof(CipherLicenseProvider))]
    class TextEntryList
    {
        TextLabel[] m_labels;
        int m_total_text_objects;

        internal TextEntryList()
        {
            LicenseManager.Validate(typeof(TextEntryList));
            Initializer.Initialize();
            m_total_text_objects = -1;
        }

        internal void Add(TextLabel label)
        {
            m_total_text_objects++;
            // Array.Resize allocates the array on the first call, when m_labels is still null.
            // Every Add copies the array into one slot larger.
            Array.Resize(ref m_labels, m_total_text_objects + 1);
            m_labels[m_total_text_objects] = label;
        }

        internal int Count()
        {
            return (m_total_text_objects + 1);
        }

        /// <summary>
        /// Adds every height and divides by the count. For example, heights 2.5 and 3.5 give 3.0.
        /// With no labels this is 0/0, which gives NaN, so Convert checks Count before it calls
        /// this.
        /// </summary>
        internal double AverageHeight()
        {
            double total_char_heights = 0;
            for (int i = 0; i <= m_total_text_objects; i++)
            {
                total_char_heights += m_labels[i].Height();
            }
            return (total_char_heights / (m_total_text_objects + 1));
        }

        internal string BuildSummary()
        {
            int count = 0;
            double total_length = 0;
            for (int i = 0;i <= m_total_text_objects;i++)
            {
                try
                {
                    double length = Convert.ToDouble(m_labels[i].Text());
                    total_length += length;
                    count++;
                }
                catch { }
            }

            double avg_length = 0;
            if (count > 0) avg_length = total_length / count;

            return(ResourceStrings.Get(3602) + avg_length.ToString() + ResourceStrings.Get(3614) + count.ToString() + ResourceStrings.Get(3626) + total_length.ToString());
        }
    }

    [LicenseProvider(typeof(CipherLicenseProvider))]
    class TableGrid
    {
        int m_total_horizontal;
        HorizontalEdge[] m_horizontals;

        int m_total_vertical;
        VerticalEdge[] m_verticals;

        int m_total_rows;
        RowBand[] m_rows;

        int m_total_columns;
        ColumnBand[] m_columns;

        /// <summary>
        /// Holds one cell for each column, spanning the first row band, and is filled by
        /// BuildCells. The caller uses each cell's width to size the Excel columns.
        /// </summary>
        internal TableCell[] ColumnCells;

        internal TableGrid()
        {
            LicenseManager.Validate(typeof(TableGrid));
            Initializer.Initialize();
            // -1 means that no edge has been stored yet. HasGrid and the band builders rely on
            // this.
            m_total_horizontal = -1;
            m_total_vertical = -1;
        }

        internal void AddSegment(Point3d pointa, Point3d pointb)
        {
            AddSegment(new Point2d(pointa.X, pointa.Y), new Point2d(pointb.X, pointb.Y));
        }

        /// <summary>
        /// Needs at least one horizontal and one vertical edge. Otherwise AddOuterFrame and the
        /// band builders would read arrays that are still null.
        /// </summary>
        internal bool HasGrid()
        {
            if (m_total_horizontal < 0) return false;
            if (m_total_vertical < 0) return false;
            return true;
        }

        /// <summary>
        /// A segment counts as horizontal when its Y difference rounds to zero at four decimals.
        /// For example, Y values 10.00003 and 10.0 pass this test. Vertical is tested only after
        /// horizontal, so a zero-length segment is stored as horizontal. Diagonal segments are
        /// dropped.
        /// </summary>
        private void AddSegment(Point2d pointa, Point2d pointb)
        {
            if (!ResourceStrings.Check(40)) return;

            if (Math.Round(pointa.Y - pointb.Y, 4) == 0) // Horizontal
            {
                m_total_horizontal++;
                Array.Resize(ref m_horizontals, m_total_horizontal + 1);
                m_horizontals[m_total_horizontal] = new HorizontalEdge(pointa, pointb);
            }
            else if (Math.Round(pointa.X - pointb.X, 4) == 0) // Vertical
            {
                m_total_vertical++;
                Array.Resize(ref m_verticals, m_total_vertical + 1);
                m_verticals[m_total_vertical] = new VerticalEdge(pointa, pointb);
            }
        }

        /// <summary>
        /// The steps must run in this order. The frame is added first so that the outer borders
        /// form bands. Each list is sorted before banding, because banding scans the edges in
        /// order. With n row bands and m column bands, the grid has n-1 rows and m-1 columns.
        /// </summary>
        internal TableCell[,] BuildCells()
        {
            if (ResourceStrings.Check(44)) return (null);

            AddOuterFrame();
            Array.Sort(m_horizontals);
            MakeHorizontalLevels_Rows();
            Array.Sort(m_verticals);
            MakeVerticalLevels_Columns();

            // we need one column cell per column
            Array.Resize(ref ColumnCells, m_total_columns);
            for (int i = 0; i <= m_total_columns - 1; i++)
            {
                // Each column's cell runs from column band i to band i+1, and from the top band
                // down to the second band.
                ColumnCells[i] = new TableCell(new Point2d(m_columns[i].BaseX(), m_rows[0].BaseY()), new Point2d(m_columns[i + 1].BaseX(), m_rows[1].BaseY()), 0, i);
            }

            // Create the grid
            TableCell[,] grid = new TableCell[m_total_rows, m_total_columns];

            for (int col = 0; col <= m_total_columns - 1; col++)
            {
                for (int row = 0; row <= m_total_rows - 1; row++)
                {
                    // The cell's left edge and top come from the bands at col and row. Its right
                    // edge and bottom come from the bands at col+1 and row+1, since rows go from
                    // top to bottom.
                    grid[row, col] = new TableCell(new Point2d(m_columns[col].BaseX(), m_rows[row].BaseY()), new Point2d(m_columns[col + 1].BaseX(), m_rows[row + 1].BaseY()), row, col);

                    // Remove top borders if box above is no longer there
                    if (row > 0)
                        if (m_rows[row].HasEdgeBetween(grid[row, col].MinPoint().X, grid[row, col].MaxPoint().X) == false)
                        {
                            // The row band above has no edge covering this cell's X span, so the
                            // cell joins the cell above. That cell is marked as expanded.
                            grid[row, col].MergeWith(grid[row - 1, col]);
                            grid[row - 1, col].SetExpanded(true);
                        }

                    // Remove left borders if box to the left is no longer there
                    if (col > 0)
                        if (m_columns[col].HasEdgeBetween(grid[row, col].MinPoint().Y, grid[row, col].MaxPoint().Y) == false)
                        {
                            // The column band to the left has no edge covering this cell's Y span,
                            // so the cell joins its left neighbour in the same way.
                            grid[row, col].MergeWith(grid[row, col - 1]);
                            grid[row, col - 1].SetExpanded(true);
                        }
                }
            }

            return grid;
        }

        private void MakeVerticalLevels_Columns()
        {
            if (ResourceStrings.Check(52)) return;

            // Resets the list to an empty array so that the bands are built from scratch.
            m_total_columns = -1;
            Array.Resize(ref m_columns, m_total_columns + 1);

            // Groups edges greedily. A new band starts when an edge lies more than
            // AverageTextHeight*ColumnTolerance to the right of the band's first edge. For
            // example, with a threshold of 1.25, offsets 0, 0.8, 10, 10.5 and 30 give the bands
            // {0,0.8}, {10,10.5} and {30}.
            double band_start = m_verticals[0].Offset();
            int start_index = 0;
            for (int i = 0; i <= m_total_vertical; i++)
            {
                if (m_verticals[i].Offset() - band_start > DrawingSettings.AverageTextHeight * DrawingSettings.ColumnTolerance)
                {
                    m_total_columns++;
                    Array.Resize(ref m_columns, m_total_columns + 1);

                    int end_index = i - 1;
                    m_columns[m_total_columns] = new ColumnBand(m_verticals, start_index, end_index);
                    start_index = i;
                    band_start = m_verticals[i].Offset();
                }
            }

            // The loop closes a band only when the next one starts, so the last open band is added
            // here.
            m_total_columns++;
            Array.Resize(ref m_columns, m_total_columns + 1);
            m_columns[m_total_columns] = new ColumnBand(m_verticals, start_index, m_total_vertical);
        }

        private void MakeHorizontalLevels_Rows()
        {
            if (ResourceStrings.Check(48)) return;

            m_total_rows = -1;
            Array.Resize(ref m_rows, m_total_rows + 1);

            double band_start = m_horizontals[0].Level();
            int start_index = 0;
            for (int i = 0; i <= m_total_horizontal; i++)
            {
                // Edges are sorted by descending Y, so the distance is measured downward from the
                // band's first edge. The threshold uses RowTolerance.
                if (band_start - m_horizontals[i].Level() > DrawingSettings.AverageTextHeight * DrawingSettings.RowTolerance)
                {
                    m_total_rows++;
                    Array.Resize(ref m_rows, m_total_rows + 1);

                    int end_index = i - 1;
                    m_rows[m_total_rows] = new RowBand(m_horizontals, start_index, end_index);
                    start_index = i;
                    band_start = m_horizontals[i].Level();

                }
            }

            m_total_rows++;
            Array.Resize(ref m_rows, m_total_rows + 1);
            m_rows[m_total_rows] = new RowBand(m_horizontals, start_index, m_total_horizontal);
        }

        /// <summary>
        /// Builds a box from the extremes of both lists. Left and right come only from the
        /// horizontal edges, and top and bottom only from the vertical edges. The four sides go
        /// through AddSegment, so they join the same edge lists as drawn lines.
        /// </summary>
        private void AddOuterFrame()
        {
            // Create boundaries
            if (ResourceStrings.Check(56)) return;

            double left = double.MaxValue;
            double bottom = double.MaxValue;
            double right = double.MinValue;
            double top = double.MinValue;

            for (int i = 0; i <= m_horizontals.Length - 1; i++)
            {
                if (left > m_horizontals[i].StartPoint().X) left = m_horizontals[i].StartPoint().X;
                if (right < m_horizontals[i].EndPoint().X) right = m_horizontals[i].EndPoint().X;
            }
            for (int i = 0; i <= m_verticals.Length - 1; i++)
            {
                if (bottom > m_verticals[i].StartPoint().Y) bottom = m_verticals[i].StartPoint().Y;
                if (top < m_verticals[i].EndPoint().Y) top = m_verticals[i].EndPoint().Y;
            }

            AddSegment(new Point2d(left, top), new Point2d(right, top));
            AddSegment(new Point2d(left, bottom), new Point2d(right, bottom));
            AddSegment(new Point2d(left, bottom), new Point2d(left, top));
            AddSegment(new Point2d(right, bottom), new Point2d(right, top));

        }
    }

    [LicenseProvider(typeof(CipherLicenseProvider))]
    class RowBand
    {
        int m_last_edge;
        HorizontalEdge[] m_edges;
        internal RowBand(HorizontalEdge[] edges, int start, int end)
        {
            LicenseManager.Validate(typeof(RowBand));
            Initializer.Initialize();
            // The band copies the edges from start to end inclusive out of the sorted array.
            // m_last_edge is the index of the band's last edge.
            m_last_edge = end - start;
            Array.Resize(ref m_edges, m_last_edge + 1);
            Array.Copy(edges, start, m_edges, 0, m_last_edge + 1);
        }
        /// <summary>
        /// True when some edge starts no more than AverageTextHeight to the right of a, and ends no
        /// more than that to the left of b. For example, with an average of 2, an edge from 11 to
        /// 19 covers a cell from 10 to 20.
        /// </summary>
        internal bool HasEdgeBetween(double a, double b)
        {
            for (int i = 0; i <= m_last_edge; i++)
                if (m_edges[i].StartPoint().X - a <= DrawingSettings.AverageTextHeight)
                    if (m_edges[i].EndPoint().X - b >= -DrawingSettings.AverageTextHeight)
                        return true;

            return false;
        }
        internal double BaseY()
        {
            // Takes Y from the band's first edge, which is the highest one because the edges are
            // sorted from the top down.
            return m_edges[0].StartPoint().Y;
        }
    }

    [LicenseProvider(typeof(CipherLicenseProvider))]
    class ColumnBand
    {
        int m_last_edge;
        VerticalEdge[] m_edges;
        internal ColumnBand(VerticalEdge[] edges, int start, int end)
        {
            LicenseManager.Validate(typeof(ColumnBand));
            Initializer.Initialize();
            m_last_edge = end - start;
            Array.Resize(ref m_edges, m_last_edge + 1);
            Array.Copy(edges, start, m_edges, 0, m_last_edge + 1);
        }
        /// <summary>
        /// Same test as in RowBand, applied to Y. It checks whether some vertical edge covers the
        /// span from a to b within one average text height.
        /// </summary>
        internal bool HasEdgeBetween(double a, double b)
        {
            for (int i = 0; i <= m_last_edge; i++)
                if (m_edges[i].StartPoint().Y - a <= DrawingSettings.AverageTextHeight)
                    if (m_edges[i].EndPoint().Y - b >= -DrawingSettings.AverageTextHeight)
                        return true;

            return false;
        }
        internal double BaseX()
        {
            // The band's X is taken from its first edge, which is the leftmost one after sorting.
            return m_edges[0].StartPoint().X;
        }
    }
}

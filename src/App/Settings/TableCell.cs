using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Autodesk.AutoCAD.Geometry;

using App.Licensing;
using Startup;

namespace App.Settings
{
    /// <summary>
    /// One cell of the grid: the rectangle between two corners, its worksheet position, the texts
    /// whose anchor point lies inside it, and the cells merged into it.
    /// </summary>
    [LicenseProvider(typeof(CipherLicenseProvider))]
    class TableCell
    {
        Point2d m_min;
        Point2d m_max;
        bool m_expanded;
        // The cell that covers this one; null while it is not covered.
        TableCell m_owner;
        // This cell first, then the cells merged into it in the order they joined.
        List<TableCell> m_merged;
        List<TextLabel> m_texts;

        internal TableCell(Point2d a, Point2d b, int row, int col)
        {
            LicenseManager.Validate(typeof(TableCell));
            Initializer.Initialize();
            // The corners may come in any order; the bands' HasEdgeBetween needs the true minimum
            // and maximum.
            m_min = new Point2d(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y));
            m_max = new Point2d(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            // Grid indices are zero-based and worksheet positions one-based.
            Row = row + 1;
            Column = col + 1;
            m_merged = new List<TableCell> { this };
            m_texts = new List<TextLabel>();
        }

        internal int Row { get; }

        internal int Column { get; }

        internal Point2d MinPoint()
        {
            return m_min;
        }

        internal Point2d MaxPoint()
        {
            return m_max;
        }

        internal double Width()
        {
            return m_max.X - m_min.X;
        }

        /// <summary>
        /// This cell becomes covered by the cell that owns other: other itself, or the cell that
        /// already covers other.
        /// </summary>
        internal void MergeWith(TableCell other)
        {
            TableCell owner = other.IsCovered() ? other.m_owner : other;
            m_owner = owner;
            owner.m_merged.Add(this);
        }

        internal void SetExpanded(bool expanded)
        {
            m_expanded = expanded;
        }

        internal bool IsCovered()
        {
            return m_owner != null;
        }

        internal TableCell[] MergedCells()
        {
            return m_merged.ToArray();
        }

        /// <summary>
        /// Keeps a text whose anchor point lies inside the rectangle; a covered cell hands it to
        /// the cell that covers it.
        /// </summary>
        internal void AddText(TextLabel label)
        {
            Point2d p = label.GetAnchorPoint();
            if (p.X < m_min.X || p.X > m_max.X || p.Y < m_min.Y || p.Y > m_max.Y) return;

            (IsCovered() ? m_owner : this).m_texts.Add(label);
        }

        internal string GetText()
        {
            return String.Join(" ", m_texts.Select(t => t.Text()));
        }
    }
}

/*
 * Turns drawing entities into plain values for table recognition. TextLabel captures a text
 * entity's extents, cleaned string, height and insertion point when it is constructed.
 * HorizontalEdge and VerticalEdge hold an orthogonal segment with its endpoints put in a fixed
 * order. Their comparers set the order that Array.Sort gives them in TableGrid: horizontal edges
 * from top to bottom, and vertical edges from left to right.
 */
using System;
using System.Windows.Forms;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Windows.ToolPalette;
using Autodesk.AutoCAD.Windows.Data;
using Autodesk.AutoCAD.Colors;
using System.Text.RegularExpressions;
using System.ComponentModel;

using App.Licensing;
using Startup;
using g;

namespace App.Settings
{
    /// <summary>
    /// Holds copies of the entity's values taken in the constructor, so later edits to the entity
    /// do not show here. Two constructors take DBText and MText, and each reads that type's own
    /// height and position properties.
    /// </summary>
    [LicenseProvider(typeof(CipherLicenseProvider))]
    class TextLabel
    {
        Extents3d m_extents;
        string m_text;
        double m_height;
        Point3d m_position;

        internal TextLabel(DBText db)
        {
            LicenseManager.Validate(typeof(TextLabel));
            Initializer.Initialize();
            m_extents = db.GeometricExtents;
            // DBText has no formatting codes to remove, so its string goes straight to CleanText.
            m_text = CleanText(db.TextString);
            m_height = db.Height;
            m_position = db.Position;
        }

        internal TextLabel(MText db)
        {
            LicenseManager.Validate(typeof(TextLabel));
            Initializer.Initialize();
            m_extents = db.GeometricExtents;
            // MText contents carry inline formatting codes. StripFormatting runs first so that
            // CleanText's replacements see plain text.
            m_text = CleanText(StripFormatting(db.Contents));
            m_height = db.TextHeight;
            m_position = db.Location;
        }

        internal Extents3d Extents()
        {
            return m_extents;
        }

        /// <summary>
        /// The choice reads the global OptionSet.AnchorMode on each call. Center gives the middle
        /// of the extents, and every other mode gives the insertion point.
        /// </summary>
        internal Point2d GetAnchorPoint()
        {
            if (OptionSet.AnchorMode == OptionSet.OptionMode.Center)
                return ExtentsAnchor();
            else
                return InsertionPoint();
        }

        private Point2d InsertionPoint()
        {
            return new Point2d(m_position.X, m_position.Y);
        }

        private Point2d ExtentsAnchor()
        {
            // Midpoint of the extents box. For example, MinPoint (10,20) and MaxPoint (30,26) give
            // (20,23).
            return new Point2d(m_extents.MinPoint.X + (m_extents.MaxPoint.X - m_extents.MinPoint.X) / 2, m_extents.MinPoint.Y + (m_extents.MaxPoint.Y - m_extents.MinPoint.Y) / 2);
        }

        internal string Text()
        {
            return m_text;
        }

        internal double Height()
        {
            return m_height;
        }

        /// <summary>
        /// The replacements run in sequence, so each one sees the output of the one before it and
        /// their order matters. The first four apply only when Check(24) is false, while the last
        /// three always apply.
        /// </summary>
        private string CleanText(string text)
        {
            if (!ResourceStrings.Check(24))
            {
                text = text.Replace(ResourceStrings.Get(3638), ResourceStrings.Get(3648));
                text = text.Replace(ResourceStrings.Get(3654), ResourceStrings.Get(3664));
                text = text.Replace(ResourceStrings.Get(3670), ResourceStrings.Get(3680));
                text = text.Replace(ResourceStrings.Get(3686), ResourceStrings.Get(3696));
            }
            text = text.Replace(ResourceStrings.Get(3702), ResourceStrings.Get(3712));
            text = text.Replace(ResourceStrings.Get(3718), ResourceStrings.Get(3728));
            text = text.Replace(ResourceStrings.Get(3734), ResourceStrings.Get(3744));

            return text;
        }

        /// <summary>
        /// Splits the contents on a separator and runs three regex substitutions on each piece. The
        /// first substitution deletes its matches outright. The pieces are then joined again with a
        /// second separator string.
        /// </summary>
        private string StripFormatting(string contents)
        {
            string[] split = null;
            if (!ResourceStrings.Check(28))
                split = contents.Split(new string[] { ResourceStrings.Get(3750) }, StringSplitOptions.None);
            for (int i = 0; i <= split.Length - 1; i++)
            {
                split[i] = Regex.Replace(split[i], ResourceStrings.Get(3758), String.Empty, RegexOptions.IgnoreCase);
                split[i] = Regex.Replace(split[i], ResourceStrings.Get(3840), ResourceStrings.Get(3890), RegexOptions.IgnoreCase);
                split[i] = Regex.Replace(split[i], ResourceStrings.Get(3908), ResourceStrings.Get(3928));
            }
            contents = String.Join(ResourceStrings.Get(3936), split);
            return contents;
        }
    }

    /// <summary>
    /// Start is the end with the smaller X. When both X values are equal, B becomes the start.
    /// Level reads only the start's Y, which holds because TableGrid builds this type only for
    /// segments whose Y values round to the same value.
    /// </summary>
    [LicenseProvider(typeof(CipherLicenseProvider))]
    class HorizontalEdge : IComparable<HorizontalEdge>
    {
        Point2d m_start;
        Point2d m_end;

        internal HorizontalEdge(Point2d A, Point2d B)
        {
            LicenseManager.Validate(typeof(HorizontalEdge));
            Initializer.Initialize();
            if (A.X < B.X)
            {
                m_start = A;
                m_end = B;
            }
            else
            {
                m_start = B;
                m_end = A;
            }
        }

        internal Point2d StartPoint()
        {
            return m_start;
        }

        internal Point2d EndPoint()
        {
            return m_end;
        }

        internal double Level()
        {
            return m_start.Y;
        }
        /// <summary>
        /// The result is negated, so sorting puts the highest edge first. For example, levels 5, 12
        /// and 8 sort to 12, 8, 5, which is the top-down order that MakeHorizontalLevels_Rows
        /// expects.
        /// </summary>
        int IComparable<HorizontalEdge>.CompareTo(HorizontalEdge other)
        {
            return -Level().CompareTo(other.Level());
        }
    }

    [LicenseProvider(typeof(CipherLicenseProvider))]
    class VerticalEdge : IComparable<VerticalEdge>
    {
        Point2d m_start;
        Point2d m_end;

        /// <summary>
        /// Start is the lower end, which has the smaller Y. When the Y values are equal, B becomes
        /// the start.
        /// </summary>
        internal VerticalEdge(Point2d A, Point2d B)
        {
            LicenseManager.Validate(typeof(VerticalEdge));
            Initializer.Initialize();
            if (A.Y < B.Y)
            {
                m_start = A;
                m_end = B;
            }
            else
            {
                m_start = B;
                m_end = A;
            }
        }
        internal Point2d StartPoint()
        {
            return m_start;
        }
        internal Point2d EndPoint()
        {
            return m_end;
        }
        internal double Offset()
        {
            return m_start.X;
        }
        /// <summary>
        /// Sorting orders the edges by ascending X, so the leftmost edge comes first, as
        /// MakeVerticalLevels_Columns expects.
        /// </summary>
        int IComparable<VerticalEdge>.CompareTo(VerticalEdge other)
        {
            return (Offset()).CompareTo(other.Offset());
        }
    }
}

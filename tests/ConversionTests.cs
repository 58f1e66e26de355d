/*
 * Drives the drawing-to-table path the way Convert does: segments from AutoCAD lines go into a
 * TableGrid, BuildCells turns them into a cell array, and every text is offered to every cell,
 * which keeps only its own. Each test builds a small two-row, three-column table and asserts the
 * grid's size, column widths, merging, line grouping, text anchoring or the text-list summary. The
 * tests share static settings, so the constructor resets text height and anchor mode first.
 */
using System.Linq;
using App.Settings;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using g;
using Xunit;

namespace VeryTable.Tests
{
    /// <summary>
    /// The rules Convert rests on, through its own classes joined as Convert joins them.
    /// </summary>
    public class ConversionTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every one and undoes the
        /// InsertionPoint mode an earlier anchor test may have left in the static option.
        /// </summary>
        public ConversionTests()
        {
            DrawingSettings.AverageTextHeight = 2.5;
            OptionSet.AnchorMode = OptionSet.OptionMode.Center;
        }

        static Line Segment(double x1, double y1, double x2, double y2)
        {
            return new Line(new Point3d(x1, y1, 0), new Point3d(x2, y2, 0));
        }

        static DBText Text(double x, double y, string text, double height = 2.5)
        {
            return new DBText { Position = new Point3d(x, y, 0), Height = height, TextString = text };
        }

        // Columns at x 0, 20, 50, 90 and rows between y 0, 10, 20; one text in each cell.
        static readonly DBText[] Texts =
        {
            Text(2, 12, "a"), Text(22, 12, "b"), Text(52, 12, "c"),
            Text(2, 2, "d"), Text(22, 2, "e"), Text(52, 2, "f"),
        };

        static Line[] Table(double innerColumnBottom = 0)
        {
            // Three horizontal borders (y 20, 10, 0) and four vertical ones (x 0, 20, 50, 90); two
            // are drawn backwards, so the builder must not depend on endpoint order.
            return new[]
            {
                Segment(0, 20, 90, 20), Segment(0, 10, 90, 10), Segment(90, 0, 0, 0),
                Segment(0, 0, 0, 20), Segment(20, innerColumnBottom, 20, 20), Segment(50, 20, 50, 0), Segment(90, 0, 90, 20),
            };
        }

        // As Convert does: every segment into the builder, then every text offered to every cell.
        static TableCell[,] Build(Line[] lines, out TableGrid builder)
        {
            builder = new TableGrid();
            foreach (Line line in lines)
                builder.AddSegment(line.StartPoint, line.EndPoint);
            TableCell[,] grid = builder.BuildCells();
            for (int row = 0; row <= grid.GetUpperBound(0); row++)
                for (int col = 0; col <= grid.GetUpperBound(1); col++)
                    foreach (DBText text in Texts)
                        grid[row, col].AddText(new TextLabel(text));
            return grid;
        }

        static string[] CellTexts(TableCell[,] grid)
        {
            // A two-dimensional array enumerates row by row, so row 0 (the upper row, texts at y
            // 12) comes first.
            return grid.Cast<TableCell>().Select(c => c.GetText()).ToArray();
        }

        [Fact]
        public void GridHasTheDrawnRowsAndColumnsWithEachTextInItsCell()
        {
            TableCell[,] grid = Build(Table(), out TableGrid builder);

            Assert.Equal(2, grid.GetLength(0));
            Assert.Equal(3, grid.GetLength(1));
            Assert.Equal(new[] { "a", "b", "c", "d", "e", "f" }, CellTexts(grid));
            // Widths are the gaps between vertical borders: 20 - 0, 50 - 20 and 90 - 50.
            Assert.Equal(new[] { 20.0, 30.0, 40.0 }, builder.ColumnCells.Select(c => c.Width()));
        }

        [Fact]
        public void MissingInnerBorderMergesCellsAndHandsTheTextOn()
        {
            // The border between the first two columns stops at the bottom row's top.
            TableCell[,] grid = Build(Table(innerColumnBottom: 10), out _);

            Assert.False(grid[0, 1].IsCovered());
            // The bottom-left cell absorbs its right neighbour, which is covered; the texts join
            // with a space, and MergedCells gives one-based pairs, here row 2, columns 1 and 2.
            Assert.True(grid[1, 1].IsCovered());
            Assert.Equal("d e", grid[1, 0].GetText());
            Assert.Equal(new[] { (2, 1), (2, 2) }, grid[1, 0].MergedCells().Select(c => (c.Row, c.Column)));
            Assert.Single(grid[0, 0].MergedCells());
        }

        [Fact]
        public void TableWithoutOuterFrameStillGetsItsRowsAndColumns()
        {
            Line[] inner = { Segment(0, 10, 90, 10), Segment(20, 0, 20, 20), Segment(50, 0, 50, 20) };

            // With only inner lines the grid is still 2 by 3, so the lines' ends at x 0 and 90 and
            // y 0 and 20 supply the outer edges.
            TableCell[,] grid = Build(inner, out _);

            Assert.Equal(2, grid.GetLength(0));
            Assert.Equal(3, grid.GetLength(1));
            Assert.DoesNotContain(grid.Cast<TableCell>(), c => c.IsCovered());
            Assert.Equal(new[] { "a", "b", "c", "d", "e", "f" }, CellTexts(grid));
        }

        [Fact]
        public void BandsGroupLinesWithinToleranceAndDropSlantedOnes()
        {
            // 0.5 apart is within 2.5 * 0.5; the slanted line is neither horizontal nor vertical.
            Line[] lines = Table().Concat(new[] { Segment(0, 10.5, 90, 10.5), Segment(0, 0, 90, 20) }).ToArray();

            TableCell[,] grid = Build(lines, out _);

            // The line at 10.5 joins the band at 10 instead of adding a row.
            Assert.Equal(2, grid.GetLength(0));
            Assert.Equal(3, grid.GetLength(1));

            TableGrid noVerticals = new TableGrid();
            noVerticals.AddSegment(new Point3d(0, 0, 0), new Point3d(90, 0, 0));
            noVerticals.AddSegment(new Point3d(0, 0, 0), new Point3d(90, 20, 0));
            // One horizontal line plus a dropped slanted one leaves no vertical band, so there is
            // no grid.
            Assert.False(noVerticals.HasGrid());
        }

        [Fact]
        public void AnchorFollowsTheModeInTheDialogsOption()
        {
            // Extents from (10, 20) to (18, 22).
            TextLabel label = new TextLabel(Text(10, 20, "abcd", 2));

            OptionSet.AnchorMode = OptionSet.OptionMode.Center;
            Assert.Equal((14.0, 21.0), (label.GetAnchorPoint().X, label.GetAnchorPoint().Y));

            OptionSet.AnchorMode = OptionSet.OptionMode.InsertionPoint;
            Assert.Equal((10.0, 20.0), (label.GetAnchorPoint().X, label.GetAnchorPoint().Y));
        }

        [Fact]
        public void TextListAveragesHeightsAndSumsOnlyNumbers()
        {
            TextEntryList list = new TextEntryList();
            list.Add(new TextLabel(Text(0, 0, "12", 2)));
            list.Add(new TextLabel(Text(0, 0, "abc", 3)));
            list.Add(new TextLabel(Text(0, 0, "3.5", 4)));

            // Heights 2, 3 and 4 average 3. Only 12 and 3.5 are numbers: their average 7.75, count
            // 2 and sum 15.5 sit between the three resource strings.
            Assert.Equal(3.0, list.AverageHeight());
            string expected = ResourceStrings.Get(3602) + 7.75.ToString() + ResourceStrings.Get(3614) + "2" + ResourceStrings.Get(3626) + 15.5.ToString();
            Assert.Equal(expected, list.BuildSummary());
        }
    }
}

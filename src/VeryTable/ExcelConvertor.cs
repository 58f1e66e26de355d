/*
 * Turns a table drawn with lines, polylines and text into an Excel worksheet. The VeryTable
 * command and its CTE alias load the options, record the drawing's file name and then call
 * Convert. Convert asks for a selection, and cloned copies of the chosen objects fill
 * selectedObjects and textEntries. It then checks a status value and license limits and sets the
 * average text height. Segments go to TableGrid, and every text label is offered to every cell.
 * Last, it writes values, column widths and merges into a sheet that CreateExcelDataTable
 * prepares. The Excel references are fields, so a later run on the same instance can reuse the
 * workbook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;

using App.Settings;
using App.Licensing;
using Startup;
using g;
using c;
using System.Management;
using System.Threading;
using System.ComponentModel;

namespace VeryTable
{
    [LicenseProvider(typeof(CipherLicenseProvider))]
    public class ExcelConvertor
    {
        [CommandMethod("CTE")]
        public void RunCteAlias()
        {
            VeryTable();
        }

        [CommandMethod("VeryTable")]
        public void VeryTable()
        {
            SettingsStore.LoadOptions();

            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            DrawingSettings.Filename = db.Filename;

            Convert();
        }

        /// <summary>
        /// Order matters here. GetTableEntities fills the lists that the count check and
        /// AverageHeight read. AverageTextHeight must be set before BuildCells, because the band
        /// tolerances scale with it.
        /// </summary>
        private void Convert()
        {
            if (ResourceStrings.Check(12)) return;

            selectedObjects = new List<DBObject>();

            textEntries = new TextEntryList();

            bool UserCancel;
            GetTableEntities(out UserCancel);

            if (UserCancel == true) return;

            Random random = new Random();
            Thread statusThread = new Thread(new ThreadStart(ProductInfo.RefreshStatus));
            // Next(20) returns 0 about once in twenty runs, so the refresh thread starts only on
            // those runs. GetStatus is read straight away, without waiting for the thread.
            if (random.Next(20) == 0) statusThread.Start();
            int connection_value = ProductInfo.GetStatus();
            // A status of -1 and a status of 0 each stop the command with a different message.
            if (connection_value == -1)
            {
                Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(ResourceStrings.Get(2964)); return;
            }
            if (connection_value == 0)
            {
                Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(ResourceStrings.Get(3014)); return;
            }

            // Stops when the used count is above the maximum, or when today's date is past the
            // expiry date.
            if (LicenseStatus.GetInstance().UsedCount() > LicenseStatus.GetInstance().MaxCount() || DateTime.Now.Date > LicenseStatus.GetInstance().ExpiryDate())
            {
                Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(ResourceStrings.Get(3046)); return;
            }

            if (textEntries.Count() == 0)
            {
                Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(ResourceStrings.Get(3078)); return;
            }
            else
            {
                DrawingSettings.AverageTextHeight = textEntries.AverageHeight();
            }

            // Get Ortho segments data for grid
            TableGrid builder = new TableGrid();
            foreach (DBObject obj in selectedObjects)
            {
                if (obj is Line)
                {
                    builder.AddSegment(((Line)obj).StartPoint, ((Line)obj).EndPoint);
                }
                else if (obj is Polyline)
                {
                    Polyline pline = obj as Polyline;
                    int max_i;

                    if (pline != null)
                    {
                        max_i = pline.NumberOfVertices;
                        // Adds one segment for each pair of consecutive vertices, using only the
                        // vertex points. For example, a closed polyline with 4 vertices gives 3
                        // segments here plus the closing segment below.
                        for (int i = 0; i <= max_i - 2; i++)
                        {
                            builder.AddSegment(pline.GetPoint3dAt(i), pline.GetPoint3dAt(i + 1));
                        }
                        if (pline.Closed == true)
                        {
                            builder.AddSegment(pline.GetPoint3dAt(0), pline.GetPoint3dAt(pline.NumberOfVertices - 1));
                        }
                    }
                }
            }
            if (builder.HasGrid() == false)
            {
                Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(ResourceStrings.Get(3110)); return;
            }
            // Every text label is then offered to every cell, with a new TextLabel made for each
            // cell and text pair. The labels are built from the cloned objects.
            grid = builder.BuildCells();

            // Add each cell to the grid
            for (int row = 0; row <= grid.GetUpperBound(0); row++)
                for (int col = 0; col <= grid.GetUpperBound(1); col++)
                    foreach (DBObject obj in selectedObjects)
                        if (obj is DBText)
                            grid[row, col].AddText(new TextLabel(((DBText)obj)));
                        else if (obj is MText)
                            grid[row, col].AddText(new TextLabel(((MText)obj)));

            // Put the Excel table
            CreateExcelDataTable();

            // ScreenUpdating stays off while the cells are written and is turned back on after
            // alignment.
            Excel.ApplicationClass ac = (Excel.ApplicationClass)excelObj;

            ac.ScreenUpdating = false;

            for (int i = 0; i <= builder.ColumnCells.Length - 1; i++)
            {
                ((Excel.Range)ws.Cells[1, i + 1]).ColumnWidth = DrawingSettings.ColumnWidthScale / DrawingSettings.AverageTextHeight * builder.ColumnCells[i].Width();
            }


                    for (int row = 0; row <= grid.GetUpperBound(0); row++)
                        for (int col = 0; col <= grid.GetUpperBound(1); col++)
                            if (!grid[row, col].IsCovered())
                            {
                                // Grid indexes start at zero and Excel cells start at one, so one
                                // is added to each index.
                                Excel.Range cell = ((Excel._Worksheet)ws).get_Range(ws.Cells[row + 1, col + 1], ws.Cells[row + 1, col + 1]);

                                // Note we need to change the cell_object to a string for Excel
                                string cell_text = grid[row, col].GetText();

                                cell.set_Value(System.Reflection.Missing.Value, cell_text);

                                // && binds tighter than ||. Mode 1 therefore always rewrites the
                                // cell as text. Mode 0 does so only when Excel shows something
                                // other than the stored value, for example after turning the entry
                                // into a number or date.
                                if (DrawingSettings.TextFormatMode == 0 && System.Convert.ToString(cell.get_Value(System.Reflection.Missing.Value)) != System.Convert.ToString(cell.Text) || DrawingSettings.TextFormatMode == 1)
                                {
                                    cell.NumberFormat = ResourceStrings.Get(3146);
                                    // The value is written again after the format changes, so it
                                    // is stored under the new format.
                                    cell.set_Value(System.Reflection.Missing.Value, cell_text);
                                }

                                // Merged cells
                                if (grid[row, col].MergedCells().Length > 1)
                                {
                                    Excel.Range wsrange = null;

                                    // Merges each pair of consecutive positions in the merged
                                    // list, so the overlapping pairs join into one block. Vertical
                                    // centering is applied to the range of the last pair.
                                    for (int i = 0; i <= grid[row, col].MergedCells().Length - 2; i++)
                                    {
                                        wsrange = ((Excel._Worksheet)ws).get_Range(ws.Cells[grid[row, col].MergedCells()[i].Row, grid[row, col].MergedCells()[i].Column], ws.Cells[grid[row, col].MergedCells()[i + 1].Row, grid[row, col].MergedCells()[i + 1].Column]);
                                        wsrange.MergeCells = true;
                                    }
                                    wsrange.VerticalAlignment = (int)Excel.XlVAlign.xlVAlignCenter;
                                }
                            }

            // The range spans the whole grid, with the zero-based upper bounds turned into
            // one-based cell addresses.
            Excel.Range range = ((Excel._Worksheet)ws).get_Range(ws.Cells[1, 1], ws.Cells[grid.GetUpperBound(0) + 1, grid.GetUpperBound(1) + 1]);
            range.HorizontalAlignment = (int)Excel.XlHAlign.xlHAlignCenter;

            ac.ScreenUpdating = true;

            Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(ResourceStrings.Get(3152) + textEntries.BuildSummary() + ResourceStrings.Get(3158));
        }

        private void CreateExcelDataTable()
        {
            if (ResourceStrings.Check(16)) return;

            // A new Excel instance and workbook are created in NewWorkbook mode, or when there is
            // no instance or no active workbook. In the other modes the earlier instance is
            // reused.
            if (DrawingSettings.SheetMode == DrawingSettings.ExcelSheetMode.NewWorkbook || excelObj == null || excelObj.ActiveWorkbook == null)
            {
                excelObj = new Excel.ApplicationClass();
                excelObj.DisplayAlerts = false;
                excelObj.AlertBeforeOverwriting = false;
                excelObj.Visible = true;

                wb = excelObj.Workbooks.Add(System.Type.Missing);
                ws = (Excel.Worksheet)wb.ActiveSheet;
            }

            if (excelObj.ActiveWorkbook == null)
            {
                wb = excelObj.Workbooks.Add(System.Type.Missing);

                excelObj.ActiveWorkbook.Worksheets.Add(Type.Missing, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                ws = (Excel.Worksheet)wb.ActiveSheet;
            }

            // Replace mode adds a fresh sheet and then deletes the current one, since Excel refuses
            // to delete a workbook's only sheet. The stored wb reference is then used to pick the
            // new active sheet.
            if (DrawingSettings.SheetMode == DrawingSettings.ExcelSheetMode.ReplaceSheet && excelObj.ActiveSheet != null)
            {
                excelObj.ActiveWorkbook.Worksheets.Add(Type.Missing, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                ws.Delete();
                ws = (Excel.Worksheet)wb.ActiveSheet;
            }
            else if (DrawingSettings.SheetMode == DrawingSettings.ExcelSheetMode.AddSheet || excelObj.ActiveSheet == null)
            {
                // In AddSheet mode, or when there is no active sheet, a sheet is added and becomes
                // the target.
                excelObj.ActiveWorkbook.Worksheets.Add(Type.Missing, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                ws = (Excel.Worksheet)wb.ActiveSheet;
            }
        }



        /// <summary>
        /// Builds a filter of six entries, two operator entries around four entity-type entries,
        /// and asks for a selection with two keywords. soptions_KeywordInput handles those keywords
        /// while the prompt is open. Only the OK status fills the lists. Cancel sets UserCancel,
        /// and any other status leaves the lists empty, so Convert reports that there is no text.
        /// </summary>
        private void GetTableEntities(out bool UserCancel)
        {
            UserCancel = false;

            if (ResourceStrings.Check(20)) return;

            TypedValue[] filterlist = new TypedValue[6];
            filterlist[0] = new TypedValue((int)DxfCode.Operator, ResourceStrings.Get(3190));
            filterlist[1] = new TypedValue((int)DxfCode.Start, ResourceStrings.Get(3200));
            filterlist[2] = new TypedValue((int)DxfCode.Start, ResourceStrings.Get(3212));
            filterlist[3] = new TypedValue((int)DxfCode.Start, ResourceStrings.Get(3236));
            filterlist[4] = new TypedValue((int)DxfCode.Start, ResourceStrings.Get(3248));
            filterlist[5] = new TypedValue((int)DxfCode.Operator, ResourceStrings.Get(3262));
            SelectionFilter filter = new SelectionFilter(filterlist);

            Autodesk.AutoCAD.EditorInput.PromptSelectionOptions soptions = new Autodesk.AutoCAD.EditorInput.PromptSelectionOptions();
            soptions.SetKeywords(ResourceStrings.Get(3272), ResourceStrings.Get(3308));
            string kws = soptions.Keywords.GetDisplayString(true);
            soptions.MessageForAdding = ResourceStrings.Get(3350) + kws;
            soptions.MessageForRemoval = ResourceStrings.Get(3368) + kws;
            soptions.KeywordInput += new SelectionTextInputEventHandler(soptions_KeywordInput);

            Autodesk.AutoCAD.EditorInput.PromptSelectionResult ss = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetSelection(soptions, filter);

            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                if (ss.Status == PromptStatus.OK)
                {
                    SelectionSet sset = ss.Value;
                    DBObject obj;

                    foreach (SelectedObject stobj in sset)
                    {
                        if (stobj != null)
                        {
                            // A copy outside the drawing, so Convert can still read it after the
                            // transaction has closed the opened object.
                            obj = (DBObject)tr.GetObject(stobj.ObjectId, OpenMode.ForRead)?.Clone();

                            if (obj != null)
                            {
                                selectedObjects.Add(obj);

                                if (obj is DBText)
                                    textEntries.Add(new TextLabel(((DBText)(obj))));
                                else if (obj is MText)
                                    textEntries.Add(new TextLabel(((MText)(obj))));
                            }
                        }
                    }
                    // The transaction is committed only when objects were read. On every other
                    // path it is disposed without a commit.
                    tr.Commit();
                }
                else if (ss.Status == PromptStatus.Cancel)
                {
                    UserCancel = true;
                }
            }
        }

        /// <summary>
        /// Runs while the selection prompt is open. One keyword opens the settings dialog, and the
        /// other prints the assembly version. If reading or formatting the version throws, a
        /// fallback message is printed.
        /// </summary>
        void soptions_KeywordInput(object sender, SelectionTextInputEventArgs e)
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.EditorInput.Editor ed = doc.Editor;

            if (e.Input == ResourceStrings.Get(3386))
            {
                // A closed modal dialog is hidden, not disposed, so it is disposed here.
                using (SettingsForm form = new SettingsForm())
                    Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(form);
            }
            else if (e.Input == ResourceStrings.Get(3404))
            {
                try
                {
                    string v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    ed.WriteMessage(ProductInfo.FormatVersion(v));
                }
                catch
                {
                    ed.WriteMessage(ResourceStrings.Get(3430));
                }
            }
        }

        public ExcelConvertor()
        {
            LicenseManager.Validate(typeof(ExcelConvertor));
            Initializer.Initialize();
        }

        /// <summary>
        /// These fields are set fresh on each Convert. The Excel fields keep their references
        /// between runs of this instance.
        /// </summary>
        List<DBObject> selectedObjects;   // Selected table as DBObjects
        TextEntryList textEntries;
        TableCell[,] grid;                // Table grid of cell objects

        Excel.Application excelObj;    // Excel objects
        Excel.Workbook wb;
        Excel.Worksheet ws;
    }
}

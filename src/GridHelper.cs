/*
 * Static helpers for DevExpress grids. They collect the data rows under a group row, restyle the
 * find panel buttons, focus the row holding a given object, and save, restore or delete a view
 * layout as an XML file. The three layout methods share one folder under the user's application
 * data and a file named after the key, so a key used to save a layout also restores and resets it.
 * Failures in the layout methods are shown in an error box and are not rethrown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using Environment = System.Environment;
using Application = System.Windows.Forms.Application;

namespace KeyManager {
    public class GridHelper {
        /// <summary>
        /// Appends to list, in display order, the handles of all data rows under rowHandle,
        /// descending through nested group rows. The caller supplies the list, and the method never
        /// clears it.
        /// </summary>
        public static void GetChildDataRowHandles(GridView view, int rowHandle, List<int> list) {
            for(int i = 0; i < view.GetChildRowCount(rowHandle); i++) {
                int childRowHandle = view.GetChildRowHandle(rowHandle, i);
                if(view.IsGroupRow(childRowHandle)) GetChildDataRowHandles(view, childRowHandle, list);
                else list.Add(childRowHandle);
            }
        }

        /// <summary>
        /// Uses the first FindControl among the grid's child controls; if none is present, nothing
        /// changes.
        /// </summary>
        public static void SetFindControlImages(GridControl grid) {
            FindControl findControl = null;

            foreach(Control c in grid.Controls) {
                findControl = c as FindControl;

                if(findControl != null) break;
            }

            if(findControl != null) {
                findControl.FindButton.ImageOptions.SvgImage = Properties.Resources.Search;
                findControl.FindButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
                findControl.ClearButton.ImageOptions.SvgImage = Properties.Resources.Delete;
                findControl.ClearButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
                // Recomputes the button widths after the images and their 16x16 size are set.
                findControl.CalcButtonsBestFit();
            }
        }

        /// <summary>
        /// Scans indexes 0 to DataRowCount-1 as row handles and focuses the first row holding the
        /// very same object, compared by reference. A null object or no match leaves focus
        /// unchanged.
        /// </summary>
        public static void GridViewFocusObject(ColumnView columnView, object myObject) {
            if(myObject == null) return;

            int focusedRowHandle = columnView.FocusedRowHandle;

            for(int i = 0; i < columnView.DataRowCount; i++) {
                object obj = columnView.GetRow(i);

                if(obj == null) continue;

                if(myObject != obj) continue;

                // Moving focus away first makes the next assignment a real focus change, even when
                // that row was already focused.
                if(i == focusedRowHandle) {
                    // Potřeba přenastavit na neplatný řádek.
                    columnView.FocusedRowHandle = int.MinValue;
                }

                columnView.FocusedRowHandle = i;

                return;
            }
        }

        public static void SaveLayout(GridControl grid, string key) {
            string fileName = key + ".xml";

            try {
                string settingsPath = Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData) + @"\Bonnel\Layouts";

                if(Directory.Exists(settingsPath) == false) {
                    Directory.CreateDirectory(settingsPath);
                }

                string filePath = settingsPath + "\\" + fileName;
                // Overwrites any layout saved earlier under the same key.
                grid.MainView.SaveLayoutToXml(filePath);
            }
            catch(Exception e) {
                string message = @"Aplikace KeyManager nemůže uložit soubor nastavení tabulky '"
                    + fileName + @"'." + Environment.NewLine + Environment.NewLine;
                message += @"Původní chyba:" + Environment.NewLine;
                message += e.Message;

                Error.Show(null, message);
            }
        }

        public static void RestoreLayout(GridControl grid, string key) {
            string fileName = key + ".xml";

            try {
                string settingsPath = Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData) + @"\Bonnel\Layouts";

                string filePath = settingsPath + "\\" + fileName;

                // A missing file is not an error; the grid simply keeps its current layout.
                if(File.Exists(filePath)) {
                    grid.MainView.RestoreLayoutFromXml(filePath);
                }
            }
            catch(Exception e) {
                string message = @"Aplikace KeyManager nemůže otevřít soubor nastavení tabulky '" + fileName + @"'." + Environment.NewLine + Environment.NewLine;
                message += @"Původní chyba:" + Environment.NewLine;
                message += e.Message;

                Error.Show(null, message);
            }
        }

        public static void ResetLayout(GridControl grid, string key) {
            string fileName = key + ".xml";

            try {
                string settingsPath = Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData) + @"\Bonnel\Layouts";
                string filePath = settingsPath + "\\" + fileName;

                // Only removes the file. The grid's current layout stays in place until other code
                // changes it.
                if(File.Exists(filePath)) {
                    File.Delete(filePath);
                }
            }
            catch(Exception e) {
                string message = @"Aplikace KeyManager nemůže odstranit soubor nastavení tabulky '" + fileName + @"'." + Environment.NewLine + Environment.NewLine;
                message += @"Původní chyba:" + Environment.NewLine;
                message += e.Message;

                Error.Show(null, message);
            }
        }
    }
}

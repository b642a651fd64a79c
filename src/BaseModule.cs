/*
 * Base control for the screens hosted in the main form's module panel. The navigator creates a
 * module and calls InitializeModule once. On every switch it calls Reload and then ShowModule, and
 * it calls HideModule before hiding a module. Subclasses override the empty virtual hooks for
 * key-reader events, button clicks, key presses and reloads. A module that exposes a grid through
 * Grid has its row count pushed to the owner form's info display, both when it is shown and
 * whenever a column filter changes.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Base;
using System.Diagnostics;
using DevExpress.XtraEditors;
using KeyManager.Serial;
using KeyManager.Forms;
using DevExpress.XtraGrid;
using DevExpress.Xpo;

namespace KeyManager {
    public class BaseModule:KeyManager.Controls.BaseControl {
        protected string partName = string.Empty;

        public BaseModule() {}

        internal virtual void ShowModule(bool firstShow) {
            MainForm form = OwnerForm;

            if(form == null) return;

            form.EnableLayoutButtons(true);
            
            ShowInfo();
        }

        /// <summary>
        /// Null until the control sits inside a MainForm, so each caller here checks or asserts it
        /// first.
        /// </summary>
        internal MainForm OwnerForm => FindForm() as MainForm;

        internal virtual void FocusObject(object obj) {}

        /// <summary>
        /// Reports the number of items in the grid's XPBindingSource, or null when there is no grid
        /// or the grid is bound to something else.
        /// </summary>
        internal void ShowInfo() {
            if(OwnerForm == null) return;

            if(Grid == null) {
                OwnerForm.ShowInfo(null);

                return;
            }

            XPBindingSource bindings = Grid.DataSource as XPBindingSource;

            if(bindings == null) {
                OwnerForm.ShowInfo(null);

                return;
            }

            OwnerForm.ShowInfo(bindings.Count);
        }

        protected internal virtual void ShowHideDetailPane(bool show) {}

        protected internal virtual void ShowHideInfoPane(bool show) {}

        /// <summary>
        /// Used after a filter change. DataRowCount counts only the rows left after filtering,
        /// unlike the full source count that ShowInfo() reports.
        /// </summary>
        internal void ShowInfo(ColumnView view) {
            Debug.Assert(OwnerForm != null, "OwnerForm != null");
            OwnerForm.ShowInfo(view.DataRowCount);
        }

        internal virtual void HideModule() {}

        internal virtual void InitializeModule(IDXMenuManager manager, object data) {
            SetMenuManager(Controls, manager);

            if((Grid != null) && (Grid.MainView is ColumnView columnView)) {
                columnView.ColumnFilterChanged += new EventHandler(baseModule_ColumnFilterChanged);
            }
        }

        void baseModule_ColumnFilterChanged(object sender, EventArgs e) {
            ShowInfo(sender as ColumnView);
        }

        /// <summary>
        /// Walks the control tree recursively. Grids and editors receive the manager, and their own
        /// child controls are not visited.
        /// </summary>
        void SetMenuManager(Control.ControlCollection controlCollection, IDXMenuManager manager) {
            foreach(Control control in controlCollection) {
                if(control is GridControl gridControl) {
                    gridControl.MenuManager = manager;

                    continue;
                }

                if(control is BaseEdit baseEdit) {
                    baseEdit.MenuManager = manager;

                    continue;
                }

                SetMenuManager(control.Controls, manager);
            }
        }

        protected virtual GridControl Grid => null;

        protected internal virtual void ButtonClick(string tag) {}

        protected internal virtual void ProcessKey(KeyInsertedArgs keyArgs) {}

        protected internal virtual void ProcessKeyRemoved() {}

        protected internal virtual void ProcessKeyProgrammingSuccess() {}

        protected internal virtual void ProcessKeyProgrammingFailed() {}

        protected internal virtual void CoilShorted() {}

        protected internal virtual void CoilConnected() {}

        protected internal virtual void SendKeyDown(KeyEventArgs e) {}

        protected internal virtual void Reload(int? personOid, int? keyOid) {}

        protected internal void Reload() => Reload(null, null);

        protected internal void Reload(int? personOid) => Reload(personOid, null);

        protected internal virtual void NavigateToKey(int oid) {}
        /// <summary>
        /// Defaults to the runtime type name of the concrete module.
        /// </summary>
        public virtual string ModuleName => this.GetType().Name;
    }
}

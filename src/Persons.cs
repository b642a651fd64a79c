/*
 * Runs a master-detail screen: a persons grid (switchable to a card view) drives a keys grid, an
 * alphabetical index grid filters the persons, and a person info pane follows the focused row. All
 * data goes through one XPO unit of work. Reload disposes it, builds a new one, rebinds every grid
 * and restores focus by Oid. Toolbar commands arrive as string tags in ButtonClick. Key-reader
 * events arrive in ProcessKey and branch by key type. The erasingKey field carries an erasing key
 * from its detection until ProcessKeyProgrammingSuccess, ProcessKeyProgrammingFailed or
 * ProcessKeyRemoved clears it; grid layouts and pane sizes are restored on first show and saved on
 * hide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraLayout.Utils;
using KeyManager.Forms;
using KeyManager.Serial;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DevExpress.Data.Filtering;

namespace KeyManager
{
    /// <summary>
    /// A module hosted by the owner form; most work is triggered from outside through the
    /// overridden ButtonClick, ProcessKey*, Reload and NavigateToKey members.
    /// </summary>
    public class Persons : BaseModule
    {
        /// <summary>
        /// The persons grid, not the keys grid, is the one this module exposes as its Grid.
        /// </summary>
        protected override DevExpress.XtraGrid.GridControl Grid => gridControlPersons;

        public override string ModuleName => Properties.Resources.PersonsName;

        // Detekce alfa-klávesnice
        private Timer alphaChange = null;

        // Uchovávání 'persistent' nastavení modulu
        private bool keyAssignmentQuestion = true;
        /// <summary>
        /// keyAssignmentQuestion stays true until the user ticks the do-not-show-again box in
        /// ProcessNormalKey. From then on keyAssignmentByDefault holds that last answer and is
        /// applied silently to every unknown key. Both live only in this instance, so they reset
        /// when a new module instance is created.
        /// </summary>
        private bool keyAssignmentByDefault = false;

        // Uchovávání informace o mazacím klíči
        private Data.Key erasingKey = null;

        /// <summary>
        /// Opens the find panel on the table view right after the designer controls exist.
        /// </summary>
        public Persons()
        {
            InitializeComponent();
            gridViewPersons.ShowFindPanel();
        }

        /// <summary>
        /// Focus, button state and the info pane are refreshed on every show. Restoring layouts and
        /// sizes happens only on the first show.
        /// </summary>
        internal override void ShowModule(bool firstShow)
        {
            base.ShowModule(firstShow);
            gridControlPersons.Focus();
            UpdateActionButtons();

            if (firstShow)
            {
                // Both grids are forced to initialize so their columns exist before RestoreLayout
                // applies the stored layout to them.
                gridControlPersons.ForceInitialize();
                gridControlKeys.ForceInitialize();

                GridHelper.RestoreLayout(gridControlPersons, "GridPersonsLayout");
                GridHelper.RestoreLayout(gridControlKeys, "GridPersonKeysLayout");

                // A stored value of -1 means nothing has been saved yet, so the designer size is
                // kept until HideModule has stored a real one.
                if (Properties.Settings.Default.GridPersonsHeight != -1) lciGridPersons.Height = Properties.Settings.Default.GridPersonsHeight;
                if (Properties.Settings.Default.GridPersonsWidth != -1) lciGridPersons.Width = Properties.Settings.Default.GridPersonsWidth;
                ShowHideDetailPane(Properties.Settings.Default.PersonDetailPane);
                ShowHideInfoPane(Properties.Settings.Default.PersonInfoPane);

                GridHelper.SetFindControlImages(gridControlPersons);
            }

            // CurrentPerson is null when the grid has no focused data row, and the info pane is
            // then initialized with null.
            personInfo.Initialize(CurrentPerson, null);
        }

        /// <summary>
        /// Runs in this order: cancel any pending erase programming, save both grid layouts under
        /// the same names ShowModule restores, store the persons pane size, then persist all
        /// settings at once.
        /// </summary>
        internal override void HideModule()
        {
            base.HideModule();

            // Zrušení běžícího programování mazacího klíče
            ProcessKeyRemoved();

            // Uložení layoutu gridu
            GridHelper.SaveLayout(gridControlPersons, "GridPersonsLayout");
            // The layout names must match those used in ShowModule, or the next first show
            // restores nothing.
            GridHelper.SaveLayout(gridControlKeys, "GridPersonKeysLayout");

            // Uchování stavu jednotlivých panelů
            Properties.Settings.Default.GridPersonsHeight = lciGridPersons.Height;
            // Only the persons item size is stored; the keys and info panes take the remaining
            // space from the layout control.
            Properties.Settings.Default.GridPersonsWidth = lciGridPersons.Width;

            // Uložit nastavení modulu
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Layout buttons are enabled only while the table view is the main view; in the card view
        /// they are disabled.
        /// </summary>
        private void UpdateActionButtons()
        {
            OwnerForm.EnableLayoutButtons(gridControlPersons.MainView != layoutView);
        }

        // Proměnná se vrací vždy aktuální
        private Data.Person CurrentPerson => gridControlPersons.MainView.GetFocusedRow() as Data.Person;

        // Proměnná se vrací vždy aktuální
        private Data.Key CurrentKey => gridControlKeys.MainView.GetFocusedRow() as Data.Key;

        /// <summary>
        /// The keys grid and its splitter are toggled together, so a hidden pane never leaves a
        /// stray splitter behind.
        /// </summary>
        protected internal override void ShowHideDetailPane(bool show)
        {
            lciGridKeys.Visibility = splitterMasterDetail.Visibility = (show ? LayoutVisibility.Always : LayoutVisibility.Never);
        }

        /// <summary>
        /// Same pairing for the info pane and its splitter.
        /// </summary>
        protected internal override void ShowHideInfoPane(bool show)
        {
            lciInfo.Visibility = splitterInfo.Visibility = (show ? LayoutVisibility.Always : LayoutVisibility.Never);
        }

        /// <summary>
        /// Dispatches toolbar commands by tag, and unknown tags do nothing. UpdateInfo runs after
        /// every handled tag, except when a confirmation is declined, because those branches return
        /// early.
        /// </summary>
        protected internal override void ButtonClick(string tag)
        {
            // Starts empty so the delete branches can build the question by appending text.
            string question = string.Empty;

            switch (tag)
            {
                // Passing null makes EditPerson open the form for a new person.
                case "NewPerson":
                    // The dialog result is not used here; EditPerson reloads on its own when OK is
                    // chosen.
                    EditPerson(null);
                    break;

                case "EditPerson":
                    EditPerson(CurrentPerson);
                    break;

                case "DeletePerson":
                    // The registration person is looked up by IsRegistration = true; FindObject
                    // returns a single match, which becomes the new owner of the moved keys.
                    var registrationPerson = unitOfWork.FindObject<Data.Person>(CriteriaOperator.Parse("IsRegistration=?", true));
                    // Only keys not yet programmed onto an erasing key (IsErased false) are moved;
                    // the list is materialized so it can be added to another collection.
                    var controlKeys = CurrentPerson.Keys.Where(k => !k.IsErased).ToList();

                    // The long warning is prepended only when unerased keys exist; otherwise the
                    // user sees just the final question.
                    if (controlKeys.Count > 0)
                    {
                        question = "Pozor! Osoba, kterou chcete odstranit má přidělené klíče, které doposud nebyly naprogramované na mazací klíč. Po jejím " + Environment.NewLine;
                        question += "odstranění budou takové klíče přiděleny osobě '" + registrationPerson.FullName + "'. Poté již nebude možné zjistit, které klíče " + Environment.NewLine;
                        question += "byly odstraněné osobě původně přiděleny. Klíče přidělené odstraňované osobě, které již byly naprogramované na mazací klíč, " + Environment.NewLine;
                        question += "budou odstraněny spolu s vybranou osobou." + Environment.NewLine + Environment.NewLine;
                    }

                    question += "Opravdu chcete odstranit vybranou osobu?";

                    // Any answer other than Yes leaves the database untouched.
                    if (Question.Show(OwnerForm, question) != DialogResult.Yes) return;

                    // Změna vlastníka klíčů, které se budou spárovat na registracní osobu
                    if (CurrentPerson.Keys.Count > 0)
                    {
                        // Aktualizace přidělení klíčů odstraňované osobě
                        registrationPerson.Keys.AddRange(controlKeys);

                        // Aktualizace registrace jednotlivých klíčů
                        foreach (var key in controlKeys)
                        {
                            // Each moved key gets a log entry on the registration person, so that
                            // person's history shows when the key was assigned to it.
                            var log = new Data.Log(unitOfWork)
                            {
                                Date = DateTime.Now,
                                Description = "Klíč '" + key.UserId + "' byl přidělen."
                            };

                            // The log is added to the registration person's Logs, not to the
                            // person being deleted.
                            registrationPerson.Logs.Add(log);
                        }
                    }

                    // The delete, the key moves and the new logs are all committed together by the
                    // single CommitChanges on this unit of work.
                    unitOfWork.Delete(CurrentPerson);
                    unitOfWork.CommitChanges();
                    // Reload rebuilds the grids so the deleted person disappears from the list.
                    Reload();

                    break;

                // Edits the focused key in the keys grid.
                case "EditKey":
                    EditKey(CurrentKey);
                    break;

                case "DeleteKey":
                    // An erased key gets the short question; a key never programmed onto an
                    // erasing key gets a stronger warning.
                    if (CurrentKey.IsErased) question = "Akce odstranění klíče je nevratná operace. Opravdu chcete klíč odstranit?";
                    else
                    {
                        question = "Vybraný klíč nebyl naprogramován na mazací klíč. Akce odstranění klíče je nevratná operace. Opravdu " + Environment.NewLine;
                        question += "chcete klíč odstranit bez předchozího naprogramování na mazací klíč?";
                    }

                    // Declining returns before anything is logged or deleted.
                    if (Question.Show(OwnerForm, question) != DialogResult.Yes) return;

                    // Uchování kopie ID klíče
                    var userId = CurrentKey.UserId;

                    // A log entry is written only when the key has an owner, because logs hang on
                    // a person; a key with no person is deleted without one.
                    if (CurrentKey.Person != null)
                    {
                        // The copied userId is used in the description, so the message keeps the
                        // key's id.
                        var log = new Data.Log(unitOfWork)
                        {
                            Description = "Klíč '" + userId + "' byl odstraněn.",
                            Date = DateTime.Now
                        };

                        CurrentKey.Person.Logs.Add(log);
                    }

                    // The log and the delete are committed in one step, then the grids are
                    // rebuilt.
                    unitOfWork.Delete(CurrentKey);
                    unitOfWork.CommitChanges();
                    Reload();

                    break;

                case "EraseKey":
                    // Only the focused key's InternalId is handed to the owner form here; the key
                    // record itself changes only in ProcessKeyProgrammingSuccess, where IsErased
                    // is set.
                    OwnerForm.ProgrammingErasingKey(CurrentKey.InternalId);
                    break;

                case "CancelEraseKey":
                    // Cancelling reuses ProcessKeyRemoved, which clears erasingKey and disables
                    // the erase buttons.
                    ProcessKeyRemoved();
                    break;

                case "PersonList":
                    // Each of the three list presets switches back to the table view and clears
                    // the previous grouping and sorting first, so presets never stack.
                    UpdateMainView(gridViewPersons);
                    ClearSortingAndGrouping();
                    break;

                case "PersonAlphabetical":
                    UpdateMainView(gridViewPersons);
                    ClearSortingAndGrouping();
                    // colLastName has an Alphabetical group interval, so grouping yields one group
                    // per initial letter rather than one per surname.
                    colLastName.Group();
                    break;

                case "PersonByAddress":
                    UpdateMainView(gridViewPersons);
                    ClearSortingAndGrouping();
                    // Groups by street; within each street group, rows are sorted by last name
                    // ascending.
                    colStreet.Group();
                    colLastName.SortOrder = ColumnSortOrder.Ascending;
                    break;

                case "FlipLayout":
                    // Mirrors the arrangement of the root layout group, swapping the sides the
                    // panes sit on.
                    layoutControl.Root.FlipLayout();
                    break;

                case "Refresh":
                    Reload();
                    break;
            }

            // Refreshes the info pane from whichever view is now the main view.
            UpdateInfo();
        }

        // Uprava informací o osobě
        // Pokud je zadán id == null, tak se jedná o novou osobu
        private DialogResult EditPerson(Data.Person person)
        {
            // A null person means a new record, so the form receives a null Oid.
            int? personOid = null;
            if (person != null) personOid = person.Oid;

            DialogResult result = DialogResult.Cancel;
            // The wait cursor covers form construction and is reset after the dialog closes,
            // whatever its result.
            Cursor.Current = Cursors.WaitCursor;

            using (EditPersonForm form = new EditPersonForm(OwnerForm, personOid))
            {
                // Ok
                result = form.ShowDialog(OwnerForm);
                // Only OK reloads. Reload focuses the row whose Oid the form reports in PersonOid,
                // then the table view takes focus.
                if (result == DialogResult.OK)
                {
                    // Obnovení databáze
                    Reload(form.PersonOid);
                    gridViewPersons.Focus();
                }
            }

            Cursor.Current = Cursors.Default;
            return result;
        }

        // Uprava informací o klíči
        private DialogResult EditKey(Data.Key key)
        {
            // Vypnutí aktivní čtečky klíčů
            OwnerForm.EnableKeyReader = false;
            

            // The key reader is switched off before the dialog opens, so a key placed on the
            // reader cannot enter ProcessKey meanwhile. It is switched back on after the dialog
            // closes, whatever its result.
            DialogResult result = DialogResult.Cancel;

            using (EditKeyForm form = new EditKeyForm(OwnerForm, key))
            {
                // Ok
                result = form.ShowDialog(OwnerForm);
                // On OK, this module's unit of work is committed. The reload then focuses the
                // key's owner, or passes null when the key has no person, and focuses the key by
                // its Oid.
                if (result == DialogResult.OK)
                {
                    // Obnovení databáze
                    unitOfWork.CommitChanges();
                    if (key.Person == null) Reload(null, key.Oid); else Reload(key.Person.Oid, key.Oid);
                    gridViewKeys.Focus();
                }
            }

            OwnerForm.EnableKeyReader = true;
            return result;
        }

        /// <summary>
        /// The find-panel images are set again because each view has its own find panel. Layout
        /// buttons are refreshed because they depend on which view is main.
        /// </summary>
        private void UpdateMainView(ColumnView view)
        {
            gridControlPersons.MainView = view;
            GridHelper.SetFindControlImages(gridControlPersons);
            UpdateActionButtons();
        }

        /// <summary>
        /// Acts on the table view only; it also removes the designer's default ascending LastName
        /// sort.
        /// </summary>
        private void ClearSortingAndGrouping()
        {
            gridViewPersons.ClearGrouping();
            gridViewPersons.ClearSorting();
        }

        /// <summary>
        /// Casts the current main view to ColumnView; both the table and the card views qualify.
        /// </summary>
        private void UpdateInfo()
        {
            ShowInfo(gridControlPersons.MainView as ColumnView);
        }

        /// <summary>
        /// Builds the index entries from each person's AlphaIndex.Group of the last name and binds
        /// them to the index grid.
        /// </summary>
        protected void InitializeIndexes(List<Data.Person> list)
        {
            var indexList = Generate(list, (Data.Person c) => AlphaIndex.Group(c.LastName));
            SetupIndexGrid(indexList, indexGridControl);
        }

        /// <summary>
        /// The Index column is added only when missing, so repeated reloads do not add a second
        /// column. The list is then bound, and FocusedRowChanged is hooked so picking an entry
        /// filters the persons.
        /// </summary>
        private void SetupIndexGrid(List<AlphaIndex> list, GridControl indexGrid)
        {
            var view = indexGrid.MainView as GridView;
            if (view.Columns["Index"] == null)
            {
                view.Columns.AddVisible("Index");
            }

            indexGrid.DataSource = list;
            view.FocusedRowChanged += indexGridView_FocusedRowChanged;
        }

        /// <summary>
        /// A null or All entry returns the list unchanged, and Registered keeps only registration
        /// persons. Any other entry keeps persons whose last-name group the entry's Match accepts,
        /// returning a new list each time.
        /// </summary>
        private IList ApplyFilter(List<Data.Person> list, AlphaIndex alpha)
        {
            if (alpha == AlphaIndex.All || alpha == null)
            {
                return list;
            }
            else if (alpha == AlphaIndex.Registered)
            {
                return list.Where(c => c.IsRegistration).ToList();
            }
            else return list.Where(c => alpha.Match(AlphaIndex.Group(c.LastName))).ToList();
        }

        /// <summary>
        /// Skips persons whose group is null, as well as registration persons. The rest are grouped
        /// by the group string, the groups are ordered by it, and each group is counted. Example:
        /// if three persons yield groups C, A and A, the letters part is [A(2), C(1)].
        /// </summary>
        private List<AlphaIndex> Generate(List<Data.Person> values, Func<Data.Person, string> extractName)
        {
            var result = values.Where(q => null != extractName(q))
                .Where(q => !q.IsRegistration)
                .GroupBy(q => extractName(q))
                .OrderBy(g => g.Key)
                .Select(g => new AlphaIndex { Index = g.Key, Count = g.Count() })
                .ToList();

            // Each insert goes to position 0, so All, inserted last, ends up first. The final
            // order is All, Registered, then the letter entries; with the example above that is
            // [All, Registered, A(2), C(1)].
            result.Insert(0, AlphaIndex.Registered);
            result.Insert(0, AlphaIndex.All);
            return result;
        }

        // Kliknuti 2x na Osobu, zmena informaci
        private void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // A left double-click opens the editor only on data rows; group rows and other
            // non-data areas have negative row handles.
            if (e.Button == MouseButtons.Left && e.RowHandle >= 0 && e.Clicks == 2) EditPerson(CurrentPerson);
        }

        // Stisk [Enter] na Osobe, zmena informaci
        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the editor only when a data row, not a group row, is focused.
            if (e.KeyData == System.Windows.Forms.Keys.Return && gridViewPersons.FocusedRowHandle >= 0) EditPerson(CurrentPerson);
        }

        /// <summary>
        /// A filter change can move focus to another row, so the info pane and the keys grid are
        /// rebuilt for whatever row is now focused, with no key preselected.
        /// </summary>
        private void gridViewPersons_ColumnFilterChanged(object sender, EventArgs e)
        {
            personInfo.Initialize(CurrentPerson, null);
            ReloadKeys(null);
        }

        /// <summary>
        /// The second flag passed to EnablePersonButtons is true only when the focused person is a
        /// registration person. The keys grid is rebound to the new person's keys.
        /// </summary>
        private void gridViewPersons_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            personInfo.Initialize(CurrentPerson, null);

            OwnerForm.EnablePersonButtons(CurrentPerson != null, (CurrentPerson != null) && CurrentPerson.IsRegistration);
            ReloadKeys(null);
        }

        /// <summary>
        /// Draws a centred message only when the view has no data rows. Setting Handled suppresses
        /// the grid's default empty painting, and the StringFormat is disposed right after drawing.
        /// </summary>
        private void gridViewPersons_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            if (gridViewPersons.DataRowCount > 0) return;
            StringFormat f = new StringFormat();
            f.LineAlignment = f.Alignment = StringAlignment.Center;
            e.Graphics.DrawString("K dispozici nejsou žádné záznamy osob.", e.Appearance.Font, SystemBrushes.ControlDark, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), f);
            f.Dispose();
            e.Handled = true;
        }

        /// <summary>
        /// Same as the persons version, but tested with RowCount of the keys view.
        /// </summary>
        private void gridViewKeys_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            if (gridViewKeys.RowCount > 0) return;
            StringFormat f = new StringFormat();
            f.LineAlignment = f.Alignment = StringAlignment.Center;
            e.Graphics.DrawString("K vybrané osobě nejsou k dispozici žádné záznamy klíčů.", e.Appearance.Font, SystemBrushes.ControlDark, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), f);
            f.Dispose();
            e.Handled = true;
        }

        /// <summary>
        /// Shows the key type's display name from EditorHelper instead of the raw enum value; the
        /// cast expects Value to be a KeyType.
        /// </summary>
        private void gridViewKeys_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Typ klíče na 'Čtení', 'Zápis' atd.
            if (e.Column == colType)
            {
                e.DisplayText = EditorHelper.GetKeyNameByKeyType((KeyType)e.Value);
            }
        }

        // Kliknuti 2x na Klíč, zmena informaci
        private void gridViewKeys_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Left double-click on a key data row opens the key editor.
            if (e.Button == MouseButtons.Left && e.RowHandle >= 0 && e.Clicks == 2) EditKey(CurrentKey);
        }

        // Kliknuti 2x na Osobu, zmena informaci
        private void layoutView_CardClick(object sender, CardClickEventArgs e)
        {
            // The card view's counterpart of the table double-click. After the editor closes,
            // UpdateCurrentRow is called on the card view.
            if (e.Button == MouseButtons.Left && e.RowHandle >= 0 && e.Clicks == 2)
            {
                EditPerson(CurrentPerson);
                layoutView.UpdateCurrentRow();
            }
        }

        /// <summary>
        /// Filter changes in the card view only refresh the info pane; keys are not reloaded here.
        /// </summary>
        private void layoutView_ColumnFilterChanged(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        private void repositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Prefixes the stored e-mail address with mailto: before the link opens; a null value
            // is left as is.
            if (e.EditValue != null) e.EditValue = "mailto:" + e.EditValue.ToString();
        }

        /// <summary>
        /// Debounces index navigation. Each focus change drops the pending timer and starts a new
        /// 200 ms one, so moving quickly through several letters applies only the entry focused
        /// last.
        /// </summary>
        private void indexGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Pro překreslení seznamu osob pomocí alfa klávesnice po zadání alfabetického filtru
            if (null != alphaChange) alphaChange.Dispose();
            alphaChange = new Timer { Interval = 200 };
            alphaChange.Tick += (s, ea) =>
            {
                // The timer stops and disposes itself, and clears the field, so it fires only
                // once.
                alphaChange.Stop();
                alphaChange.Dispose();
                alphaChange = null;
                // The entry is read when the timer fires, not when the event was raised. The
                // persons are then loaded fresh from the current unit of work and filtered by
                // ApplyFilter.
                var alpha = ((GridView)sender).GetFocusedRow() as AlphaIndex;

                // Vyfiltrování záznamu podle vyhledávacího klíče
                personsBinding.DataSource = ApplyFilter(new XPCollection<Data.Person>(unitOfWork, true).ToList(), alpha);

                // Zobrazíme informaci o osobě, zapneme/vypneme tlačítka Opravit/Odstranit osobu
                UpdateInfo();

            };
            // Once started, the timer's Tick handler does the filtering and the info refresh;
            // nothing happens before the interval has passed.
            alphaChange.Start();
        }

        // Zpracovává přijatá data klíče
        protected internal override void ProcessKey(KeyInsertedArgs keyArgs)
        {
            // Zpracování podle typu klíče
            switch (keyArgs.Type)
            {
                // Zpracování standardního typu klíče
                case KeyType.SemiFinished:
                // Semi-finished, normal and master keys share one path: find the key by
                // InternalId, or offer to assign it.
                case KeyType.Normal:
                case KeyType.Master:
                    ProcessNormalKey(keyArgs);
                    break;

                // Zpracování mazacího klíče
                case KeyType.Erasing:
                    // Erasing keys either start erase programming or, when unknown, fall back to
                    // the normal path.
                    ProcessErasingKey(keyArgs);
                    break;

                // Zpracování klíče určeného k odstranění
                case KeyType.KeyToRemove:
                    // Keys marked for removal only produce a status message; nothing is stored.
                    ProcessKeyToRemove(keyArgs.KeyId);
                    break;

                // Any other key type ends with an error dialog and no data change.
                default:
                    Error.Show(OwnerForm, "Detekován nepodporovaný typ klíče.");
                    break;
            }
        }

        // Zpracování klíče normalního, semi-finished a master typu
        private void ProcessNormalKey(KeyInsertedArgs keyArgs)
        {
            // Testování existence klíče v databázi
            var dbKey = unitOfWork.FindObject<Data.Key>(CriteriaOperator.Parse("InternalId=?", keyArgs.KeyId));

            // Klíč nenalezen
            if (dbKey == null)
            {
                // The key is unknown. The reader stays off until both dialogs are closed and is
                // switched back on afterwards, whether or not the key was assigned.
                OwnerForm.EnableKeyReader = false;

                // Automatické přidělení klíče
                var assign = keyAssignmentByDefault;

                // Zobrazení dotazu na přidělení klíče
                if (keyAssignmentQuestion)
                {
                    // The message box offers Yes or No plus a do-not-show-again checkbox.
                    var args = new XtraMessageBoxArgs
                    {
                        Owner = OwnerForm,
                        Text = "Přiložený klíč není přidělený. Přejete si tento klíč přidělit vybrané osobě?",
                        Caption = AssemblyAccessor.AssemblyProduct,
                        Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No },
                        Icon = SystemIcons.Question,
                        DoNotShowAgainCheckBoxVisible = true,
                        DoNotShowAgainCheckBoxText = "Tento dialog již do příštího spuštění aplikace nezobrazovat",
                    };

                    // e.Visible is false when the checkbox was ticked, so the question is not
                    // asked again while this instance lives.
                    args.Closed += ((object sender, XtraMessageBoxClosedArgs e) => { keyAssignmentQuestion = e.Visible; });

                    var result = XtraMessageBox.Show(args);
                    assign = (result == DialogResult.Yes);
                    // When the question has just been switched off, this answer becomes the
                    // default. Example: No with the box ticked means later unknown keys are
                    // silently left unassigned.
                    if (keyAssignmentQuestion == false) keyAssignmentByDefault = assign;
                }

                // The new key is created in the current unit of work with the reader's data and
                // assigned to the focused person; Person is null when no person is focused.
                if (assign)
                {
                    // Vytvoření nového klíče s předdefinovanými údaji
                    dbKey = new Data.Key(unitOfWork)
                    {
                        InternalId = keyArgs.KeyId,
                        PrjNumber = keyArgs.PrjNumber,
                        Type = keyArgs.Type,
                        IsCrypto = keyArgs.IsCrypto,
                        Person = CurrentPerson,
                        AssignedOn = DateTime.Now
                    };

                    // Zobrazení formuláře informací o klíči
                    using (var form = new EditKeyForm(OwnerForm, dbKey))
                    {
                        // Editace klíče
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            // Committing persists the new key. If the form marked the key deleted,
                            // focus returns to the current person; otherwise it goes to the key's
                            // owner. After the reload the new key is focused by its Oid.
                            unitOfWork.CommitChanges();
                            if (dbKey.IsDeleted) Reload(CurrentPerson.Oid);
                            else Reload(dbKey.Person.Oid);

                            // Nastavení správného zobrazení na grid a zobrazení vybraného klíče
                            gridViewKeys.FocusedRowHandle = gridViewKeys.LocateByValue("Oid", dbKey.Oid);
                            gridViewKeys.Focus();
                        }
                        else
                        {
                            // Cancel discards the uncommitted new key with DropChanges and reloads
                            // around the current person.
                            unitOfWork.DropChanges();
                            Reload(CurrentPerson.Oid);
                        }
                    }
                }

                // The reader is re-enabled here for every outcome of the unknown-key branch.
                OwnerForm.EnableKeyReader = true;
            }
            // Klíč v databázi nalezen
            else
            {
                // Nastavení záznamu osoby a klíče
                gridViewPersons.FocusedRowHandle = gridViewPersons.LocateByValue("Oid", dbKey.Person?.Oid);
                // Focusing the owner first fires FocusedRowObjectChanged, which rebinds the keys
                // grid to that person's keys. Only after that can the key be located by its Oid in
                // that grid.
                gridViewKeys.FocusedRowHandle = gridViewKeys.LocateByValue("Oid", dbKey.Oid);
                gridViewKeys.Focus();
                // Only a status message is shown; the database is not changed.
                OwnerForm.ShowStatusMessage("Byl detekován existující klíč '" + dbKey.UserId + "' přidělený vybrané osobě.", StatusImage.Information);
            }
        }

        // Zpracování mazacího klíče
        private void ProcessErasingKey(KeyInsertedArgs keyArgs)
        {
            // Testování existence mazacího klíče v databázi
            erasingKey = unitOfWork.FindObject<Data.Key>(CriteriaOperator.Parse("InternalId=?", keyArgs.KeyId));

            // Mazací klíč nenalezen - detekován nový
            if (erasingKey == null)
            {
                // Zpracování klíče, jako by se jednalo o normální typ, pokud existuje, 
                // tak bez jakékoliv akce, protože se jedná o šifrovaný klíč...
                ProcessNormalKey(keyArgs);
            }
            // Mazací klíč v databázi nalezen - programování mazacího klíče
            else
            {
                // The lookup above already stored the key in erasingKey, and it stays set until
                // success, failure or cancellation. When the key is not in the database,
                // erasingKey stays null and the key goes through ProcessNormalKey instead.
                OwnerForm.EnableKeyEraseButtons(true);

                // Zjištění informace o stavu mazacího klíče
                string text = "Vyberte a potvrďte klíč k programování mazacího klíče";
                // KeyIdToErase 0 means the erasing key holds no key data yet. The status text
                // embeds each key's Oid in <href> tags.
                if (keyArgs.KeyIdToErase == 0) text += $". Mazací klíč <href={erasingKey.Oid}>'{erasingKey.UserId}'</href> není naprogramován pro žádný klíč.";
                else
                {
                    // Testování existence klíče, čestně pokud není nalezen
                    var dbKey = unitOfWork.FindObject<Data.Key>(CriteriaOperator.Parse("InternalId=?", keyArgs.KeyIdToErase));
                    // A nonzero KeyIdToErase is looked up by InternalId, and the message says
                    // whether it matches a known key.
                    if (dbKey == null) text += $". Mazací klíč <href={erasingKey.Oid}>'{erasingKey.UserId}'</href> je naprogramován daty neznámého klíče.";
                    else text += $". Mazací klíč <href={erasingKey.Oid}>'{erasingKey.UserId}'</href> je naprogramován daty klíče <href={dbKey.Oid}>'{dbKey.UserId}'</href>.";
                }

                // The status message shows which key, if any, the erasing key already carries.
                OwnerForm.ShowStatusMessage(text, -1, StatusImage.Information, true);
            }
        }

        // Zpracování klíče k vymazání
        private void ProcessKeyToRemove(int keyId)
        {
            // Informational only; the key id is shown as received from the reader.
            OwnerForm.ShowStatusMessage($"Klíč '{keyId}' je naprogramován k vymazání", StatusImage.Information);
        }

        // Zrušení programování mazací klíče
        protected internal override void ProcessKeyRemoved()
        {
            // With erase programming pending, it is cancelled and reported; otherwise the status
            // just shows the reader as ready.
            if (erasingKey != null)
            {
                OwnerForm.EnableKeyEraseButtons(false);
                erasingKey = null;
                OwnerForm.ShowStatusMessage("Akce programování mazacího klíče byla zrušena", StatusImage.Information);
            }
            else OwnerForm.ShowStatusMessage("Čtečka připravena", -1, StatusImage.None, false);
        }

        // Reakce na úspěšné naprogramování mazací klíče
        protected internal override void ProcessKeyProgrammingSuccess()
        {
            // Expects CurrentKey to still be the key chosen for programming and erasingKey to be
            // set. It logs on the owner, marks the key erased with the current time, commits, then
            // updates the status.
            Cursor.Current = Cursors.WaitCursor;

            // Uchování kopie ID klíče
            var userId = CurrentKey.UserId;

            // Aktualizace informace o tom, že se jedná o klíč k odstranění
            if (CurrentKey.Person != null)
            {
                var log = new Data.Log(unitOfWork)
                {
                    Description = "Klíč '" + userId + "' byl naprogramován k vymazání.",
                    Date = DateTime.Now
                };

                CurrentKey.Person.Logs.Add(log);
            }

            // These two fields are what DeletePerson and DeleteKey later check to decide whether a
            // key was programmed onto an erasing key.
            CurrentKey.IsErased = true;
            CurrentKey.ErasedOn = DateTime.Now;
            unitOfWork.CommitChanges();

            // Akutalizace GUI
            OwnerForm.EnableKeyEraseButtons(false);
            // The text is built before erasingKey is cleared, because it reads erasingKey's Oid
            // and UserId.
            string text = $"Mazací klíč <href={erasingKey.Oid}>'{erasingKey.UserId}'</href> je naprogramován daty klíče <href={CurrentKey.Oid}>'{userId}'</href>.";
            OwnerForm.ShowStatusMessage(text, -1, StatusImage.Information, true);
            erasingKey = null;

            // Informace
            Information.Show(OwnerForm, $"Mazací klíč byl úspěšně naprogramován klíčem {userId}.");
            Cursor.Current = Cursors.Default;
        }

        // Reakce na neúspěšné naprogramování mazací klíče
        protected internal override void ProcessKeyProgrammingFailed()
        {
            // On failure, the key record is left untouched; only the buttons and erasingKey are
            // reset.
            Error.Show(OwnerForm, "Mazací klíč nelze naprogramovat. Zkontrolujte klíč a/nebo čtečku klíčů a požadovanou operaci opakujte.");
            OwnerForm.EnableKeyEraseButtons(false);
            erasingKey = null;
        }

        // Obnova databáze
        protected internal override void Reload(int? personOid, int? keyOid)
        {
            // Replaces the unit of work with a new one. Null arguments default to the currently
            // focused person and key, so a plain reload keeps the selection.
            if (unitOfWork != null) unitOfWork.Dispose();
            if (personOid == null && CurrentPerson != null) personOid = CurrentPerson.Oid;
            if (keyOid == null && CurrentKey != null) keyOid = CurrentKey.Oid;

            // Vytvoření unit of work a provedení načtení položek a jejich zobrazení
            unitOfWork = new UnitOfWork(DevExpress.Xpo.XpoDefault.DataLayer);

            // Vyhledání dat
            var list = new XPCollection<Data.Person>(unitOfWork, true);

            // Nastavení tlačítek pro indexy
            InitializeIndexes(list.ToList());

            // Nastavení seznamu osob
            gridViewPersons.FocusedRowObjectChanged -= gridViewPersons_FocusedRowObjectChanged;
            // The focus handler is detached while the data source is swapped, so rebinding does
            // not trigger per-row key reloads. It is attached again right after.
            personsBinding.DataSource = list;
            gridViewPersons.FocusedRowObjectChanged += gridViewPersons_FocusedRowObjectChanged;
            
                // When the Oid is not found, LocateByValue returns a negative handle and focus is
                // not moved to a real row.
                if (personOid!=null)
                    {
                        // Uchování si aktuální pozice řádku v tabulce osob
                        gridViewPersons.FocusedRowHandle = gridViewPersons.LocateByValue("Oid", personOid, null);
                    }
            
            // Buttons are set explicitly here because the focus handler was detached during the
            // swap.
            OwnerForm.EnablePersonButtons(CurrentPerson != null, (CurrentPerson != null) && CurrentPerson.IsRegistration);

            // Keys are reloaded after the person focus is set, so they belong to the person now
            // focused.
            ReloadKeys(keyOid);
            personInfo.Initialize(CurrentPerson, null);
        }

        /// <summary>
        /// Binds the keys grid to the focused person's Keys collection, or to nothing when no
        /// person is focused.
        /// </summary>
        private void ReloadKeys(int? keyOid)
        {
            // Nasazení vztahu master-detail
            if (CurrentPerson != null)
            {
                keysBinding.DataSource = CurrentPerson.Keys;
            }
            else
            {
                keysBinding.DataSource = null;
                
            }
            // Forcing initialization lets LocateByValue find rows right after the data source
            // changes.
            gridControlKeys.ForceInitialize();

                // A key is focused only when the person has keys and a key Oid was given;
                // otherwise the grid keeps its own default focus.
                if ((CurrentPerson != null) && (CurrentPerson.Keys.Count > 0)) 
                    {
                        if(keyOid.HasValue)
                        {
                            gridViewKeys.FocusedRowHandle = gridViewKeys.LocateByValue("Oid", keyOid, null);
                        }
                        
                    }
            // Key buttons depend on whether a key row ended up focused.
            OwnerForm.EnableKeyButtons(CurrentKey != null);
        }

        // Nalezne klíč identifikovaný v databázi 'oid' na listu a přejde na záznam ke klíči
        protected internal override void NavigateToKey(int oid)
        {
            // Zrušení probíhající akce programování mazacího klíče
            ProcessKeyRemoved();

           // Dohledání klíče v databási pomocí 'oid'
            Data.Key key = unitOfWork.GetObjectByKey<Data.Key>(oid);

            // Dohledání odkazu na owner osoby/registrační osoby
            var row = gridViewPersons.LocateByValue("Oid", key.Person.Oid);
            // A result of -1 means the owner is not visible in the current view, for example when
            // the index filter hides it. The user may reload, which binds the full person list and
            // focuses both rows; declining returns without navigating.
            if (row == -1)
            {
                // Zpráva pro uživatele
                var text = "Aktuální zobrazení/filtr neumožňuje zobrazit záznam požadované osoby/klíče." + Environment.NewLine + Environment.NewLine;
                text += "Přejete si obnovit data zobrazení a následně přejít na záznam požadované osoby/klíče?";
                if (Question.Show(OwnerForm, text) == DialogResult.Yes)
                {
                    // Obnova databáze a přejití
                    Reload(key.Person.Oid, oid);
                }
                else return;
            }

            // The owner is focused first so the keys grid is rebound to its keys before the key is
            // located.
            gridViewPersons.FocusedRowHandle = gridViewPersons.LocateByValue("Oid", key.Person.Oid);

            // Umístění klíče na aktivní záznam
            row = gridViewKeys.LocateByValue("Oid", oid);
            // The key is focused by its Oid in the owner's keys, and the keys grid takes focus.
            gridViewKeys.FocusedRowHandle = row;
            gridViewKeys.Focus();
        }


 #region Méně často editované pro pohodlnější práci

  /// <summary>
  /// Holds the components created with it, such as the two binding sources, so Dispose can release
  /// them.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  /// <summary>
  /// Disposes the designer components, then lets the base class finish.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Component Designer generated code

  /// <summary>
  /// Designer-built layout. It defines the two persons views, the keys and index grids, the column
  /// field names used by LocateByValue("Oid"), and the event wiring for the handlers above.
  /// </summary>
  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KeyManager.Persons)); 

   this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
   this.gridControlKeys = new DevExpress.XtraGrid.GridControl();
   this.keysBinding = new DevExpress.Xpo.XPBindingSource(this.components);
   this.gridViewKeys = new DevExpress.XtraGrid.Views.Grid.GridView();
   this.colKeyOid = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colSystemId = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colPrjNumber = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colUserId = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colIsCrypto = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colIsErased = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colRegisteredOnKey = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colAssignedOn = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colErasedOn = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colUpdatedOnKey = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colKeyNotes = new DevExpress.XtraGrid.Columns.GridColumn();
   this.gridControlPersons = new DevExpress.XtraGrid.GridControl();
   this.personsBinding = new DevExpress.Xpo.XPBindingSource(this.components);
   this.gridViewPersons = new DevExpress.XtraGrid.Views.Grid.GridView();
   this.colPersonOid = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colPersonNotes = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colStreet = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colStreetNumber = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colPrefix = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colMiddleName = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colSuffix = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colZip = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colCity = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colApartment = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colMobile = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colRegisterOnPerson = new DevExpress.XtraGrid.Columns.GridColumn();
   this.colChangedOnPerson = new DevExpress.XtraGrid.Columns.GridColumn();
   this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
   this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
   this.layoutView = new DevExpress.XtraGrid.Views.Layout.LayoutView();
   this.layoutColumnPhoto = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
   this.layoutFieldPhoto = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
   this.layoutColumnEmail = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
   this.layoutFieldlEmail = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
   this.layoutColumnPhone = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
   this.layoutFieldPhone = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
   this.layoutColumnFirstName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
   this.layoutFieldFirstName = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
   this.layoutColumnLastName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
   this.layoutFieldLastName = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
   this.layoutColumnAddress = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
   this.layoutFieldAddress = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
   this.layoutColumnMobile = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
   this.layoutFieldMobile = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
   this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
   this.Item1 = new DevExpress.XtraLayout.EmptySpaceItem();
   this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
   this.Group1 = new DevExpress.XtraLayout.LayoutControlGroup();
   this.indexGridControl = new DevExpress.XtraGrid.GridControl();
   this.indexGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
   this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
   this.personInfo = new KeyManager.Controls.PersonInfo();
   this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
   this.lciInfo = new DevExpress.XtraLayout.LayoutControlItem();
   this.lciIndex = new DevExpress.XtraLayout.LayoutControlItem();
   this.lciGridPersons = new DevExpress.XtraLayout.LayoutControlItem();
   this.splitterMasterDetail = new DevExpress.XtraLayout.SplitterItem();
   this.splitterInfo = new DevExpress.XtraLayout.SplitterItem();
   this.lciGridKeys = new DevExpress.XtraLayout.LayoutControlItem();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
   this.layoutControl.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.gridControlKeys)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.keysBinding)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.gridViewKeys)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.gridControlPersons)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.personsBinding)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.gridViewPersons)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutView)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldPhoto)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldlEmail)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldPhone)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldFirstName)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldLastName)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldAddress)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldMobile)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.Item1)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.Group1)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.indexGridControl)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.indexGridView)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.lciInfo)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.lciIndex)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.lciGridPersons)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.splitterMasterDetail)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.splitterInfo)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.lciGridKeys)).BeginInit();
   this.SuspendLayout();
   // 
   // layoutControl
   // 
   resources.ApplyResources(this.layoutControl, "layoutControl");
   this.layoutControl.AllowCustomization = false;
   this.layoutControl.Controls.Add(this.gridControlKeys);
   this.layoutControl.Controls.Add(this.gridControlPersons);
   this.layoutControl.Controls.Add(this.indexGridControl);
   this.layoutControl.Controls.Add(this.personInfo);
   this.layoutControl.Name = "layoutControl";
   this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(929, 377, 1005, 763);
   this.layoutControl.Root = this.layoutControlGroup1;
   // 
   // gridControlKeys
   // 
   resources.ApplyResources(this.gridControlKeys, "gridControlKeys");
   this.gridControlKeys.DataSource = this.keysBinding;
   this.gridControlKeys.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("gridControlKeys.EmbeddedNavigator.Margin")));
   this.gridControlKeys.MainView = this.gridViewKeys;
   this.gridControlKeys.Name = "gridControlKeys";
   this.gridControlKeys.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                  this.gridViewKeys});
   // 
   // keysBinding
   // 
   this.keysBinding.ObjectType = typeof(KeyManager.Data.Key);
   // 
   // gridViewKeys
   // 
   this.gridViewKeys.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                               this.colKeyOid,
                               this.colSystemId,
                               this.colPrjNumber,
                               this.colUserId,
                               this.colType,
                               this.colIsCrypto,
                               this.colIsErased,
                               this.colRegisteredOnKey,
                               this.colAssignedOn,
                               this.colErasedOn,
                               this.colUpdatedOnKey,
                               this.colKeyNotes});
   this.gridViewKeys.DetailHeight = 284;
   this.gridViewKeys.GridControl = this.gridControlKeys;
   this.gridViewKeys.Name = "gridViewKeys";
   this.gridViewKeys.OptionsBehavior.AllowFixedGroups = DefaultBoolean.True;
   this.gridViewKeys.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
   this.gridViewKeys.OptionsBehavior.AutoExpandAllGroups = true;
   this.gridViewKeys.OptionsBehavior.Editable = false;
   this.gridViewKeys.OptionsBehavior.ReadOnly = true;
   this.gridViewKeys.OptionsDetail.EnableMasterViewMode = false;
   this.gridViewKeys.OptionsFind.AlwaysVisible = true;
   this.gridViewKeys.OptionsView.ShowGroupPanel = false;
   this.gridViewKeys.OptionsView.ShowIndicator = false;
   this.gridViewKeys.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                               new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAssignedOn, DevExpress.Data.ColumnSortOrder.Descending)});
   this.gridViewKeys.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridViewKeys_RowCellClick);
   this.gridViewKeys.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.gridViewKeys_CustomDrawEmptyForeground);
   this.gridViewKeys.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewKeys_CustomColumnDisplayText);
   // 
   // colKeyOid
   // 
   resources.ApplyResources(this.colKeyOid, "colKeyOid");
   this.colKeyOid.FieldName = "Oid";
   this.colKeyOid.MinWidth = 21;
   this.colKeyOid.Name = "colKeyOid";
   this.colKeyOid.OptionsColumn.ShowInCustomizationForm = false;
   // 
   // colSystemId
   // 
   resources.ApplyResources(this.colSystemId, "colSystemId");
   this.colSystemId.AppearanceCell.Options.UseTextOptions = true;
   this.colSystemId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
   this.colSystemId.FieldName = "SystemId";
   this.colSystemId.MinWidth = 21;
   this.colSystemId.Name = "colSystemId";
   this.colSystemId.OptionsColumn.ShowInCustomizationForm = false;
   // 
   // colPrjNumber
   // 
   resources.ApplyResources(this.colPrjNumber, "colPrjNumber");
   this.colPrjNumber.FieldName = "PrjNumber";
   this.colPrjNumber.Name = "colPrjNumber";
   this.colPrjNumber.OptionsColumn.AllowFocus = false;
   this.colPrjNumber.OptionsColumn.ReadOnly = true;
   // 
   // colUserId
   // 
   resources.ApplyResources(this.colUserId, "colUserId");
   this.colUserId.FieldName = "UserId";
   this.colUserId.MinWidth = 21;
   this.colUserId.Name = "colUserId";
   this.colUserId.OptionsColumn.AllowFocus = false;
   this.colUserId.OptionsColumn.ReadOnly = true;
   // 
   // colType
   // 
   resources.ApplyResources(this.colType, "colType");
   this.colType.AppearanceCell.Options.UseTextOptions = true;
   this.colType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
   this.colType.AppearanceHeader.Options.UseTextOptions = true;
   this.colType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
   this.colType.FieldName = "Type";
   this.colType.Name = "colType";
   this.colType.OptionsColumn.AllowFocus = false;
   this.colType.OptionsColumn.ReadOnly = true;
   // 
   // colIsCrypto
   // 
   resources.ApplyResources(this.colIsCrypto, "colIsCrypto");
   this.colIsCrypto.AppearanceCell.Options.UseTextOptions = true;
   this.colIsCrypto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
   this.colIsCrypto.AppearanceHeader.Options.UseTextOptions = true;
   this.colIsCrypto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
   this.colIsCrypto.FieldName = "IsCrypto";
   this.colIsCrypto.Name = "colIsCrypto";
   this.colIsCrypto.OptionsColumn.AllowFocus = false;
   this.colIsCrypto.OptionsColumn.ReadOnly = true;
   // 
   // colIsErased
   // 
   resources.ApplyResources(this.colIsErased, "colIsErased");
   this.colIsErased.AppearanceCell.Options.UseTextOptions = true;
   this.colIsErased.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
   this.colIsErased.AppearanceHeader.Options.UseTextOptions = true;
   this.colIsErased.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
   this.colIsErased.FieldName = "IsErased";
   this.colIsErased.MinWidth = 22;
   this.colIsErased.Name = "colIsErased";
   this.colIsErased.OptionsColumn.AllowFocus = false;
   this.colIsErased.OptionsColumn.ReadOnly = true;
   // 
   // colRegisteredOnKey
   // 
   resources.ApplyResources(this.colRegisteredOnKey, "colRegisteredOnKey");
   this.colRegisteredOnKey.DisplayFormat.FormatString = "dd/MM/yyyy";
   this.colRegisteredOnKey.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
   this.colRegisteredOnKey.FieldName = "RegisteredOn";
   this.colRegisteredOnKey.Name = "colRegisteredOnKey";
   this.colRegisteredOnKey.OptionsColumn.AllowFocus = false;
   this.colRegisteredOnKey.OptionsColumn.ReadOnly = true;
   // 
   // colAssignedOn
   // 
   resources.ApplyResources(this.colAssignedOn, "colAssignedOn");
   this.colAssignedOn.DisplayFormat.FormatString = "dd/MM/yyyy";
   this.colAssignedOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
   this.colAssignedOn.FieldName = "AssignedOn";
   this.colAssignedOn.Name = "colAssignedOn";
   this.colAssignedOn.OptionsColumn.AllowFocus = false;
   this.colAssignedOn.OptionsColumn.ReadOnly = true;
   this.colAssignedOn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
   // 
   // colErasedOn
   // 
   resources.ApplyResources(this.colErasedOn, "colErasedOn");
   this.colErasedOn.DisplayFormat.FormatString = "dd/MM/yyyy";
   this.colErasedOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
   this.colErasedOn.FieldName = "ErasedOn";
   this.colErasedOn.MinWidth = 22;
   this.colErasedOn.Name = "colErasedOn";
   this.colErasedOn.OptionsColumn.AllowFocus = false;
   this.colErasedOn.OptionsColumn.ReadOnly = true;
   // 
   // colUpdatedOnKey
   // 
   resources.ApplyResources(this.colUpdatedOnKey, "colUpdatedOnKey");
   this.colUpdatedOnKey.DisplayFormat.FormatString = "dd/MM/yyyy";
   this.colUpdatedOnKey.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
   this.colUpdatedOnKey.FieldName = "UpdatedOn";
   this.colUpdatedOnKey.MinWidth = 21;
   this.colUpdatedOnKey.Name = "colUpdatedOnKey";
   this.colUpdatedOnKey.OptionsColumn.AllowFocus = false;
   this.colUpdatedOnKey.OptionsColumn.ReadOnly = true;
   // 
   // colKeyNotes
   // 
   resources.ApplyResources(this.colKeyNotes, "colKeyNotes");
   this.colKeyNotes.FieldName = "Notes";
   this.colKeyNotes.MinWidth = 21;
   this.colKeyNotes.Name = "colKeyNotes";
   this.colKeyNotes.OptionsColumn.AllowFocus = false;
   this.colKeyNotes.OptionsColumn.ReadOnly = true;
   // 
   // gridControlPersons
   // 
   resources.ApplyResources(this.gridControlPersons, "gridControlPersons");
   this.gridControlPersons.DataSource = this.personsBinding;
   this.gridControlPersons.MainView = this.gridViewPersons;
   this.gridControlPersons.Name = "gridControlPersons";
   this.gridControlPersons.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                     this.repositoryItemPictureEdit1,
                                     this.repositoryItemHyperLinkEdit1});
   this.gridControlPersons.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                    this.gridViewPersons,
                                    this.layoutView});
   // 
   // personsBinding
   // 
   this.personsBinding.ObjectType = typeof(KeyManager.Data.Person);
   // 
   // gridViewPersons
   // 
   this.gridViewPersons.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                 this.colPersonOid,
                                 this.colFirstName,
                                 this.colLastName,
                                 this.colAddress,
                                 this.colPersonNotes,
                                 this.colStreet,
                                 this.colStreetNumber,
                                 this.colTitle,
                                 this.colPrefix,
                                 this.colMiddleName,
                                 this.colSuffix,
                                 this.colZip,
                                 this.colCity,
                                 this.colState,
                                 this.colApartment,
                                 this.colEmail,
                                 this.colPhone,
                                 this.colMobile,
                                 this.colRegisterOnPerson,
                                 this.colChangedOnPerson});
   this.gridViewPersons.GridControl = this.gridControlPersons;
   this.gridViewPersons.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                                  new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridViewPersons.GroupSummary"))), resources.GetString("gridViewPersons.GroupSummary1"), ((DevExpress.XtraGrid.Columns.GridColumn)(resources.GetObject("gridViewPersons.GroupSummary2"))), resources.GetString("gridViewPersons.GroupSummary3"))});
   this.gridViewPersons.Name = "gridViewPersons";
   this.gridViewPersons.OptionsBehavior.AllowFixedGroups = DefaultBoolean.True;
   this.gridViewPersons.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
   this.gridViewPersons.OptionsBehavior.AutoExpandAllGroups = true;
   this.gridViewPersons.OptionsBehavior.Editable = false;
   this.gridViewPersons.OptionsDetail.AllowExpandEmptyDetails = true;
   this.gridViewPersons.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
   this.gridViewPersons.OptionsDetail.EnableMasterViewMode = false;
   this.gridViewPersons.OptionsDetail.ShowDetailTabs = false;
   this.gridViewPersons.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.False;
   this.gridViewPersons.OptionsFind.AlwaysVisible = true;
   this.gridViewPersons.OptionsPrint.PrintHorzLines = false;
   this.gridViewPersons.OptionsPrint.PrintVertLines = false;
   this.gridViewPersons.OptionsView.ShowGroupedColumns = true;
   this.gridViewPersons.OptionsView.ShowGroupPanel = false;
   this.gridViewPersons.OptionsView.ShowIndicator = false;
   this.gridViewPersons.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                                 new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLastName, DevExpress.Data.ColumnSortOrder.Ascending)});
   this.gridViewPersons.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView_RowCellClick);
   this.gridViewPersons.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.gridViewPersons_CustomDrawEmptyForeground);
   this.gridViewPersons.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyDown);
   this.gridViewPersons.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.gridViewPersons_FocusedRowObjectChanged);
   this.gridViewPersons.ColumnFilterChanged += new System.EventHandler(this.gridViewPersons_ColumnFilterChanged);
   // 
   // colPersonOid
   // 
   resources.ApplyResources(this.colPersonOid, "colPersonOid");
   this.colPersonOid.FieldName = "Oid";
   this.colPersonOid.MinWidth = 21;
   this.colPersonOid.Name = "colPersonOid";
   this.colPersonOid.OptionsColumn.ShowInCustomizationForm = false;
   // 
   // colFirstName
   // 
   resources.ApplyResources(this.colFirstName, "colFirstName");
   this.colFirstName.FieldName = "FirstName";
   this.colFirstName.MinWidth = 21;
   this.colFirstName.Name = "colFirstName";
   this.colFirstName.OptionsColumn.AllowFocus = false;
   this.colFirstName.OptionsColumn.ReadOnly = true;
   this.colFirstName.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
   // 
   // colLastName
   // 
   resources.ApplyResources(this.colLastName, "colLastName");
   this.colLastName.FieldName = "LastName";
   this.colLastName.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Alphabetical;
   this.colLastName.Name = "colLastName";
   this.colLastName.OptionsColumn.AllowFocus = false;
   this.colLastName.OptionsColumn.ReadOnly = true;
   this.colLastName.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
   this.colLastName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
   // 
   // colAddress
   // 
   resources.ApplyResources(this.colAddress, "colAddress");
   this.colAddress.FieldName = "Address";
   this.colAddress.MinWidth = 21;
   this.colAddress.Name = "colAddress";
   this.colAddress.OptionsColumn.AllowFocus = false;
   this.colAddress.OptionsColumn.ReadOnly = true;
   // 
   // colPersonNotes
   // 
   resources.ApplyResources(this.colPersonNotes, "colPersonNotes");
   this.colPersonNotes.FieldName = "Notes";
   this.colPersonNotes.Name = "colPersonNotes";
   this.colPersonNotes.OptionsColumn.AllowFocus = false;
   this.colPersonNotes.OptionsColumn.ReadOnly = true;
   this.colPersonNotes.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
   // 
   // colStreet
   // 
   resources.ApplyResources(this.colStreet, "colStreet");
   this.colStreet.FieldName = "Street";
   this.colStreet.Name = "colStreet";
   this.colStreet.OptionsColumn.AllowFocus = false;
   this.colStreet.OptionsColumn.ReadOnly = true;
   this.colStreet.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
   // 
   // colStreetNumber
   // 
   resources.ApplyResources(this.colStreetNumber, "colStreetNumber");
   this.colStreetNumber.FieldName = "StreetNumber";
   this.colStreetNumber.MinWidth = 21;
   this.colStreetNumber.Name = "colStreetNumber";
   this.colStreetNumber.OptionsColumn.AllowFocus = false;
   this.colStreetNumber.OptionsColumn.ReadOnly = true;
   // 
   // colTitle
   // 
   resources.ApplyResources(this.colTitle, "colTitle");
   this.colTitle.FieldName = "Title";
   this.colTitle.MinWidth = 22;
   this.colTitle.Name = "colTitle";
   this.colTitle.OptionsColumn.AllowFocus = false;
   this.colTitle.OptionsColumn.ReadOnly = true;
   // 
   // colPrefix
   // 
   resources.ApplyResources(this.colPrefix, "colPrefix");
   this.colPrefix.FieldName = "Prefix";
   this.colPrefix.MinWidth = 22;
   this.colPrefix.Name = "colPrefix";
   this.colPrefix.OptionsColumn.AllowFocus = false;
   this.colPrefix.OptionsColumn.ReadOnly = true;
   // 
   // colMiddleName
   // 
   resources.ApplyResources(this.colMiddleName, "colMiddleName");
   this.colMiddleName.FieldName = "MiddleName";
   this.colMiddleName.MinWidth = 22;
   this.colMiddleName.Name = "colMiddleName";
   this.colMiddleName.OptionsColumn.AllowFocus = false;
   this.colMiddleName.OptionsColumn.ReadOnly = true;
   // 
   // colSuffix
   // 
   resources.ApplyResources(this.colSuffix, "colSuffix");
   this.colSuffix.FieldName = "Suffix";
   this.colSuffix.MinWidth = 22;
   this.colSuffix.Name = "colSuffix";
   this.colSuffix.OptionsColumn.AllowFocus = false;
   this.colSuffix.OptionsColumn.ReadOnly = true;
   // 
   // colZip
   // 
   resources.ApplyResources(this.colZip, "colZip");
   this.colZip.FieldName = "Zip";
   this.colZip.MinWidth = 22;
   this.colZip.Name = "colZip";
   this.colZip.OptionsColumn.AllowFocus = false;
   this.colZip.OptionsColumn.ReadOnly = true;
   // 
   // colCity
   // 
   resources.ApplyResources(this.colCity, "colCity");
   this.colCity.FieldName = "City";
   this.colCity.MinWidth = 22;
   this.colCity.Name = "colCity";
   this.colCity.OptionsColumn.AllowFocus = false;
   this.colCity.OptionsColumn.ReadOnly = true;
   // 
   // colState
   // 
   resources.ApplyResources(this.colState, "colState");
   this.colState.FieldName = "State";
   this.colState.Name = "colState";
   this.colState.OptionsColumn.AllowFocus = false;
   this.colState.OptionsColumn.ReadOnly = true;
   // 
   // colApartment
   // 
   resources.ApplyResources(this.colApartment, "colApartment");
   this.colApartment.FieldName = "Apartment";
   this.colApartment.MinWidth = 22;
   this.colApartment.Name = "colApartment";
   this.colApartment.OptionsColumn.AllowFocus = false;
   this.colApartment.OptionsColumn.ReadOnly = true;
   // 
   // colEmail
   // 
   resources.ApplyResources(this.colEmail, "colEmail");
   this.colEmail.FieldName = "Email";
   this.colEmail.Name = "colEmail";
   this.colEmail.OptionsColumn.AllowFocus = false;
   this.colEmail.OptionsColumn.ReadOnly = true;
   // 
   // colPhone
   // 
   resources.ApplyResources(this.colPhone, "colPhone");
   this.colPhone.FieldName = "Phone";
   this.colPhone.MinWidth = 22;
   this.colPhone.Name = "colPhone";
   this.colPhone.OptionsColumn.AllowFocus = false;
   this.colPhone.OptionsColumn.ReadOnly = true;
   // 
   // colMobile
   // 
   resources.ApplyResources(this.colMobile, "colMobile");
   this.colMobile.FieldName = "Mobile";
   this.colMobile.Name = "colMobile";
   this.colMobile.OptionsColumn.AllowFocus = false;
   this.colMobile.OptionsColumn.ReadOnly = true;
   // 
   // colRegisterOnPerson
   // 
   resources.ApplyResources(this.colRegisterOnPerson, "colRegisterOnPerson");
   this.colRegisterOnPerson.DisplayFormat.FormatString = "dd/MM/yyyy";
   this.colRegisterOnPerson.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
   this.colRegisterOnPerson.FieldName = "RegisteredOn";
   this.colRegisterOnPerson.MinWidth = 22;
   this.colRegisterOnPerson.Name = "colRegisterOnPerson";
   this.colRegisterOnPerson.OptionsColumn.AllowFocus = false;
   this.colRegisterOnPerson.OptionsColumn.ReadOnly = true;
   // 
   // colChangedOnPerson
   // 
   resources.ApplyResources(this.colChangedOnPerson, "colChangedOnPerson");
   this.colChangedOnPerson.DisplayFormat.FormatString = "dd/MM/yyyy";
   this.colChangedOnPerson.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
   this.colChangedOnPerson.FieldName = "UpdatedOn";
   this.colChangedOnPerson.MinWidth = 22;
   this.colChangedOnPerson.Name = "colChangedOnPerson";
   this.colChangedOnPerson.OptionsColumn.AllowFocus = false;
   this.colChangedOnPerson.OptionsColumn.ReadOnly = true;
   // 
   // repositoryItemPictureEdit1
   // 
   this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
   this.repositoryItemPictureEdit1.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
   this.repositoryItemPictureEdit1.PictureInterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
   this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
   // 
   // repositoryItemHyperLinkEdit1
   // 
   resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
   this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
   this.repositoryItemHyperLinkEdit1.SingleClick = true;
   this.repositoryItemHyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.repositoryItemHyperLinkEdit_OpenLink);
   // 
   // layoutView
   // 
   this.layoutView.AppearancePrint.FieldCaption.BackColor = System.Drawing.Color.White;
   this.layoutView.AppearancePrint.FieldCaption.ForeColor = System.Drawing.Color.Black;
   this.layoutView.AppearancePrint.FieldCaption.Options.UseBackColor = true;
   this.layoutView.AppearancePrint.FieldCaption.Options.UseForeColor = true;
   this.layoutView.CardHorzInterval = 15;
   this.layoutView.CardMinSize = new System.Drawing.Size(290, 233);
   this.layoutView.CardVertInterval = 20;
   this.layoutView.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
                             this.layoutColumnPhoto,
                             this.layoutColumnEmail,
                             this.layoutColumnPhone,
                             this.layoutColumnFirstName,
                             this.layoutColumnLastName,
                             this.layoutColumnAddress,
                             this.layoutColumnMobile});
   this.layoutView.GridControl = this.gridControlPersons;
   this.layoutView.Name = "layoutView";
   this.layoutView.OptionsFind.AlwaysVisible = true;
   this.layoutView.OptionsFind.FindFilterColumns = "FirstName;LastName;Email;Address;Phone";
   this.layoutView.OptionsMultiRecordMode.MultiColumnScrollBarOrientation = DevExpress.XtraGrid.Views.Layout.ScrollBarOrientation.Horizontal;
   this.layoutView.OptionsView.ContentAlignment = System.Drawing.ContentAlignment.TopLeft;
   this.layoutView.OptionsView.ShowCardCaption = false;
   this.layoutView.OptionsView.ShowHeaderPanel = false;
   this.layoutView.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.MultiColumn;
   this.layoutView.TemplateCard = this.layoutViewCard1;
   this.layoutView.CardClick += new DevExpress.XtraGrid.Views.Layout.Events.CardClickEventHandler(this.layoutView_CardClick);
   this.layoutView.ColumnFilterChanged += new System.EventHandler(this.layoutView_ColumnFilterChanged);
   // 
   // layoutColumnPhoto
   // 
   resources.ApplyResources(this.layoutColumnPhoto, "layoutColumnPhoto");
   this.layoutColumnPhoto.ColumnEdit = this.repositoryItemPictureEdit1;
   this.layoutColumnPhoto.FieldName = "Photo";
   this.layoutColumnPhoto.LayoutViewField = this.layoutFieldPhoto;
   this.layoutColumnPhoto.Name = "layoutColumnPhoto";
   this.layoutColumnPhoto.OptionsColumn.AllowEdit = false;
   this.layoutColumnPhoto.OptionsColumn.AllowFocus = false;
   this.layoutColumnPhoto.OptionsColumn.AllowMove = false;
   this.layoutColumnPhoto.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
   this.layoutColumnPhoto.OptionsColumn.FixedWidth = true;
   this.layoutColumnPhoto.OptionsColumn.ReadOnly = true;
   this.layoutColumnPhoto.OptionsColumn.ShowCaption = false;
   this.layoutColumnPhoto.OptionsFilter.AllowAutoFilter = false;
   this.layoutColumnPhoto.OptionsFilter.AllowFilter = false;
   // 
   // layoutFieldPhoto
   // 
   resources.ApplyResources(this.layoutFieldPhoto, "layoutFieldPhoto");
   this.layoutFieldPhoto.EditorPreferredWidth = 103;
   this.layoutFieldPhoto.Location = new System.Drawing.Point(0, 0);
   this.layoutFieldPhoto.MaxSize = new System.Drawing.Size(109, 143);
   this.layoutFieldPhoto.MinSize = new System.Drawing.Size(100, 110);
   this.layoutFieldPhoto.Name = "layoutFieldPhoto";
   this.layoutFieldPhoto.Size = new System.Drawing.Size(107, 110);
   this.layoutFieldPhoto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
   this.layoutFieldPhoto.TextSize = new System.Drawing.Size(0, 0);
   this.layoutFieldPhoto.TextVisible = false;
   // 
   // layoutColumnEmail
   // 
   resources.ApplyResources(this.layoutColumnEmail, "layoutColumnEmail");
   this.layoutColumnEmail.ColumnEdit = this.repositoryItemHyperLinkEdit1;
   this.layoutColumnEmail.FieldName = "Email";
   this.layoutColumnEmail.LayoutViewField = this.layoutFieldlEmail;
   this.layoutColumnEmail.Name = "layoutColumnEmail";
   this.layoutColumnEmail.OptionsColumn.AllowEdit = false;
   this.layoutColumnEmail.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
   this.layoutColumnEmail.OptionsColumn.ReadOnly = true;
   this.layoutColumnEmail.OptionsFilter.AllowFilter = false;
   // 
   // layoutFieldlEmail
   // 
   resources.ApplyResources(this.layoutFieldlEmail, "layoutFieldlEmail");
   this.layoutFieldlEmail.EditorPreferredWidth = 129;
   this.layoutFieldlEmail.Location = new System.Drawing.Point(107, 58);
   this.layoutFieldlEmail.Name = "layoutFieldlEmail";
   this.layoutFieldlEmail.Size = new System.Drawing.Size(179, 24);
   this.layoutFieldlEmail.TextSize = new System.Drawing.Size(41, 13);
   // 
   // layoutColumnPhone
   // 
   resources.ApplyResources(this.layoutColumnPhone, "layoutColumnPhone");
   this.layoutColumnPhone.FieldName = "Phone";
   this.layoutColumnPhone.LayoutViewField = this.layoutFieldPhone;
   this.layoutColumnPhone.Name = "layoutColumnPhone";
   this.layoutColumnPhone.OptionsColumn.AllowEdit = false;
   this.layoutColumnPhone.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
   this.layoutColumnPhone.OptionsColumn.ReadOnly = true;
   this.layoutColumnPhone.OptionsFilter.AllowFilter = false;
   // 
   // layoutFieldPhone
   // 
   resources.ApplyResources(this.layoutFieldPhone, "layoutFieldPhone");
   this.layoutFieldPhone.EditorPreferredWidth = 213;
   this.layoutFieldPhone.Location = new System.Drawing.Point(0, 24);
   this.layoutFieldPhone.Name = "layoutFieldPhone";
   this.layoutFieldPhone.Size = new System.Drawing.Size(262, 24);
   this.layoutFieldPhone.TextSize = new System.Drawing.Size(40, 13);
   // 
   // layoutColumnFirstName
   // 
   resources.ApplyResources(this.layoutColumnFirstName, "layoutColumnFirstName");
   this.layoutColumnFirstName.FieldName = "FirstName";
   this.layoutColumnFirstName.LayoutViewField = this.layoutFieldFirstName;
   this.layoutColumnFirstName.Name = "layoutColumnFirstName";
   this.layoutColumnFirstName.OptionsColumn.AllowEdit = false;
   this.layoutColumnFirstName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
   this.layoutColumnFirstName.OptionsColumn.ReadOnly = true;
   // 
   // layoutFieldFirstName
   // 
   resources.ApplyResources(this.layoutFieldFirstName, "layoutFieldFirstName");
   this.layoutFieldFirstName.EditorPreferredWidth = 129;
   this.layoutFieldFirstName.Location = new System.Drawing.Point(107, 0);
   this.layoutFieldFirstName.Name = "layoutFieldFirstName";
   this.layoutFieldFirstName.Size = new System.Drawing.Size(179, 24);
   this.layoutFieldFirstName.TextSize = new System.Drawing.Size(41, 13);
   // 
   // layoutColumnLastName
   // 
   resources.ApplyResources(this.layoutColumnLastName, "layoutColumnLastName");
   this.layoutColumnLastName.FieldName = "LastName";
   this.layoutColumnLastName.LayoutViewField = this.layoutFieldLastName;
   this.layoutColumnLastName.Name = "layoutColumnLastName";
   this.layoutColumnLastName.OptionsColumn.AllowEdit = false;
   this.layoutColumnLastName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
   this.layoutColumnLastName.OptionsColumn.ReadOnly = true;
   // 
   // layoutFieldLastName
   // 
   resources.ApplyResources(this.layoutFieldLastName, "layoutFieldLastName");
   this.layoutFieldLastName.EditorPreferredWidth = 129;
   this.layoutFieldLastName.Location = new System.Drawing.Point(107, 24);
   this.layoutFieldLastName.Name = "layoutFieldLastName";
   this.layoutFieldLastName.Size = new System.Drawing.Size(179, 24);
   this.layoutFieldLastName.TextSize = new System.Drawing.Size(41, 13);
   // 
   // layoutColumnAddress
   // 
   resources.ApplyResources(this.layoutColumnAddress, "layoutColumnAddress");
   this.layoutColumnAddress.FieldName = "Address";
   this.layoutColumnAddress.LayoutViewField = this.layoutFieldAddress;
   this.layoutColumnAddress.Name = "layoutColumnAddress";
   this.layoutColumnAddress.OptionsColumn.AllowEdit = false;
   this.layoutColumnAddress.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
   this.layoutColumnAddress.OptionsColumn.ReadOnly = true;
   // 
   // layoutFieldAddress
   // 
   resources.ApplyResources(this.layoutFieldAddress, "layoutFieldAddress");
   this.layoutFieldAddress.EditorPreferredWidth = 213;
   this.layoutFieldAddress.Location = new System.Drawing.Point(0, 0);
   this.layoutFieldAddress.Name = "layoutFieldAddress";
   this.layoutFieldAddress.Size = new System.Drawing.Size(262, 24);
   this.layoutFieldAddress.TextSize = new System.Drawing.Size(40, 13);
   // 
   // layoutColumnMobile
   // 
   resources.ApplyResources(this.layoutColumnMobile, "layoutColumnMobile");
   this.layoutColumnMobile.FieldName = "Mobile";
   this.layoutColumnMobile.LayoutViewField = this.layoutFieldMobile;
   this.layoutColumnMobile.MinWidth = 21;
   this.layoutColumnMobile.Name = "layoutColumnMobile";
   this.layoutColumnMobile.OptionsColumn.AllowEdit = false;
   this.layoutColumnMobile.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
   this.layoutColumnMobile.OptionsColumn.ReadOnly = true;
   // 
   // layoutFieldMobile
   // 
   resources.ApplyResources(this.layoutFieldMobile, "layoutFieldMobile");
   this.layoutFieldMobile.EditorPreferredWidth = 213;
   this.layoutFieldMobile.Location = new System.Drawing.Point(0, 48);
   this.layoutFieldMobile.Name = "layoutFieldMobile";
   this.layoutFieldMobile.Size = new System.Drawing.Size(262, 24);
   this.layoutFieldMobile.TextSize = new System.Drawing.Size(40, 13);
   // 
   // layoutViewCard1
   // 
   resources.ApplyResources(this.layoutViewCard1, "layoutViewCard1");
   this.layoutViewCard1.GroupBordersVisible = false;
   this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
   this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                                this.layoutFieldPhoto,
                                this.layoutFieldlEmail,
                                this.Item1,
                                this.emptySpaceItem1,
                                this.layoutFieldFirstName,
                                this.layoutFieldLastName,
                                this.Group1});
   this.layoutViewCard1.Name = "layoutViewCard1";
   this.layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
   this.layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
   // 
   // Item1
   // 
   resources.ApplyResources(this.Item1, "Item1");
   this.Item1.AllowHotTrack = false;
   this.Item1.Location = new System.Drawing.Point(107, 48);
   this.Item1.MaxSize = new System.Drawing.Size(0, 10);
   this.Item1.MinSize = new System.Drawing.Size(10, 10);
   this.Item1.Name = "Item1";
   this.Item1.Size = new System.Drawing.Size(179, 10);
   this.Item1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
   this.Item1.TextSize = new System.Drawing.Size(0, 0);
   // 
   // emptySpaceItem1
   // 
   resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
   this.emptySpaceItem1.AllowHotTrack = false;
   this.emptySpaceItem1.Location = new System.Drawing.Point(107, 82);
   this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
   this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
   this.emptySpaceItem1.Name = "emptySpaceItem1";
   this.emptySpaceItem1.Size = new System.Drawing.Size(179, 28);
   this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
   this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
   // 
   // Group1
   // 
   resources.ApplyResources(this.Group1, "Group1");
   this.Group1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                       this.layoutFieldPhone,
                       this.layoutFieldAddress,
                       this.layoutFieldMobile});
   this.Group1.Location = new System.Drawing.Point(0, 110);
   this.Group1.Name = "Group1";
   this.Group1.OptionsItemText.TextToControlDistance = 3;
   this.Group1.Size = new System.Drawing.Size(286, 119);
   // 
   // indexGridControl
   // 
   resources.ApplyResources(this.indexGridControl, "indexGridControl");
   this.indexGridControl.MainView = this.indexGridView;
   this.indexGridControl.Name = "indexGridControl";
   this.indexGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                   this.repositoryItemButtonEdit1});
   this.indexGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                  this.indexGridView});
   // 
   // indexGridView
   // 
   this.indexGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("indexGridView.Appearance.Row.Font")));
   this.indexGridView.Appearance.Row.Options.UseFont = true;
   this.indexGridView.Appearance.Row.Options.UseTextOptions = true;
   this.indexGridView.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
   this.indexGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
   this.indexGridView.GridControl = this.indexGridControl;
   this.indexGridView.Name = "indexGridView";
   this.indexGridView.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
   this.indexGridView.OptionsBehavior.Editable = false;
   this.indexGridView.OptionsDetail.EnableMasterViewMode = false;
   this.indexGridView.OptionsFind.AllowFindPanel = false;
   this.indexGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
   this.indexGridView.OptionsSelection.EnableAppearanceHideSelection = false;
   this.indexGridView.OptionsView.ShowColumnHeaders = false;
   this.indexGridView.OptionsView.ShowGroupPanel = false;
   this.indexGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
   this.indexGridView.OptionsView.ShowIndicator = false;
   this.indexGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
   // 
   // repositoryItemButtonEdit1
   // 
   resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
   this.repositoryItemButtonEdit1.AllowHtmlDraw = DefaultBoolean.True;
   this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                        new DevExpress.XtraEditors.Controls.EditorButton()});
   this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
   this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
   // 
   // personInfo
   // 
   resources.ApplyResources(this.personInfo, "personInfo");
   this.personInfo.Name = "personInfo";
   // 
   // layoutControlGroup1
   // 
   resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
   this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
   this.layoutControlGroup1.GroupBordersVisible = false;
   this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                                this.lciInfo,
                                this.lciIndex,
                                this.lciGridPersons,
                                this.splitterMasterDetail,
                                this.splitterInfo,
                                this.lciGridKeys});
   this.layoutControlGroup1.Name = "Root";
   this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
   this.layoutControlGroup1.Size = new System.Drawing.Size(1000, 670);
   this.layoutControlGroup1.TextVisible = false;
   // 
   // lciInfo
   // 
   this.lciInfo.Control = this.personInfo;
   resources.ApplyResources(this.lciInfo, "lciInfo");
   this.lciInfo.Location = new System.Drawing.Point(707, 0);
   this.lciInfo.Name = "lciInfo";
   this.lciInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 0, 0);
   this.lciInfo.Size = new System.Drawing.Size(221, 658);
   this.lciInfo.TextSize = new System.Drawing.Size(0, 0);
   this.lciInfo.TextVisible = false;
   // 
   // lciIndex
   // 
   this.lciIndex.Control = this.indexGridControl;
   resources.ApplyResources(this.lciIndex, "lciIndex");
   this.lciIndex.Location = new System.Drawing.Point(928, 0);
   this.lciIndex.MaxSize = new System.Drawing.Size(60, 0);
   this.lciIndex.MinSize = new System.Drawing.Size(60, 24);
   this.lciIndex.Name = "lciIndex";
   this.lciIndex.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 0, 0, 0);
   this.lciIndex.Size = new System.Drawing.Size(60, 658);
   this.lciIndex.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
   this.lciIndex.TextSize = new System.Drawing.Size(0, 0);
   this.lciIndex.TextVisible = false;
   // 
   // lciGridPersons
   // 
   this.lciGridPersons.Control = this.gridControlPersons;
   this.lciGridPersons.Location = new System.Drawing.Point(0, 0);
   this.lciGridPersons.Name = "lciGridPersons";
   this.lciGridPersons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
   this.lciGridPersons.Size = new System.Drawing.Size(696, 288);
   this.lciGridPersons.TextSize = new System.Drawing.Size(0, 0);
   this.lciGridPersons.TextVisible = false;
   // 
   // splitterMasterDetail
   // 
   this.splitterMasterDetail.AllowHotTrack = true;
   resources.ApplyResources(this.splitterMasterDetail, "splitterMasterDetail");
   this.splitterMasterDetail.Location = new System.Drawing.Point(0, 288);
   this.splitterMasterDetail.Name = "splitterMasterDetail";
   this.splitterMasterDetail.Size = new System.Drawing.Size(696, 11);
   // 
   // splitterInfo
   // 
   this.splitterInfo.AllowHotTrack = true;
   this.splitterInfo.Location = new System.Drawing.Point(696, 0);
   this.splitterInfo.Name = "splitterInfo";
   this.splitterInfo.Size = new System.Drawing.Size(11, 658);
   // 
   // lciGridKeys
   // 
   this.lciGridKeys.Control = this.gridControlKeys;
   this.lciGridKeys.Location = new System.Drawing.Point(0, 299);
   this.lciGridKeys.Name = "lciGridKeys";
   this.lciGridKeys.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
   this.lciGridKeys.Size = new System.Drawing.Size(696, 359);
   this.lciGridKeys.TextSize = new System.Drawing.Size(0, 0);
   this.lciGridKeys.TextVisible = false;
   // 
   // Persons
   // 
   resources.ApplyResources(this, "$this");
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.layoutControl);
   this.Name = "Persons";
   ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
   this.layoutControl.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.gridControlKeys)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.keysBinding)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.gridViewKeys)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.gridControlPersons)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.personsBinding)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.gridViewPersons)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutView)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldPhoto)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldlEmail)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldPhone)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldFirstName)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldLastName)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldAddress)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutFieldMobile)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.Item1)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.Group1)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.indexGridControl)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.indexGridView)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.lciInfo)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.lciIndex)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.lciGridPersons)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.splitterMasterDetail)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.splitterInfo)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.lciGridKeys)).EndInit();
   this.ResumeLayout(false);

  }

  #endregion
 #endregion

  /// <summary>
  /// Created and replaced only in Reload; every find, delete and commit in this module goes through
  /// the current instance.
  /// </summary>
  private DevExpress.Xpo.UnitOfWork unitOfWork;

  private DevExpress.XtraLayout.LayoutControl layoutControl;
  private DevExpress.XtraGrid.GridControl gridControlPersons;
  private DevExpress.XtraGrid.Views.Grid.GridView gridViewPersons;
  private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
  private DevExpress.XtraGrid.Columns.GridColumn colLastName;
  private DevExpress.XtraGrid.Columns.GridColumn colEmail;
  private DevExpress.XtraGrid.Columns.GridColumn colState;
  private DevExpress.XtraGrid.Columns.GridColumn colMobile;
  private DevExpress.XtraGrid.Columns.GridColumn colStreet;
  /// <summary>
  /// The card view, the alternative main view of the persons grid; UpdateActionButtons compares
  /// against it.
  /// </summary>
  private DevExpress.XtraGrid.Views.Layout.LayoutView layoutView;
  private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutColumnPhoto;
  private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutColumnEmail;
  private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutColumnPhone;
  private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
  private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutColumnFirstName;
  private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutColumnLastName;
  private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutColumnAddress;
  /// <summary>
  /// The index grid whose entries come from Generate and whose focus changes drive the debounced
  /// filter.
  /// </summary>
  private DevExpress.XtraGrid.GridControl indexGridControl;
  private DevExpress.XtraGrid.Views.Grid.GridView indexGridView;
  private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
  private DevExpress.XtraLayout.LayoutControlItem lciIndex;
  private KeyManager.Controls.PersonInfo personInfo;
  private DevExpress.XtraLayout.LayoutControlItem lciInfo;
  private DevExpress.XtraLayout.SplitterItem splitterMasterDetail;
  private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
  private DevExpress.XtraGrid.Columns.GridColumn colPersonOid;
  private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
  private DevExpress.XtraLayout.LayoutControlItem lciGridPersons;
  private DevExpress.XtraLayout.SplitterItem splitterInfo;
  private DevExpress.XtraGrid.GridControl gridControlKeys;
  private DevExpress.XtraGrid.Views.Grid.GridView gridViewKeys;
  private DevExpress.XtraLayout.LayoutControlItem lciGridKeys;
  private DevExpress.XtraGrid.Columns.GridColumn colStreetNumber;
  private DevExpress.XtraGrid.Columns.GridColumn colKeyOid;
  private DevExpress.XtraGrid.Columns.GridColumn colSystemId;
  private DevExpress.XtraGrid.Columns.GridColumn colUserId;
  private DevExpress.XtraGrid.Columns.GridColumn colUpdatedOnKey;
  private DevExpress.XtraGrid.Columns.GridColumn colKeyNotes;
  private DevExpress.XtraGrid.Columns.GridColumn colAddress;
  private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutColumnMobile;
  /// <summary>
  /// Bound to the full person collection in Reload, and to a filtered list by the index timer.
  /// </summary>
  private DevExpress.Xpo.XPBindingSource personsBinding;
  /// <summary>
  /// Rebound to the focused person's Keys in ReloadKeys.
  /// </summary>
  private DevExpress.Xpo.XPBindingSource keysBinding;
  private DevExpress.XtraGrid.Columns.GridColumn colType;
  private DevExpress.XtraGrid.Columns.GridColumn colIsCrypto;
  private DevExpress.XtraGrid.Columns.GridColumn colPersonNotes;
  private DevExpress.XtraGrid.Columns.GridColumn colPrjNumber;
  private DevExpress.XtraGrid.Columns.GridColumn colRegisteredOnKey;
  private DevExpress.XtraGrid.Columns.GridColumn colAssignedOn;
  private DevExpress.XtraGrid.Columns.GridColumn colIsErased;
  private DevExpress.XtraGrid.Columns.GridColumn colErasedOn;
  private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutFieldPhoto;
  private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutFieldlEmail;
  private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutFieldPhone;
  private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutFieldFirstName;
  private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutFieldLastName;
  private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutFieldAddress;
  private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutFieldMobile;
  private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
  private DevExpress.XtraLayout.EmptySpaceItem Item1;
  private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
  private DevExpress.XtraLayout.LayoutControlGroup Group1;
  private DevExpress.XtraGrid.Columns.GridColumn colTitle;
  private DevExpress.XtraGrid.Columns.GridColumn colPrefix;
  private DevExpress.XtraGrid.Columns.GridColumn colPhone;
  private DevExpress.XtraGrid.Columns.GridColumn colMiddleName;
  private DevExpress.XtraGrid.Columns.GridColumn colSuffix;
  private DevExpress.XtraGrid.Columns.GridColumn colZip;
  private DevExpress.XtraGrid.Columns.GridColumn colCity;
  private DevExpress.XtraGrid.Columns.GridColumn colApartment;
  private DevExpress.XtraGrid.Columns.GridColumn colRegisterOnPerson;
  private DevExpress.XtraGrid.Columns.GridColumn colChangedOnPerson;
 }
}

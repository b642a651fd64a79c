/*
 * Edits one Person record inside a DevExpress XPO UnitOfWork. The constructor binds editors to the
 * personBindings source, then Reload loads an existing person by key or creates a new one, and
 * only after that are the caption, validation rules and ribbon buttons set up. Edits flow through
 * the data bindings into the Person object and stay pending in the unit of work until Save & Close
 * commits them. Close drops them, and Revert throws the unit away and builds a new one. Deleting a
 * person first hands its not-yet-erased keys, with one log entry each, to the person flagged
 * IsRegistration, and then deletes and commits. Window size and the key grid layout are saved when
 * the form closes and restored when it loads.
 */
using DevExpress.Xpo;
using KeyManager.Data;
using KeyManager.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace KeyManager.Forms
{
    /// <summary>
    /// The owner supplies the ribbon used as menu manager. Callers read the outcome through
    /// DialogResult and PersonOid.
    /// </summary>
    public class EditPersonForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Owned by this form: every Reload replaces it, and Dispose releases it. All reads and
        /// writes of Person go through it, so nothing is persisted until CommitChanges is called.
        /// </summary>
        private UnitOfWork unitOfWork;
        private readonly MainForm ownerForm;
        /// <summary>
        /// Null means Reload creates a new person. A successful save sets it to the person's Oid,
        /// and a delete resets it to null, so PersonOid tells the caller what happened.
        /// </summary>
        private int? personOid;
        /// <summary>
        /// Enables or disables both erase-key buttons in EnableActionButtons; it starts as false.
        /// </summary>
        private bool erase = false;

        /// <summary>
        /// The bindings must exist before Reload assigns the DataSource. The last three calls read
        /// Person, which stays null until Reload has run, so they must come after it.
        /// </summary>
        public EditPersonForm(MainForm ownerForm, int? personOid)
        {
            InitializeComponent();
            InitializeMenuManager(ownerForm.Ribbon);
            this.ownerForm = ownerForm;
            this.personOid = personOid;
            InitializeValidationBindings();
            InitializeEditors();
            Reload();
            UpdateCaption();
            InitializeValidationProvider();
            EnableActionButtons();
        }

        /// <summary>
        /// Only BaseEdit controls placed directly in the layout control get the owner's ribbon as
        /// menu manager; grids and other controls are skipped.
        /// </summary>
        private void InitializeMenuManager(DevExpress.Utils.Menu.IDXMenuManager menuManager)
        {
            foreach (var control in layoutControl.Controls)
            {
                if (control is DevExpress.XtraEditors.BaseEdit editor)
                {
                    editor.MenuManager = menuManager;
                }
            }
        }

        private void InitializeEditors()
        {
            EditorHelper.InitializePrefixComboBox(cboPrefix.Properties);
            cboState.Properties.Items.AddRange(EditorHelper.GetStates());
        }

        /// <summary>
        /// Each editor's EditValue, or Image for the photo, is tied to a Person property by name
        /// through personBindings. A misspelled property name fails only at runtime.
        /// </summary>
        private void InitializeValidationBindings()
        {
            txtTitle.DataBindings.Add("EditValue", personBindings, "Title");
            cboPrefix.DataBindings.Add("EditValue", personBindings, "Prefix");
            txtFirstName.DataBindings.Add("EditValue", personBindings, "FirstName");
            txtMiddleName.DataBindings.Add("EditValue", personBindings, "MiddleName");
            txtLastName.DataBindings.Add("EditValue", personBindings, "LastName");
            txtSuffix.DataBindings.Add("EditValue", personBindings, "Suffix");
            txtStreet.DataBindings.Add("EditValue", personBindings, "Street");
            txtStreetNumber.DataBindings.Add("EditValue", personBindings, "StreetNumber");
            txtCity.DataBindings.Add("EditValue", personBindings, "City");
            cboState.DataBindings.Add("EditValue", personBindings, "State");
            txtZip.DataBindings.Add("EditValue", personBindings, "Zip");
            picturePhoto.DataBindings.Add("Image", personBindings, "Photo");
            txtPhone.DataBindings.Add("EditValue", personBindings, "Phone");
            txtMobile.DataBindings.Add("EditValue", personBindings, "Mobile");
            txtEmail.DataBindings.Add("EditValue", personBindings, "Email");
            txtApartment.DataBindings.Add("EditValue", personBindings, "Apartment");
            txtNotes.DataBindings.Add("EditValue", personBindings, "Notes");
        }

        /// <summary>
        /// The first name is required only for a regular person; the registration person needs just
        /// a last name. Its caption gets the red asterisk here, while the last-name caption already
        /// has one from the designer. The provider runs in Manual mode, so these rules are checked
        /// only by the Validate call in SaveClose.
        /// </summary>
        private void InitializeValidationProvider()
        {
            if (!Person.IsRegistration)
            {
                lciFirstName.Text = $"Jméno <color=red>*</color> :";
                validationProvider.SetValidationRule(txtFirstName, ValidationRulesHelper.RuleIsNotBlank);
            }
            validationProvider.SetValidationRule(txtLastName, ValidationRulesHelper.RuleIsNotBlank);
        }

        /// <summary>
        /// Falls back to Resources.UnknownPerson when FullName is empty. It runs only from the
        /// constructor, so the caption does not follow later edits to the name.
        /// </summary>
        private void UpdateCaption()
        {
            Person person = personBindings.DataSource as Person;
            string text = person.FullName;
            Text = text.Length > 0 ? text : Resources.UnknownPerson;
        }

        /// <summary>
        /// Disposing the previous unit of work discards every uncommitted edit, which is how
        /// RevertChanges undoes changes. The person is then fetched again, or created again, in a
        /// fresh unit.
        /// </summary>
        private void Reload()
        {
            unitOfWork?.Dispose();
            unitOfWork = new UnitOfWork();
            Person person;
            if (personOid != null)
            {
                person = unitOfWork.GetObjectByKey<Person>(personOid);
                // A stored person without a photo gets the placeholder image so the picture editor
                // has something to show.
                if (person.Photo == null)
                    person.Photo = Resources.UnknownUser;
            }
            else
            {
                // A new person is created in the same unit of work, so it is inserted only when
                // SaveClose commits.
                person = new Person(unitOfWork) { Photo = Resources.UnknownUser };
            }
            // Assigning the DataSource refreshes every editor bound in
            // InitializeValidationBindings.
            personBindings.DataSource = person;

            ReloadKeysAndLog();
        }

        private void ReloadKeysAndLog()
        {
            // The grids are bound straight to the person's collections rather than to keysBindings
            // or logsBindings, so objects added or deleted in the unit of work appear here.
            gridControlKeys.DataSource = Person.Keys;
            gridControlLog.DataSource = Person.Logs;
        }

        /// <summary>
        /// Returns null until Reload has assigned the DataSource.
        /// </summary>
        Person Person => personBindings.DataSource as Person;

        internal int? PersonOid => personOid;

        /// <summary>
        /// Recomputed in the constructor and whenever focus moves in either grid. Deleting is
        /// disabled for the registration person because it is the one that receives the keys of
        /// deleted persons.
        /// </summary>
        private void EnableActionButtons()
        {
            bbiDeletePerson.Enabled = !Person.IsRegistration;
            bbiEditKey.Enabled = CurrentKey != null;
            bbiDeleteKey.Enabled = CurrentKey != null;
            // Clear Log is enabled only when the log grid has at least one data row.
            bbiClearLog.Enabled = gridControlLog.MainView.DataRowCount > 0;
            bbiEraseKey.Enabled = erase;
            bbiCancelEraseKey.Enabled = erase;
        }

        private void EditPersonForm_Load(object sender, EventArgs e)
        {
            this.LoadFormSizeAndLocation();

            // Forces the grid to create its columns before RestoreLayout runs, so the saved layout
            // has columns to apply to. The same layout name is used in FormClosing.
            gridControlKeys.ForceInitialize();
            GridHelper.RestoreLayout(gridControlKeys, "GridEditPersonKeysLayout");
        }

        private void EditPersonForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveFormSizeAndLocation();
            GridHelper.SaveLayout(gridControlKeys, "GridEditPersonKeysLayout");
        }

        private void gridViewKeys_FocusedRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventArgs e)
        {
            EnableActionButtons();
        }

        /// <summary>
        /// Null when no row is focused, for example when the grid is empty; the edit and delete key
        /// buttons are disabled in that case.
        /// </summary>
        private KeyManager.Data.Key CurrentKey => gridControlKeys.MainView.GetFocusedRow() as KeyManager.Data.Key;

        /// <summary>
        /// Only when the key grid has no rows, it draws centered gray text over the empty area.
        /// Setting Handled stops the default empty drawing.
        /// </summary>
        private void gridViewKeys_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            if (gridViewKeys.RowCount > 0)
            {
                return;
            }

            using (StringFormat stringFormat = new StringFormat())
            {
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString("K dispozici nejsou žádné záznamy klíčů.", e.Appearance.Font, SystemBrushes.ControlDark, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), stringFormat);
            }
            e.Handled = true;
        }

        private void gridViewKeys_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the Type column is rewritten: the raw enum value is replaced by the name from
            // EditorHelper, and the other columns keep their normal text.
            if (e.Column == colType)
            {
                e.DisplayText = EditorHelper.GetKeyNameByKeyType((Serial.KeyType)e.Value);
            }
        }

        private void gridViewLog_FocusedRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventArgs e)
        {
            EnableActionButtons();
        }

        private void picturePhoto_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing the picture puts the placeholder back, so the bound Photo is never left
            // null by the editor. The reassignment raises this event again, but the value is then
            // non-null, so the handler stops.
            if (picturePhoto.EditValue == null)
            {
                picturePhoto.EditValue = Resources.UnknownUser;
            }
        }

        /// <summary>
        /// Click event handler for ribbon items.
        /// </summary>
        private void bbiItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Every ribbon button shares this handler, and its designer Tag string selects the
            // case below.
            string tag = e.Item.Tag.ToString();

            switch (tag)
            {
                case "SaveClose":
                    // The manual validation rules are checked here. If any fails, nothing is
                    // committed and the form stays open.
                    if (validationProvider.Validate())
                    {
                        // A failed commit is shown and the form stays open with the edits.
                        try { unitOfWork.CommitChanges(); } catch (Exception ex) { Error.Show(this, ex.Message); break; }
                        // Once the commit succeeds, a newly created person has its Oid, and the
                        // caller reads it through PersonOid.
                        personOid = Person.Oid;
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    break;
                case "Close":
                    // DropChanges discards the pending edits before closing, so nothing typed is
                    // saved.
                    unitOfWork.DropChanges();
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;
                case "RevertChanges":
                    Reload();
                    break;
                case "DeletePerson":
                    string warning = string.Empty;
                    // The receiving person is the object found with IsRegistration equal to true.
                    var unidentifiedPerson = unitOfWork.FindObject<Person>(DevExpress.Data.Filtering.CriteriaOperator.Parse("IsRegistration=?", true));
                    // Erased keys are not moved and stay in Person.Keys.
                    var keys = Person.Keys.Where(k => !k.IsErased).ToList();
                    if (keys.Count != 0)
                    {
                        warning = $"Pozor! Osoba, kterou chcete odstranit má přidělené klíče, které doposud nebyly naprogramované na mazací klíč. Po jejím {Environment.NewLine}" +
                                  $"odstranění budou takové klíče přiděleny osobě '{unidentifiedPerson.FullName}'. Poté již nebude možné zjistit, které klíče {Environment.NewLine}" +
                                  $"byly odstraněné osobě původně přiděleny. Klíče přidělené odstraňované osobě, které již byly naprogramované na mazací klíč, {Environment.NewLine}" +
                                  $"budou odstraněny spolu s vybranou osobou.{Environment.NewLine}{Environment.NewLine}";
                    }
                    // Confirmation is asked even when there are no keys; the key warning text is
                    // only prepended.
                    warning += "Opravdu chcete odstranit vybranou osobu?";

                    if (Question.Show(this, warning, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        break;
                    }

                    // Example: a person with three keys, one of them erased, gets two keys moved
                    // and two log entries added to the registration person. With no unerased keys
                    // the list is empty and AddRange adds nothing.
                    if (Person.Keys.Count != 0)
                    {
                        unidentifiedPerson.Keys.AddRange(keys);
                        foreach (var key in keys)
                        {
                            // Each log is created in the same unit of work, so it is committed
                            // together with the deletion below.
                            var log = new KeyManager.Data.Log(unitOfWork)
                            {
                                Date = DateTime.Now,
                                Description = $"Klíč '{key.UserId}' byl přidělen."
                            };
                            unidentifiedPerson.Logs.Add(log);
                        }
                    }

                    // Deleting commits immediately without running validation. Any other pending
                    // edits in the unit of work are committed along with it.
                    unitOfWork.Delete(Person);
                    unitOfWork.CommitChanges();
                    // Resetting the key and returning OK tells the caller that the person no
                    // longer exists.
                    personOid = null;
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
                case "EditKey":
                    break;
                case "DeleteKey":
                    break;
                case "ClearLog":
                    if (Question.Show(this, "Opravdu chcete všechny informace z logu vymazat?", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        break;
                    }

                    // The logs are only marked for deletion in the unit of work. They disappear
                    // from storage on Save & Close, and Close or Revert brings them back. Button
                    // states are not recomputed here.
                    unitOfWork.Delete(Person.Logs);
                    break;
                case "EraseKey":
                    break;
                case "CancelEraseKey":
                    break;
            }
        }

        /// <summary>
        /// Designer-created controls, built in InitializeComponent; several are referenced by the
        /// handlers above.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage mainRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSave;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.TextEdit txtFirstName;
        private DevExpress.XtraEditors.TextEdit txtLastName;
        private DevExpress.XtraEditors.ImageComboBoxEdit cboPrefix;
        private DevExpress.XtraEditors.ImageComboBoxEdit cboGroup;
        private DevExpress.XtraEditors.ButtonEdit txtPhone;
        private DevExpress.XtraEditors.ButtonEdit txtMobile;
        private DevExpress.XtraEditors.ButtonEdit txtEmail;
        private DevExpress.XtraEditors.PictureEdit picturePhoto;
        private DevExpress.XtraEditors.TextEdit txtStreet;
        private DevExpress.XtraEditors.TextEdit txtCity;
        private DevExpress.XtraEditors.TextEdit txtZip;
        private DevExpress.XtraEditors.TextEdit txtSuffix;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup Root1;
        private DevExpress.XtraLayout.LayoutControlGroup autoGeneratedGroup0;
        private DevExpress.XtraLayout.LayoutControlItem lciFirstName;
        private DevExpress.XtraLayout.LayoutControlItem lciLastName;
        private DevExpress.XtraLayout.LayoutControlItem lciPrefix;
        private DevExpress.XtraLayout.LayoutControlItem lciGroup;
        private DevExpress.XtraLayout.LayoutControlItem lciLog;
        private DevExpress.XtraLayout.LayoutControlItem lciHomePhone;
        private DevExpress.XtraLayout.LayoutControlItem lciMobilePhone;
        private DevExpress.XtraLayout.LayoutControlItem lciEmail;
        private DevExpress.XtraLayout.LayoutControlItem lciPhoto;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lciStreet;
        private DevExpress.XtraLayout.LayoutControlItem lciCity;
        private DevExpress.XtraLayout.LayoutControlItem lciZipCode;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem lciSuffix;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem lciTitle;
        private DevExpress.XtraLayout.LayoutControlItem lciKeys;
        private DevExpress.XtraEditors.ImageComboBoxEdit StatusImageComboBoxEdit;
        private DevExpress.XtraBars.BarButtonItem bbiSaveClose;
        private DevExpress.XtraBars.BarButtonItem bbiRevertChanges;
        private DevExpress.XtraBars.BarButtonItem bbiDeletePerson;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgBack;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEdit;
        private DevExpress.XtraGrid.GridControl gridControlLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLog;
        private DevExpress.XtraGrid.GridControl gridControlKeys;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewKeys;
        private DevExpress.XtraEditors.TextEdit txtStreetNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciStreetNumber;
        private DevExpress.Xpo.XPBindingSource personBindings;
        private DevExpress.XtraEditors.TextEdit txtMiddleName;
        private DevExpress.XtraLayout.LayoutControlItem lciMiddleName;
        private DevExpress.XtraBars.BarButtonItem bbiClose;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgClose;
        private DevExpress.Xpo.XPBindingSource logsBindings;
        private DevExpress.Xpo.XPBindingSource keysBindings;
        private DevExpress.XtraGrid.Columns.GridColumn colUserId;
        private DevExpress.XtraGrid.Columns.GridColumn colOidLog;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.ComboBoxEdit cboState;
        private DevExpress.XtraLayout.LayoutControlItem lciState;
        private DevExpress.XtraGrid.Columns.GridColumn colSystemId;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit;
        private DevExpress.XtraBars.BarButtonItem bbiDeleteKey;
        private DevExpress.XtraBars.BarStaticItem bsiStatus;
        private DevExpress.XtraBars.BarButtonItem bbiClearLog;
        private DevExpress.XtraEditors.MemoEdit txtNotes;
        private DevExpress.XtraLayout.LayoutControlItem lciNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colKeyOid;
        private DevExpress.XtraGrid.Columns.GridColumn colPrjNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCrypto;
        private DevExpress.XtraGrid.Columns.GridColumn colRegisteredOn;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdatedOn;
        private DevExpress.XtraGrid.Columns.GridColumn colAssignedOn;
        private DevExpress.XtraGrid.Columns.GridColumn colKeyNotes;
        private DevExpress.XtraLayout.LayoutControlItem lciApartment;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEraseKey;
        private DevExpress.XtraBars.BarButtonItem bbiEraseKey;
        private DevExpress.XtraBars.BarButtonItem bbiCancelEraseKey;
        private DevExpress.XtraBars.BarButtonItem bbiEditKey;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraGrid.Columns.GridColumn colIsErased;
        private DevExpress.XtraGrid.Columns.GridColumn colErasedOn;
        private DevExpress.XtraEditors.TextEdit txtApartment;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Besides the designer components, it disposes the current unit of work, discarding
        /// anything still uncommitted.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing) unitOfWork?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. A few settings matter to the logic above: the validation provider
        /// uses Manual mode, the photo editor stores images as a byte array, the key grid sorts by
        /// AssignedOn descending, both grids are read-only, and the form wires FormClosing and Load
        /// to the layout save and restore handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPersonForm));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            bbiSaveClose = new DevExpress.XtraBars.BarButtonItem();
            bbiRevertChanges = new DevExpress.XtraBars.BarButtonItem();
            bbiDeletePerson = new DevExpress.XtraBars.BarButtonItem();
            bbiClose = new DevExpress.XtraBars.BarButtonItem();
            bbiDeleteKey = new DevExpress.XtraBars.BarButtonItem();
            bsiStatus = new DevExpress.XtraBars.BarStaticItem();
            bbiClearLog = new DevExpress.XtraBars.BarButtonItem();
            bbiEraseKey = new DevExpress.XtraBars.BarButtonItem();
            bbiCancelEraseKey = new DevExpress.XtraBars.BarButtonItem();
            bbiEditKey = new DevExpress.XtraBars.BarButtonItem();
            mainRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            rpgSave = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            rpgEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            rpgEraseKey = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            rpgBack = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            rpgClose = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            txtNotes = new DevExpress.XtraEditors.MemoEdit();
            cboState = new DevExpress.XtraEditors.ComboBoxEdit();
            txtMiddleName = new DevExpress.XtraEditors.TextEdit();
            txtStreetNumber = new DevExpress.XtraEditors.TextEdit();
            txtFirstName = new DevExpress.XtraEditors.TextEdit();
            txtLastName = new DevExpress.XtraEditors.TextEdit();
            cboPrefix = new DevExpress.XtraEditors.ImageComboBoxEdit();
            cboGroup = new DevExpress.XtraEditors.ImageComboBoxEdit();
            txtPhone = new DevExpress.XtraEditors.ButtonEdit();
            txtMobile = new DevExpress.XtraEditors.ButtonEdit();
            txtEmail = new DevExpress.XtraEditors.ButtonEdit();
            picturePhoto = new DevExpress.XtraEditors.PictureEdit();
            txtStreet = new DevExpress.XtraEditors.TextEdit();
            txtCity = new DevExpress.XtraEditors.TextEdit();
            txtZip = new DevExpress.XtraEditors.TextEdit();
            txtSuffix = new DevExpress.XtraEditors.TextEdit();
            txtTitle = new DevExpress.XtraEditors.TextEdit();
            gridControlLog = new DevExpress.XtraGrid.GridControl();
            gridViewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            colOidLog = new DevExpress.XtraGrid.Columns.GridColumn();
            colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            gridControlKeys = new DevExpress.XtraGrid.GridControl();
            gridViewKeys = new DevExpress.XtraGrid.Views.Grid.GridView();
            colKeyOid = new DevExpress.XtraGrid.Columns.GridColumn();
            colSystemId = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrjNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colUserId = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colType = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsCrypto = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsErased = new DevExpress.XtraGrid.Columns.GridColumn();
            colRegisteredOn = new DevExpress.XtraGrid.Columns.GridColumn();
            colAssignedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            colErasedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            colUpdatedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            colKeyNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            txtApartment = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            Root1 = new DevExpress.XtraLayout.LayoutControlGroup();
            autoGeneratedGroup0 = new DevExpress.XtraLayout.LayoutControlGroup();
            lciLastName = new DevExpress.XtraLayout.LayoutControlItem();
            lciGroup = new DevExpress.XtraLayout.LayoutControlItem();
            lciLog = new DevExpress.XtraLayout.LayoutControlItem();
            lciHomePhone = new DevExpress.XtraLayout.LayoutControlItem();
            lciMobilePhone = new DevExpress.XtraLayout.LayoutControlItem();
            lciEmail = new DevExpress.XtraLayout.LayoutControlItem();
            lciPhoto = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            lciStreet = new DevExpress.XtraLayout.LayoutControlItem();
            lciCity = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            lciStreetNumber = new DevExpress.XtraLayout.LayoutControlItem();
            lciMiddleName = new DevExpress.XtraLayout.LayoutControlItem();
            lciTitle = new DevExpress.XtraLayout.LayoutControlItem();
            lciPrefix = new DevExpress.XtraLayout.LayoutControlItem();
            lciFirstName = new DevExpress.XtraLayout.LayoutControlItem();
            lciSuffix = new DevExpress.XtraLayout.LayoutControlItem();
            lciState = new DevExpress.XtraLayout.LayoutControlItem();
            lciNotes = new DevExpress.XtraLayout.LayoutControlItem();
            lciApartment = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            lciZipCode = new DevExpress.XtraLayout.LayoutControlItem();
            lciKeys = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            personBindings = new DevExpress.Xpo.XPBindingSource(components);
            StatusImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(components);
            logsBindings = new DevExpress.Xpo.XPBindingSource(components);
            keysBindings = new DevExpress.Xpo.XPBindingSource(components);
            ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtNotes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboState.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMiddleName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtStreetNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtFirstName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtLastName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboPrefix.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPhone.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMobile.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEmail.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picturePhoto.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtStreet.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtZip.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSuffix.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControlLog).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewLog).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControlKeys).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewKeys).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoExEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtApartment.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)autoGeneratedGroup0).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciLastName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciLog).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciHomePhone).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciMobilePhone).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciEmail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciPhoto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciStreet).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciCity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciStreetNumber).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciMiddleName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciTitle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciPrefix).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciFirstName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciSuffix).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciState).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciNotes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciApartment).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciZipCode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciKeys).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)personBindings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StatusImageComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)validationProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)logsBindings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)keysBindings).BeginInit();
            SuspendLayout();
            // 
            // ribbon
            // 
            ribbon.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Red;
            ribbon.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(32, 29, 32, 29);
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                ribbon.ExpandCollapseItem,
                ribbon.SearchEditItem,
                bbiSaveClose,
                bbiRevertChanges,
                bbiDeletePerson,
                bbiClose,
                bbiDeleteKey,
                bsiStatus,
                bbiClearLog,
                bbiEraseKey,
                bbiCancelEraseKey,
                bbiEditKey});
            ribbon.Location = new System.Drawing.Point(0, 0);
            ribbon.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            ribbon.MaxItemId = 16;
            ribbon.Name = "ribbon";
            ribbon.OptionsMenuMinWidth = 344;
            ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { mainRibbonPage });
            ribbon.Size = new System.Drawing.Size(1022, 166);
            ribbon.StatusBar = ribbonStatusBar;
            // 
            // bbiSaveClose
            // 
            bbiSaveClose.Caption = "Uložit && Zavřít";
            bbiSaveClose.CausesValidation = true;
            bbiSaveClose.Description = "Uložit aktuální stav formuláře a uzavřít okno.";
            bbiSaveClose.Hint = "Uložit aktuální stav formuláře a uzavřít okno.";
            bbiSaveClose.Id = 2;
            bbiSaveClose.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("bbiSaveClose.ImageOptions.SvgImage");
            bbiSaveClose.Name = "bbiSaveClose";
            bbiSaveClose.Tag = "SaveClose";
            bbiSaveClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiItem_ItemClick);
            // 
            // bbiRevertChanges
            // 
            bbiRevertChanges.Caption = "Vrátit změny";
            bbiRevertChanges.Description = "Vrátit všechny ve formuláři provedené změny.";
            bbiRevertChanges.Hint = "Vrátit všechny ve formuláři provedené změny.";
            bbiRevertChanges.Id = 3;
            bbiRevertChanges.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("bbiRevertChanges.ImageOptions.SvgImage");
            bbiRevertChanges.Name = "bbiRevertChanges";
            bbiRevertChanges.Tag = "RevertChanges";
            bbiRevertChanges.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiItem_ItemClick);
            // 
            // bbiDeletePerson
            // 
            bbiDeletePerson.Caption = "Odstranit osobu";
            bbiDeletePerson.Description = "Odstranit tuto osobu.";
            bbiDeletePerson.Hint = "Odstranit tuto osobu.";
            bbiDeletePerson.Id = 4;
            bbiDeletePerson.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("bbiDeletePerson.ImageOptions.SvgImage");
            bbiDeletePerson.Name = "bbiDeletePerson";
            bbiDeletePerson.Tag = "DeletePerson";
            bbiDeletePerson.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiItem_ItemClick);
            // 
            // bbiClose
            // 
            bbiClose.Caption = "Zavřít";
            bbiClose.Description = "Zavřít okno.";
            bbiClose.Hint = "Zavřít okno.";
            bbiClose.Id = 5;
            bbiClose.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("bbiClose.ImageOptions.SvgImage");
            bbiClose.Name = "bbiClose";
            bbiClose.Tag = "Close";
            bbiClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiItem_ItemClick);
            // 
            // bbiDeleteKey
            // 
            bbiDeleteKey.Caption = "Odstranit klíč";
            bbiDeleteKey.Description = "Odstranit vybraný klíč.";
            bbiDeleteKey.Hint = "Odstranit vybraný klíč.";
            bbiDeleteKey.Id = 7;
            bbiDeleteKey.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("bbiDeleteKey.ImageOptions.SvgImage");
            bbiDeleteKey.Name = "bbiDeleteKey";
            bbiDeleteKey.Tag = "DeleteKey";
            bbiDeleteKey.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            bbiDeleteKey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiItem_ItemClick);
            // 
            // bsiStatus
            // 
            bsiStatus.Caption = "Čtečka připravena";
            bsiStatus.Id = 8;
            bsiStatus.Name = "bsiStatus";
            // 
            // bbiClearLog
            // 
            bbiClearLog.Caption = "Vymazat log";
            bbiClearLog.Description = "Vymazat všechny záznamy v logu.";
            bbiClearLog.Hint = "Vymazat všechny záznamy v logu.";
            bbiClearLog.Id = 9;
            bbiClearLog.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("bbiClearLog.ImageOptions.SvgImage");
            bbiClearLog.Name = "bbiClearLog";
            bbiClearLog.Tag = "ClearLog";
            bbiClearLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiItem_ItemClick);
            // 
            // bbiEraseKey
            // 
            bbiEraseKey.Caption = "Programovat mazací klíč";
            bbiEraseKey.Description = "Programovat mazací klíč daty právě vybraného klíče.";
            bbiEraseKey.Hint = "Naprogramovat mazací klíč daty právě vybraného klíče.";
            bbiEraseKey.Id = 13;
            bbiEraseKey.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("bbiEraseKey.ImageOptions.SvgImage");
            bbiEraseKey.Name = "bbiEraseKey";
            bbiEraseKey.Tag = "EraseKey";
            // 
            // bbiCancelEraseKey
            // 
            bbiCancelEraseKey.Caption = "Storno";
            bbiCancelEraseKey.Description = "Zrušit příkaz programování rmazacího klíče.";
            bbiCancelEraseKey.Hint = "Zrušit příkaz mazání klíče.";
            bbiCancelEraseKey.Id = 14;
            bbiCancelEraseKey.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("bbiCancelEraseKey.ImageOptions.SvgImage");
            bbiCancelEraseKey.Name = "bbiCancelEraseKey";
            bbiCancelEraseKey.Tag = "CancelEraseKey";
            // 
            // bbiEditKey
            // 
            bbiEditKey.Caption = "Upravit klíč";
            bbiEditKey.Description = "Upravit záznam vybraného klíče.";
            bbiEditKey.Hint = "Upravit záznam vybraného klíče.";
            bbiEditKey.Id = 15;
            bbiEditKey.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("bbiEditKey.ImageOptions.SvgImage");
            bbiEditKey.Name = "bbiEditKey";
            bbiEditKey.Tag = "EditKey";
            bbiEditKey.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // mainRibbonPage
            // 
            mainRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                rpgSave,
                rpgEdit,
                rpgEraseKey,
                rpgBack,
                rpgClose});
            mainRibbonPage.Name = "mainRibbonPage";
            mainRibbonPage.Text = "DOMŮ";
            // 
            // rpgSave
            // 
            rpgSave.ItemLinks.Add(bbiSaveClose);
            rpgSave.Name = "rpgSave";
            rpgSave.Text = "Uložit";
            // 
            // rpgEdit
            // 
            rpgEdit.ItemLinks.Add(bbiDeletePerson, true);
            rpgEdit.ItemLinks.Add(bbiEditKey, true);
            rpgEdit.ItemLinks.Add(bbiDeleteKey);
            rpgEdit.ItemLinks.Add(bbiClearLog, true);
            rpgEdit.Name = "rpgEdit";
            rpgEdit.Text = "Upravit";
            // 
            // rpgEraseKey
            // 
            rpgEraseKey.ItemLinks.Add(bbiEraseKey);
            rpgEraseKey.ItemLinks.Add(bbiCancelEraseKey);
            rpgEraseKey.Name = "rpgEraseKey";
            rpgEraseKey.Text = "Mazání klíče";
            rpgEraseKey.Visible = false;
            // 
            // rpgBack
            // 
            rpgBack.ItemLinks.Add(bbiRevertChanges);
            rpgBack.Name = "rpgBack";
            rpgBack.Text = "Zpět";
            // 
            // rpgClose
            // 
            rpgClose.ItemLinks.Add(bbiClose);
            rpgClose.Name = "rpgClose";
            rpgClose.Text = "Konec";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.ItemLinks.Add(bsiStatus);
            ribbonStatusBar.Location = new System.Drawing.Point(0, 742);
            ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon;
            ribbonStatusBar.Size = new System.Drawing.Size(1022, 25);
            // 
            // layoutControl
            // 
            layoutControl.AllowCustomization = false;
            layoutControl.Controls.Add(txtNotes);
            layoutControl.Controls.Add(cboState);
            layoutControl.Controls.Add(txtMiddleName);
            layoutControl.Controls.Add(txtStreetNumber);
            layoutControl.Controls.Add(txtFirstName);
            layoutControl.Controls.Add(txtLastName);
            layoutControl.Controls.Add(cboPrefix);
            layoutControl.Controls.Add(cboGroup);
            layoutControl.Controls.Add(txtPhone);
            layoutControl.Controls.Add(txtMobile);
            layoutControl.Controls.Add(txtEmail);
            layoutControl.Controls.Add(picturePhoto);
            layoutControl.Controls.Add(txtStreet);
            layoutControl.Controls.Add(txtCity);
            layoutControl.Controls.Add(txtZip);
            layoutControl.Controls.Add(txtSuffix);
            layoutControl.Controls.Add(txtTitle);
            layoutControl.Controls.Add(gridControlLog);
            layoutControl.Controls.Add(gridControlKeys);
            layoutControl.Controls.Add(txtApartment);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 166);
            layoutControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1238, 381, 812, 500);
            layoutControl.OptionsFocus.EnableAutoTabOrder = false;
            layoutControl.Root = Root;
            layoutControl.Size = new System.Drawing.Size(1022, 576);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl";
            // 
            // txtNotes
            // 
            txtNotes.Location = new System.Drawing.Point(655, 60);
            txtNotes.MenuManager = ribbon;
            txtNotes.Name = "txtNotes";
            txtNotes.Size = new System.Drawing.Size(355, 63);
            txtNotes.StyleController = layoutControl;
            txtNotes.TabIndex = 18;
            // 
            // cboState
            // 
            cboState.Location = new System.Drawing.Point(102, 190);
            cboState.MenuManager = ribbon;
            cboState.Name = "cboState";
            cboState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cboState.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cboState.Size = new System.Drawing.Size(219, 20);
            cboState.StyleController = layoutControl;
            cboState.TabIndex = 11;
            // 
            // txtMiddleName
            // 
            txtMiddleName.EnterMoveNextControl = true;
            txtMiddleName.Location = new System.Drawing.Point(102, 60);
            txtMiddleName.MenuManager = ribbon;
            txtMiddleName.Name = "txtMiddleName";
            txtMiddleName.Size = new System.Drawing.Size(297, 20);
            txtMiddleName.StyleController = layoutControl;
            txtMiddleName.TabIndex = 4;
            // 
            // txtStreetNumber
            // 
            txtStreetNumber.EnterMoveNextControl = true;
            txtStreetNumber.Location = new System.Drawing.Point(415, 142);
            txtStreetNumber.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtStreetNumber.MenuManager = ribbon;
            txtStreetNumber.Name = "txtStreetNumber";
            txtStreetNumber.Size = new System.Drawing.Size(126, 20);
            txtStreetNumber.StyleController = layoutControl;
            txtStreetNumber.TabIndex = 8;
            // 
            // txtFirstName
            // 
            txtFirstName.EnterMoveNextControl = true;
            txtFirstName.Location = new System.Drawing.Point(102, 36);
            txtFirstName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtFirstName.Name = "txtFirstName";
            txtFirstName.Properties.ValidateOnEnterKey = true;
            txtFirstName.Size = new System.Drawing.Size(297, 20);
            txtFirstName.StyleController = layoutControl;
            txtFirstName.TabIndex = 3;
            // 
            // txtLastName
            // 
            txtLastName.EnterMoveNextControl = true;
            txtLastName.Location = new System.Drawing.Point(102, 84);
            txtLastName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtLastName.Name = "txtLastName";
            txtLastName.Properties.ValidateOnEnterKey = true;
            txtLastName.Size = new System.Drawing.Size(297, 20);
            txtLastName.StyleController = layoutControl;
            txtLastName.TabIndex = 5;
            // 
            // cboPrefix
            // 
            cboPrefix.EnterMoveNextControl = true;
            cboPrefix.Location = new System.Drawing.Point(274, 12);
            cboPrefix.Name = "cboPrefix";
            cboPrefix.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cboPrefix.Size = new System.Drawing.Size(125, 20);
            cboPrefix.StyleController = layoutControl;
            cboPrefix.TabIndex = 2;
            // 
            // cboGroup
            // 
            cboGroup.Enabled = false;
            cboGroup.EnterMoveNextControl = true;
            cboGroup.Location = new System.Drawing.Point(655, 12);
            cboGroup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            cboGroup.Name = "cboGroup";
            cboGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cboGroup.Size = new System.Drawing.Size(355, 20);
            cboGroup.StyleController = layoutControl;
            cboGroup.TabIndex = 16;
            // 
            // txtPhone
            // 
            txtPhone.EnterMoveNextControl = true;
            txtPhone.Location = new System.Drawing.Point(102, 224);
            txtPhone.Name = "txtPhone";
            editorButtonImageOptions1.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions1.Image");
            txtPhone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            txtPhone.Properties.ValidateOnEnterKey = true;
            txtPhone.Size = new System.Drawing.Size(439, 24);
            txtPhone.StyleController = layoutControl;
            txtPhone.TabIndex = 12;
            // 
            // txtMobile
            // 
            txtMobile.EnterMoveNextControl = true;
            txtMobile.Location = new System.Drawing.Point(102, 252);
            txtMobile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtMobile.Name = "txtMobile";
            editorButtonImageOptions2.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions2.Image");
            editorButtonImageOptions2.SvgImageSize = new System.Drawing.Size(14, 14);
            txtMobile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            txtMobile.Properties.ValidateOnEnterKey = true;
            txtMobile.Size = new System.Drawing.Size(439, 24);
            txtMobile.StyleController = layoutControl;
            txtMobile.TabIndex = 13;
            // 
            // txtEmail
            // 
            txtEmail.EnterMoveNextControl = true;
            txtEmail.Location = new System.Drawing.Point(102, 280);
            txtEmail.Name = "txtEmail";
            editorButtonImageOptions3.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions3.Image");
            editorButtonImageOptions3.SvgImageSize = new System.Drawing.Size(16, 16);
            txtEmail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            txtEmail.Properties.ValidateOnEnterKey = true;
            txtEmail.Size = new System.Drawing.Size(439, 24);
            txtEmail.StyleController = layoutControl;
            txtEmail.TabIndex = 14;
            // 
            // picturePhoto
            // 
            picturePhoto.Location = new System.Drawing.Point(415, 12);
            picturePhoto.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            picturePhoto.Name = "picturePhoto";
            picturePhoto.Properties.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
            picturePhoto.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            picturePhoto.Size = new System.Drawing.Size(126, 116);
            picturePhoto.StyleController = layoutControl;
            picturePhoto.TabIndex = 0;
            picturePhoto.EditValueChanged += new System.EventHandler(picturePhoto_EditValueChanged);
            // 
            // txtStreet
            // 
            txtStreet.EnterMoveNextControl = true;
            txtStreet.Location = new System.Drawing.Point(102, 142);
            txtStreet.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtStreet.Name = "txtStreet";
            txtStreet.Size = new System.Drawing.Size(219, 20);
            txtStreet.StyleController = layoutControl;
            txtStreet.TabIndex = 7;
            // 
            // txtCity
            // 
            txtCity.EnterMoveNextControl = true;
            txtCity.Location = new System.Drawing.Point(102, 166);
            txtCity.Name = "txtCity";
            txtCity.Size = new System.Drawing.Size(219, 20);
            txtCity.StyleController = layoutControl;
            txtCity.TabIndex = 9;
            // 
            // txtZip
            // 
            txtZip.EnterMoveNextControl = true;
            txtZip.Location = new System.Drawing.Point(415, 166);
            txtZip.Name = "txtZip";
            txtZip.Size = new System.Drawing.Size(126, 20);
            txtZip.StyleController = layoutControl;
            txtZip.TabIndex = 10;
            // 
            // txtSuffix
            // 
            txtSuffix.EnterMoveNextControl = true;
            txtSuffix.Location = new System.Drawing.Point(102, 108);
            txtSuffix.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtSuffix.Name = "txtSuffix";
            txtSuffix.Size = new System.Drawing.Size(297, 20);
            txtSuffix.StyleController = layoutControl;
            txtSuffix.TabIndex = 6;
            // 
            // txtTitle
            // 
            txtTitle.EnterMoveNextControl = true;
            txtTitle.Location = new System.Drawing.Point(102, 12);
            txtTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            txtTitle.Name = "txtTitle";
            txtTitle.Properties.ValidateOnEnterKey = true;
            txtTitle.Size = new System.Drawing.Size(118, 20);
            txtTitle.StyleController = layoutControl;
            txtTitle.TabIndex = 1;
            // 
            // gridControlLog
            // 
            gridControlLog.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControlLog.Location = new System.Drawing.Point(565, 155);
            gridControlLog.MainView = gridViewLog;
            gridControlLog.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControlLog.MenuManager = ribbon;
            gridControlLog.Name = "gridControlLog";
            gridControlLog.Size = new System.Drawing.Size(445, 149);
            gridControlLog.TabIndex = 19;
            gridControlLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewLog });
            // 
            // gridViewLog
            // 
            gridViewLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colOidLog,
                colDate,
                colDescription});
            gridViewLog.DetailHeight = 284;
            gridViewLog.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridViewLog.GridControl = gridControlLog;
            gridViewLog.Name = "gridViewLog";
            gridViewLog.OptionsBehavior.Editable = false;
            gridViewLog.OptionsBehavior.ReadOnly = true;
            gridViewLog.OptionsDetail.EnableMasterViewMode = false;
            gridViewLog.OptionsView.ShowGroupPanel = false;
            gridViewLog.OptionsView.ShowIndicator = false;
            gridViewLog.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(gridViewLog_FocusedRowObjectChanged);
            // 
            // colOidLog
            // 
            colOidLog.Caption = "Oid";
            colOidLog.FieldName = "Oid";
            colOidLog.MinWidth = 21;
            colOidLog.Name = "colOidLog";
            colOidLog.Width = 81;
            // 
            // colDate
            // 
            colDate.AppearanceCell.Options.UseTextOptions = true;
            colDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            colDate.Caption = "Datum";
            colDate.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colDate.FieldName = "Date";
            colDate.MinWidth = 21;
            colDate.Name = "colDate";
            colDate.OptionsColumn.AllowEdit = false;
            colDate.OptionsColumn.AllowFocus = false;
            colDate.OptionsColumn.ReadOnly = true;
            colDate.Visible = true;
            colDate.VisibleIndex = 0;
            colDate.Width = 103;
            // 
            // colDescription
            // 
            colDescription.Caption = "Popis";
            colDescription.FieldName = "Description";
            colDescription.MinWidth = 21;
            colDescription.Name = "colDescription";
            colDescription.OptionsColumn.AllowEdit = false;
            colDescription.OptionsColumn.AllowFocus = false;
            colDescription.OptionsColumn.ReadOnly = true;
            colDescription.Visible = true;
            colDescription.VisibleIndex = 1;
            colDescription.Width = 261;
            // 
            // gridControlKeys
            // 
            gridControlKeys.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControlKeys.Location = new System.Drawing.Point(102, 318);
            gridControlKeys.MainView = gridViewKeys;
            gridControlKeys.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControlKeys.MenuManager = ribbon;
            gridControlKeys.Name = "gridControlKeys";
            gridControlKeys.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                repositoryItemTextEdit,
                repositoryItemMemoExEdit});
            gridControlKeys.Size = new System.Drawing.Size(908, 246);
            gridControlKeys.TabIndex = 15;
            gridControlKeys.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewKeys });
            // 
            // gridViewKeys
            // 
            gridViewKeys.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colKeyOid,
                colSystemId,
                colPrjNumber,
                colUserId,
                colType,
                colIsCrypto,
                colIsErased,
                colRegisteredOn,
                colAssignedOn,
                colErasedOn,
                colUpdatedOn,
                colKeyNotes});
            gridViewKeys.DetailHeight = 284;
            gridViewKeys.GridControl = gridControlKeys;
            gridViewKeys.Name = "gridViewKeys";
            gridViewKeys.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            gridViewKeys.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
            gridViewKeys.OptionsBehavior.AutoExpandAllGroups = true;
            gridViewKeys.OptionsBehavior.Editable = false;
            gridViewKeys.OptionsBehavior.ReadOnly = true;
            gridViewKeys.OptionsDetail.EnableMasterViewMode = false;
            gridViewKeys.OptionsFind.AlwaysVisible = true;
            gridViewKeys.OptionsView.ShowGroupPanel = false;
            gridViewKeys.OptionsView.ShowIndicator = false;
            gridViewKeys.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colAssignedOn, DevExpress.Data.ColumnSortOrder.Descending)});
            gridViewKeys.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(gridViewKeys_CustomDrawEmptyForeground);
            gridViewKeys.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(gridViewKeys_FocusedRowObjectChanged);
            gridViewKeys.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(gridViewKeys_CustomColumnDisplayText);
            // 
            // colKeyOid
            // 
            colKeyOid.Caption = "Oid";
            colKeyOid.FieldName = "Oid";
            colKeyOid.MinWidth = 21;
            colKeyOid.Name = "colKeyOid";
            colKeyOid.OptionsColumn.ShowInCustomizationForm = false;
            colKeyOid.Width = 81;
            // 
            // colSystemId
            // 
            colSystemId.AppearanceCell.Options.UseTextOptions = true;
            colSystemId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            colSystemId.Caption = "Id";
            colSystemId.FieldName = "SystemId";
            colSystemId.MinWidth = 21;
            colSystemId.Name = "colSystemId";
            colSystemId.OptionsColumn.ShowInCustomizationForm = false;
            colSystemId.Width = 86;
            // 
            // colPrjNumber
            // 
            colPrjNumber.Caption = "Prj číslo";
            colPrjNumber.FieldName = "PrjNumber";
            colPrjNumber.Name = "colPrjNumber";
            colPrjNumber.OptionsColumn.AllowFocus = false;
            colPrjNumber.OptionsColumn.ReadOnly = true;
            // 
            // colUserId
            // 
            colUserId.Caption = "Číslo";
            colUserId.ColumnEdit = repositoryItemTextEdit;
            colUserId.CustomizationCaption = "Číslo";
            colUserId.FieldName = "UserId";
            colUserId.MinWidth = 21;
            colUserId.Name = "colUserId";
            colUserId.OptionsColumn.AllowFocus = false;
            colUserId.OptionsColumn.ReadOnly = true;
            colUserId.Visible = true;
            colUserId.VisibleIndex = 0;
            colUserId.Width = 55;
            // 
            // repositoryItemTextEdit
            // 
            repositoryItemTextEdit.AutoHeight = false;
            repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // colType
            // 
            colType.AppearanceCell.Options.UseTextOptions = true;
            colType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colType.AppearanceHeader.Options.UseTextOptions = true;
            colType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colType.Caption = "Typ";
            colType.CustomizationCaption = "Typ";
            colType.FieldName = "Type";
            colType.Name = "colType";
            colType.OptionsColumn.AllowFocus = false;
            colType.OptionsColumn.ReadOnly = true;
            colType.Visible = true;
            colType.VisibleIndex = 1;
            colType.Width = 60;
            // 
            // colIsCrypto
            // 
            colIsCrypto.AppearanceCell.Options.UseTextOptions = true;
            colIsCrypto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colIsCrypto.AppearanceHeader.Options.UseTextOptions = true;
            colIsCrypto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colIsCrypto.Caption = "Šifrovaný";
            colIsCrypto.CustomizationCaption = "Šifrovaný";
            colIsCrypto.FieldName = "IsCrypto";
            colIsCrypto.Name = "colIsCrypto";
            colIsCrypto.OptionsColumn.AllowFocus = false;
            colIsCrypto.OptionsColumn.ReadOnly = true;
            colIsCrypto.Visible = true;
            colIsCrypto.VisibleIndex = 2;
            colIsCrypto.Width = 55;
            // 
            // colIsErased
            // 
            colIsErased.AppearanceCell.Options.UseTextOptions = true;
            colIsErased.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colIsErased.AppearanceHeader.Options.UseTextOptions = true;
            colIsErased.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colIsErased.Caption = "K mazání";
            colIsErased.CustomizationCaption = "K mazání";
            colIsErased.FieldName = "IsErased";
            colIsErased.MinWidth = 22;
            colIsErased.Name = "colIsErased";
            colIsErased.OptionsColumn.AllowFocus = false;
            colIsErased.OptionsColumn.ReadOnly = true;
            colIsErased.Visible = true;
            colIsErased.VisibleIndex = 3;
            colIsErased.Width = 55;
            // 
            // colRegisteredOn
            // 
            colRegisteredOn.Caption = "Registrován kdy";
            colRegisteredOn.CustomizationCaption = "Registrován kdy";
            colRegisteredOn.DisplayFormat.FormatString = "dd/MM/yyyy";
            colRegisteredOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colRegisteredOn.FieldName = "RegisteredOn";
            colRegisteredOn.Name = "colRegisteredOn";
            colRegisteredOn.OptionsColumn.AllowFocus = false;
            colRegisteredOn.OptionsColumn.ReadOnly = true;
            colRegisteredOn.Visible = true;
            colRegisteredOn.VisibleIndex = 4;
            colRegisteredOn.Width = 91;
            // 
            // colAssignedOn
            // 
            colAssignedOn.Caption = "Přidělen kdy";
            colAssignedOn.CustomizationCaption = "Přidělen kdy";
            colAssignedOn.DisplayFormat.FormatString = "dd/MM/yyyy";
            colAssignedOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colAssignedOn.FieldName = "AssignedOn";
            colAssignedOn.Name = "colAssignedOn";
            colAssignedOn.OptionsColumn.AllowFocus = false;
            colAssignedOn.OptionsColumn.ReadOnly = true;
            colAssignedOn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            colAssignedOn.Visible = true;
            colAssignedOn.VisibleIndex = 5;
            colAssignedOn.Width = 91;
            // 
            // colErasedOn
            // 
            colErasedOn.Caption = "Mazání kdy";
            colErasedOn.CustomizationCaption = "Mazání kdy";
            colErasedOn.DisplayFormat.FormatString = "dd/MM/yyyy";
            colErasedOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colErasedOn.FieldName = "ErasedOn";
            colErasedOn.MinWidth = 22;
            colErasedOn.Name = "colErasedOn";
            colErasedOn.OptionsColumn.AllowFocus = false;
            colErasedOn.OptionsColumn.ReadOnly = true;
            colErasedOn.Visible = true;
            colErasedOn.VisibleIndex = 6;
            colErasedOn.Width = 91;
            // 
            // colUpdatedOn
            // 
            colUpdatedOn.Caption = "Změněn kdy";
            colUpdatedOn.CustomizationCaption = "Změněn kdy";
            colUpdatedOn.DisplayFormat.FormatString = "dd/MM/yyyy";
            colUpdatedOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colUpdatedOn.FieldName = "UpdatedOn";
            colUpdatedOn.MinWidth = 21;
            colUpdatedOn.Name = "colUpdatedOn";
            colUpdatedOn.OptionsColumn.AllowFocus = false;
            colUpdatedOn.OptionsColumn.ReadOnly = true;
            colUpdatedOn.Visible = true;
            colUpdatedOn.VisibleIndex = 7;
            colUpdatedOn.Width = 91;
            // 
            // colKeyNotes
            // 
            colKeyNotes.Caption = "Poznámky";
            colKeyNotes.CustomizationCaption = "Poznámky";
            colKeyNotes.FieldName = "Notes";
            colKeyNotes.MinWidth = 21;
            colKeyNotes.Name = "colKeyNotes";
            colKeyNotes.OptionsColumn.AllowFocus = false;
            colKeyNotes.OptionsColumn.ReadOnly = true;
            colKeyNotes.Visible = true;
            colKeyNotes.VisibleIndex = 8;
            colKeyNotes.Width = 317;
            // 
            // repositoryItemMemoExEdit
            // 
            repositoryItemMemoExEdit.AutoHeight = false;
            repositoryItemMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemMemoExEdit.Name = "repositoryItemMemoExEdit";
            // 
            // txtApartment
            // 
            txtApartment.Location = new System.Drawing.Point(655, 36);
            txtApartment.MenuManager = ribbon;
            txtApartment.Name = "txtApartment";
            txtApartment.Size = new System.Drawing.Size(355, 20);
            txtApartment.StyleController = layoutControl;
            txtApartment.TabIndex = 17;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { Root1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1022, 576);
            Root.TextVisible = false;
            // 
            // Root1
            // 
            Root1.CustomizationFormText = "Root";
            Root1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root1.GroupBordersVisible = false;
            Root1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                autoGeneratedGroup0,
                lciKeys,
                emptySpaceItem3});
            Root1.Location = new System.Drawing.Point(0, 0);
            Root1.Name = "Root1";
            Root1.OptionsItemText.TextToControlDistance = 25;
            Root1.Size = new System.Drawing.Size(1022, 576);
            Root1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root1.Text = "Root";
            Root1.TextVisible = false;
            // 
            // autoGeneratedGroup0
            // 
            autoGeneratedGroup0.AllowDrawBackground = false;
            autoGeneratedGroup0.CustomizationFormText = "Standard Layout";
            autoGeneratedGroup0.GroupBordersVisible = false;
            autoGeneratedGroup0.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                lciLastName,
                lciGroup,
                lciLog,
                lciHomePhone,
                lciMobilePhone,
                lciEmail,
                lciPhoto,
                emptySpaceItem1,
                lciStreet,
                lciCity,
                emptySpaceItem2,
                emptySpaceItem4,
                emptySpaceItem5,
                lciStreetNumber,
                lciMiddleName,
                lciTitle,
                lciPrefix,
                lciFirstName,
                lciSuffix,
                lciState,
                lciNotes,
                lciApartment,
                emptySpaceItem6,
                lciZipCode});
            autoGeneratedGroup0.Location = new System.Drawing.Point(0, 0);
            autoGeneratedGroup0.Name = "autoGeneratedGroup0";
            autoGeneratedGroup0.Size = new System.Drawing.Size(1002, 296);
            autoGeneratedGroup0.Text = "Standard Layout";
            // 
            // lciLastName
            // 
            lciLastName.AllowHtmlStringInCaption = true;
            lciLastName.Control = txtLastName;
            lciLastName.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciLastName.CustomizationFormText = "Prijmeni";
            lciLastName.Location = new System.Drawing.Point(0, 72);
            lciLastName.Name = "lciLastName";
            lciLastName.Size = new System.Drawing.Size(391, 24);
            lciLastName.Text = "Příjmení <color=red>*</color> :";
            lciLastName.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciGroup
            // 
            lciGroup.Control = cboGroup;
            lciGroup.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciGroup.CustomizationFormText = "Skupina";
            lciGroup.Location = new System.Drawing.Point(553, 0);
            lciGroup.Name = "lciGroup";
            lciGroup.Size = new System.Drawing.Size(449, 24);
            lciGroup.Text = "Skupina:";
            lciGroup.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciLog
            // 
            lciLog.Control = gridControlLog;
            lciLog.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciLog.CustomizationFormText = "Log";
            lciLog.Location = new System.Drawing.Point(553, 125);
            lciLog.MaxSize = new System.Drawing.Size(0, 171);
            lciLog.MinSize = new System.Drawing.Size(104, 171);
            lciLog.Name = "lciLog";
            lciLog.Size = new System.Drawing.Size(449, 171);
            lciLog.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lciLog.Text = "Log:";
            lciLog.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            lciLog.TextLocation = DevExpress.Utils.Locations.Top;
            lciLog.TextSize = new System.Drawing.Size(21, 13);
            lciLog.TextToControlDistance = 5;
            // 
            // lciHomePhone
            // 
            lciHomePhone.Control = txtPhone;
            lciHomePhone.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciHomePhone.CustomizationFormText = "Telefon";
            lciHomePhone.Location = new System.Drawing.Point(0, 212);
            lciHomePhone.Name = "lciHomePhone";
            lciHomePhone.Size = new System.Drawing.Size(533, 28);
            lciHomePhone.Text = "Telefon:";
            lciHomePhone.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciMobilePhone
            // 
            lciMobilePhone.Control = txtMobile;
            lciMobilePhone.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciMobilePhone.CustomizationFormText = "Mobil";
            lciMobilePhone.Location = new System.Drawing.Point(0, 240);
            lciMobilePhone.Name = "lciMobilePhone";
            lciMobilePhone.Size = new System.Drawing.Size(533, 28);
            lciMobilePhone.Text = "Mobil:";
            lciMobilePhone.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciEmail
            // 
            lciEmail.Control = txtEmail;
            lciEmail.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciEmail.CustomizationFormText = "Email";
            lciEmail.Location = new System.Drawing.Point(0, 268);
            lciEmail.Name = "lciEmail";
            lciEmail.Size = new System.Drawing.Size(533, 28);
            lciEmail.Text = "Email:";
            lciEmail.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciPhoto
            // 
            lciPhoto.Control = picturePhoto;
            lciPhoto.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciPhoto.CustomizationFormText = "Photo";
            lciPhoto.Location = new System.Drawing.Point(391, 0);
            lciPhoto.Name = "lciPhoto";
            lciPhoto.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 2, 2, 2);
            lciPhoto.Size = new System.Drawing.Size(142, 120);
            lciPhoto.Text = "Photo:";
            lciPhoto.TextSize = new System.Drawing.Size(0, 0);
            lciPhoto.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 120);
            emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(533, 10);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciStreet
            // 
            lciStreet.Control = txtStreet;
            lciStreet.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciStreet.CustomizationFormText = "Ulice";
            lciStreet.Location = new System.Drawing.Point(0, 130);
            lciStreet.Name = "lciStreet";
            lciStreet.Size = new System.Drawing.Size(313, 24);
            lciStreet.Text = "Ulice:";
            lciStreet.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciCity
            // 
            lciCity.Control = txtCity;
            lciCity.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciCity.CustomizationFormText = "Město";
            lciCity.Location = new System.Drawing.Point(0, 154);
            lciCity.Name = "lciCity";
            lciCity.Size = new System.Drawing.Size(313, 24);
            lciCity.Text = "Město:";
            lciCity.TextSize = new System.Drawing.Size(78, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            emptySpaceItem2.Location = new System.Drawing.Point(0, 202);
            emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(533, 10);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            emptySpaceItem4.Location = new System.Drawing.Point(533, 0);
            emptySpaceItem4.MaxSize = new System.Drawing.Size(20, 0);
            emptySpaceItem4.MinSize = new System.Drawing.Size(20, 10);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(20, 296);
            emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            emptySpaceItem5.Location = new System.Drawing.Point(553, 115);
            emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem5.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(449, 10);
            emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciStreetNumber
            // 
            lciStreetNumber.Control = txtStreetNumber;
            lciStreetNumber.Location = new System.Drawing.Point(313, 130);
            lciStreetNumber.MinSize = new System.Drawing.Size(149, 24);
            lciStreetNumber.Name = "lciStreetNumber";
            lciStreetNumber.Size = new System.Drawing.Size(220, 24);
            lciStreetNumber.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lciStreetNumber.Text = "Č.p./ č.o.:";
            lciStreetNumber.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciMiddleName
            // 
            lciMiddleName.Control = txtMiddleName;
            lciMiddleName.Location = new System.Drawing.Point(0, 48);
            lciMiddleName.Name = "lciMiddleName";
            lciMiddleName.Size = new System.Drawing.Size(391, 24);
            lciMiddleName.Text = "Druhé jméno:";
            lciMiddleName.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciTitle
            // 
            lciTitle.Control = txtTitle;
            lciTitle.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciTitle.CustomizationFormText = "Titul";
            lciTitle.Location = new System.Drawing.Point(0, 0);
            lciTitle.Name = "lciTitle";
            lciTitle.Size = new System.Drawing.Size(212, 24);
            lciTitle.Text = "Titul:";
            lciTitle.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciPrefix
            // 
            lciPrefix.Control = cboPrefix;
            lciPrefix.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciPrefix.CustomizationFormText = "Oslovení";
            lciPrefix.Location = new System.Drawing.Point(212, 0);
            lciPrefix.Name = "lciPrefix";
            lciPrefix.Size = new System.Drawing.Size(179, 24);
            lciPrefix.Text = "Oslovení:";
            lciPrefix.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            lciPrefix.TextSize = new System.Drawing.Size(45, 13);
            lciPrefix.TextToControlDistance = 5;
            // 
            // lciFirstName
            // 
            lciFirstName.AllowHtmlStringInCaption = true;
            lciFirstName.Control = txtFirstName;
            lciFirstName.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciFirstName.CustomizationFormText = "Jméno";
            lciFirstName.Location = new System.Drawing.Point(0, 24);
            lciFirstName.Name = "lciFirstName";
            lciFirstName.Size = new System.Drawing.Size(391, 24);
            lciFirstName.Text = "Jméno:";
            lciFirstName.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciSuffix
            // 
            lciSuffix.Control = txtSuffix;
            lciSuffix.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciSuffix.CustomizationFormText = "Titul za jménem";
            lciSuffix.Location = new System.Drawing.Point(0, 96);
            lciSuffix.Name = "lciSuffix";
            lciSuffix.Size = new System.Drawing.Size(391, 24);
            lciSuffix.Text = "Titul za jménem:";
            lciSuffix.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciState
            // 
            lciState.Control = cboState;
            lciState.CustomizationFormText = "Kraj";
            lciState.Location = new System.Drawing.Point(0, 178);
            lciState.Name = "lciState";
            lciState.Size = new System.Drawing.Size(313, 24);
            lciState.Text = "Kraj:";
            lciState.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciNotes
            // 
            lciNotes.Control = txtNotes;
            lciNotes.Location = new System.Drawing.Point(553, 48);
            lciNotes.Name = "lciNotes";
            lciNotes.Size = new System.Drawing.Size(449, 67);
            lciNotes.Text = "Poznámky:";
            lciNotes.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciApartment
            // 
            lciApartment.Control = txtApartment;
            lciApartment.Location = new System.Drawing.Point(553, 24);
            lciApartment.Name = "lciApartment";
            lciApartment.Size = new System.Drawing.Size(449, 24);
            lciApartment.Text = "Byt č.:";
            lciApartment.TextSize = new System.Drawing.Size(78, 13);
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.AllowHotTrack = false;
            emptySpaceItem6.Location = new System.Drawing.Point(313, 178);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new System.Drawing.Size(220, 24);
            emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciZipCode
            // 
            lciZipCode.Control = txtZip;
            lciZipCode.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciZipCode.CustomizationFormText = "PSČ";
            lciZipCode.Location = new System.Drawing.Point(313, 154);
            lciZipCode.MinSize = new System.Drawing.Size(118, 24);
            lciZipCode.Name = "lciZipCode";
            lciZipCode.Size = new System.Drawing.Size(220, 24);
            lciZipCode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lciZipCode.Text = "PSČ:";
            lciZipCode.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciKeys
            // 
            lciKeys.Control = gridControlKeys;
            lciKeys.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciKeys.CustomizationFormText = "Klíče";
            lciKeys.Location = new System.Drawing.Point(0, 306);
            lciKeys.Name = "lciKeys";
            lciKeys.Size = new System.Drawing.Size(1002, 250);
            lciKeys.Text = "Klíče:";
            lciKeys.TextSize = new System.Drawing.Size(78, 13);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            emptySpaceItem3.Location = new System.Drawing.Point(0, 296);
            emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(1002, 10);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // personBindings
            // 
            personBindings.ObjectType = typeof(KeyManager.Data.Person);
            // 
            // StatusImageComboBoxEdit
            // 
            StatusImageComboBoxEdit.Location = new System.Drawing.Point(0, 0);
            StatusImageComboBoxEdit.Name = "StatusImageComboBoxEdit";
            StatusImageComboBoxEdit.Size = new System.Drawing.Size(125, 20);
            StatusImageComboBoxEdit.TabIndex = 6;
            // 
            // validationProvider
            // 
            validationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // 
            // logsBindings
            // 
            logsBindings.ObjectType = typeof(KeyManager.Data.Log);
            // 
            // keysBindings
            // 
            keysBindings.ObjectType = typeof(KeyManager.Data.Key);
            // 
            // EditPersonForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1022, 767);
            Controls.Add(layoutControl);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon);
            Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Name = "EditPersonForm";
            Ribbon = ribbon;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            StatusBar = ribbonStatusBar;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(EditPersonForm_FormClosing);
            Load += new System.EventHandler(EditPersonForm_Load);
            ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtNotes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboState.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMiddleName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtStreetNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtFirstName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtLastName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboPrefix.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPhone.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMobile.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEmail.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)picturePhoto.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtStreet.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtZip.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSuffix.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControlLog).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewLog).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControlKeys).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewKeys).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoExEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtApartment.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root1).EndInit();
            ((System.ComponentModel.ISupportInitialize)autoGeneratedGroup0).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciLastName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciLog).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciHomePhone).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciMobilePhone).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciEmail).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciPhoto).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciStreet).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciCity).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciStreetNumber).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciMiddleName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciTitle).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciPrefix).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciFirstName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciSuffix).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciState).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciNotes).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciApartment).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciZipCode).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciKeys).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)personBindings).EndInit();
            ((System.ComponentModel.ISupportInitialize)StatusImageComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)validationProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)logsBindings).EndInit();
            ((System.ComponentModel.ISupportInitialize)keysBindings).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

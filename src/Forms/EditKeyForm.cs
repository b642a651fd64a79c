/*
 * Edits one key in a ribbon dialog. The constructor binds the person lookup to the key's session
 * and copies the key into the editors through Reload. The ribbon handler then saves the editors
 * back into the key, deletes the key, or reverts it. On save, the person captured at construction
 * is compared with the new one to decide which log entries to add, and to whom. Reload and the
 * person lookup's change handler both recompute the validation rules, the button states and the
 * assigned-date editor, so the assigned date is required and editable only while a person is
 * selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraLayout;
using KeyManager.Data;

#nullable enable
namespace KeyManager.Forms
{
    public partial class EditKeyForm : RibbonForm
    {
        readonly Key key;
        /// <summary>
        /// The person the key had when the form opened; Reload does not refresh it, so it remains
        /// the baseline for the save and delete logs.
        /// </summary>
        readonly Person? person;

        /// <summary>
        /// The order matters: key must be set before InitializeEditors reads key.Session, and
        /// Reload runs last so the lookup's data source already exists when its value is set.
        /// </summary>
        public EditKeyForm(MainForm ownerForm, Key key)
        {
            InitializeComponent();
            InitializeMenuManager(ownerForm.Ribbon);
            this.key = key;
            this.person = key.Person;
            InitializeEditors();
            Reload();
        }

        /// <summary>
        /// Replaces the designer's ribbon with the owner form's ribbon as menu manager on each
        /// editor in the layout; non-editor controls are skipped.
        /// </summary>
        void InitializeMenuManager(DevExpress.Utils.Menu.IDXMenuManager menuManager)
        {
            foreach (Control c in layoutControl.Controls)
            {
                var e = c as DevExpress.XtraEditors.BaseEdit;
                if (e != null)
                    e.MenuManager = menuManager;
            }
        }

        void InitializeEditors()
        {
            // Every Person in the key's session is listed; with ValueMember "This" the lookup's
            // EditValue is the Person object itself.
            cboPerson.Properties.DataSource = new DevExpress.Xpo.XPCollection<KeyManager.Data.Person>(key.Session);
        }

        void InitializeValidationProvider()
        {
            validationProvider.SetValidationRule(cboPerson, new PersonValidationRule());
            validationProvider.SetValidationRule(txtUserId, new UserIdValidationRule(key.Oid));
            // This rule depends on the lookup's value at the moment of the call, which is why both
            // Reload and the change handler re-run this method.
            validationProvider.SetValidationRule(txtAssignedOn, cboPerson.EditValue != null ? ValidationRulesHelper.RuleIsNotBlank : null);
        }

        void Reload()
        {
            // The handler is detached while loading so it cannot overwrite the stored assigned
            // date with the current time.
            cboPerson.EditValueChanged -= cboPerson_EditValueChanged;
            cboPerson.EditValue = key.Person;
            cboPerson.EditValueChanged += cboPerson_EditValueChanged;

            txtUserId.Text = key.UserId;
            txtPrjNumber.Text = key.PrjNumber.ToString();
            txtTypeText.Text = EditorHelper.GetKeyNameByKeyType(key.Type);
            chkIsCrypto.Checked = key.IsCrypto;
            txtRegisteredOn.DateTime = key.RegisteredOn;
            // DateTime.MinValue in the key means no date; it is shown as null so the prompt text
            // appears, and save maps null back to MinValue.
            txtAssignedOn.EditValue = key.AssignedOn != DateTime.MinValue ? key.AssignedOn : (DateTime?)null;
            txtErasedOn.EditValue = key.ErasedOn != DateTime.MinValue ? key.ErasedOn : (DateTime?)null;

            txtNotes.Text = key.Notes;

            InitializeValidationProvider();
            EnableActionButtons();
            EnableControls();
        }

        void EnableActionButtons()
        {
            bbiDeleteKey.Enabled = key != null;
            // Disabled when no person is selected or when the selection is already the
            // registration person that RemovePerson would pick.
            bbiRemovePerson.Enabled = cboPerson.EditValue != null && !((Person)cboPerson.EditValue).IsRegistration;
        }

        void EnableControls()
        {
            txtAssignedOn.ReadOnly = cboPerson.EditValue == null;
            txtAssignedOn.TabStop = !txtAssignedOn.ReadOnly;
            lciAssignedOn.Text = cboPerson.EditValue != null ? "Datum přidělení <color=red>*</color> :" : "Datum přidělení:";
        }

        void EditKeyForm_Load(object sender, EventArgs e)
        {
            this.LoadFormSizeAndLocation();
        }

        void EditKeyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveFormSizeAndLocation();
        }

        void EditKeyForm_Shown(object sender, EventArgs e)
        {
            // Focuses the number field only when neither a person nor a number is filled in.
            if (cboPerson.EditValue == null && txtUserId.Text.Length == 0)
                txtUserId.Focus();
        }

        void bbiItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Every ribbon button is dispatched here by the Tag string set on it.
            switch (e.Item.Tag.ToString())
            {
                case "SaveClose":
                    if (validationProvider.Validate())
                    {
                        key.Person = (KeyManager.Data.Person)cboPerson.EditValue;
                        key.UserId = txtUserId.Text;
                        key.AssignedOn = txtAssignedOn.EditValue != null ? txtAssignedOn.DateTime : DateTime.MinValue;
                        key.Notes = txtNotes.Text;

                        // Example: opened assigned to A and saved with B on an existing key: the
                        // third branch logs a removal on A and an assignment on B. A new key (Oid
                        // -1) saved with any person takes the first branch.
                        if (person == null && key.Person != null || person != null && key.Person != null && key.Oid == -1)
                        {
                            var log = new Log(key.Session)
                            {
                                Date = DateTime.Now,
                                Description = "Klíč '" + key.UserId + "' byl přidělen.",
                            };
                            key.Person.Logs.Add(log);
                        }
                        else if (person != null && key.Person == null && key.Oid != -1)
                        {
                            var log = new Log(key.Session)
                            {
                                Date = DateTime.Now,
                                Description = "Klíč '" + key.UserId + "' byl odebrán.",
                            };
                            person.Logs.Add(log);
                        }
                        else if (person != null && key.Person != null && person.Oid != key.Person.Oid && key.Oid != -1)
                        {
                            // One timestamp is shared so the removal and the assignment entries
                            // carry the same time.
                            var now = DateTime.Now;

                            var log = new Log(key.Session)
                            {
                                Date = now,
                                Description = "Klíč '" + key.UserId + "' byl odebrán.",
                            };
                            person.Logs.Add(log);

                            log = new Log(key.Session)
                            {
                                Date = now,
                                Description = "Klíč '" + key.UserId + "' byl přidělen.",
                            };
                            key.Person.Logs.Add(log);
                        }

                        this.DialogResult = DialogResult.OK;
                        Close();
                    }
                    break;
                case "RevertChanges":
                    // Pending changes in the session are dropped first so Reload reads the key's
                    // stored values.
                    key.Session.DropChanges();
                    Reload();
                    break;
                case "DeleteKey":
                    // The shorter warning is used for a new key or one already erased; otherwise
                    // the user is also told the key was not programmed onto an erasing key.
                    var message = key.IsErased || key.Oid == -1
                        ? "Akce odstranění klíče je nevratná operace. Opravdu chcete klíč odstranit?"
                        : "Vybraný klíč nebyl naprogramován na mazací klíč. Akce odstranění klíče je nevratná operace. Opravdu "
                            + Environment.NewLine + "chcete klíč odstranit bez předchozího naprogramování na mazací klíč?";
                    
                    if (Question.Show(this, message, MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                    else
                    {
                        // A deletion is logged only for a stored key that had a person when the
                        // form opened; the entry goes to the key's current person.
                        if (person != null && key.Oid != -1)
                        {
                            var log = new Log(key.Session)
                            {
                                Description = "Klíč '" + key.UserId + "' byl odstraněn.",
                                Date = DateTime.Now
                            };
                            key.Person.Logs.Add(log);
                        }

                        key.Delete();
                        this.DialogResult = DialogResult.OK;
                        Close();
                    }
                    break;
                case "RemovePerson":
                    // Setting the lookup fires the change handler; the following line then sets
                    // the assigned date to now, whatever the handler chose.
                    cboPerson.EditValue = key.Session.FindObject<KeyManager.Data.Person>(DevExpress.Data.Filtering.CriteriaOperator.Parse("IsRegistration=?", true));
                    txtAssignedOn.EditValue = DateTime.Now;
                    break;
                case "Close":
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
            }
        }

        void cboPerson_EditValueChanged(object sender, EventArgs e)
        {
            InitializeValidationProvider();

            EnableActionButtons();
            EnableControls();

            if (cboPerson.EditValue == null)
                txtAssignedOn.EditValue = null;
            else
            {
                // Switching to a person other than the original one restarts the assigned date at
                // now; otherwise an existing date is kept and only an empty one is filled.
                if (person != null && cboPerson.EditValue is Person p && person.Oid != p.Oid)
                    txtAssignedOn.EditValue = DateTime.Now;
                else if(txtAssignedOn.EditValue == null)
                    txtAssignedOn.EditValue = DateTime.Now;
            }
        }

        #region Key events
        void cboPerson_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete or Backspace clears both the person and its date; Handled stops the editor
            // from handling the key itself.
            if (e.KeyCode == System.Windows.Forms.Keys.Delete ||
               e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                cboPerson.EditValue = null;
                txtAssignedOn.EditValue = null;
                e.Handled = true;
            }
        }
        #endregion
    }
}

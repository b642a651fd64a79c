/*
 * Shows the stored keys in a read-only grid, with a letter index grid beside it that filters the
 * rows and a pane with the focused key's person. It also acts on ribbon commands and on events
 * from the key reader. Reload replaces the unit of work and the grid's data source, and every
 * later lookup, edit, delete or commit uses that unit of work. Changes of focus or filter all pass
 * through UpdateCurrentKey, which refreshes the person pane and the owner form's buttons. The
 * erasingKey field is set when an erasing key is read and is cleared when that programming is
 * cancelled, succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using KeyManager.Controls;
using KeyManager.Data;
using KeyManager.Forms;
using KeyManager.Serial;
using DevExpress.XtraLayout.Utils;

namespace KeyManager
{
  /// <summary>
  /// Module zobrazující klíče
  /// </summary>
  public class Keys : BaseModule
  {
    #region Member vars and properties

    //Session
    UnitOfWork unitOfWork;

    /// <summary>
    /// Designer-created controls; InitializeComponent builds them and wires their events, so they
    /// are usable only after the constructor has run it.
    /// </summary>
    private LayoutControl layoutControl;
    private LayoutControlGroup layoutControlGroup1;
    private GridControl indexGridControl;
    private GridView indexGridView;
    private RepositoryItemButtonEdit repositoryItemButtonEdit1;
    private LayoutControlItem lciIndex;
    /// <summary>
    /// Shows the person of the focused key; UpdateCurrentKey refills it whenever focus, filter or
    /// data changes.
    /// </summary>
    private PersonInfo personInfo;
    private LayoutControlItem lciInfo;
    private SplitterItem splitterInfo;
    private GridControl gridControlKeys;
    private GridView gridViewKeys;
    private LayoutControlItem lciGridKeys;
    private GridColumn colKeyOid;
    private GridColumn colSystemId;
    private GridColumn colUserId;
    private GridColumn colUpdatedOn;
    private GridColumn colNotes;
    private GridColumn colFirstName;
    private GridColumn colLastName;
    /// <summary>
    /// Data source of gridControlKeys. Reload sets it to the full key collection, and the index
    /// filter replaces it with a filtered list.
    /// </summary>
    private XPBindingSource keysBinding;
    private GridColumn colType;
    private GridColumn colIsCrypto;
    private GridColumn colPrjNumber;
    private GridColumn colRegisteredOn;
    private GridColumn colAssignedOn;
    private GridColumn colIsErased;
    private GridColumn colErasedOn;

    //Key erasing key
    Key erasingKey = null;

    //Key registration question hided / processed
    bool keyRegistrationQuestion = true;

    //Value for question hiding
    bool keyRegistrationByDefault = false;

    private IContainer components = null;

    /// <summary>
    /// Exposes the keys grid to the base module instead of the index grid.
    /// </summary>
    protected override GridControl Grid
    {
      get { return gridControlKeys; }
    }

    public override string ModuleName
    {
      get { return Properties.Resources.KeysName; }
    }

    #endregion

    #region Constructors and destructors

    /// <summary>
    /// Default class constructor
    /// </summary>
    public Keys()
    {
      // Builds gridViewKeys, so the find panel can only be shown after this call.
      InitializeComponent();

      // Called after InitializeComponent
      gridViewKeys.ShowFindPanel();
    }

    #endregion

    #region Show and hide 

    /// <summary>
    /// Show module
    /// </summary>
    /// <param name="firstShow">True whehter module is displayed for first time</param>
    internal override void ShowModule(bool firstShow)
    {
      // Base handling runs first, then focus goes to the keys grid and the layout buttons are
      // updated for the current view.
      base.ShowModule(firstShow);
      gridControlKeys.Focus();
      UpdateActionButtons();

      //Do this only after first show
      if (firstShow)
      {
        //Faster loading
        gridControlKeys.ForceInitialize();

        //Restore from saved xml
        GridHelper.RestoreLayout(gridControlKeys, "GridKeysLayout");

        //Set images (They could be changed in restored layout)
        GridHelper.SetFindControlImages(gridControlKeys);

        //Set grid width
        if (Properties.Settings.Default.GridKeysWidth != -1)
          lciGridKeys.Width = Properties.Settings.Default.GridKeysWidth;

        //From version 1.2 is not saved info paneo for individual views but for module
        ShowHideInfoPane(Properties.Settings.Default.KeyInfoPane);
      }

      //Update person info section 
      UpdateCurrentKey(personInfo);
    }

    /// <summary>
    /// Hides module
    /// </summary>
    internal override void HideModule()
    {
      base.HideModule();

      // Cancels any pending erase programming so the erase buttons and erasingKey do not carry
      // over while the module is hidden.
      ProcessKeyRemoved();

      // Saved under the same name that ShowModule restores from on first show.
      GridHelper.SaveLayout(gridControlKeys, "GridKeysLayout");

      // The splitter-driven width is persisted here; ShowModule applies it unless the stored value
      // is -1.
      Properties.Settings.Default.GridKeysWidth = lciGridKeys.Width;
      Properties.Settings.Default.Save();
    }

    /// <summary>
    /// Updates action buttons
    /// </summary>
    private void UpdateActionButtons()
    {
      // Layout buttons are enabled only while the main view is gridViewKeys.
      OwnerForm.EnableLayoutButtons(gridControlKeys.MainView == gridViewKeys);
    }

    #endregion

    #region Button handling

    /// <summary>
    /// Gets currently selected key
    /// </summary>
    private Key CurrentKey
    {
      // Reads the grid each time it is used, so its value changes after Reload, a delete or a
      // focus change; it is null when no Key row is focused.
      get { return gridControlKeys.MainView.GetFocusedRow() as Key; }
    }

    #endregion

    #region View event handlers (CURRENT ITEM AND SELECTION)

    private void gridViewKeys_ColumnFilterChanged(object sender, EventArgs e)
    {
      // Filtering can move or clear the focused row, so the person pane and buttons are refreshed.
      UpdateCurrentKey(personInfo);
    }

    /// <summary>
    /// Selected row changed in gridViewKeys
    /// </summary>
    private void gridViewKeys_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
    {
      UpdateCurrentKey(personInfo);
    }

    /// <summary>
    /// Updates info panel associated with gridview
    /// </summary>
    private void UpdateCurrentKey(PersonInfo personInfo)
    {
      // When nothing is focused, the scroll step is skipped, but the pane is still cleared and the
      // key buttons are disabled.
      if (CurrentKey != null)
      {
        // MakeRowVisible is called only on the keys view, so another main view is never scrolled.
        if (gridControlKeys.MainView == gridViewKeys)
          gridViewKeys.MakeRowVisible(gridViewKeys.FocusedRowHandle);
      }

      //Update person data
      personInfo.Initialize(CurrentKey?.Person, null);

      // Both button groups follow whether a key is focused; a key without a person still counts as
      // focused, while the pane gets null.
      OwnerForm.EnablePersonButtons(CurrentKey != null, true);
      OwnerForm.EnableKeyButtons(CurrentKey != null);
    }

    /// <summary>
    /// Show or hide data preview 
    /// </summary>
    protected internal override void ShowHideDetailPane(bool show)
    {
    }

    /// <summary>
    /// Show on hide info pane
    /// </summary>
    protected internal override void ShowHideInfoPane(bool show)
    {
      // The pane and its splitter share one visibility, so the splitter is never shown on its own.
      lciInfo.Visibility = splitterInfo.Visibility = show ? LayoutVisibility.Always : LayoutVisibility.Never;
    }

    #endregion

    #region Command handling

    /// <summary>
    /// Processes buttons on ribbon
    /// </summary>
    protected internal override void ButtonClick(string tag)
    {
      // Every tag, including unknown ones, ends in UpdateCurrentKey and UpdateInfo; only the
      // declined delete returns before that.
      switch (tag)
      {
        case "DeleteKey":
          string question;
          // The wording of the confirmation depends on whether the key was already marked erased.
          if (!CurrentKey.IsErased)
          {
            question = "Vybraný klíč nebyl naprogramován na mazací klíč. Akce odstranění klíče je nevratná operace. Opravdu " + Environment.NewLine;
            question += "chcete klíč odstranit bez předchozího naprogramování na mazací klíč?";
          }
          else
          {
            question = "Akce odstranění klíče je nevratná operace. Opravdu chcete klíč odstranit?";
          }

          // Answering No leaves the database untouched.
          if (Question.Show(OwnerForm, question, MessageBoxButtons.YesNo) == DialogResult.No)
            return;

          //Log this action
          string userId = CurrentKey.UserId;
          // User id and person are read before the delete, so the log text can still name the key.
          Person person = CurrentKey.Person;

          if (person != null)
          {
            // A log entry is written only for keys that have a person; unassigned keys are deleted
            // without one.
            Log log = new Log(unitOfWork) { Description = "Klíč '" + userId + "' byl odstraněn.", Date = DateTime.Now };
            CurrentKey.Person.Logs.Add(log);
          }

          // The delete and the new log entry are saved by one commit.
          unitOfWork.Delete(CurrentKey);
          unitOfWork.CommitChanges();

          // Rebuilds the unit of work and grid so the deleted row disappears.
          Reload(null, null);
          break;

        case "EraseKey":
          // The owner form is given the reader-side InternalId, not the database Oid.
          OwnerForm.ProgrammingErasingKey(CurrentKey.InternalId);
          break;

        case "CancelEraseKey":
          // Cancelling uses the same path as removing the key from the reader: the erase buttons
          // are disabled and erasingKey is cleared.
          ProcessKeyRemoved();
          break;

        case "EditKey":
          EditKey(CurrentKey);
          break;

        case "EditPerson":
          EditPerson(CurrentKey);
          break;

        case "KeyList":
          // Returns to the plain list. ClearSortingAndGrouping also removes the designer's default
          // sort by last name and assigned date.
          UpdateMainView(gridViewKeys);
          ClearSortingAndGrouping();
          break;

        case "PersonAlphabetical":
          UpdateMainView(gridViewKeys);

          ClearSortingAndGrouping();

          //Group by name
          colLastName.Group();

          break;

        case "FlipLayout":
          // Mirrors the root layout group, swapping the sides of the grid, the info pane and the
          // index.
          layoutControl.Root.FlipLayout();
          break;

        case "Refresh":
          Reload(null, null);
          break;
      }

      UpdateCurrentKey(personInfo);
      UpdateInfo();
    }

    /// <summary>
    /// Edits key
    /// </summary>
    /// <returns>True if update was successful. False if update was cancelled</returns>
    private DialogResult EditKey(Key key)
    {
      // The reader is switched off while the modal editor is open, so reader events are not
      // processed during the edit, and it is switched back on afterwards.
      OwnerForm.EnableKeyReader = false;

      DialogResult result = DialogResult.Cancel;

      // Edit key
      using (EditKeyForm form = new EditKeyForm(OwnerForm, key))
      {
        result = form.ShowDialog(OwnerForm);

        if (result == DialogResult.OK)
        {
          // On OK the whole unit of work is committed and the grid is reloaded with focus on the
          // edited key.
          unitOfWork.CommitChanges();
          Reload(null, key.Oid);

          UpdateCurrentKey(personInfo);
        }
        else
        {
          // On cancel every uncommitted change in the unit of work is dropped, not only the edits
          // to this key.
          unitOfWork.DropChanges();
        }
      }

      OwnerForm.EnableKeyReader = true;
      return result;
    }

    /// <summary>
    /// Edit person
    /// </summary>
    private DialogResult EditPerson(Key key)
    {
      DialogResult result = DialogResult.Cancel;

      //Ask user whether to assign key, if it is not assigned to anybody
      if (key.Person == null)
      {
        // A key with no person cannot open the person editor, so the user may instead assign it
        // through EditKey, whose result is returned.
        if (Question.Show(OwnerForm, "Vybraný klíč není přidělen žádné osobě. Přejete si klíč přidělit?", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          return EditKey(key);
        }
        else
        {
          return result;
        }
      }

      // Display modal window with person details
      using (EditPersonForm form = new EditPersonForm(OwnerForm, key.Person.Oid))
      {
        result = form.ShowDialog(OwnerForm);

        if (result == DialogResult.OK)
        {
          Reload(null, key.Oid);
        }
      }

      // Runs after OK and after cancel, unlike in EditKey.
      UpdateCurrentKey(personInfo);
      return result;
    }

    #endregion

    #region Group and sorting

    /// <summary>
    /// Updates main view
    /// </summary>
    private void UpdateMainView(ColumnView view)
    {
      // Used only with gridViewKeys here. Changing the view resets the find-panel images and the
      // layout-button state.
      gridControlKeys.MainView = view;
      GridHelper.SetFindControlImages(gridControlKeys);
      UpdateActionButtons();
    }

    /// <summary>
    /// Clears grouping and sorting for grid
    /// </summary>
    private void ClearSortingAndGrouping()
    {
      gridViewKeys.ClearGrouping();
      gridViewKeys.ClearSorting();
    }

    #endregion

    #region Name Index

    /// <summary>
    /// Updates info panel
    /// </summary>
    private void UpdateInfo()
    {
      // Passes the current main view to the base ShowInfo.
      ShowInfo(gridControlKeys.MainView as ColumnView);
    }

    /// <summary>
    /// Initializes indexes
    /// </summary>
    protected void InitializeIndexes(List<Key> list)
    {
      // Index entries come from AlphaIndex.Group applied to each key's last name; a key without a
      // person gives a null name.
      SetupIndexGrid(Generate(list, k => AlphaIndex.Group(k.Person?.LastName)), indexGridControl);
    }

    /// <summary>
    /// Sets up selected index grid
    /// </summary>
    /// <param name="list">List of indexes</param>
    /// <param name="indexGrid">Grid where index</param>
    private void SetupIndexGrid(List<AlphaIndex> list, GridControl indexGrid)
    {
      GridView view = indexGrid.MainView as GridView;
      // Adds the Index column only once, because this runs on every Reload.
      if (view.Columns["Index"] == null)
      {
        view.Columns.AddVisible("Index");
      }
      indexGrid.DataSource = list;
      view.FocusedRowChanged += indexGridView_FocusedRowChanged;
    }

    private System.Collections.IList ApplyFilter(List<Key> list, AlphaIndex alpha)
    {
      // A null selection or All returns the list unchanged. Registered keeps keys whose person has
      // IsRegistration set. Any other entry keeps keys whose last-name group it matches.
      if (alpha == AlphaIndex.All || alpha == null)
        return list;
      else if (alpha == AlphaIndex.Registered)
        return list.Where(c => c.Person != null && c.Person.IsRegistration).ToList();
      else
        return list.Where(c => alpha.Match(AlphaIndex.Group(c.Person?.LastName))).ToList();
    }

    /// <summary>
    /// Helper class to generate alphanumericle index
    /// </summary>
    /// <param name="values">Values</param>
    /// <param name="extractName">Method to extract name</param>
    private List<AlphaIndex> Generate(List<Key> values, Func<Key, string> extractName)
    {
      // Keys with a null group name and keys held by the registration person are left out; a
      // non-null name here implies a person. For group values B, A, B the result is All,
      // Registered, A (count 1), B (count 2).
      var result = values.Where(q => extractName(q) != null && !q.Person.IsRegistration).
          GroupBy(q => extractName(q)).
          OrderBy(g => g.Key).
          Select(g => new AlphaIndex() { Index = g.Key, Count = g.Count() });

      List<AlphaIndex> ret = result.ToList();
      // Both fixed entries are inserted at position 0, Registered first, so All ends at the top
      // and Registered second.
      ret.Insert(0, AlphaIndex.Registered);
      ret.Insert(0, AlphaIndex.All);
      return ret;
    }

    #endregion

    #region Grid events

    private void gridViewKeys_RowCellClick(object sender, RowCellClickEventArgs e)
    {
      // Row handles below zero are group or other non-data rows, so only a left double-click on a
      // data row opens the editor.
      if (e.Button == MouseButtons.Left &&
          e.RowHandle >= 0 &&
          e.Clicks == 2)
      {
        EditKey(CurrentKey);
      }
    }

    private void gridViewKeys_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyData == System.Windows.Forms.Keys.Return)
      {
        // Enter on a group row or with no focused row is ignored.
        if (gridViewKeys.FocusedRowHandle < 0)
          return;

        EditKey(CurrentKey);
      }
    }

    /// <summary>
    /// Draw text if no keys are available
    /// </summary>
    private void gridViewKeys_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
    {
      // Draws the placeholder text only when there are no data rows.
      if (gridViewKeys.DataRowCount > 0) return;
      StringFormat drawFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
      e.Graphics.DrawString("K dispozici nejsou žádné záznamy klíčů.", e.Appearance.Font, SystemBrushes.ControlDark,
                            new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), drawFormat);
      drawFormat.Dispose();
      // Handled stops the grid from drawing its default empty area over the text.
      e.Handled = true;
    }

    /// <summary>
    /// Draw name for key type
    /// </summary>
    private void gridViewKeys_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      if (e.Column == colType)
      {
        // The Type column shows the name from EditorHelper instead of the raw enum value.
        e.DisplayText = EditorHelper.GetKeyNameByKeyType((KeyType)e.Value);
      }
    }

    /// <summary>
    /// OpenLink turns e-mail into mailto link
    /// </summary>
    private void repositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
    {
      if (e.EditValue != null)
      {
        // The edit value is prefixed so that opening the link starts a mail message.
        e.EditValue = "mailto:" + e.EditValue.ToString();
      }
    }

    #endregion

    #region Index Grid events

    /// <summary>
    /// Debounce timer for the index grid: each new focus change replaces it, so only the last
    /// selection is applied.
    /// </summary>
    Timer alphaChange = null;

    /// <summary>
    /// Selected index changed
    /// </summary>
    private void indexGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      // Disposing the pending timer drops its filter. Moving across three letters 100 ms apart
      // filters only once, 200 ms after the last move.
      if (alphaChange != null)
      {
        alphaChange.Dispose();
      }

      alphaChange = new Timer() { Interval = 200 };
      alphaChange.Tick += (s, ea) =>
      {
        // The timer fires once: it stops, disposes itself and clears the field before filtering.
        alphaChange.Stop();
        alphaChange.Dispose();
        alphaChange = null;

        // The index view that raised the event supplies the selected entry.
        AlphaIndex alpha = ((GridView)sender).GetFocusedRow() as AlphaIndex;
        // Loads all keys from the current unit of work and binds a filtered list, so after this
        // the data source is no longer the XPCollection that Reload set.
        keysBinding.DataSource = ApplyFilter((new XPCollection<Key>(unitOfWork, true)).ToList<Key>(), alpha);

        UpdateInfo();
      };

      alphaChange.Start();
    }

    #endregion

    #region Serial event logic

    /// <summary>
    /// Processes key
    /// </summary>
    protected internal override void ProcessKey(KeyInsertedArgs keyArgs)
    {
      // Semi-finished, normal and master keys share one path; an erasing key starts erase
      // programming, and any other type shows an error.
      switch (keyArgs.Type)
      {
        case KeyType.SemiFinished:
        case KeyType.Normal:
        case KeyType.Master:
          ProcessNormalKey(keyArgs);
          break;

        case KeyType.Erasing:
          ProcessErasingKey(keyArgs);
          break;

        case KeyType.KeyToRemove:
          ProcessKeyToRemove(keyArgs.KeyId);
          break;

        default:
          Error.Show(OwnerForm, "Detekován nepodporovaný typ klíče.");
          break;
      }
    }

    /// <summary>
    /// Processes normal (master) key
    /// </summary>
    private void ProcessNormalKey(KeyInsertedArgs keyArgs)
    {
      // Keys are matched by the reader's InternalId within the current unit of work.
      Key key = unitOfWork.FindObject<Key>(CriteriaOperator.Parse("InternalId=?", keyArgs.KeyId));
      if (key == null)
      {
        // The reader stays off while the question and the editor are open.
        OwnerForm.EnableKeyReader = false;

        //Ask for registration
        bool processRegistration = keyRegistrationByDefault;

        // When the question is suppressed, the answer remembered from the last time it was shown
        // is used, with false as the initial default.
        if (keyRegistrationQuestion)
        {
          //Show message dialog
          XtraMessageBoxArgs args = new XtraMessageBoxArgs
          {
            Owner = OwnerForm,
            Text = "Přiložený klíč není registrovaný/přidělený. Přejete si tento klíč zaregistrovat/přidělit?",
            Caption = AssemblyAccessor.AssemblyProduct,
            Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No },
            Icon = SystemIcons.Question
          };

          args.DoNotShowAgainCheckBoxVisible = true;
          args.DoNotShowAgainCheckBoxText = "Tento dialog již do příštího spuštění aplikace nezobrazovat";
          // e.Visible reports whether the box should be shown again; when the user suppresses it,
          // the current answer becomes keyRegistrationByDefault for the life of this module.
          args.Closed += (sender, e) => { keyRegistrationQuestion = e.Visible; };

          DialogResult result = XtraMessageBox.Show(args);

          processRegistration = result == DialogResult.Yes;

          //Hide dialog when "Do not show again is checked"
          if (!keyRegistrationQuestion)
            keyRegistrationByDefault = processRegistration;
        }

        //Register key (Open for edit)
        if (processRegistration)
        {
          //New key. Register
          Person person = unitOfWork.FindObject<Person>(CriteriaOperator.Parse("IsRegistration=?", true));
          // The new key takes its id, project number, type and crypto flag from the reader and is
          // assigned to the person marked IsRegistration, or to null if none is found.
          key = new Key(unitOfWork) { InternalId = keyArgs.KeyId, PrjNumber = keyArgs.PrjNumber, Type = keyArgs.Type, IsCrypto = keyArgs.IsCrypto, Person = person, AssignedOn = DateTime.Now };

          //Edit key
          using (EditKeyForm formEdit = new EditKeyForm(OwnerForm, key))
          {
            if (formEdit.ShowDialog() == DialogResult.OK)
            {
              unitOfWork.CommitChanges();
              // OK saves the new key and focuses it; cancel drops it from the unit of work.
              Reload(null, key.Oid);
            }
            else
            {
              unitOfWork.DropChanges();
            }
          }
        }

        OwnerForm.EnableKeyReader = true;
        return;
      }

      // A key that is already known is only focused and reported on the status bar.
      gridViewKeys.FocusedRowHandle = gridViewKeys.LocateByValue("Oid", key.Oid);
      OwnerForm.ShowStatusMessage("Byl detekován existující klíč '" + key.UserId + "'.", StatusImage.Information);
    }

    /// <summary>
    /// Processes erasing key
    /// </summary>
    private void ProcessErasingKey(KeyInsertedArgs keyArgs)
    {
      // If the erasing key itself is unknown, it goes through the normal-key path and erasingKey
      // stays null, so no programming starts.
      erasingKey = unitOfWork.FindObject<Key>(CriteriaOperator.Parse("InternalId=?", keyArgs.KeyId));
      if (erasingKey == null)
      {
        ProcessNormalKey(keyArgs);
      }
      else
      {
        //Enable programming
        OwnerForm.EnableKeyEraseButtons(true);

        //Create message
        string message = "Vyberte a potvrďte klíč k programování mazacího klíče";
        // A KeyIdToErase of 0 is treated as an erasing key with no key data programmed on it.
        if (keyArgs.KeyIdToErase == 0)
        {
          //Erasing key without any key associated
          message += string.Format(". Mazací klíč <href={0}>'{1}'</href> není naprogramován pro žádný klíč.", erasingKey.Oid, erasingKey.UserId);
        }
        else
        {
          // A non-zero id is looked up, and the message differs for an unknown key and a known
          // key.
          Key eraseKey = unitOfWork.FindObject<Key>(CriteriaOperator.Parse("InternalId=?", keyArgs.KeyIdToErase));
          if (eraseKey == null)
          {
            //Erasing key associated with unknown key (InternalId not found)
            message += string.Format(". Mazací klíč <href={0}>'{1}'</href> je naprogramován daty neznámého klíče.", erasingKey.Oid, erasingKey.UserId);
          }
          else
          {
            //Erasing key associated with known key (InternalId found)
            message += string.Format(". Mazací klíč <href={0}>'{1}'</href> je naprogramován daty klíče <href={2}>'{3}'</href>.", erasingKey.Oid, erasingKey.UserId, eraseKey.Oid, eraseKey.UserId);
          }
        }

        // The message embeds href links carrying the Oids of the keys involved.
        OwnerForm.ShowStatusMessage(message, -1, StatusImage.Information, true);
      }
    }

    /// <summary>
    /// Key to remove
    /// </summary>
    private void ProcessKeyToRemove(int keyId)
    {
      OwnerForm.ShowStatusMessage(string.Format("Klíč '{0}' je naprogramován k vymazání", keyId), StatusImage.Information);
    }

    /// <summary>
    /// Process key removed
    /// </summary>
    protected internal override void ProcessKeyRemoved()
    {
      // If an erase is pending it is cancelled and reported; otherwise the status bar returns to
      // its ready message.
      if (erasingKey != null)
      {
        OwnerForm.EnableKeyEraseButtons(false);
        erasingKey = null;
        OwnerForm.ShowStatusMessage("Akce programování mazacího klíče byla zrušena", StatusImage.Information);
      }
      else
        OwnerForm.ShowStatusMessage("Čtečka připravena", -1, StatusImage.None, false);
    }

    /// <summary>
    /// The key that is marked erased is the focused key at the moment programming succeeds, not a
    /// key stored when programming started.
    /// </summary>
    protected internal override void ProcessKeyProgrammingSuccess()
    {
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

      //Log this action
      string userId = CurrentKey.UserId;
      Person person = CurrentKey.Person;

      // As in the delete command, the log entry is added only when the key has a person.
      if (person != null)
      {
        Log log = new Log(unitOfWork) { Description = "Klíč '" + userId + "' byl naprogramován k vymazání.", Date = DateTime.Now };
        person.Logs.Add(log);
      }

      //Mark key as erased. (Key was sucessfully erased)
      CurrentKey.IsErased = true;
      CurrentKey.ErasedOn = DateTime.Now;
      // The log entry and the erased flag and date are saved in one commit.
      unitOfWork.CommitChanges();

      OwnerForm.EnableKeyEraseButtons(false);
      // erasingKey is still needed for the message, so it is cleared only afterwards.
      string message = string.Format("Mazací klíč <href={0}>'{1}'</href> je naprogramován daty klíče <href={2}>'{3}'</href>.", erasingKey.Oid, erasingKey.UserId, CurrentKey.Oid, userId);
      OwnerForm.ShowStatusMessage(message, -1, StatusImage.Information, true);
      erasingKey = null;

      Information.Show(OwnerForm, "Mazací klíč byl úspěšně naprogramován klíčem " + userId + ".");

      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    protected internal override void ProcessKeyProgrammingFailed()
    {
      // Failure changes no data; it only resets the erase buttons and the pending erasing key.
      Error.Show(OwnerForm, "Mazací klíč nelze naprogramovat. Zkontrolujte klíč a/nebo čtečku klíčů a požadovanou operaci opakujte.");
      OwnerForm.EnableKeyEraseButtons(false);
      erasingKey = null;
    }

    #endregion

    /// <summary>
    /// Loads data from DB
    /// </summary>
    protected internal override void Reload(int? personOid, int? keyOid)
    {
      // Each reload starts a new unit of work, and objects from the old one are not used for data
      // access afterwards.
      if (unitOfWork != null)
        unitOfWork.Dispose();

      //Get focued person if parameter was not passed
      if (keyOid == null && CurrentKey != null)
        keyOid = CurrentKey.Oid;

      // Every later lookup, edit and commit in this module goes through this unit of work until
      // the next Reload.
      unitOfWork = new UnitOfWork(XpoDefault.DataLayer);

      XPCollection<Key> dataCollection = new XPCollection<Key>(unitOfWork, true);

      // The index is rebuilt from all keys, not from the current filter.
      InitializeIndexes(dataCollection.ToList());

      // The focus handler is detached while the source is swapped, so the intermediate focus
      // changes do not each refresh the person pane; it is reattached afterwards.
      gridViewKeys.FocusedRowObjectChanged -= gridViewKeys_FocusedRowObjectChanged;
      keysBinding.DataSource = dataCollection;
      gridViewKeys.FocusedRowObjectChanged += gridViewKeys_FocusedRowObjectChanged;

      //Locate selected item
      if (keyOid != null)
      {
        // With no keyOid passed, the key focused before the reload is focused again, for example
        // the edited key after EditKey.
        gridViewKeys.FocusedRowHandle = gridViewKeys.LocateByValue("Oid", keyOid);
      }

      // The pane is refreshed only when the grid is empty, to clear the person data; otherwise the
      // focus change has already updated it.
      ShowInfo();

      //Set person data to null
      if (gridViewKeys.DataRowCount == 0)
        UpdateCurrentKey(personInfo);
    }

    /// <summary>
    /// Navigates to selected key
    /// </summary>
    protected internal override void NavigateToKey(int oid)
    {
      // Navigation cancels any pending erase programming first.
      ProcessKeyRemoved();

      int index = gridViewKeys.LocateByValue("Oid", oid);

      // If the current filter hides the key, the user can reload the data; declining leaves the
      // focus unchanged.
      if (index == -1)
      {
        string text = "Aktuální zobrazení/filtr neumožňuje zobrazit záznam požadovaného klíče." + Environment.NewLine + Environment.NewLine;
        text += "Přejete si obnovit data zobrazení a následně přejít na záznam požadovaného klíče?";
        if (Question.Show(OwnerForm, text, MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          Reload(null, oid);
        }
        else
        {
          return;
        }
      }

      // The key is looked up again, because a reload may have moved it.
      gridViewKeys.FocusedRowHandle = gridViewKeys.LocateByValue("Oid", oid);
      // Moves keyboard focus to the grid so the located row is active.
      gridViewKeys.Focus();
    }

    #region Dispose and InitializeComponent

    /// <summary>
    /// Dispose
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes only the designer container; the base class handles the rest.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Inits components
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Keys));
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
      this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colRegisteredOn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colAssignedOn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colErasedOn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colUpdatedOn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
      this.indexGridControl = new DevExpress.XtraGrid.GridControl();
      this.indexGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.personInfo = new KeyManager.Controls.PersonInfo();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lciInfo = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciIndex = new DevExpress.XtraLayout.LayoutControlItem();
      this.splitterInfo = new DevExpress.XtraLayout.SplitterItem();
      this.lciGridKeys = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlKeys)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.keysBinding)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewKeys)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.indexGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.indexGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciInfo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciIndex)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterInfo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciGridKeys)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl
      // 
      this.layoutControl.AllowCustomization = false;
      this.layoutControl.Controls.Add(this.gridControlKeys);
      this.layoutControl.Controls.Add(this.indexGridControl);
      this.layoutControl.Controls.Add(this.personInfo);
      resources.ApplyResources(this.layoutControl, "layoutControl");
      this.layoutControl.Name = "layoutControl";
      this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(929, 377, 1005, 763);
      this.layoutControl.Root = this.layoutControlGroup1;
      // 
      // gridControlKeys
      // 
      this.gridControlKeys.DataSource = this.keysBinding;
      this.gridControlKeys.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("gridControlKeys.EmbeddedNavigator.Margin")));
      resources.ApplyResources(this.gridControlKeys, "gridControlKeys");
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
            this.colFirstName,
            this.colLastName,
            this.colRegisteredOn,
            this.colAssignedOn,
            this.colErasedOn,
            this.colUpdatedOn,
            this.colNotes});
      this.gridViewKeys.DetailHeight = 284;
      this.gridViewKeys.GridControl = this.gridControlKeys;
      this.gridViewKeys.Name = "gridViewKeys";
      this.gridViewKeys.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
      this.gridViewKeys.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.False;
      this.gridViewKeys.OptionsBehavior.AutoExpandAllGroups = true;
      this.gridViewKeys.OptionsBehavior.Editable = false;
      this.gridViewKeys.OptionsBehavior.ReadOnly = true;
      this.gridViewKeys.OptionsDetail.EnableMasterViewMode = false;
      this.gridViewKeys.OptionsFind.AlwaysVisible = true;
      this.gridViewKeys.OptionsView.ShowGroupPanel = false;
      this.gridViewKeys.OptionsView.ShowIndicator = false;
      this.gridViewKeys.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLastName, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAssignedOn, DevExpress.Data.ColumnSortOrder.Descending)});
      this.gridViewKeys.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.gridViewKeys_CustomDrawEmptyForeground);
      this.gridViewKeys.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridViewKeys_RowCellClick);
      this.gridViewKeys.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.gridViewKeys_FocusedRowObjectChanged);
      this.gridViewKeys.ColumnFilterChanged += new System.EventHandler(this.gridViewKeys_ColumnFilterChanged);
      this.gridViewKeys.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewKeys_CustomColumnDisplayText);
      this.gridViewKeys.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewKeys_KeyDown);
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
      this.colSystemId.AppearanceCell.Options.UseTextOptions = true;
      this.colSystemId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      resources.ApplyResources(this.colSystemId, "colSystemId");
      this.colSystemId.FieldName = "SystemId";
      this.colSystemId.MinWidth = 21;
      this.colSystemId.Name = "colSystemId";
      this.colSystemId.OptionsColumn.AllowFocus = false;
      this.colSystemId.OptionsColumn.ReadOnly = true;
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
      this.colType.AppearanceCell.Options.UseTextOptions = true;
      this.colType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colType.AppearanceHeader.Options.UseTextOptions = true;
      this.colType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colType, "colType");
      this.colType.FieldName = "Type";
      this.colType.Name = "colType";
      this.colType.OptionsColumn.AllowFocus = false;
      this.colType.OptionsColumn.ReadOnly = true;
      // 
      // colIsCrypto
      // 
      this.colIsCrypto.AppearanceCell.Options.UseTextOptions = true;
      this.colIsCrypto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colIsCrypto.AppearanceHeader.Options.UseTextOptions = true;
      this.colIsCrypto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colIsCrypto, "colIsCrypto");
      this.colIsCrypto.FieldName = "IsCrypto";
      this.colIsCrypto.Name = "colIsCrypto";
      this.colIsCrypto.OptionsColumn.AllowFocus = false;
      this.colIsCrypto.OptionsColumn.ReadOnly = true;
      // 
      // colIsErased
      // 
      this.colIsErased.AppearanceCell.Options.UseTextOptions = true;
      this.colIsErased.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colIsErased.AppearanceHeader.Options.UseTextOptions = true;
      this.colIsErased.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colIsErased, "colIsErased");
      this.colIsErased.FieldName = "IsErased";
      this.colIsErased.MinWidth = 22;
      this.colIsErased.Name = "colIsErased";
      this.colIsErased.OptionsColumn.AllowFocus = false;
      this.colIsErased.OptionsColumn.ReadOnly = true;
      // 
      // colFirstName
      // 
      resources.ApplyResources(this.colFirstName, "colFirstName");
      this.colFirstName.FieldName = "Person.FirstName";
      this.colFirstName.MinWidth = 21;
      this.colFirstName.Name = "colFirstName";
      this.colFirstName.OptionsColumn.AllowFocus = false;
      this.colFirstName.OptionsColumn.ReadOnly = true;
      // 
      // colLastName
      // 
      resources.ApplyResources(this.colLastName, "colLastName");
      this.colLastName.FieldName = "Person.LastName";
      this.colLastName.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Alphabetical;
      this.colLastName.MinWidth = 21;
      this.colLastName.Name = "colLastName";
      this.colLastName.OptionsColumn.AllowFocus = false;
      this.colLastName.OptionsColumn.ReadOnly = true;
      this.colLastName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
      // 
      // colRegisteredOn
      // 
      resources.ApplyResources(this.colRegisteredOn, "colRegisteredOn");
      this.colRegisteredOn.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.colRegisteredOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.colRegisteredOn.FieldName = "RegisteredOn";
      this.colRegisteredOn.Name = "colRegisteredOn";
      this.colRegisteredOn.OptionsColumn.AllowFocus = false;
      this.colRegisteredOn.OptionsColumn.ReadOnly = true;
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
      // colUpdatedOn
      // 
      resources.ApplyResources(this.colUpdatedOn, "colUpdatedOn");
      this.colUpdatedOn.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.colUpdatedOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.colUpdatedOn.FieldName = "UpdatedOn";
      this.colUpdatedOn.MinWidth = 21;
      this.colUpdatedOn.Name = "colUpdatedOn";
      this.colUpdatedOn.OptionsColumn.AllowFocus = false;
      this.colUpdatedOn.OptionsColumn.ReadOnly = true;
      // 
      // colNotes
      // 
      resources.ApplyResources(this.colNotes, "colNotes");
      this.colNotes.FieldName = "Notes";
      this.colNotes.MinWidth = 21;
      this.colNotes.Name = "colNotes";
      this.colNotes.OptionsColumn.AllowFocus = false;
      this.colNotes.OptionsColumn.ReadOnly = true;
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
      this.indexGridView.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.False;
      this.indexGridView.OptionsBehavior.Editable = false;
      this.indexGridView.OptionsDetail.EnableMasterViewMode = false;
      this.indexGridView.OptionsFind.AllowFindPanel = false;
      this.indexGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.indexGridView.OptionsSelection.EnableAppearanceHideSelection = false;
      this.indexGridView.OptionsView.ShowColumnHeaders = false;
      this.indexGridView.OptionsView.ShowGroupPanel = false;
      this.indexGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
      this.indexGridView.OptionsView.ShowIndicator = false;
      this.indexGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
      this.indexGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.indexGridView_FocusedRowChanged);
      // 
      // repositoryItemButtonEdit1
      // 
      this.repositoryItemButtonEdit1.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
      resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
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
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciInfo,
            this.lciIndex,
            this.splitterInfo,
            this.lciGridKeys});
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
      this.layoutControlGroup1.Size = new System.Drawing.Size(1065, 560);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // lciInfo
      // 
      this.lciInfo.Control = this.personInfo;
      resources.ApplyResources(this.lciInfo, "lciInfo");
      this.lciInfo.Location = new System.Drawing.Point(775, 0);
      this.lciInfo.Name = "lciInfo";
      this.lciInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 0, 0);
      this.lciInfo.Size = new System.Drawing.Size(218, 548);
      this.lciInfo.TextSize = new System.Drawing.Size(0, 0);
      this.lciInfo.TextVisible = false;
      // 
      // lciIndex
      // 
      this.lciIndex.Control = this.indexGridControl;
      resources.ApplyResources(this.lciIndex, "lciIndex");
      this.lciIndex.Location = new System.Drawing.Point(993, 0);
      this.lciIndex.MaxSize = new System.Drawing.Size(60, 0);
      this.lciIndex.MinSize = new System.Drawing.Size(60, 24);
      this.lciIndex.Name = "lciIndex";
      this.lciIndex.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 0, 0, 0);
      this.lciIndex.Size = new System.Drawing.Size(60, 548);
      this.lciIndex.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lciIndex.TextSize = new System.Drawing.Size(0, 0);
      this.lciIndex.TextVisible = false;
      // 
      // splitterInfo
      // 
      this.splitterInfo.AllowHotTrack = true;
      this.splitterInfo.Location = new System.Drawing.Point(764, 0);
      this.splitterInfo.Name = "splitterInfo";
      this.splitterInfo.Size = new System.Drawing.Size(11, 548);
      // 
      // lciGridKeys
      // 
      this.lciGridKeys.Control = this.gridControlKeys;
      this.lciGridKeys.Location = new System.Drawing.Point(0, 0);
      this.lciGridKeys.Name = "lciGridKeys";
      this.lciGridKeys.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lciGridKeys.Size = new System.Drawing.Size(764, 548);
      this.lciGridKeys.TextSize = new System.Drawing.Size(0, 0);
      this.lciGridKeys.TextVisible = false;
      // 
      // Keys
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl);
      this.Name = "Keys";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControlKeys)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.keysBinding)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewKeys)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.indexGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.indexGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciIndex)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciGridKeys)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}

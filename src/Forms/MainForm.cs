/*
 * Main ribbon window that ties together the navigation pane, the switchable modules, a SQLite
 * database opened through XPO, and a serial key reader. The constructor wires the controls. Shown
 * then opens the database and passes the password step, builds the navigation and loads the active
 * module, and a one-shot 100 ms timer scans serial ports and connects the reader. Ribbon buttons,
 * gallery items and view check changes send their Tag strings to
 * ModulesNavigator.CurrentModule.ButtonClick. Reader events go to any external subscribers of the
 * public events, or otherwise are queued with BeginInvoke to the current module. Reader model and
 * port, pane states and layout are saved to settings when they change and on closing.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraSplashScreen;
using KeyManager.Controls;
using KeyManager.Data;
using KeyManager.Serial;

namespace KeyManager.Forms
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Private declarations

        /// <summary>
        /// Built in the constructor from the ribbon and the main panel. Buttons, key presses and
        /// reader events are all routed to its CurrentModule, so most handlers rely on a module
        /// being selected; the first selection happens when OpenDatabase calls ChangeGroup.
        /// </summary>
        private readonly ModulesNavigator modulesNavigator;
        /// <summary>
        /// Holds the arguments of the most recent key-insert event queued to the UI thread. Each
        /// queued call writes it just before ProcessKeyInvoker reads it.
        /// </summary>
        private KeyInsertedArgs keyArgs;

        /// <summary>
        /// When false, the key insert, removal and programming invokers drop their events instead
        /// of passing them to the current module. Coil and disconnect notices are still shown.
        /// </summary>
        internal bool EnableKeyReader { get; set; } = true;

        #endregion

        #region Events declarations

        /// <summary>
        /// If any handler is attached to one of these events, the matching keyManager_* handler
        /// raises it with this form as sender and does not reach the current module at all.
        /// </summary>
        public event EventHandler<KeyInsertedArgs> OnKeyInserted;
        public event EventHandler OnKeyRemoved;
        public event EventHandler OnKeyProgrammingSuccess;
        public event EventHandler<ProgrammingErrorArgs> OnKeyProgrammingFailed;
        public event EventHandler OnCoilShorted;
        public event EventHandler OnCoilConnected;

        #endregion

        #region Initialization

        public MainForm()
        {
            // Designer setup must come first, because every later step here uses the controls it
            // creates.
            InitializeComponent();

            rpcSearch.Text = "Search Tools";

            // Replaces the designer's string tags on the groups with NavBarGroupTagObject
            // instances. NavigationInitialize and MainForm_FormClosing cast Tag to that type and
            // read Name, so this must run before either of them.
            InitializeNavBarGroups();

            RibbonButtonsInitialize();

            modulesNavigator = new ModulesNavigator(ribbon, pcMain);

            // Clears the caption so the hidden info item starts empty; ShowInfo fills it later.
            bsiInfo.Caption = String.Empty;
        }

        private void InitializeNavBarGroups()
        {
            // Prevent visible added bars before control is filled
            navBarControl.Visible = false;

            // Name is matched against the saved ActiveGroupName setting at startup and written
            // back to it on closing.
            nbgPersons.Tag = new NavBarGroupTagObject("Persons", typeof(Persons));
            nbgKeys.Tag = new NavBarGroupTagObject("Keys", typeof(Keys));
        }

        /// <summary>
        /// Shows the pane that InitializeNavBarGroups hid, selects the group whose tag name matches
        /// the saved setting, and rebuilds the navigation submenu with one button per visible
        /// group. OpenDatabase calls this only after a successful connect, so a failed open leaves
        /// the pane hidden.
        /// </summary>
        private void NavigationInitialize()
        {
            navBarControl.Visible = true;

            string groupName = Properties.Settings.Default.ActiveGroupName;
            // Cleared first because OpenDatabase can run again from New or Open; without this the
            // submenu would gain a second set of buttons.
            bsiNavigation.ItemLinks.Clear();

            foreach (NavBarGroup group in navBarControl.Groups)
            {
                NavBarGroupTagObject ngto = group.Tag as NavBarGroupTagObject;
                // If the saved name matches no group, ActiveGroup keeps the designer value, which
                // is the Persons group.
                if (ngto.Name.Equals(groupName))
                {
                    navBarControl.ActiveGroup = group;
                }

                // A hidden group can still be made active by the check above, but it gets no
                // submenu button.
                if (!group.Visible) continue;

                // Each button keeps its group in Tag; item_ItemClick casts it back to switch the
                // active group.
                BarButtonItem bbi = new BarButtonItem(ribbon.Manager, group.Caption)
                {
                    Tag = group,
                    Glyph = group.SmallImage
                };
                bbi.ItemClick += item_ItemClick;
                bsiNavigation.ItemLinks.Add(bbi);
            }
        }

        private void SetPageLayoutStyle()
        {
            // Expanded presses bbiNormal and Collapsed presses bbiReading; any other pane state
            // leaves both buttons up.
            bbiNormal.Down = (navBarControl.OptionsNavPane.NavPaneState == NavPaneState.Expanded);
            bbiReading.Down = (navBarControl.OptionsNavPane.NavPaneState == NavPaneState.Collapsed);
        }

        private void RibbonButtonsInitialize()
        {
            // Both module pages start hidden.
            rpPersons.Visible = false;
            rpKeys.Visible = false;

            // Synchronize with View ribbon gallery
            personsView.SynchronizeGalleryItems(rgbiCurrentViewPersons);
            keysView.SynchronizeGalleryItems(rgbiCurrentViewKeys);

            // In ribbon control, the Key Erase button is shared to the left page (Persons and Keys)
            EnableKeyEraseButtons(false);

            // Only these items keep the first entry of the customization menu;
            // ribbonControl_ShowCustomizationMenu removes that entry for every other item.
            allowCustomizationMenuList.Add(bbiFlipLayout);
            allowCustomizationMenuList.Add(bsiNavigation);
            allowCustomizationMenuList.Add(skinDropDownButtonItem);
            // The skin picker is also placed on the ribbon's quick-access toolbar.
            ribbon.Toolbar.ItemLinks.Add(skinDropDownButtonItem);
        }

        private void NavigateModule()
        {
            // Runs through BeginInvoke from the view CheckedChanged handlers and reads moduleTag
            // at the time it runs. If several changes are queued before it runs, each call uses
            // the latest tag. String.Format turns a null tag into an empty string.
            modulesNavigator.CurrentModule.ButtonClick(String.Format("{0}",
                moduleTag));
        }

        #region Invokers

        private readonly List<BarItem> allowCustomizationMenuList = new List<BarItem>();

        /// <summary>
        /// Written by the view CheckedChanged handlers and read by NavigateModule; it is the only
        /// value passed between them.
        /// </summary>
        private object moduleTag = null;

        /// <summary>
        /// Runs on the UI thread from the lambda queued in keyManager_OnKeyInserted, which has just
        /// stored that event's arguments in keyArgs.
        /// </summary>
        private void ProcessKeyInvoker()
        {
            if (EnableKeyReader)
                modulesNavigator.CurrentModule.ProcessKey(keyArgs);
        }

        private void ProcessKeyRemovedInvoker()
        {
            if (EnableKeyReader) modulesNavigator.CurrentModule.ProcessKeyRemoved();
        }

        private void ProcessKeyProgrammingSuccessInvoker()
        {
            if (EnableKeyReader) modulesNavigator.CurrentModule.ProcessKeyProgrammingSuccess();
        }

        private void ProcessKeyProgrammingFailedInvoker()
        {
            if (EnableKeyReader) modulesNavigator.CurrentModule.ProcessKeyProgrammingFailed();
        }

        /// <summary>
        /// Unlike the key invokers, the coil and disconnect invokers ignore EnableKeyReader and
        /// always show a dialog.
        /// </summary>
        private void CoilShortedInvoker()
        {
            Error.Show(this, "Zjištěn zkrat na cívce čtečky klíčů. Aplikaci KeyManager je nadále možné " +
                             "používat pouze v offline režimu.");
        }

        private void CoilConnectedInvoker()
        {
            Error.Show(this, "Zkrat na cívce čtečky klíčů byl odstraněn. Funkce čtečky klíčů je obnovena, " +
                             "aplikaci KeyManager je nadále možné používat v plném rozsahu.");
        }

        private void ReaderDisconnectedInvoker()
        {
            // The reader is stopped and unhooked first, so the ribbon already shows Connect again
            // and the model and port editors are coral before the notice appears.
            DisconnectReader();

            Information.Show(this, "Čtečka klíčů byla odpojena od sériové linky. Aplikaci KeyManager je nadále možné " +
                                   "používat pouze v offline režimu.");
        }

        #endregion

        /// <summary>
        /// Returns null for every input. As a result, navBarControl_ActiveGroupChanged hands
        /// ChangeGroup null data, while OpenDatabase passes the form itself.
        /// </summary>
        protected object GetModuleData(NavBarGroupTagObject tag)
        {
            if (tag == null) return null;

            return null;
        }

        #endregion

        #region Internals

        internal void EnablePersonButtons(bool enabled, bool registrationPerson)
        {
            // registrationPerson affects only Delete. With (true, true), Edit is enabled and
            // Delete is disabled; with (false, anything), both are disabled.
            bbiDeletePerson.Enabled = (enabled && (!registrationPerson));
            bbiEditPerson.Enabled = enabled;
        }

        internal void EnableKeyButtons(bool enabled)
        {
            bbiEditKey.Enabled = enabled;
            bbiDeleteKey.Enabled = enabled;
        }

        internal void EnableKeyEraseButtons(bool enabled)
        {
            // Erase and Cancel Erase always share one state; the constructor starts them disabled.
            bbiEraseKey.Enabled = enabled;
            bbiCancelEraseKey.Enabled = enabled;
        }

        internal void EnableLayoutButtons(bool enabled)
        {
            bbiFlipLayout.Enabled = enabled;
        }

        /// <summary>
        /// Exposes the search page's clear-filter button to other code.
        /// </summary>
        internal BarButtonItem ClearFilterItem => bbiClearFilter;

        /// <summary>
        /// Read by GetModuleName to build the window title.
        /// </summary>
        public string CurrentModuleName => modulesNavigator.CurrentModule.ModuleName;

        #endregion

        #region Events

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so the pane state and width are restored before OpenDatabase
            // builds the navigation.
            this.LoadFormSizeAndLocation();

            // Restore Navpane
            navBarControl.OptionsNavPane.NavPaneState = (NavPaneState)Properties.Settings.Default.NavPaneState;
            // -1 marks a width that was never saved; in that case the designer width is kept.
            if (Properties.Settings.Default.NavPaneWidth != -1)
                navBarControl.Width = Properties.Settings.Default.NavPaneWidth;

            // The designer gives bsiStatus highlight colors. Turning them off here shows it in
            // normal colors until ShowStatusMessage flashes it with tracking.
            StateAppearances sappear = bsiStatus.ItemAppearance;
            sappear.Normal.Options.UseBackColor = false;
            sappear.Normal.Options.UseForeColor = false;
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (modulesNavigator != null && modulesNavigator.CurrentModule != null)
            {
                // KeyPreview is set in the designer, so the form receives key presses before the
                // focused control and forwards each one to the current module.
                modulesNavigator.CurrentModule.SendKeyDown(e);
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DevExpress.LookAndFeel.UserLookAndFeel ulaf = DevExpress.LookAndFeel.UserLookAndFeel.Default;

            // Skin and palette are saved even when no module is current; pane state, width and
            // active group are saved only when a module is current.
            Properties.Settings s = Properties.Settings.Default;
            s.DefaultSkinName = ulaf.SkinName;
            s.DefaultActiveSvgPaletteName = ulaf.ActiveSvgPaletteName;

            if (modulesNavigator != null && modulesNavigator.CurrentModule != null)
            {
                // The current module is hidden before the settings are saved.
                modulesNavigator.CurrentModule.HideModule();

                // Save Active group
                NavBarGroupTagObject ngto = navBarControl.ActiveGroup.Tag as NavBarGroupTagObject;

                // Save Navpane
                s.NavPaneState = (int) navBarControl.OptionsNavPane.NavPaneState;

                s.NavPaneWidth = navBarControl.Width;
                // Read back by NavigationInitialize on the next start to reselect this group.
                s.ActiveGroupName = ngto.Name;
            }

            // All setting changes above are written in a single Save.
            s.Save();

            this.SaveFormSizeAndLocation();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after closing is final. The reader port is released, and deleted objects are
            // purged only if XPO has a data layer, which exists once DatabaseHelper.Connect has
            // run.
            DisconnectReader();
            if (DevExpress.Xpo.XpoDefault.DataLayer != null)
            {
                DatabaseHelper.PurgeDeletedObjects();
            }
        }

        private void item_ItemClick(object sender, ItemClickEventArgs e)
        {
            navBarControl.ActiveGroup = (NavBarGroup)e.Item.Tag;
        }

        private void navBarControl_ActiveGroupChanged(object sender, NavBarGroupEventArgs e)
        {
            object obj = GetModuleData((NavBarGroupTagObject)e.Group.Tag);
            // Every active-group change, whether from the pane or from the navigation submenu,
            // switches the module through ModulesNavigator.ChangeGroup.
            modulesNavigator.ChangeGroup(e.Group, obj);
        }

        private void bbi_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shared by most ribbon buttons. The designer sets each Tag (for example NewPerson or
            // DeleteKey), and the current module decides what that string means.
            modulesNavigator.CurrentModule.ButtonClick(String.Format("{0}",
                e.Item.Tag));
        }

        #region File

        private void bbiFilePrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            Exclamation.Show(this, "Funkce tisku není v této verzi implementována.");
        }

        private void bbiFileExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        #endregion

        #region Database

        private void bbiDatabaseNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only an empty file is created here, by SQLiteConnection.CreateFile. The tables are
            // made later by the connect in OpenDatabase, which uses
            // AutoCreateOption.DatabaseAndSchema.
            XtraSaveFileDialog sfd = new XtraSaveFileDialog()
            {
                InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "Data",
                Filter = @"Soubory KeyManager databáze files (*.db)|*.db|Všechny soubory (*.*)|*.*",
                FilterIndex = 1,
                Title = @"Uložit jako",
                CheckPathExists = true,
                RestoreDirectory = true
            };

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Create KeyManager database file
                SQLiteConnection.CreateFile(sfd.FileName);

                string fileName = Path.GetFileName(sfd.FileName);
                // Declining leaves the new file on disk but keeps the current database and the
                // saved path unchanged.
                if (Question.Show(this, $"Chcete otevřít nově založenou KeyManager databázi '{fileName}'?", 
                        MessageBoxButtons.YesNo) != DialogResult.Yes) return;

                // The path is saved before OpenDatabase because that method reads the path from
                // settings, not from a parameter.
                Properties.Settings.Default.DatabasePath = sfd.FileName;
                Properties.Settings.Default.Save();

                OpenDatabase();
            }
        }

        private void bbiDatabaseOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            XtraOpenFileDialog ofd = new XtraOpenFileDialog()
            {
                InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "Data",
                Filter = @"Soubory KeyManager databáze files (*.db)|*.db|Všechny soubory (*.*)|*.*",
                FilterIndex = 1,
                Title = @"Otevřít",
                CheckPathExists = true,
                RestoreDirectory = true
            };

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // As with New, OpenDatabase reads the path from settings, so the path stays saved
                // even if opening it then fails.
                Properties.Settings.Default.DatabasePath = ofd.FileName;
                Properties.Settings.Default.Save();

                OpenDatabase();
            }
        }

        private void bbiDatabaseImportExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (ImportExportWizardForm ieform = new ImportExportWizardForm())
            if (ieform.ShowDialog(this) == DialogResult.OK)
            {
                // Views are reloaded only when the wizard returns OK.
                modulesNavigator.ReloadAllViews();
            }
        }

        private void bbiDatabaseClear_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (ClearDatabaseForm cdform = new ClearDatabaseForm())
            if (cdform.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // Views are reloaded only after ClearDatabase returns. If it throws, the
                    // dialog shows the original error text and the views are not reloaded.
                    DatabaseHelper.ClearDatabase();
                    modulesNavigator.ReloadAllViews();
                    string text = "Všechna existující data byla z databáze KeyManagera úspěšně vymazána.";
                    Exclamation.Show(this, text);
                }
                catch (Exception ex)
                {
                    string text = "Databázi KeyManagera nebylo možné vymazat." + Environment.NewLine +
                                  Environment.NewLine;
                    text += "Původní chyba:" + Environment.NewLine;
                    text += ex.Message;
                    Error.Show(null, text);
                }
            }
        }

        private void bbiDatabaseEncrypt_ItemClick(object sender, ItemClickEventArgs e)
        {
            DatabaseEncrypt();
        }

        /// <summary>
        /// Reads the first Setting row, which OpenDatabase creates on first run, and shows the
        /// decrypted password in ChangePasswordForm. On OK it stores the new password encrypted and
        /// commits. OpenDatabase also calls this when the user chooses to set a password for an
        /// unprotected database.
        /// </summary>
        private void DatabaseEncrypt()
        {
            using (UnitOfWork unit = new UnitOfWork())
            {
                XPCollection<Setting> rows = new XPCollection<Setting>(unit);
                string password = Cryptography.Decrypt(rows[0].Password);

                using (ChangePasswordForm cform = new ChangePasswordForm(password))
                if (cform.ShowDialog(this) == DialogResult.OK)
                {
                    rows[0].Password = Cryptography.Encrypt(cform.Password);
                    // Nothing is written if the dialog is cancelled, because CommitChanges runs
                    // only on OK.
                    unit.CommitChanges();

                    string text = "Heslo pro přístup do databáze KeyManagera bylo úspěšně změněno.";
                    Information.Show(this, text);
                }
            }
        }

        private void bbiDatabaseProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (DatabasePropertiesForm dpform = new DatabasePropertiesForm())
            dpform.ShowDialog(this);
        }

        #endregion

        #region Layout

        private void bbiNormal_ItemClick(object sender, ItemClickEventArgs e)
        {
            // bbiNormal is a check button, so a click has already flipped Down. If it is now down,
            // the pane expands. If it was clicked while already down, it is pressed again, so it
            // behaves as one half of a radio pair with bbiReading.
            if (bbiNormal.Down)
            {
                navBarControl.OptionsNavPane.NavPaneState = NavPaneState.Expanded;
            }
            else
            {
                bbiNormal.Down = true;
            }
        }

        private void bbiReading_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same pattern as bbiNormal_ItemClick, but collapses the pane.
            if (bbiReading.Down)
            {
                navBarControl.OptionsNavPane.NavPaneState = NavPaneState.Collapsed;
            }
            else
            {
                bbiReading.Down = true;
            }
        }

        // Hide hidden bars into customization menu
        private void ribbonControl_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        {
            // initializes customization menu
            e.CustomizationMenu.InitializeMenu();

            // for rest of bars hide unnecessary links
            if ((e.Link == null) || !allowCustomizationMenuList.Contains(e.Link.Item))
                e.CustomizationMenu.RemoveLink(e.CustomizationMenu.ItemLinks[0]);
        }

        private void navBarControl_NavPaneStateChanged(object sender, EventArgs e)
        {
            // The pane state can change through the buttons above or inside the pane itself;
            // either way, both buttons are re-synced here.
            SetPageLayoutStyle();
        }

        #endregion
        
        #region Persons, Keys

        private void personView_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is a check editor inside the view, and its Tag becomes the command
            // string. Navigation is queued with BeginInvoke, so it runs after the current event
            // handling ends.
            moduleTag = ((CheckEdit)sender).Tag;
            BeginInvoke(new MethodInvoker(NavigateModule));
        }

        private void keyView_CheckedChanged(object sender, EventArgs e)
        {
            moduleTag = ((CheckEdit)sender).Tag;
            BeginInvoke(new MethodInvoker(NavigateModule));
        }

        private void galleryControlGallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // Sends the clicked item's Tag, such as PersonList, as a command to the current
            // module.
            modulesNavigator.CurrentModule.ButtonClick(String.Format("{0}",
                e.Item.Tag));
        }

        private void rgbiCurrentView_GalleryInitDropDownGallery(object sender, InplaceGalleryEventArgs e)
        {
            // The drop-down gallery shares check state with the in-ribbon gallery, so a choice
            // made in either one shows in both.
            e.PopupGallery.SynchWithInRibbonGallery = true;
        }

        private void rgbiCurrentViewKeys_GalleryInitDropDownGallery(object sender, InplaceGalleryEventArgs e)
        {
            e.PopupGallery.SynchWithInRibbonGallery = true;
        }

        #endregion

        #region Info

        internal void ShowInfo(int? count)
        {
            // A null count hides the info item. A value is formatted into the InfoText resource
            // and shown. In both cases the window title becomes the product name with the current
            // module, in bold.
            if (!count.HasValue)
            {
                bsiInfo.Caption = String.Empty;
                bsiInfo.Visibility = BarItemVisibility.Never;
            }
            else
            {
                bsiInfo.Caption = String.Format(Properties.Resources.InfoText, count.Value);
                bsiInfo.Visibility = BarItemVisibility.Always;
            }

            HtmlText = GetModuleName() ?? "";
        }

        private string GetModuleName()
        {
            return "<b>" + AssemblyAccessor.AssemblyProduct + " (" + CurrentModuleName + ")</b>";
        }

        #endregion

        #region KeyManagerReader

        // Invokers

        private void keyManager_OnKeyInserted(object sender, KeyInsertedArgs e)
        {
            // With an external subscriber, the event is raised on the calling thread and nothing
            // is queued. Otherwise the work is marshalled to the form's thread with BeginInvoke.
            if (OnKeyInserted != null)
            {
                OnKeyInserted(this, e);
                return;
            }

            // Each call keeps its own arguments until the UI thread processes them.
            BeginInvoke(new MethodInvoker(() => { keyArgs = e; ProcessKeyInvoker(); }));
        }

        private void keyManager_OnKeyRemoved(object sender, EventArgs e)
        {
            if (OnKeyRemoved != null)
            {
                OnKeyRemoved(this, e);
                return;
            }

            // Events without arguments follow the same route but have nothing to store before
            // queueing.
            BeginInvoke(new MethodInvoker(ProcessKeyRemovedInvoker));
        }

        private void keyManager_OnKeyProgrammingSuccess(object sender, EventArgs e)
        {
            if (OnKeyProgrammingSuccess != null)
            {
                OnKeyProgrammingSuccess(this, e);
                return;
            }

            BeginInvoke(new MethodInvoker(ProcessKeyProgrammingSuccessInvoker));
        }

        private void keyManager_OnKeyProgrammingFailed(object sender, ProgrammingErrorArgs e)
        {
            if (OnKeyProgrammingFailed != null)
            {
                OnKeyProgrammingFailed(this, e);
                return;
            }

            BeginInvoke(new MethodInvoker(ProcessKeyProgrammingFailedInvoker));
        }

        private void keyManager_OnCoilShorted(object sender, EventArgs e)
        {
            if (OnCoilShorted != null)
            {
                OnCoilShorted(this, e);
                return;
            }

            BeginInvoke(new MethodInvoker(CoilShortedInvoker));
        }

        private void keyManager_OnCoilConnected(object sender, EventArgs e)
        {
            if (OnCoilConnected != null)
            {
                OnCoilConnected(this, e);
                return;
            }

            BeginInvoke(new MethodInvoker(CoilConnectedInvoker));
        }

        private void keyManager_OnReaderDisconnected(object sender, EventArgs e)
        {
            // Disconnect has no public event; it is always queued to ReaderDisconnectedInvoker.
            BeginInvoke(new MethodInvoker(ReaderDisconnectedInvoker));
        }

        // KeyManagerReader

        private KeyManagerReader keyReader = null;

        #region Serial Port

        private void RefreshSerialPorts(string port)
        {
            // Get and Show Serial Ports

            cboPort.Items.Clear();
            // Lists the ports present now and reselects port if it still exists. Setting EditValue
            // fires beiPort_EditValueChanged when the value changes, which saves it and
            // disconnects. If the port is gone, the reader is disconnected and the saved port
            // becomes an empty string.
            cboPort.Items.AddRange(SerialPort.GetPortNames());

            if (cboPort.Items.Contains(port))
            {
                beiKeyReaderPort.EditValue = port;
            }
            else
            {
                DisconnectReader();
                beiKeyReaderPort.EditValue = null;
            }
        }

        private void cboPort_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only a button of kind Glyph triggers a rescan.
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                // Disconnecting before the rescan means a reader on a port that has vanished is
                // already stopped.
                DisconnectReader();
                string port = string.Empty;
                if (beiKeyReaderPort.EditValue != null)
                {
                    port = beiKeyReaderPort.EditValue.ToString();
                }
                RefreshSerialPorts(port);
            }
        }

        #endregion

        private void beiKeyReaderModel_EditValueChanged(object sender, EventArgs e)
        {
            // Save Key Reader Model to properties
            if (beiKeyReaderModel.EditValue != null)
            {
                // Every model change, including the one made in MainForm_Shown, saves the model
                // (an empty string for null) and drops the connection. The user must then
                // reconnect.
                string model = beiKeyReaderModel.EditValue.ToString();
                Properties.Settings.Default.KeyReaderModel = model;
            }
            else
            {
                Properties.Settings.Default.KeyReaderModel = string.Empty;
            }
            Properties.Settings.Default.Save();

            // Disconnect Key Reader
            DisconnectReader();
        }

        private void beiPort_EditValueChanged(object sender, EventArgs e)
        {
            // Save Key Reader Port to properties
            if (beiKeyReaderPort.EditValue != null)
            {
                // Same pattern as the model editor: the port is saved, with an empty string for
                // null, and the reader is disconnected.
                string port = beiKeyReaderPort.EditValue.ToString();
                Properties.Settings.Default.KeyReaderPort = port;
            }
            else
            {
                Properties.Settings.Default.KeyReaderPort = string.Empty;
            }
            Properties.Settings.Default.Save();

            // Disconnect Key Reader
            DisconnectReader();
        }

        private void DisconnectReader()
        {
            // Stops and unhooks the reader only if it is open. The ribbon reset below always runs:
            // Connect shown, Disconnect hidden, both editors coral, and the no-reader hint.
            if (keyReader != null && keyReader.IsOpen)
            {
                keyReader.Stop();
                keyReader.OnKeyInserted -= keyManager_OnKeyInserted;
                keyReader.OnKeyRemoved -= keyManager_OnKeyRemoved;
                keyReader.OnKeyProgrammingSuccess -= keyManager_OnKeyProgrammingSuccess;
                keyReader.OnKeyProgrammingFailed -= keyManager_OnKeyProgrammingFailed;
                keyReader.OnCoilShorted -= keyManager_OnCoilShorted;
                keyReader.OnCoilConnected -= keyManager_OnCoilConnected;
                keyReader.OnReaderDisconnected -= keyManager_OnReaderDisconnected;
                // Clearing the field leaves ProgrammingErasingKey without a reader until
                // ConnectReader runs again.
                keyReader = null;
            }

            bbiKeyReaderConnect.Visibility = BarItemVisibility.Always;
            bbiKeyReaderDisconnect.Visibility = BarItemVisibility.Never;

            // Red background to signal disconnection
            cboModel.Appearance.BackColor = cboPort.Appearance.BackColor = Color.LightCoral;

            beiKeyReaderPort.Hint = Properties.Resources.NoKeyReaderDetected;
        }
        
        private void ConnectReader()
        {
            // Test selected port
            if (beiKeyReaderPort.EditValue != null)
            {
                string model = String.Empty;
                if (beiKeyReaderModel.EditValue != null)
                {
                    model = beiKeyReaderModel.EditValue.ToString();
                }

                string port = beiKeyReaderPort.EditValue.ToString();
                // An empty model string is passed when no model is selected.
                keyReader = new KeyManagerReader(model, port);
                try
                {
                    if (keyReader.Start())
                    {
                        keyReader.OnKeyInserted += keyManager_OnKeyInserted;
                        keyReader.OnKeyRemoved += keyManager_OnKeyRemoved;
                        keyReader.OnKeyProgrammingSuccess += keyManager_OnKeyProgrammingSuccess;
                        keyReader.OnKeyProgrammingFailed += keyManager_OnKeyProgrammingFailed;
                        keyReader.OnCoilShorted += keyManager_OnCoilShorted;
                        keyReader.OnCoilConnected += keyManager_OnCoilConnected;
                        keyReader.OnReaderDisconnected += keyManager_OnReaderDisconnected;

                        bbiKeyReaderConnect.Visibility = BarItemVisibility.Never;
                        bbiKeyReaderDisconnect.Visibility = BarItemVisibility.Always;

                        // Green background to signal connection
                        cboModel.Appearance.BackColor = cboPort.Appearance.BackColor = Color.LightGreen;

                        // The hint reports the firmware version, or says the version is unknown
                        // when FirmwareVersion is null.
                        if (keyReader.FirmwareVersion == null)
                        {
                            beiKeyReaderPort.Hint = "Byla detekována čtečka klíčů s neznámou verzí firmware.";
                        }
                        else
                        {
                            beiKeyReaderPort.Hint = $"Byla detekována čtečka klíčů s firmware verze {keyReader.FirmwareVersion}.";
                        }

                        return;
                    }

                    // Reached when Start returns false; the catch below passes the exception on.
                    throw new IOException($"Pro zvolený model KeyManager čtečky {model} nelze otevřít vybraný sériový port {port}." +
                           Environment.NewLine + Environment.NewLine +
                           "Zvolte jiný model KeyManager čtečky, anebo zkuste připojit KeyManager čtečku k jinému sériovému portu.");
                }
                catch (IOException ex)
                {
                    throw ex;
                }
            }
            
            // Reached when no port is selected.
            throw new IOException("Zvolený model/sériový port KeyManager čtečky je neplatný, anebo je právě používán jinou aplikací. Zvolte jiný model/sériový port KeyManager čtečky v nabídce.");
        }

        private void bbiConnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Stops any open reader before a new one is created.
                DisconnectReader();
                ConnectReader();
            }
            catch (Exception ex)
            {
                Error.Show(this, ex.Message);
            }
        }

        private void bbiDisconnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisconnectReader();
            }
            catch (Exception ex)
            {
                Error.Show(this, ex.Message);
            }
        }

        #endregion

        #region Status

        internal void ShowStatusMessage(string message, StatusImage statusImage)
        {
            // Shows the message for 5000 ms without flashing.
            ShowStatusMessage(message, 5000, statusImage, false);
        }

        internal void ShowStatusMessage(string message, StatusImage statusImage, bool tracking)
        {
            ShowStatusMessage(message, 5000, statusImage, tracking);
        }

        #region Delayed Status Timers

        /// <summary>
        /// Each timer is replaced on the next ShowStatusMessage call. The old one is stopped first,
        /// so its Tick cannot overwrite the new message.
        /// </summary>
        private Timer alertDelay = null;
        private Timer statusTracking = null;
        
        /// <summary>
        /// A delay of -1 keeps the message until the next call. Any other value starts alertDelay,
        /// whose single tick clears the icon and restores the ready caption. tracking additionally
        /// flashes the item in highlight colors.
        /// </summary>
        internal void ShowStatusMessage(string message, int delay, StatusImage statusImage, bool tracking)
        {
            // A flash still running from an earlier call is stopped, and its colors and counter
            // are reset, so the new flash starts from zero.
            if (statusTracking != null)
            {
                statusTracking.Stop();
                statusTracking.Dispose();
                StateAppearances sappear = bsiStatus.ItemAppearance;
                sappear.Normal.Options.UseBackColor = false;
                sappear.Normal.Options.UseForeColor = false;
                bsiStatus.Tag = 0;
            }

            if (alertDelay != null)
            {
                alertDelay.Stop();
                alertDelay.Dispose();
            }

            // Indexes follow the order in which the designer adds images to svgImageStatus: ok 0,
            // error 1, information 2, question 3.
            switch (statusImage)
            {
                case StatusImage.None:
                    bsiStatus.ImageOptions.SvgImage = null;
                    break;
                case StatusImage.Ok:
                    bsiStatus.ImageOptions.SvgImage = svgImageStatus[0];
                    break;
                case StatusImage.Error:
                    bsiStatus.ImageOptions.SvgImage = svgImageStatus[1];
                    break;
                case StatusImage.Information:
                    bsiStatus.ImageOptions.SvgImage = svgImageStatus[2];
                    break;
                case StatusImage.Question:
                    bsiStatus.ImageOptions.SvgImage = svgImageStatus[3];
                    break;
            }

            bsiStatus.Caption = message;

            if (delay != -1)
            {
                bsiStatus.Caption = message;

                alertDelay = new Timer() { Interval = delay };
                alertDelay.Tick += (s, ea) =>
                {
                    ((Timer)s).Stop();
                    ((Timer)s).Dispose();
                    bsiStatus.ImageOptions.SvgImage = null;
                    bsiStatus.Caption = "Čtečka připravena";
                };
                alertDelay.Start();
            }

            // Tracking status
            if (tracking)
            {
                // Highlight colors are translated through the current skin, so the flash matches
                // the active theme.
                Skin skin = DevExpress.Skins.CommonSkins.GetSkin(UserLookAndFeel.Default);

                StateAppearances sappear = bsiStatus.ItemAppearance;
                AppearanceObject appearance = sappear.Normal;
                appearance.BackColor = skin.TranslateColor(SystemColors.Highlight);
                appearance.ForeColor = skin.TranslateColor(SystemColors.HighlightText);

                appearance.Options.UseBackColor = true;
                appearance.Options.UseForeColor = true;

                // The tick count is kept in bsiStatus.Tag. Ticks 1 to 5 toggle the colors (off,
                // on, off, on, off), and tick 6 stops the timer and resets Tag. At 500 ms per
                // tick, one flash lasts about 3 seconds.
                statusTracking = new Timer() { Interval = 500 };
                statusTracking.Tick += (s, ea) =>
                {
                    int tag = 0;

                    if (bsiStatus.Tag != null)
                    {
                        tag = (int) bsiStatus.Tag;
                    }

                    if (tag < 5)
                    {
                        tag++;
                        bsiStatus.Tag = tag;

                        appearance.Options.UseBackColor = !appearance.Options.UseBackColor;
                        appearance.Options.UseForeColor = !appearance.Options.UseForeColor;
                    }
                    else
                    {
                        ((Timer)s).Stop();
                        ((Timer)s).Dispose();
                        appearance.Options.UseBackColor = false;
                        appearance.Options.UseForeColor = false;
                        bsiStatus.Tag = 0;
                    }
                };

                statusTracking.Start();
            }
        }

        #endregion

        #region Status Bar Events

        /// <summary>
        /// Hooked in OpenDatabase after Down is restored. Each change shows or hides the current
        /// module's pane and saves the choice; the two handlers below work the same way.
        /// </summary>
        private void bbiPersonDetailPane_DownChanged(object sender, ItemClickEventArgs e)
        {
            modulesNavigator.CurrentModule.ShowHideDetailPane(bbiPersonDetailPane.Down);

            Properties.Settings.Default.PersonDetailPane = bbiPersonDetailPane.Down;
            Properties.Settings.Default.Save();
        }

        private void bbiPersonInfoPane_DownChanged(object sender, ItemClickEventArgs e)
        {
            modulesNavigator.CurrentModule.ShowHideInfoPane(bbiPersonInfoPane.Down);

            Properties.Settings.Default.PersonInfoPane = bbiPersonInfoPane.Down;
            Properties.Settings.Default.Save();
        }

        private void bbiKeyInfoPane_DownChanged(object sender, ItemClickEventArgs e)
        {
            modulesNavigator.CurrentModule.ShowHideInfoPane(bbiKeyInfoPane.Down);

            Properties.Settings.Default.KeyInfoPane = bbiKeyInfoPane.Down;
            Properties.Settings.Default.Save();
        }

        public bool ProgrammingErasingKey(int keyId)
        {
            // Needs a reader from ConnectReader. keyReader is null before the first connection and
            // after DisconnectReader closes an open reader.
            return keyReader.ProgrammingErasingKey(keyId);
        }

        #endregion

        #endregion

        #endregion

        #region Support Methods

        // Open last used database
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Runs once the form is visible. The database opens first, which may show the password
            // dialog or exit; then the models are listed and the reader is connected.
            OpenDatabase();

            // Populate Key Reader Models
            cboModel.Items.Clear();
            cboModel.Items.Add("USB-PIC (červená)");
            cboModel.Items.Add("USB-COP (modrá)");
            cboModel.Items.Add("COM Port");

            // Select Key Reader model from properties
            string model = Properties.Settings.Default.KeyReaderModel;
            // A saved model is selected only if it matches one of these entries. Selecting it
            // fires beiKeyReaderModel_EditValueChanged, which saves it again and disconnects,
            // while nothing is connected yet.
            if (cboModel.Items.Contains(model))
            {
                beiKeyReaderModel.EditValue = model;
            }

            // Connect Key Reader
            keyReaderInitializator = new Timer() { Interval = 100 };
            // The first tick stops the timer, so the body runs once, about 100 ms after Shown
            // returns. It rescans ports using the saved port, then tries to connect; on failure it
            // selects the reader page and shows the reason.
            keyReaderInitializator.Tick += (s, ea) =>
            {
                ((Timer)s).Stop();

                RefreshSerialPorts(Properties.Settings.Default.KeyReaderPort);
                try
                {
                    ConnectReader();
                }
                catch (Exception ex)
                {
                    ribbon.SelectedPage = rpKeyReader;
                    Exclamation.Show(this, ex.Message);
                }
                ((Timer)s).Dispose();
                // Clearing the field marks the one-time setup as done.
                keyReaderInitializator = null;
            };
            keyReaderInitializator.Start();
        }

        private Timer keyReaderInitializator = null;

        private bool OpenDatabase()
        {
            // Returns true only after connect, the password step and the navigation build all
            // succeed. Exceptions are shown as one error dialog naming the path and give false; a
            // refused password exits the application.
            bool result = false;

            // Any splash left from an earlier call is closed before the wait form is shown.
            if (SplashScreenManager.Default != null)
            {
                SplashScreenManager.CloseForm();
            }
            SplashScreenManager.ShowForm(this, typeof(WaitForm), false, true);
            SplashScreenManager.Default.SetWaitFormDescription("Inicializuji databázi...");

            string dbPath = Properties.Settings.Default.DatabasePath;

            try
            {
                // First startup - create initial database
                if (dbPath.Length == 0)
                {
                    // An empty saved path means first start. The default becomes a .db file in the
                    // Data folder under the application base directory and is saved at once; the
                    // file itself is created by the connect below.
                    string dbFolder = AppDomain.CurrentDomain.BaseDirectory + "Data";
                    if (!Directory.Exists(dbFolder))
                    {
                        Directory.CreateDirectory(dbFolder);
                    }
                    dbPath = dbFolder + "\\KeyManager.db";
                    Properties.Settings.Default.DatabasePath = dbPath;
                    Properties.Settings.Default.Save();
                }

                // Database file exists?
                else if (!File.Exists(dbPath))
                {
                    // A saved path to a missing file is not recreated. The catch below reports it,
                    // and no connect is attempted.
                    throw new FileNotFoundException("Soubor databáze neexistuje a/nebo není dostupný. Zkontrolujte umístění souboru databáze, anebo vytvořte či otevřete jiný soubor databáze.");
                }

                // Connect to database
                DatabaseHelper.Connect(DevExpress.Xpo.DB.SQLiteConnectionProvider.GetConnectionString(dbPath),
                    DevExpress.Xpo.DB.AutoCreateOption.DatabaseAndSchema);

                // The file name, padded with three spaces, is shown in the status bar.
                bsiDatabaseName.Caption = String.Concat(Path.GetFileName(dbPath), "   ");
                bsiDatabaseName.Visibility = BarItemVisibility.Always;
                
                #region Password to Database

                string password = null;

                using (UnitOfWork uw = new UnitOfWork())
                {
                    // Get first record or create database with empty password on first run
                    XPCollection<Setting> rows = new XPCollection<Setting>(uw);
                    // A new database has no Setting row, so one holding an encrypted empty string
                    // is created. This guarantees rows[0] exists here and in DatabaseEncrypt.
                    if (rows.Count == 0)
                    {
                        Setting setting = new Setting(uw) { Password = Cryptography.Encrypt(string.Empty) };
                        setting.Save();
                        uw.CommitChanges();

                        rows.Reload();
                    }

                    password = Cryptography.Decrypt(rows[0].Password);
                }

                // Requests for Password
                if (SplashScreenManager.Default != null)
                {
                    // The wait form is closed before any password or question dialog appears.
                    SplashScreenManager.CloseForm();
                }

                // A non-empty password must be entered in PasswordForm; cancelling exits the
                // application and returns false.
                if (password.Length > 0)
                {
                    using (PasswordForm pform = new PasswordForm(password))
                    if (pform.ShowDialog() != DialogResult.OK)
                    {
                        Application.Exit();
                        return false;
                    }
                }
                else
                {
                    // Without a password, PasswordRequiredByDefault decides whether to offer
                    // setting one, unless PasswordRequiredQuestion says to ask the user instead.
                    bool passReq = Properties.Settings.Default.PasswordRequiredByDefault;

                    if (Properties.Settings.Default.PasswordRequiredQuestion)
                    {
                        XtraMessageBoxArgs args = new XtraMessageBoxArgs(null, null, null, null, null, null, 0, DefaultBoolean.Default,
                            MessageBeepSound.Default)
                        {
                            Owner = this,
                            Text = "Přístup k databázi KeyManagera není chráněn heslem. Přejete si heslo nastavit?",
                            Caption = AssemblyAccessor.AssemblyProduct,
                            Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No },
                            Icon = SystemIcons.Question,

                            DoNotShowAgainCheckBoxVisible = true,
                            DoNotShowAgainCheckBoxText = "Tento dialog již příště nezobrazovat"
                        };
                        args.Closed += (sender, e) =>
                        {
                            // The dialog's Visible result is stored as the setting that decides
                            // whether the question is asked on later starts.
                            Properties.Settings.Default.PasswordRequiredQuestion = e.Visible;
                            Properties.Settings.Default.Save();
                        };

                        DialogResult dp = XtraMessageBox.Show(args);
                        passReq = dp == DialogResult.Yes;

                        // Save answer
                        if (!Properties.Settings.Default.PasswordRequiredQuestion)
                        {
                            // Once the question is turned off, this answer becomes the default
                            // used on later starts.
                            Properties.Settings.Default.PasswordRequiredByDefault = passReq;
                        }
                    }

                    if (passReq)
                    {
                        // Opens the password change dialog directly.
                        DatabaseEncrypt();
                    }
                }
                #endregion

                // Navigation is built only after the connect and password steps succeed.
                // ChangeGroup then loads the active group's module with this form as its data.
                NavigationInitialize();
                modulesNavigator.ChangeGroup(navBarControl.ActiveGroup, this);
                SetPageLayoutStyle();

                // Down is restored before each DownChanged handler is attached, so restoring does
                // not show or hide panes or resave the settings.
                bbiPersonDetailPane.Down = Properties.Settings.Default.PersonDetailPane;
                bbiPersonDetailPane.DownChanged += bbiPersonDetailPane_DownChanged;

                bbiPersonInfoPane.Down = Properties.Settings.Default.PersonInfoPane;
                bbiPersonInfoPane.DownChanged += bbiPersonInfoPane_DownChanged;

                bbiKeyInfoPane.Down = Properties.Settings.Default.KeyInfoPane;
                bbiKeyInfoPane.DownChanged += bbiKeyInfoPane_DownChanged;

                result = true;
            }
            catch (Exception ex)
            {
                if (SplashScreenManager.Default != null)
                {
                    SplashScreenManager.CloseForm();
                }

                // The message includes the path and the original exception text.
                string text = $"Aplikace KeyManager nemůže otevřít soubor databáze '{dbPath}'." + Environment.NewLine +
                              Environment.NewLine;
                text += "Původní chyba:" + Environment.NewLine;
                text += ex.Message;
                Error.Show(null, text);
            }

            return result;
        }

        private void bsiStatus_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            if (Question.Show(this, "Přejete si opravdu zrušit akci programování mazacího klíče a přejít na zvolený klíč?",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The hyperlink's Link value is read as the key id to navigate to.
                modulesNavigator.CurrentModule.NavigateToKey(Convert.ToInt32(e.Link));
            }
        }

        #endregion

        private void bbiAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (AboutForm about = new AboutForm())
            about.ShowDialog();
        }
    }
}

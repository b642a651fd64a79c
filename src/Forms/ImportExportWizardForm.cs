/*
 * Runs a dialog that either imports persons and keys from an older application's working directory
 * into the XPO database, or exports every person and key from that database to two
 * semicolon-separated files. The user picks the action on one page and a directory on the next,
 * and page events then do the work. Entering the items page reads osoby.csv, veskera_data.csv and
 * the binary klice.ff2 into the persons, allDatas and keys fields and shows the keys in a grid.
 * Entering the progress page writes the checked keys to the database, or writes the export files.
 * The export path jumps from the directory page straight to progress, and the finish flag lets the
 * closing handler tell a deliberate exit from a window close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils.CommonDialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.Xpo;
using KeyManager.Data;
using KeyManager.Data.Import;
using KeyManager.Properties;
using KeyManager.Serial;
using System.Diagnostics;
using XtraWizard = DevExpress.XtraWizard;

namespace KeyManager.Forms
{
    /// <summary>
    /// Holds both the designer layout and the import and export logic; all work runs on the UI
    /// thread inside wizard page events.
    /// </summary>
    public class ImportExportWizardForm : XtraForm
    {
        #region Constants

        /// <summary>
        /// Splits each line of both CSV inputs; the export writes the same character as a literal
        /// rather than through this constant.
        /// </summary>
        private const char CSV_DELIMITER = ';';                             // Oddělovač v CSV souboru
        /// <summary>
        /// With 1, the first line of osoby.csv and of veskera_data.csv is dropped and every later
        /// line becomes one record.
        /// </summary>
        private const int NUMBER_OF_HEADER_LINES = 1;                       // Počet hlavičkových řádků v importním souboru

        // Definice adres v importním souboru
        private const int NUMBER_OF_KEYS_ADDRESS = 40;  // Adresa, na které je uložen počet klíčů     
        /// <summary>
        /// The offsets below are added to a record address taken from this table, not to the start
        /// of klice.ff2.
        /// </summary>
        private const int KEYS_TABLE_ADDRESS = 16416;   // Adresa, na které je tabulka začátků dat klíčů
        /// <summary>
        /// Three bytes starting here are combined low byte first, so bytes 0x34, 0x12, 0x00 give
        /// 0x1234, which is 4660.
        /// </summary>
        private const int INTERNAL_ID_OFFSET = 1;       // Posunutí v datech klíče k vnitřnímu číslu
        /// <summary>
        /// One byte, so the user number that follows can be at most 255 bytes long.
        /// </summary>
        private const int LENGTH_OF_EXTERNAL_ID_OFFSET = 5; // Posunutí v datech klíče k délce uživatelského čísla
        private const int EXTERNAL_ID_OFFSET = 6;       // Posunutí v datech klíče k uživatelského číslu
        /// <summary>
        /// Two-byte unsigned value that ReadImportFiles matches against PersonId from osoby.csv.
        /// </summary>
        private const int PERSON_ID_OFFSET = 22;        // Posunutí v datech klíče k ID osoby
        /// <summary>
        /// One byte that is cast straight to KeyType without range checking.
        /// </summary>
        private const int KEY_TYPE_OFFSET = 24;         // Posunutí v datech klíče k typu klíče
        /// <summary>
        /// Read with BitConverter.ToBoolean, so any non-zero byte counts as true; the same holds
        /// for the active and valid flags.
        /// </summary>
        private const int CRYPTO_KEY_FLAG_OFFSET = 25;  // Posunutí v datech klíče k příznaku klíče šifrovacího klíče
        private const int ACTIVE_KEY_FLAG_OFFSET = 26;  // Posunutí v datech klíče k příznaku aktivace klíče
        /// <summary>
        /// Four-byte integer read into prjNumber.
        /// </summary>
        private const int PRJNUM_OFFSET = 35;           // Posunutí v datech klíče k prj číslu
        /// <summary>
        /// One length byte, so the note text that starts at the next offset is at most 255 bytes
        /// long.
        /// </summary>
        private const int LENGTH_OF_NOTE_OFFSET = 36;   // Posunutí v datech klíče k délce poznámky
        private const int NOTE_ID_OFFSET = 37;          // Posunutí v datech klíče k poznámce
        private const int VALID_KEY_OFFSET = 288;       // Posunutí v datech klíče k příznaku platného klíče

        #endregion

        #region Forms Designer Code

        private LayoutControl layoutControl1;
        private XtraWizard.WizardControl wizardControl;
        private XtraWizard.WelcomeWizardPage wpWelcome;
        private XtraWizard.WizardPage wpChooseAction;
        private XtraWizard.CompletionWizardPage wpCompletion;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private CheckEdit chkDontShowWelcomePage;
        private ListBoxControl lbActions;
        private GroupControl groupControl1;
        private LabelControl lblActionsDescription;
        private XtraWizard.WizardPage wpChooseDirectory;
        private LabelControl lblImportExport;
        private TextEdit txtDirectory;
        private SimpleButton cmdBrowseDirectory;
        private XtraWizard.WizardPage wpChooseItems;
        private DevExpress.XtraGrid.GridControl gridControlItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewItems;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMarkedForImport;
        private DevExpress.XtraGrid.Columns.GridColumn colUserId;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCrypto;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private LabelControl lblItemsCount;
        private CheckEdit chkAllItems;
        private XtraWizard.WizardPage wpProgress;
        private LabelControl lblProcessedKeysCount;
        private LabelControl lblProcessedPersonsCount;
        private LabelControl labelControl1;
        private ProgressBarControl progressBar;
        private LabelControl lbProgress;
        private LabelControl lblIgnoredKeysCount;
        private SimpleButton cmdLog;

        /// <summary>
        /// Designer container; Dispose releases it together with the components it holds.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Uvolní použité prostředky.
        /// </summary>
        /// <param name="disposing">Příznak uvolnění spravovaných prostředků</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not during finalization; the
            // base call runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires every control. The page order in Pages.AddRange decides the order of
        /// Next and Back: welcome, action, directory, items, progress, completion, even though the
        /// controls are added in a different order.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ImportExportWizardForm));
            layoutControl1 = new LayoutControl();
            wizardControl = new XtraWizard.WizardControl();
            wpWelcome = new XtraWizard.WelcomeWizardPage();
            chkDontShowWelcomePage = new CheckEdit();
            wpChooseAction = new XtraWizard.WizardPage();
            groupControl1 = new GroupControl();
            lblActionsDescription = new LabelControl();
            lbActions = new ListBoxControl();
            wpCompletion = new XtraWizard.CompletionWizardPage();
            wpChooseDirectory = new XtraWizard.WizardPage();
            cmdBrowseDirectory = new SimpleButton();
            lblImportExport = new LabelControl();
            txtDirectory = new TextEdit();
            wpChooseItems = new XtraWizard.WizardPage();
            chkAllItems = new CheckEdit();
            lblItemsCount = new LabelControl();
            gridControlItems = new DevExpress.XtraGrid.GridControl();
            gridViewItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            colIsMarkedForImport = new GridColumn();
            colUserId = new GridColumn();
            colType = new GridColumn();
            colIsCrypto = new GridColumn();
            colLastName = new GridColumn();
            colFirstName = new GridColumn();
            colAddress = new GridColumn();
            colNotes = new GridColumn();
            wpProgress = new XtraWizard.WizardPage();
            lbProgress = new LabelControl();
            lblProcessedKeysCount = new LabelControl();
            lblProcessedPersonsCount = new LabelControl();
            labelControl1 = new LabelControl();
            progressBar = new ProgressBarControl();
            Root = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            lblIgnoredKeysCount = new LabelControl();
            cmdLog = new SimpleButton();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)wizardControl).BeginInit();
            wizardControl.SuspendLayout();
            wpWelcome.SuspendLayout();
            ((ISupportInitialize)chkDontShowWelcomePage.Properties).BeginInit();
            wpChooseAction.SuspendLayout();
            ((ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((ISupportInitialize)lbActions).BeginInit();
            wpChooseDirectory.SuspendLayout();
            ((ISupportInitialize)txtDirectory.Properties).BeginInit();
            wpChooseItems.SuspendLayout();
            ((ISupportInitialize)chkAllItems.Properties).BeginInit();
            ((ISupportInitialize)gridControlItems).BeginInit();
            ((ISupportInitialize)gridViewItems).BeginInit();
            wpProgress.SuspendLayout();
            ((ISupportInitialize)progressBar.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(wizardControl);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(677, 432);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // wizardControl
            // 
            wizardControl.CancelText = "Storno";
            wizardControl.Controls.Add(wpWelcome);
            wizardControl.Controls.Add(wpChooseAction);
            wizardControl.Controls.Add(wpCompletion);
            wizardControl.Controls.Add(wpChooseDirectory);
            wizardControl.Controls.Add(wpChooseItems);
            wizardControl.Controls.Add(wpProgress);
            wizardControl.Dock = DockStyle.Fill;
            wizardControl.FinishText = "&Ukončit";
            wizardControl.HelpText = "&Nápověda";
            wizardControl.ImageOptions.Image = (Image)resources.GetObject("wizardControl.ImageOptions.Image");
            wizardControl.ImageOptions.ImageWidth = 204;
            wizardControl.MinimumSize = new Size(110, 110);
            wizardControl.Name = "wizardControl";
            wizardControl.NextText = "&Další >";
            wizardControl.Pages.AddRange(new XtraWizard.BaseWizardPage[] { wpWelcome, wpChooseAction, wpChooseDirectory, wpChooseItems, wpProgress, wpCompletion });
            wizardControl.PreviousText = "< &Zpět";
            wizardControl.Size = new Size(673, 428);
            wizardControl.UseCancelButton = false;
            wizardControl.SelectedPageChanged += wizardControl_SelectedPageChanged;
            wizardControl.SelectedPageChanging += wizardControl_SelectedPageChanging;
            wizardControl.CancelClick += wizardControl_CancelClick;
            wizardControl.FinishClick += wizardControl_FinishClick;
            wizardControl.NextClick += wizardControl_NextClick;
            wizardControl.PrevClick += wizardControl_PrevClick;
            wizardControl.CustomizeCommandButtons += wizardControl_CustomizeCommandButtons;
            // 
            // wpWelcome
            // 
            wpWelcome.AllowBack = false;
            wpWelcome.Controls.Add(chkDontShowWelcomePage);
            wpWelcome.IntroductionText = "Tento průvodce Vám pomůže s importem dat z předchozí verze aplikace KeyManager, případně s převodem dat z a do dalších populárních formátů včetně tabulkových procesorů, textových souborů a databází.";
            wpWelcome.Name = "wpWelcome";
            wpWelcome.ProceedText = "Pro pokračování stiskněte tlačítko Další.";
            wpWelcome.Size = new Size(433, 256);
            wpWelcome.Text = "Vítejte v průvodci importem a exportem";
            // 
            // chkDontShowWelcomePage
            // 
            chkDontShowWelcomePage.Location = new Point(0, 203);
            chkDontShowWelcomePage.Name = "chkDontShowWelcomePage";
            chkDontShowWelcomePage.Properties.Caption = "Příště tuto stránku nezobrazovat";
            chkDontShowWelcomePage.Size = new Size(338, 21);
            chkDontShowWelcomePage.TabIndex = 0;
            chkDontShowWelcomePage.Visible = false;
            // 
            // wpChooseAction
            // 
            wpChooseAction.Controls.Add(groupControl1);
            wpChooseAction.Controls.Add(lbActions);
            wpChooseAction.DescriptionText = "Vyberte akci, kterou chcete provést.";
            wpChooseAction.Name = "wpChooseAction";
            wpChooseAction.Size = new Size(637, 269);
            wpChooseAction.Text = "Krok 1";
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(lblActionsDescription);
            groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            groupControl1.Location = new Point(0, 167);
            groupControl1.Name = "groupControl1";
            groupControl1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 18);
            groupControl1.Size = new Size(637, 102);
            groupControl1.TabIndex = 1;
            groupControl1.Text = "Popis";
            // 
            // lblActionsDescription
            // 
            lblActionsDescription.Appearance.Options.UseTextOptions = true;
            lblActionsDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lblActionsDescription.AutoSizeMode = LabelAutoSizeMode.None;
            lblActionsDescription.Dock = DockStyle.Fill;
            lblActionsDescription.Location = new Point(22, 25);
            lblActionsDescription.Name = "lblActionsDescription";
            lblActionsDescription.Size = new Size(613, 57);
            lblActionsDescription.TabIndex = 0;
            lblActionsDescription.Text = "Umožňuje importovat data ze souborů umístěných v pracovním adresáři starší verze aplikace KeyManager.";
            // 
            // lbActions
            // 
            lbActions.Items.AddRange(new object[] { "Import dat ze starší verze aplikace KeyManager", "Export dat do souboru" });
            lbActions.Location = new Point(0, 0);
            lbActions.Name = "lbActions";
            lbActions.Size = new Size(637, 161);
            lbActions.TabIndex = 0;
            lbActions.SelectedIndexChanged += lbActions_SelectedIndexChanged;
            // 
            // wpCompletion
            // 
            wpCompletion.FinishText = "Všemi kroky průvodce jste úspěšně prošel.";
            wpCompletion.Name = "wpCompletion";
            wpCompletion.ProceedText = "Pro uzavření průvodce stikněte tlačítko Ukončit.";
            wpCompletion.Size = new Size(433, 281);
            wpCompletion.Text = "Ukončení průvodce";
            // 
            // wpChooseDirectory
            // 
            wpChooseDirectory.Controls.Add(cmdBrowseDirectory);
            wpChooseDirectory.Controls.Add(lblImportExport);
            wpChooseDirectory.Controls.Add(txtDirectory);
            wpChooseDirectory.DescriptionText = "Vyberte umístění zdrojového adresáře importovaných souborů.";
            wpChooseDirectory.Name = "wpChooseDirectory";
            wpChooseDirectory.Size = new Size(637, 269);
            wpChooseDirectory.Text = "Krok 2";
            // 
            // cmdBrowseDirectory
            // 
            cmdBrowseDirectory.Location = new Point(517, 100);
            cmdBrowseDirectory.Name = "cmdBrowseDirectory";
            cmdBrowseDirectory.Size = new Size(83, 25);
            cmdBrowseDirectory.TabIndex = 2;
            cmdBrowseDirectory.Text = "Procházet...";
            cmdBrowseDirectory.Click += cmdBrowseDirectory_Click;
            // 
            // lblImportExport
            // 
            lblImportExport.Location = new Point(32, 84);
            lblImportExport.Name = "lblImportExport";
            lblImportExport.Size = new Size(112, 13);
            lblImportExport.TabIndex = 0;
            lblImportExport.Text = "Importovat z adresáře:";
            // 
            // txtDirectory
            // 
            txtDirectory.Location = new Point(32, 103);
            txtDirectory.Name = "txtDirectory";
            txtDirectory.Size = new Size(479, 20);
            txtDirectory.TabIndex = 1;
            txtDirectory.EditValueChanged += txtDirectory_EditValueChanged;
            // 
            // wpChooseItems
            // 
            wpChooseItems.Controls.Add(chkAllItems);
            wpChooseItems.Controls.Add(lblItemsCount);
            wpChooseItems.Controls.Add(gridControlItems);
            wpChooseItems.DescriptionText = "Vyberte položky, které chcete naimportovat.";
            wpChooseItems.Name = "wpChooseItems";
            wpChooseItems.Size = new Size(637, 269);
            wpChooseItems.Text = "Krok 3";
            // 
            // chkAllItems
            // 
            chkAllItems.EditValue = true;
            chkAllItems.Location = new Point(3, 244);
            chkAllItems.Name = "chkAllItems";
            chkAllItems.Properties.Caption = "Vybrat vše";
            chkAllItems.Size = new Size(125, 21);
            chkAllItems.TabIndex = 1;
            chkAllItems.CheckedChanged += chkAllItems_CheckedChanged;
            // 
            // lblItemsCount
            // 
            lblItemsCount.Appearance.Options.UseTextOptions = true;
            lblItemsCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblItemsCount.AutoSizeMode = LabelAutoSizeMode.None;
            lblItemsCount.Location = new Point(437, 244);
            lblItemsCount.Name = "lblItemsCount";
            lblItemsCount.Size = new Size(197, 20);
            lblItemsCount.TabIndex = 2;
            lblItemsCount.Text = "počet položek";
            // 
            // gridControlItems
            // 
            gridControlItems.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControlItems.Location = new Point(0, 0);
            gridControlItems.MainView = gridViewItems;
            gridControlItems.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControlItems.Name = "gridControlItems";
            gridControlItems.Size = new Size(637, 231);
            gridControlItems.TabIndex = 0;
            gridControlItems.ViewCollection.AddRange(new BaseView[] { gridViewItems });
            // 
            // gridViewItems
            // 
            gridViewItems.Columns.AddRange(new GridColumn[] { colIsMarkedForImport, colUserId, colType, colIsCrypto, colLastName, colFirstName, colAddress, colNotes });
            gridViewItems.DetailHeight = 467;
            gridViewItems.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridViewItems.GridControl = gridControlItems;
            gridViewItems.Name = "gridViewItems";
            gridViewItems.OptionsDetail.EnableMasterViewMode = false;
            gridViewItems.OptionsMenu.EnableColumnMenu = false;
            gridViewItems.OptionsMenu.EnableFooterMenu = false;
            gridViewItems.OptionsMenu.EnableGroupPanelMenu = false;
            gridViewItems.OptionsMenu.EnableGroupRowMenu = true;
            gridViewItems.OptionsView.ColumnAutoWidth = false;
            gridViewItems.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            gridViewItems.OptionsView.ShowGroupPanel = false;
            gridViewItems.OptionsView.ShowIndicator = false;
            gridViewItems.CellValueChanging += gridViewItems_CellValueChanging;
            gridViewItems.CustomColumnDisplayText += gridViewItems_CustomColumnDisplayText;
            // 
            // colIsMarkedForImport
            // 
            colIsMarkedForImport.AppearanceCell.Options.UseTextOptions = true;
            colIsMarkedForImport.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colIsMarkedForImport.AppearanceHeader.Options.UseTextOptions = true;
            colIsMarkedForImport.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colIsMarkedForImport.Caption = "✓";
            colIsMarkedForImport.FieldName = "IsMarkedForImport";
            colIsMarkedForImport.MinWidth = 32;
            colIsMarkedForImport.Name = "colIsMarkedForImport";
            colIsMarkedForImport.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            colIsMarkedForImport.OptionsFilter.AllowAutoFilter = false;
            colIsMarkedForImport.OptionsFilter.AllowFilter = false;
            colIsMarkedForImport.UnboundDataType = typeof(string);
            colIsMarkedForImport.Visible = true;
            colIsMarkedForImport.VisibleIndex = 0;
            colIsMarkedForImport.Width = 70;
            // 
            // colUserId
            // 
            colUserId.Caption = "Číslo klíče";
            colUserId.FieldName = "UserId";
            colUserId.MinWidth = 34;
            colUserId.Name = "colUserId";
            colUserId.OptionsColumn.AllowFocus = false;
            colUserId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            colUserId.OptionsColumn.ReadOnly = true;
            colUserId.OptionsFilter.AllowAutoFilter = false;
            colUserId.OptionsFilter.AllowFilter = false;
            colUserId.Visible = true;
            colUserId.VisibleIndex = 1;
            colUserId.Width = 85;
            // 
            // colType
            // 
            colType.Caption = "Typ";
            colType.FieldName = "Type";
            colType.MinWidth = 32;
            colType.Name = "colType";
            colType.OptionsColumn.AllowFocus = false;
            colType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            colType.OptionsColumn.ReadOnly = true;
            colType.OptionsFilter.AllowAutoFilter = false;
            colType.OptionsFilter.AllowFilter = false;
            colType.Visible = true;
            colType.VisibleIndex = 2;
            colType.Width = 85;
            // 
            // colIsCrypto
            // 
            colIsCrypto.AppearanceCell.Options.UseTextOptions = true;
            colIsCrypto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colIsCrypto.AppearanceHeader.Options.UseTextOptions = true;
            colIsCrypto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colIsCrypto.Caption = "Šifrovaný";
            colIsCrypto.FieldName = "IsCrypto";
            colIsCrypto.MinWidth = 26;
            colIsCrypto.Name = "colIsCrypto";
            colIsCrypto.OptionsColumn.AllowFocus = false;
            colIsCrypto.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            colIsCrypto.OptionsColumn.ReadOnly = true;
            colIsCrypto.OptionsFilter.AllowAutoFilter = false;
            colIsCrypto.OptionsFilter.AllowFilter = false;
            colIsCrypto.Visible = true;
            colIsCrypto.VisibleIndex = 3;
            colIsCrypto.Width = 67;
            // 
            // colLastName
            // 
            colLastName.Caption = "Příjmení";
            colLastName.FieldName = "Person.LastName";
            colLastName.MinWidth = 32;
            colLastName.Name = "colLastName";
            colLastName.OptionsColumn.AllowFocus = false;
            colLastName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            colLastName.OptionsColumn.ReadOnly = true;
            colLastName.OptionsFilter.AllowAutoFilter = false;
            colLastName.OptionsFilter.AllowFilter = false;
            colLastName.Visible = true;
            colLastName.VisibleIndex = 4;
            colLastName.Width = 171;
            // 
            // colFirstName
            // 
            colFirstName.Caption = "Jméno";
            colFirstName.FieldName = "Person.FirstName";
            colFirstName.MinWidth = 32;
            colFirstName.Name = "colFirstName";
            colFirstName.OptionsColumn.AllowFocus = false;
            colFirstName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            colFirstName.OptionsColumn.ReadOnly = true;
            colFirstName.OptionsFilter.AllowAutoFilter = false;
            colFirstName.OptionsFilter.AllowFilter = false;
            colFirstName.Visible = true;
            colFirstName.VisibleIndex = 5;
            colFirstName.Width = 146;
            // 
            // colAddress
            // 
            colAddress.Caption = "Adresa";
            colAddress.FieldName = "Person.Address";
            colAddress.MinWidth = 32;
            colAddress.Name = "colAddress";
            colAddress.OptionsColumn.AllowFocus = false;
            colAddress.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            colAddress.OptionsColumn.ReadOnly = true;
            colAddress.OptionsFilter.AllowAutoFilter = false;
            colAddress.OptionsFilter.AllowFilter = false;
            colAddress.Visible = true;
            colAddress.VisibleIndex = 6;
            colAddress.Width = 244;
            // 
            // colNotes
            // 
            colNotes.Caption = "Poznámky";
            colNotes.FieldName = "Person.Notes";
            colNotes.MinWidth = 32;
            colNotes.Name = "colNotes";
            colNotes.OptionsColumn.AllowFocus = false;
            colNotes.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            colNotes.OptionsColumn.ReadOnly = true;
            colNotes.OptionsFilter.AllowAutoFilter = false;
            colNotes.OptionsFilter.AllowFilter = false;
            colNotes.Visible = true;
            colNotes.VisibleIndex = 7;
            colNotes.Width = 244;
            // 
            // wpProgress
            // 
            wpProgress.Controls.Add(cmdLog);
            wpProgress.Controls.Add(lblIgnoredKeysCount);
            wpProgress.Controls.Add(lbProgress);
            wpProgress.Controls.Add(lblProcessedKeysCount);
            wpProgress.Controls.Add(lblProcessedPersonsCount);
            wpProgress.Controls.Add(labelControl1);
            wpProgress.Controls.Add(progressBar);
            wpProgress.DescriptionText = "Import vybraných položek zdrojových dat. Duplicitní klíče budou ignorované a nebudou naimportované.";
            wpProgress.Name = "wpProgress";
            wpProgress.Size = new Size(637, 269);
            wpProgress.Text = "Krok 4";
            // 
            // lbProgress
            // 
            lbProgress.Location = new Point(30, 241);
            lbProgress.Name = "lbProgress";
            lbProgress.Size = new Size(305, 13);
            lbProgress.TabIndex = 6;
            lbProgress.Text = "Děkujeme za trpělivost. Pro pokračování stiskněte tlačítko Další.";
            // 
            // lblProcessedKeysCount
            // 
            lblProcessedKeysCount.AutoSizeMode = LabelAutoSizeMode.None;
            lblProcessedKeysCount.Location = new Point(57, 153);
            lblProcessedKeysCount.Name = "lblProcessedKeysCount";
            lblProcessedKeysCount.Size = new Size(447, 21);
            lblProcessedKeysCount.TabIndex = 4;
            lblProcessedKeysCount.Text = "Počet naimportovaných záznamů klíčů: 0";
            // 
            // lblProcessedPersonsCount
            // 
            lblProcessedPersonsCount.AutoSizeMode = LabelAutoSizeMode.None;
            lblProcessedPersonsCount.Location = new Point(57, 126);
            lblProcessedPersonsCount.Name = "lblProcessedPersonsCount";
            lblProcessedPersonsCount.Size = new Size(447, 21);
            lblProcessedPersonsCount.TabIndex = 3;
            lblProcessedPersonsCount.Text = "Počet naimportovaných záznamů osob: 0";
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(30, 23);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(512, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Tato operace se může podle počtu položek vykonávat déle. Pokračovat bude možné až po jejím dokončení.";
            // 
            // progressBar
            // 
            progressBar.Location = new Point(57, 74);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(518, 29);
            progressBar.TabIndex = 1;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(677, 432);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = wizardControl;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(677, 432);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // lblIgnoredKeysCount
            // 
            lblIgnoredKeysCount.AutoSizeMode = LabelAutoSizeMode.None;
            lblIgnoredKeysCount.Location = new Point(57, 180);
            lblIgnoredKeysCount.Name = "lblIgnoredKeysCount";
            lblIgnoredKeysCount.Size = new Size(447, 21);
            lblIgnoredKeysCount.TabIndex = 5;
            lblIgnoredKeysCount.Text = "Počet ignorovaných záznamů klíčů: 0";
            // 
            // cmdLog
            // 
            cmdLog.Location = new Point(492, 122);
            cmdLog.Name = "cmdLog";
            cmdLog.Size = new Size(83, 25);
            cmdLog.TabIndex = 2;
            cmdLog.Text = "Log...";
            cmdLog.Click += cmdLog_Click;
            // 
            // ImportWizardForm
            // 
            AutoScaleDimensions = new SizeF(106f, 106f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(677, 432);
            Controls.Add(layoutControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            IconOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("ImportWizardForm.IconOptions.SvgImage");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImportWizardForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Průvodce importem a exportem";
            FormClosing += ImportWizardForm_FormClosing;
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)wizardControl).EndInit();
            wizardControl.ResumeLayout(false);
            wpWelcome.ResumeLayout(false);
            ((ISupportInitialize)chkDontShowWelcomePage.Properties).EndInit();
            wpChooseAction.ResumeLayout(false);
            ((ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((ISupportInitialize)lbActions).EndInit();
            wpChooseDirectory.ResumeLayout(false);
            wpChooseDirectory.PerformLayout();
            ((ISupportInitialize)txtDirectory.Properties).EndInit();
            wpChooseItems.ResumeLayout(false);
            ((ISupportInitialize)chkAllItems.Properties).EndInit();
            ((ISupportInitialize)gridControlItems).EndInit();
            ((ISupportInitialize)gridViewItems).EndInit();
            wpProgress.ResumeLayout(false);
            wpProgress.PerformLayout();
            ((ISupportInitialize)progressBar.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region Private variables

        // Importované osoby
        private List<ImportedPerson> persons = null;

        // Importované čísla uživatelů a jejich změny
        private List<ImportedAllData> allDatas = null;

        // Importované klíče
        private BindingList<ImportedKey> keys = new BindingList<ImportedKey>();

        // Počet neoznačených položek v tabulce s klíči
        private int unChecked = 0;

        // Přiznak ukončení práce s tímto formulářem
        private bool finish = false;

        // Log pro výpis akcí při importu
        private StringBuilder logger = null;

        #endregion

        #region Default constructor

        /// <summary>
        /// Výchozí konstruktor s animací při přechodu na kontrolku a beze stylu
        /// </summary>
        public ImportExportWizardForm() : this(true, XtraWizard.WizardStyle.Wizard97)
        {
        }

        #endregion

        #region Public constructor

        /// <summary>
        /// Hlavní constructor formuláře a aktuálním stylem Ribbonu.
        /// </summary>
        /// <param name="allowAnimation">Příznak povolení animace</param>
        /// <param name="style">Vizuální styl KeyManagera</param>
        public ImportExportWizardForm(bool allowAnimation, XtraWizard.WizardStyle style)
        {
            // Must run first, because the following lines set properties on controls that it
            // creates.
            InitializeComponent();

            wizardControl.AllowTransitionAnimation = allowAnimation;    // Nastavení animace při přechodu.
            wizardControl.WizardStyle = style;                          // Nastavení aktuálního stylu wizardu.

            // Vybrání první akce
            lbActions.SelectedIndex = 0;

            // Nastavení načtení hodnoty z uživatelského nastavení zda se má zobrazit uvítací stránka :-)
            chkDontShowWelcomePage.Checked = Settings.Default.ImportDatabaseWizardDontShowWelcomePage;
            // The saved setting skips the welcome page by opening the wizard on the action page.
            if (chkDontShowWelcomePage.Checked)
            {
                wizardControl.SelectedPage = wpChooseAction;
            }

            // Nedovolí pokračovat v průvodci, dokud nebude zvolen a existovat cílový adresář
            wpChooseDirectory.AllowNext = false;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The Finish and Cancel handlers set finish before calling Close, so closing from them
        /// does not ask a second time. Any other close asks, and answering No cancels the close.
        /// </summary>
        private void ImportWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (finish)
            {
                return;
            }

            if (Question.Show(this, "Opravdu chcete ukončit průvodce importem a exportem?", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        #region Events

        /// <summary>
        /// Obsluha události, kdy je vybírána akce
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Parametry události</param>
        private void lbActions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is import and 1 is export, matching the order of the lbActions items; any
            // other index leaves the description unchanged.
            switch (lbActions.SelectedIndex)
            {
                case 0:
                    // The long description is assembled from three pieces.
                    lblActionsDescription.Text = "Umožňuje importovat data ze souborů starší verze aplikace KeyManager. Před dalším krokem proveďte nejdříve export dat ";
                    lblActionsDescription.Text += "ze staré verze aplikace KeyManager do stejné složky, v které udržujete data staré verze aplikace KeyManager a cestu ";
                    lblActionsDescription.Text += "na tuto složku zadejte v dalším kroku průvodce importem.";
                    break;
                case 1:
                    lblActionsDescription.Text = "Exportuje data osob a klíčů do CSV souborů do vybraného adresáře.";
                    break;
            }
        }

        /// <summary>
        /// Obsluha události, kdy mění stránka průvodce
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Parametry události</param>
        private void wizardControl_SelectedPageChanging(object sender, XtraWizard.WizardPageChangingEventArgs e)
        {
            // This fires before the new page is shown, so the directory page gets captions for the
            // chosen action before the user sees it. The same text box serves as the import source
            // and the export target.
            if (e.Page == wpChooseDirectory)
            {
                switch (lbActions.SelectedIndex)
                {
                    case 0:
                        wpChooseDirectory.DescriptionText = "Vyberte umístění zdrojového adresáře importovaných souborů a zvolte způsob zpracování importovaných dat.";
                        lblImportExport.Text = "Importovat z adresáře:";
                        break;
                    case 1:
                        wpChooseDirectory.DescriptionText = "Vyberte umístění cílového adresáře pro uložení exportovaných souborů.";
                        lblImportExport.Text = "Exportovat do adresáře:";
                        break;
                }
            }

            // The export fills no ignored-key count and no log, so it hides that label and the log
            // button. Resetting the bar and hiding the hint gives a clean page when the export
            // returns here a second time.
            if (e.Page == wpProgress)
            {
                switch (lbActions.SelectedIndex)
                {
                    case 0:
                        lblProcessedPersonsCount.Visible = true;
                        lblProcessedKeysCount.Visible = true;
                        lblIgnoredKeysCount.Visible = true;
                        cmdLog.Visible = true;
                        break;
                    case 1:
                        lblProcessedPersonsCount.Visible = true;
                        lblProcessedKeysCount.Visible = true;
                        lblIgnoredKeysCount.Visible = false;
                        cmdLog.Visible = false;
                        break;
                }

                progressBar.Position = 0;
                lbProgress.Visible = false;
            }
        }

        /// <summary>
        /// Obsluha události pro operaci po změně aktuální stránky.
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Parametry události</param>
        private void wizardControl_SelectedPageChanged(object sender, XtraWizard.WizardPageChangedEventArgs e)
        {
            // Načítání importovaných dat do grid controlu je zde, aby to uživatel alespoň chvilku viděl.
            if (e.Page == wpChooseItems)
            {
                // Any read or parse error returns false, which keeps Next disabled, so the import
                // page cannot be reached with partly read data.
                e.Page.AllowNext = ReadImportFiles();
            }

            // Vlastní import dat je zde, aby to uživatel alespoň chvilku viděl.
            if (e.Page == wpProgress)
            {
                // The import or export runs synchronously here, after the page has switched. The
                // window stays busy until it ends, and the labels repaint only through their
                // explicit Update calls.
                switch (lbActions.SelectedIndex)
                {
                    case 0:
                        e.Page.AllowNext = ImportItemsFromOldKeyManager();
                        break;
                    case 1:
                        e.Page.AllowNext = ExportItemsToCsv();
                        break;
                }
            }

            if (e.Page == wpCompletion)
            {
                // Once the completion page is reached, only Finish is left to close the wizard.
                e.Page.AllowCancel = false;
            }
        }

        /// <summary>
        /// Obsluha události kliknutí tlačítka Předchozí
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Parametry události</param>
        private void wizardControl_PrevClick(object sender, XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // Podmínka pro povolení zpět u zobrazení stránky Progres bylo možné pouze u exportu
            // Tím je zamezeno u importu dat kolizím kdy už import proběhl a chtěl by uživatel
            // zkusit spustit znova, kdy by pak došlo k nevalidnímu stavu dat.
            if (e.Page == wpProgress && lbActions.SelectedIndex == 1)
            {
                // For export, Back from the progress page returns to the directory page and skips
                // the items page, which export never fills. Setting e.Handled stops the wizard's
                // own step.
                wizardControl.SelectedPage = wpChooseDirectory;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Obsluha události kliknutí tlačítka Další
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Parametry události</param>
        private void wizardControl_NextClick(object sender, XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // Podmínka pro povolení meziryklt u procesu exportu, 
            // pokud by nebyl proces povolen, pak došlo k nechtěné skočení o stránku
            // dopředu díkou probíhající obsui eventu wizardControl_SelectedPageChanged
            if (e.Page == wpChooseDirectory && lbActions.SelectedIndex == 1)
            {
                // For export, Next on the directory page goes straight to progress. e.Handled
                // keeps the wizard from also applying its own one-page step on top of this
                // assignment.
                wizardControl.SelectedPage = wpProgress;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Obsluha události ukončuní práce průvodcem kliknutím na Ukončit
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Parametry události</param>
        private void wizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            // The welcome-page setting is saved only on Finish, so cancelling keeps the stored
            // value. The checkbox is hidden in the designer, so it still holds the value the
            // constructor loaded.
            Settings.Default.ImportDatabaseWizardDontShowWelcomePage = chkDontShowWelcomePage.Checked;
            Settings.Default.Save();

            // Set before Close so that ImportWizardForm_FormClosing returns without asking again.
            finish = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Obsluha události ukončuní práce průvodcem kliknutím na Storno
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Parametry události</param>
        private void wizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            // Answering No sets e.Cancel and keeps the wizard open; Yes closes it with
            // DialogResult.Cancel, after setting finish so the closing handler stays silent.
            if (Question.Show(this, "Opravdu chcete ukončit průvodce importem a exportem?", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                finish = true;
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Obsluha události před zobrazením tlačítek 
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Parametry události</param>
        private void wizardControl_CustomizeCommandButtons(object sender, DevExpress.XtraWizard.CustomizeCommandButtonsEventArgs e)
        {
            // Back is hidden on the welcome, progress and completion pages by these three checks.
            if (wizardControl.SelectedPage == wpWelcome)
            {
                // Toto zobrazení zamezuje blondovní v důsledku skoku Next
                // o dvě stránky a přitom ptřchodové animaci
                e.PrevButton.Visible = false;
            }

            if (wizardControl.SelectedPage == wpProgress)
            {
                // Toto zobrazení zamezuje blondovní v důsledku skoku Next
                // o dvě stránky a přitom ptřchodové animaci
                e.PrevButton.Visible = false;
            }

            if (wizardControl.SelectedPage == wpCompletion)
            {
                // Toto zobrazení zamezuje blondovní v důsledku skoku Next
                // o dvě stránky a přitom ptřchodové animaci
                e.PrevButton.Visible = false;
            }
        }

        #endregion
        
        #region Control events

        /// <summary>
        /// Zobrazní dialog pro výběr adresáře.
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Parametry události</param>
        private void cmdBrowseDirectory_Click(object sender, EventArgs e)
        {
            // The dialog opens at the path already typed. Writing the result into txtDirectory
            // raises EditValueChanged, which checks again whether the directory exists.
            var browseDialog = new XtraFolderBrowserDialog
            {
                DialogStyle = FolderBrowserDialogStyle.Wide,
                SelectedPath = txtDirectory.Text
            };

            if (browseDialog.ShowDialog() == DialogResult.OK)
            {
                txtDirectory.Text = browseDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Zobrazní dialog pro výpis logu.
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Parametry události</param>
        private void cmdLog_Click(object sender, EventArgs e)
        {
            // Shows the text that ImportItemsFromOldKeyManager collected in logger; the button is
            // made visible only for the import.
            using (var form = new LoggerForm(logger))
            form.ShowDialog();
        }

        /// <summary>
        /// Obsluha události změny textového pole.
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Parametry události</param>
        private void txtDirectory_EditValueChanged(object sender, EventArgs e)
        {
            // Povolí pokračování v průvodci, pokud existuje cílový adresář
            wpChooseDirectory.AllowNext = Directory.Exists(txtDirectory.Text);
        }

        /// <summary>
        /// Obsluha události změny aktuálně označené položky v přehledové tabulce.
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Parametry události</param>
        private void chkAllItems_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the box state to every key and then sets the counter directly. With 12 keys,
            // clearing the box marks all 12 as unchecked, so unChecked becomes 12.
            foreach (var key in keys)
            {
                key.IsMarkedForImport = chkAllItems.Checked;
            }
            unChecked = chkAllItems.Checked ? 0 : keys.Count();
            // Redraws the grid so that the changed flags appear in the rows.
            gridControlItems.RefreshDataSource();
        }

        /// <summary>
        /// Událost pro změnu stavu polí v mřížce
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Předaná data</param>
        private void gridViewItems_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // The event carries the new value before it is stored: checking a row lowers unChecked
            // and clearing one raises it. With 12 checked keys, clearing one gives 1 and clears
            // the box, and checking it again gives 0 and checks the box. The box handler is
            // detached while the box is set, so it does not rewrite every key.
            if (e.Column.FieldName == "IsMarkedForImport")
            {
                unChecked = Convert.ToBoolean(e.Value) ? unChecked - 1 : unChecked + 1;
                chkAllItems.CheckedChanged -= chkAllItems_CheckedChanged;
                chkAllItems.Checked = unChecked == 0;
                chkAllItems.CheckedChanged += chkAllItems_CheckedChanged;
            }
        }

        /// <summary>
        /// Událost pro vzhled textu v mřížce.
        /// </summary>
        /// <param name="sender">Zdroj události</param>
        /// <param name="e">Předaná data</param>
        private void gridViewItems_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // The Type column shows the name that EditorHelper returns for the KeyType value
            // instead of the raw enum value.
            if (e.Column == colType)
            {
                e.DisplayText = EditorHelper.GetKeyNameByKeyType((KeyType)e.Value);
            }
        }

        #endregion

        #region Import

        /// <summary>
        /// Načtení textových souborů s importovanými daty.
        /// </summary>
        private bool ReadImportFiles()
        {
            try
            {
                // The file name is appended after a backslash, so the text box should hold a
                // directory path without a trailing file name.
                var fullPath = txtDirectory.Text + "\\osoby.csv";
                // ReadLines is lazy, so the file is actually read while the foreach below runs.
                // Each line is split on the delimiter and the header line is skipped.
                var text = File.ReadLines(fullPath, Encoding.GetEncoding(1250)).Select(line => line.Split(CSV_DELIMITER)).Skip(NUMBER_OF_HEADER_LINES);

                persons = new List<ImportedPerson>();
                foreach (var items in text)
                {
                    // A line needs at least four fields, and the first must parse as a number from
                    // 0 to 65535. Otherwise an exception ends the whole read in the catch below.
                    var person = new ImportedPerson
                    {
                        PersonId = Convert.ToUInt16(items[0]),
                        FullName = items[1],
                        Address = items[2],
                        Notes = items[3]
                    };
                    persons.Add(person);
                    Debug.WriteLine($"ID osoby-{person.PersonId} {person.FullName}");
                }

                // Each line of veskera_data.csv needs seven fields. The boolean field must read
                // True or False, and the date must match day.month.year followed by
                // hour:minute:second, with a one-digit hour allowed.
                fullPath = txtDirectory.Text + "\\veskera_data.csv";
                text = File.ReadLines(fullPath, Encoding.GetEncoding(1250)).Select(line => line.Split(CSV_DELIMITER)).Skip(NUMBER_OF_HEADER_LINES);

                allDatas = new List<ImportedAllData>();
                foreach (var items in text)
                {
                    var allData = new ImportedAllData()
                    {
                        UserId = items[0],
                        Type = items[1],
                        IsCrypto = Convert.ToBoolean(items[2]),
                        ChangeDate = DateTime.ParseExact(items[3], "dd.MM.yyyy H:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                        LastName = items[4],
                        FirstName = items[5],
                        Notes = items[6]
                    };
                    allDatas.Add(allData);
                }

                fullPath = txtDirectory.Text + "\\klice.ff2";
                // The whole binary file is loaded into memory. Any offset that falls outside the
                // array throws, and the read ends in the catch.
                var data = File.ReadAllBytes(fullPath);

                keys = new BindingList<ImportedKey>();
                // The key count is an Int32 in the machine's byte order. A count of zero or less
                // yields an empty key list.
                var keyCount = BitConverter.ToInt32(data, NUMBER_OF_KEYS_ADDRESS);
                for (var i = 0; i < keyCount; i++)
                {
                    // Each table entry is 8 bytes: the first Int32 is not used, the second is
                    // the start of the key record. Entry 3, for example, sits at 16416 + 3 * 8 =
                    // 16440 and its record address at 16444.
                    var keyAddress = BitConverter.ToInt32(data, KEYS_TABLE_ADDRESS + i * 8 + 4);

                    // The three internal-id bytes are copied out so that they can be combined into
                    // one integer below.
                    var internalIdBytes = new byte[3];
                    Array.Copy(data, keyAddress + INTERNAL_ID_OFFSET, internalIdBytes, 0, 3);
                    var lengthOfExternalId = data[keyAddress + LENGTH_OF_EXTERNAL_ID_OFFSET];
                    // The user number is decoded from code page 1250, using exactly the length
                    // given by the preceding byte.
                    var externalId = Encoding.GetEncoding(1250).GetString(data, keyAddress + EXTERNAL_ID_OFFSET, lengthOfExternalId);
                    var personId = BitConverter.ToUInt16(data, keyAddress + PERSON_ID_OFFSET);
                    var type = data[keyAddress + KEY_TYPE_OFFSET];
                    var isCrypto = BitConverter.ToBoolean(data, keyAddress + CRYPTO_KEY_FLAG_OFFSET);
                    var isActive = BitConverter.ToBoolean(data, keyAddress + ACTIVE_KEY_FLAG_OFFSET);
                    var prjNumber = BitConverter.ToInt32(data, keyAddress + PRJNUM_OFFSET);
                    var lengthOfNote = data[keyAddress + LENGTH_OF_NOTE_OFFSET];
                    var note = Encoding.GetEncoding(1250).GetString(data, keyAddress + NOTE_ID_OFFSET, lengthOfNote);
                    var isValid = BitConverter.ToBoolean(data, keyAddress + VALID_KEY_OFFSET);

                    // InternalId puts each copied byte into its own eight-bit position, so bytes
                    // 0x01, 0x00, 0x02 give 0x020001, which is 131073. Every key starts out
                    // checked, which matches the checked select-all box.
                    var key = new ImportedKey()
                    {
                        InternalId = internalIdBytes[0] | (internalIdBytes[1] << 8) | (internalIdBytes[2] << 16),
                        PersonId = personId,
                        UserId = externalId,
                        Type = (KeyType)type,
                        IsCrypto = isCrypto,
                        IsActive = isActive,
                        IsValid = isValid,
                        Notes = note,
                        IsMarkedForImport = true
                    };
                    keys.Add(key);
                    {
                        // Debug
                        Debug.WriteLine($"ID osoby-{key.PersonId} User ID klíče-{key.UserId}");
                    }
                }

                // Joins the three sources. For each key, the first veskera_data row with the same
                // user number supplies the change date and names, and the person is found by the
                // id read from klice.ff2. Keys without a matching row keep their Person as
                // constructed.
                foreach (var key in keys)
                {
                    var keyData = allDatas.FirstOrDefault(a => a.UserId == key.UserId);
                    if (keyData != null)
                    {
                        key.ChangeDate = keyData.ChangeDate;
                        var newPerson = persons.FirstOrDefault(p => p.PersonId == key.PersonId);
                        if (newPerson != null)
                        {
                            // Minus one marks the person as not yet written to the database; the
                            // import creates a person only while this mark is set. Names from
                            // veskera_data replace FirstName and LastName, while FullName from
                            // osoby.csv is left as read.
                            newPerson.XpoPersonOid = -1;
                            newPerson.FirstName = keyData.FirstName;
                            newPerson.LastName = keyData.LastName;
                        }
                        key.Person = newPerson;
                    }
                }

                // The grid binds to the fresh BindingList, so the check-all handler and the import
                // both work on the same key objects shown here.
                gridControlItems.DataSource = keys;
                // The box follows the keys, which are all checked again.
                chkAllItems.Checked = true;
                // Shows the number of keys read from klice.ff2, checked or not.
                lblItemsCount.Text = $"Počet položek: {keys.Count}";
            }
            catch (Exception ex)
            {
                // The exception text is appended under a fixed heading. Returning false keeps Next
                // disabled on the items page.
                var message = "V průběhu zpracování importních souborů nastala chyba." + Environment.NewLine + Environment.NewLine;
                message += "Původní chyba:" + Environment.NewLine;
                message += ex.Message;
                Error.Show(null, message);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Importuje data z původního KeyManageru do nové verze KeyManageru.
        /// </summary>
        private bool ImportItemsFromOldKeyManager()
        {
            // Declared outside try, so that catch can roll back and finally can dispose.
            UnitOfWork uow = null;

            try
            {
                Cursor = Cursors.WaitCursor;

                // Bude prováděn import vybraných dat do databáze nové verze KeyManageru.
                uow = new UnitOfWork();
                // The whole import runs in one explicit transaction. The CommitChanges calls in
                // the loop flush work inside it, CommitTransaction at the end keeps all of it, and
                // the rollback in catch drops all of it, persons included.
                uow.BeginTransaction();

                lblProcessedPersonsCount.Text = string.Empty;
                lblProcessedPersonsCount.Update();

                // The bar advances by an equal share per key: 8 keys give 12.5, and the truncated
                // positions run 12, 25, 37 and so on up to 100. With no keys the loop never runs.
                float step = (float)100 / keys.Count;
                float processed = 0;
                var personCount = 0;
                var keyCount = 0;
                var skip = 0;
                logger = new StringBuilder();

                // Keys without a person are attached to the person with IsRegistration set. That
                // record must exist once any such key is imported, or the null access aborts and
                // rolls back the import.
                var generalPerson = uow.FindObject<Person>(CriteriaOperator.Parse("IsRegistration=?", true));
                // Nahrávání osob a klíčů vybraných pomocí zaškrtávací buňky v přehledové mřížce.
                foreach (var key in keys)
                {
                    // Rows cleared in the grid are counted with the duplicates and noted in the
                    // log.
                    if (!key.IsMarkedForImport)
                    {
                        skip++;
                        logger.AppendLine($"Klíč '{key.UserId}' nebyl označen pro import.");
                    }
                    else
                    {
                        // Klíč může ve stávající databázi již existovat pouze pokud již došlo k importu osoby i s klíčem.
                        // Tato podmínka byla zřejmě navržena pro opětovné použití import dat kvůli zaplnění stavu,
                        // kdy již máme část dat naimportované a ostatní bychom chtyěli doplnit v pozdější době. 
                        var reId = uow.FindObject<Key>(CriteriaOperator.Parse("InternalId=?", key.InternalId));
                        // A key counts as already present when either its internal id or its user
                        // number is found in the database.
                        var reUserId = uow.FindObject<Key>(CriteriaOperator.Parse("UserId=?", key.UserId));
                        Person targetPerson = null;
                        // A person is created only for a key that will be imported, so a skipped
                        // key leaves no person without keys.
                        if (key.Person != null && key.Person.XpoPersonOid == -1 && reId == null && reUserId == null)
                        {
                            // A person is created only the first time one of their keys is
                            // imported. The old address is stored as Street, and the photo is set
                            // to a default image.
                            targetPerson = new Person(uow)
                            {
                                FirstName = key.Person.FirstName,
                                LastName = key.Person.LastName,
                                Street = key.Person.Address,
                                Notes = key.Person.Notes,
                                Photo = Resources.UnknownUser
                            };
                            targetPerson.Save();
                            // The flush assigns the Oid, which is stored back into the shared
                            // ImportedPerson. If two keys refer to person 7, the first creates the
                            // record, for example with Oid 15, and the second finds 15 and loads
                            // that record below instead of creating a second one.
                            uow.CommitChanges();      // Potvrdí se vložení osoby kvůli Oid (pak budou logickým klíčem na klíče)
                            key.Person.XpoPersonOid = targetPerson.Oid;
                            personCount++;
                        }
                        else 
                        {
                            // V této variantě je targetPerson null pokud byl klíč bez přidělení.
                            if (key.Person != null)
                            {
                                // Loads the person created for an earlier key; targetPerson is
                                // used only when the key itself is new.
                                targetPerson = uow.GetObjectByKey<Person>(key.Person.XpoPersonOid);
                            }
                        }

                        if (reId == null && reUserId == null)
                        {
                            // The one change date from veskera_data serves as both the
                            // registration date and the assignment date.
                            var targetKey = new Key(uow)
                            {
                                InternalId = key.InternalId,
                                UserId = key.UserId,
                                Type = key.Type,
                                IsCrypto = key.IsCrypto,
                                RegisteredOn = key.ChangeDate,
                                AssignedOn = key.ChangeDate,
                                Notes = key.Notes,
                            };
                            targetKey.Save();
                            // Each imported key gets a log entry, kept with the same person as the
                            // key.
                            var log = new Log(uow)
                            {
                                Date = DateTime.Now,
                                Description = $"Klíč '{key.UserId}' byl přidělen importem."
                            };
                            if (targetPerson != null)
                            {
                                targetPerson.Keys.Add(targetKey);
                                targetPerson.Logs.Add(log);
                            }
                            else
                            {
                                generalPerson.Keys.Add(targetKey);
                                generalPerson.Logs.Add(log);
                            }
                            // Flushes the key and its log inside the transaction; keyCount counts
                            // only keys that were actually written.
                            uow.CommitChanges();
                            keyCount++;
                        }
                        else
                        {
                            logger.AppendLine($"Klíč '{key.UserId}' již v databázi existuje a nebude proto naimportován.");
                            skip++;
                        }
                    }
                    // Progress and all three counters update after every key, whether it was
                    // imported, skipped or a duplicate.
                    processed += step;
                    progressBar.Position = (int)processed;
                    progressBar.Update();
                    lblProcessedPersonsCount.Text = $"Počet importovaných záznamů osob: {personCount}";
                    lblProcessedPersonsCount.Update();
                    lblProcessedKeysCount.Text = $"Počet importovaných záznamů klíčů: {keyCount}";
                    lblProcessedKeysCount.Update();
                    lblIgnoredKeysCount.Text = $"Počet duplicitních a ignorovaných záznamů klíčů: {skip}";
                    lblIgnoredKeysCount.Update();
                }
                // Set explicitly because truncating the running sum can stop below 100.
                progressBar.Position = 100;
                lbProgress.Visible = true;
                // With Back and Cancel disabled after a run, the import cannot start a second time
                // over data that is already written.
                wpProgress.AllowBack = false;
                wpProgress.AllowNext = true;
                wpProgress.AllowCancel = false;

                // Commits only after the whole loop succeeded, so either all checked keys are
                // imported or none are.
                uow.CommitTransaction();
                logger.AppendLine("Import dat osob a klíčů byl ukončen.");

                Cursor = Cursors.Default;
                Information.Show(this, "Data osob a klíčů ze starší verze KeyManagera byla úspěšně naimportována do nové databáze KeyManagera.");
                return true;
            }
            catch (Exception ex)
            {
                // uow is still null if creating it threw, so the rollback is skipped in that case.
                uow?.RollbackTransaction();

                var message = "V průběhu importu dat nastala chyba." + Environment.NewLine + Environment.NewLine;
                message += "Původní chyba:" + Environment.NewLine;
                message += ex.Message;

                Cursor = Cursors.Default;
                Error.Show(null, message);

                // False keeps Next disabled, so the wizard cannot move on after a failed import.
                return false;
            }
            finally
            {
                // Runs on both success and failure, after commit or rollback.
                uow?.Dispose();
            }
        }

        #endregion

        #region Export

        /// <summary>
        /// Exportuje data do CSV souborů.
        /// </summary>
        private bool ExportItemsToCsv()
        {
            UnitOfWork uow = null;

            try
            {
                Cursor = Cursors.WaitCursor;

                // Bude prováděn export dat z databáze nové verze KeyManageru
                uow = new UnitOfWork();
                // Both collections cover every person and every key. Reading Count loads them for
                // the step calculation.
                var persons = new XPCollection<Person>(uow);
                var keys = new XPCollection<Key>(uow);

                lblProcessedPersonsCount.Text = string.Empty;
                lblProcessedPersonsCount.Update();

                // One share per written record: 3 persons and 5 keys give 8 shares of 12.5. With
                // no records, neither loop runs and both files hold only their header line.
                float step = (float)100 / (persons.Count + keys.Count);
                float processed = 0;
                var personCount = 0;
                var keyCount = 0;

                // Exportují se všechny osoby
                const string personHeadLine = "Oid;Titul;Oslovení;Jméno;Druhé jméno;Příjmení;Ulice;Č.p.;Město;PSČ;Telefon;Mobil;Email;Byt;Poznámky;Registrován;Změněn";
                var csv = new StringBuilder();
                csv.AppendLine(personHeadLine);

                // Byl použit následující přístup k tvorbě csv souboru vzhledem k tomu, že se píší převážně
                // Unicode znaky. Operace za pomocí CsvHelper byla velmi pomalá.
                foreach (var person in persons)
                {
                    // Fields follow the header order, separated by semicolons; the two dates use
                    // their default text form.
                    var line = person.Oid.ToString();
                    line += ";" + person.Title;
                    line += ";" + person.Prefix;
                    line += ";" + person.FirstName;
                    line += ";" + person.MiddleName;
                    line += ";" + person.LastName;
                    line += ";" + person.Street;
                    line += ";" + person.StreetNumber;
                    line += ";" + person.City;
                    line += ";" + person.Zip;
                    line += ";" + person.Phone;
                    line += ";" + person.Mobile;
                    line += ";" + person.Email;
                    line += ";" + person.Apartment;
                    line += ";" + person.Notes;
                    line += ";" + person.RegisteredOn;
                    line += ";" + person.UpdatedOn;
                    csv.AppendLine(line);

                    personCount++;
                    processed += step;
                    progressBar.Position = (int)processed;
                    progressBar.Update();
                    lblProcessedPersonsCount.Text = $"Počet exportovaných záznamů osob: {personCount}";
                    lblProcessedPersonsCount.Update();
                }
                var fullPath = txtDirectory.Text + "\\osoby.csv";
                // Writes UTF-8 and replaces any existing osoby.csv in the chosen directory.
                File.WriteAllText(fullPath, csv.ToString(), Encoding.UTF8);

                // Exportují se všechny klíče
                const string keyHeadLine = "Oid;Interní číslo;Osoba;Uživatelské číslo;Typ;Šifrovaný;Prj číslo;Poznámky;K mazání;Registrován kdy;Přidělen kdy;Mazání kdy;Změněn kdy;Jméno;Příjmení";
                csv = new StringBuilder();
                csv.AppendLine(keyHeadLine);

                // Byl použit následující přístup k tvorbě csv souboru vzhledem k tomu, že se píší převážně
                // Unicode znaky. Operace za pomocí CsvHelper byla velmi pomalá.
                foreach (var key in keys)
                {
                    var line = key.Oid.ToString();
                    // The internal id is written in hexadecimal, so 4660 appears as 1234.
                    line += ";" + key.InternalId.ToString("X");
                    // An unassigned key leaves the person column empty, which keeps the later
                    // columns in place.
                    if (key.Person == null)
                    {
                        line += ";" + String.Empty;
                    }
                    else
                    {
                        line += ";" + key.Person.Oid.ToString();
                    }
                    line += ";" + key.UserId.ToString();
                    line += ";" + EditorHelper.GetKeyNameByKeyType(key.Type);
                    line += ";" + (key.IsCrypto ? "Ano" : "Ne");
                    line += ";" + key.PrjNumber.ToString();
                    line += ";" + key.Notes;
                    line += ";" + (key.IsErased ? "Ano" : "Ne");
                    line += ";";
                    // DateTime.MinValue stands for a date that was never set and gives an empty
                    // field. Other dates lose their time and are formatted in the current
                    // culture's short date form.
                    if (key.RegisteredOn != DateTime.MinValue)
                    {
                        line += key.RegisteredOn.Date.ToShortDateString();
                    }
                    line += ";";
                    if (key.AssignedOn != DateTime.MinValue)
                    {
                        line += key.AssignedOn.Date.ToShortDateString();
                    }
                    line += ";";
                    if (key.ErasedOn != DateTime.MinValue)
                    {
                        line += key.ErasedOn.Date.ToShortDateString();
                    }
                    line += ";";
                    if (key.UpdatedOn != DateTime.MinValue)
                    {
                        line += key.UpdatedOn.Date.ToShortDateString();
                    }
                    // The null-conditional operator gives empty name fields for an unassigned key.
                    line += ";" + key.Person?.FirstName;
                    line += ";" + key.Person?.LastName;
                    csv.AppendLine(line);

                    keyCount++;
                    processed += step;
                    progressBar.Position = (int)processed;
                    progressBar.Update();
                    lblProcessedKeysCount.Text = $"Počet exportovaných záznamů klíčů: {keyCount}";
                    lblProcessedKeysCount.Update();
                }
                // The keys go to klice.csv, next to the persons file, using the same encoding.
                fullPath = txtDirectory.Text + "\\klice.csv";
                File.WriteAllText(fullPath, csv.ToString(), Encoding.UTF8);

                progressBar.Position = 100;
                // After the export only Next remains enabled; the Back handler still handles a
                // Back click on this page.
                wpProgress.AllowBack = false;
                wpProgress.AllowNext = true;
                wpProgress.AllowCancel = false;

                Cursor = Cursors.Default;
                Information.Show(this, "Data osob a klíčů byla z databáze KeyManagera úspěšně vyexportována.");
                return true;
            }
            catch (Exception ex)
            {
                // No transaction is opened for the export because it only reads, so an error just
                // resets the cursor and reports the message.
                Cursor = Cursors.Default;

                var message = "Data KeyManagera nebylo možné z vyexportovat." + Environment.NewLine + Environment.NewLine;
                message += "Původní chyba:" + Environment.NewLine;
                message += ex.Message;

                Error.Show(null, message);

                return false;
            }
            finally
            {
                // Disposes the unit of work, which also releases the two collections loaded
                // through it.
                uow?.Dispose();
            }
        }

        #endregion

        #endregion
    }
}

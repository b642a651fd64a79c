namespace KeyManager.Forms
{
    partial class EditKeyForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditKeyForm));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbiSaveClose = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRevertChanges = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDeleteKey = new DevExpress.XtraBars.BarButtonItem();
            this.bbiClose = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRemovePerson = new DevExpress.XtraBars.BarButtonItem();
            this.mainRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgSave = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgBack = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.txtErasedOn = new DevExpress.XtraEditors.DateEdit();
            this.txtTypeText = new DevExpress.XtraEditors.TextEdit();
            this.txtPrjNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtNotes = new DevExpress.XtraEditors.MemoEdit();
            this.txtAssignedOn = new DevExpress.XtraEditors.DateEdit();
            this.txtRegisteredOn = new DevExpress.XtraEditors.DateEdit();
            this.txtUserId = new DevExpress.XtraEditors.TextEdit();
            this.cboPerson = new DevExpress.XtraEditors.LookUpEdit();
            this.chkIsCrypto = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPerson = new DevExpress.XtraLayout.LayoutControlItem();
            this.kciUserId = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIsCrypto = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRegisteredOn = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAssignedOn = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciNotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPrjNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTypeText = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciErasedOn = new DevExpress.XtraLayout.LayoutControlItem();
            this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtErasedOn.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErasedOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTypeText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrjNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssignedOn.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssignedOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisteredOn.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisteredOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsCrypto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kciUserId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsCrypto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRegisteredOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAssignedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrjNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTypeText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciErasedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ColorScheme = ((DevExpress.XtraBars.Ribbon.RibbonControlColorScheme)(6));
            this.ribbon.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(27);
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.bbiSaveClose,
            this.bbiRevertChanges,
            this.bbiDeleteKey,
            this.bbiClose,
            this.bbiRemovePerson});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 12;
            this.ribbon.Name = "ribbon";
            this.ribbon.OptionsMenuMinWidth = 299;
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.mainRibbonPage});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.Size = new System.Drawing.Size(603, 158);
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiItem_ItemClick);
            // 
            // bbiSaveClose
            // 
            this.bbiSaveClose.Caption = "Uložit && Zavřít";
            this.bbiSaveClose.Description = "Uložit aktuální stav formuláře a uzavřít okno.";
            this.bbiSaveClose.Hint = "Uložit aktuální stav formuláře a uzavřít okno.";
            this.bbiSaveClose.Id = 3;
            this.bbiSaveClose.ImageOptions.ImageUri.Uri = "SaveAndClose";
            this.bbiSaveClose.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiSaveClose.ImageOptions.SvgImage")));
            this.bbiSaveClose.Name = "bbiSaveClose";
            this.bbiSaveClose.Tag = "SaveClose";
            // 
            // bbiRevertChanges
            // 
            this.bbiRevertChanges.Caption = "Vrátit změny";
            this.bbiRevertChanges.Description = "Vrátit všechny ve formuláři provedené změny.";
            this.bbiRevertChanges.Hint = "Vrátit všechny ve formuláři provedené změny.";
            this.bbiRevertChanges.Id = 5;
            this.bbiRevertChanges.ImageOptions.ImageUri.Uri = "Reset";
            this.bbiRevertChanges.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiRevertChanges.ImageOptions.SvgImage")));
            this.bbiRevertChanges.Name = "bbiRevertChanges";
            this.bbiRevertChanges.Tag = "RevertChanges";
            // 
            // bbiDeleteKey
            // 
            this.bbiDeleteKey.Caption = "Odstranit klíč";
            this.bbiDeleteKey.Description = "Odstranit tento klíč.";
            this.bbiDeleteKey.Hint = "Odstranit tento klíč.";
            this.bbiDeleteKey.Id = 6;
            this.bbiDeleteKey.ImageOptions.ImageUri.Uri = "Delete";
            this.bbiDeleteKey.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiDeleteKey.ImageOptions.SvgImage")));
            this.bbiDeleteKey.Name = "bbiDeleteKey";
            this.bbiDeleteKey.Tag = "DeleteKey";
            // 
            // bbiClose
            // 
            this.bbiClose.Caption = "Zavřít";
            this.bbiClose.Description = "Zavřít okno.";
            this.bbiClose.Hint = "Zavřít okno.";
            this.bbiClose.Id = 7;
            this.bbiClose.ImageOptions.ImageUri.Uri = "Close";
            this.bbiClose.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiClose.ImageOptions.SvgImage")));
            this.bbiClose.Name = "bbiClose";
            this.bbiClose.Tag = "Close";
            // 
            // bbiRemovePerson
            // 
            this.bbiRemovePerson.Caption = "Zrušit přidělění osobě";
            this.bbiRemovePerson.Description = "Zrušit přidělění klíče vybrané osobě. Klíč bude dále veden jako registrovaný.";
            this.bbiRemovePerson.Hint = "Odebrat klíč vybrané osobě. Klíč bude veden jako registraovaný.";
            this.bbiRemovePerson.Id = 10;
            this.bbiRemovePerson.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiRemovePerson.ImageOptions.SvgImage")));
            this.bbiRemovePerson.Name = "bbiRemovePerson";
            this.bbiRemovePerson.Tag = "RemovePerson";
            // 
            // mainRibbonPage
            // 
            this.mainRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgSave,
            this.ribbonPageGroup2,
            this.rpgBack,
            this.ribbonPageGroup3});
            this.mainRibbonPage.MergeOrder = 0;
            this.mainRibbonPage.Name = "mainRibbonPage";
            this.mainRibbonPage.Text = "DOMŮ";
            // 
            // rpgSave
            // 
            this.rpgSave.AllowTextClipping = false;
            this.rpgSave.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.rpgSave.ItemLinks.Add(this.bbiSaveClose);
            this.rpgSave.Name = "rpgSave";
            this.rpgSave.Text = "Uložit";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.bbiDeleteKey);
            this.ribbonPageGroup2.ItemLinks.Add(this.bbiRemovePerson);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Úpravy";
            // 
            // rpgBack
            // 
            this.rpgBack.ItemLinks.Add(this.bbiRevertChanges);
            this.rpgBack.Name = "rpgBack";
            this.rpgBack.Text = "Zpět";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.bbiClose);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Konec";
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.txtErasedOn);
            this.layoutControl.Controls.Add(this.txtTypeText);
            this.layoutControl.Controls.Add(this.txtPrjNumber);
            this.layoutControl.Controls.Add(this.txtNotes);
            this.layoutControl.Controls.Add(this.txtAssignedOn);
            this.layoutControl.Controls.Add(this.txtRegisteredOn);
            this.layoutControl.Controls.Add(this.txtUserId);
            this.layoutControl.Controls.Add(this.cboPerson);
            this.layoutControl.Controls.Add(this.chkIsCrypto);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 158);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(418, 224, 718, 442);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(603, 313);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // txtErasedOn
            // 
            this.txtErasedOn.EditValue = null;
            this.txtErasedOn.Location = new System.Drawing.Point(110, 180);
            this.txtErasedOn.MenuManager = this.ribbon;
            this.txtErasedOn.Name = "txtErasedOn";
            this.txtErasedOn.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.txtErasedOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtErasedOn.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtErasedOn.Properties.NullValuePrompt = "nesmazaný";
            this.txtErasedOn.Properties.ReadOnly = true;
            this.txtErasedOn.Size = new System.Drawing.Size(103, 20);
            this.txtErasedOn.StyleController = this.layoutControl;
            this.txtErasedOn.TabIndex = 7;
            this.txtErasedOn.TabStop = false;
            // 
            // txtTypeText
            // 
            this.txtTypeText.Location = new System.Drawing.Point(110, 84);
            this.txtTypeText.MenuManager = this.ribbon;
            this.txtTypeText.Name = "txtTypeText";
            this.txtTypeText.Properties.ReadOnly = true;
            this.txtTypeText.Size = new System.Drawing.Size(103, 20);
            this.txtTypeText.StyleController = this.layoutControl;
            this.txtTypeText.TabIndex = 10;
            this.txtTypeText.TabStop = false;
            // 
            // txtPrjNumber
            // 
            this.txtPrjNumber.Location = new System.Drawing.Point(110, 60);
            this.txtPrjNumber.MenuManager = this.ribbon;
            this.txtPrjNumber.Name = "txtPrjNumber";
            this.txtPrjNumber.Properties.ReadOnly = true;
            this.txtPrjNumber.Size = new System.Drawing.Size(103, 20);
            this.txtPrjNumber.StyleController = this.layoutControl;
            this.txtPrjNumber.TabIndex = 8;
            this.txtPrjNumber.TabStop = false;
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(110, 204);
            this.txtNotes.MenuManager = this.ribbon;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(481, 97);
            this.txtNotes.StyleController = this.layoutControl;
            this.txtNotes.TabIndex = 8;
            // 
            // txtAssignedOn
            // 
            this.txtAssignedOn.EditValue = null;
            this.txtAssignedOn.Location = new System.Drawing.Point(110, 156);
            this.txtAssignedOn.MenuManager = this.ribbon;
            this.txtAssignedOn.Name = "txtAssignedOn";
            this.txtAssignedOn.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtAssignedOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtAssignedOn.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtAssignedOn.Properties.NullDate = "01.01.0001 0:00:00";
            this.txtAssignedOn.Properties.NullValuePrompt = "nepřidělený";
            this.txtAssignedOn.Size = new System.Drawing.Size(103, 20);
            this.txtAssignedOn.StyleController = this.layoutControl;
            this.txtAssignedOn.TabIndex = 6;
            // 
            // txtRegisteredOn
            // 
            this.txtRegisteredOn.EditValue = null;
            this.txtRegisteredOn.Location = new System.Drawing.Point(110, 132);
            this.txtRegisteredOn.MenuManager = this.ribbon;
            this.txtRegisteredOn.Name = "txtRegisteredOn";
            this.txtRegisteredOn.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.txtRegisteredOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtRegisteredOn.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtRegisteredOn.Properties.ReadOnly = true;
            this.txtRegisteredOn.Size = new System.Drawing.Size(103, 20);
            this.txtRegisteredOn.StyleController = this.layoutControl;
            this.txtRegisteredOn.TabIndex = 5;
            this.txtRegisteredOn.TabStop = false;
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new System.Drawing.Point(110, 36);
            this.txtUserId.MenuManager = this.ribbon;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(103, 20);
            this.txtUserId.StyleController = this.layoutControl;
            this.txtUserId.TabIndex = 2;
            // 
            // cboPerson
            // 
            this.cboPerson.Location = new System.Drawing.Point(110, 12);
            this.cboPerson.MenuManager = this.ribbon;
            this.cboPerson.Name = "cboPerson";
            this.cboPerson.Properties.BeepOnError = true;
            this.cboPerson.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPerson.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LastName", "Příjmení", 81, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending, DevExpress.Utils.DefaultBoolean.True),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FirstName", "Jméno", 81, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Address", "Adresa", 104, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Notes", "Poznámky", 136, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cboPerson.Properties.DisplayMember = "FullName";
            this.cboPerson.Properties.KeyMember = "Oid";
            this.cboPerson.Properties.NullValuePrompt = "Klíč není přidělen žádné osobě";
            this.cboPerson.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.cboPerson.Properties.PopupWidth = 550;
            this.cboPerson.Properties.PopupWidthMode = ((DevExpress.XtraEditors.PopupWidthMode)(1));
            this.cboPerson.Properties.SearchMode = ((DevExpress.XtraEditors.Controls.SearchMode)(4));
            this.cboPerson.Properties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.False;
            this.cboPerson.Properties.ValueMember = "This";
            this.cboPerson.Size = new System.Drawing.Size(481, 20);
            this.cboPerson.StyleController = this.layoutControl;
            this.cboPerson.TabIndex = 0;
            this.cboPerson.EditValueChanged += new System.EventHandler(this.cboPerson_EditValueChanged);
            this.cboPerson.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboPerson_KeyDown);
            // 
            // chkIsCrypto
            // 
            this.chkIsCrypto.EditValue = null;
            this.chkIsCrypto.Location = new System.Drawing.Point(110, 108);
            this.chkIsCrypto.MenuManager = this.ribbon;
            this.chkIsCrypto.Name = "chkIsCrypto";
            this.chkIsCrypto.Properties.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(7));
            this.chkIsCrypto.Properties.Caption = "";
            this.chkIsCrypto.Properties.ReadOnly = true;
            this.chkIsCrypto.Size = new System.Drawing.Size(103, 20);
            this.chkIsCrypto.StyleController = this.layoutControl;
            this.chkIsCrypto.TabIndex = 4;
            this.chkIsCrypto.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPerson,
            this.kciUserId,
            this.lciIsCrypto,
            this.lciRegisteredOn,
            this.lciAssignedOn,
            this.emptySpaceItem7,
            this.lciNotes,
            this.lciPrjNumber,
            this.lciTypeText,
            this.lciErasedOn});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(603, 313);
            this.Root.TextVisible = false;
            // 
            // lciPerson
            // 
            this.lciPerson.Control = this.cboPerson;
            this.lciPerson.CustomizationFormText = "Přidělit osobě";
            this.lciPerson.Location = new System.Drawing.Point(0, 0);
            this.lciPerson.Name = "lciPerson";
            this.lciPerson.Size = new System.Drawing.Size(583, 24);
            this.lciPerson.Text = "Přidělit osobě:";
            this.lciPerson.TextSize = new System.Drawing.Size(86, 13);
            // 
            // kciUserId
            // 
            this.kciUserId.AllowHtmlStringInCaption = true;
            this.kciUserId.Control = this.txtUserId;
            this.kciUserId.CustomizationFormText = "Číslo klíče";
            this.kciUserId.Location = new System.Drawing.Point(0, 24);
            this.kciUserId.Name = "kciUserId";
            this.kciUserId.Size = new System.Drawing.Size(205, 24);
            this.kciUserId.Text = "Číslo <color=red>*</color> :";
            this.kciUserId.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciIsCrypto
            // 
            this.lciIsCrypto.Control = this.chkIsCrypto;
            this.lciIsCrypto.CustomizationFormText = "Šifrovaný klíč";
            this.lciIsCrypto.Location = new System.Drawing.Point(0, 96);
            this.lciIsCrypto.Name = "lciIsCrypto";
            this.lciIsCrypto.Size = new System.Drawing.Size(205, 24);
            this.lciIsCrypto.Text = "Šifrovaný:";
            this.lciIsCrypto.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciRegisteredOn
            // 
            this.lciRegisteredOn.AllowHtmlStringInCaption = true;
            this.lciRegisteredOn.Control = this.txtRegisteredOn;
            this.lciRegisteredOn.CustomizationFormText = "Datum registrace";
            this.lciRegisteredOn.Location = new System.Drawing.Point(0, 120);
            this.lciRegisteredOn.Name = "lciRegisteredOn";
            this.lciRegisteredOn.Size = new System.Drawing.Size(205, 24);
            this.lciRegisteredOn.Text = "Datum registrace:";
            this.lciRegisteredOn.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciAssignedOn
            // 
            this.lciAssignedOn.AllowHtmlStringInCaption = true;
            this.lciAssignedOn.Control = this.txtAssignedOn;
            this.lciAssignedOn.CustomizationFormText = "Datum přidělení";
            this.lciAssignedOn.Location = new System.Drawing.Point(0, 144);
            this.lciAssignedOn.Name = "lciAssignedOn";
            this.lciAssignedOn.Size = new System.Drawing.Size(205, 24);
            this.lciAssignedOn.Text = "Datum přidělení:";
            this.lciAssignedOn.TextSize = new System.Drawing.Size(86, 13);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(205, 24);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(378, 168);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciNotes
            // 
            this.lciNotes.Control = this.txtNotes;
            this.lciNotes.CustomizationFormText = "Poznámky";
            this.lciNotes.Location = new System.Drawing.Point(0, 192);
            this.lciNotes.Name = "lciNotes";
            this.lciNotes.Size = new System.Drawing.Size(583, 101);
            this.lciNotes.Text = "Poznámky:";
            this.lciNotes.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciPrjNumber
            // 
            this.lciPrjNumber.Control = this.txtPrjNumber;
            this.lciPrjNumber.Location = new System.Drawing.Point(0, 48);
            this.lciPrjNumber.Name = "lciPrjNumber";
            this.lciPrjNumber.Size = new System.Drawing.Size(205, 24);
            this.lciPrjNumber.Text = "Prj číslo:";
            this.lciPrjNumber.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciTypeText
            // 
            this.lciTypeText.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lciTypeText.Control = this.txtTypeText;
            this.lciTypeText.Location = new System.Drawing.Point(0, 72);
            this.lciTypeText.Name = "lciTypeText";
            this.lciTypeText.Size = new System.Drawing.Size(205, 24);
            this.lciTypeText.Text = "Typ:";
            this.lciTypeText.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciErasedOn
            // 
            this.lciErasedOn.Control = this.txtErasedOn;
            this.lciErasedOn.CustomizationFormText = "Datum mazání:";
            this.lciErasedOn.Location = new System.Drawing.Point(0, 168);
            this.lciErasedOn.Name = "lciErasedOn";
            this.lciErasedOn.Size = new System.Drawing.Size(205, 24);
            this.lciErasedOn.Text = "Datum mazání:";
            this.lciErasedOn.TextSize = new System.Drawing.Size(86, 13);
            // 
            // validationProvider
            // 
            this.validationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // 
            // EditKeyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(603, 471);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.ribbon);
            this.Name = "EditKeyForm";
            this.Ribbon = this.ribbon;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditKeyForm_FormClosing);
            this.Load += new System.EventHandler(this.EditKeyForm_Load);
            this.Shown += new System.EventHandler(this.EditKeyForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtErasedOn.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErasedOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTypeText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrjNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssignedOn.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssignedOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisteredOn.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisteredOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPerson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsCrypto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kciUserId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsCrypto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRegisteredOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAssignedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrjNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTypeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciErasedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage mainRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSave;
        private DevExpress.XtraBars.BarButtonItem bbiSaveClose;
        private DevExpress.XtraBars.BarButtonItem bbiRevertChanges;
        private DevExpress.XtraBars.BarButtonItem bbiDeleteKey;
        private DevExpress.XtraBars.BarButtonItem bbiClose;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit txtUserId;
        private DevExpress.XtraEditors.LookUpEdit cboPerson;
        private DevExpress.XtraLayout.LayoutControlItem lciPerson;
        private DevExpress.XtraLayout.LayoutControlItem kciUserId;
        private DevExpress.XtraLayout.LayoutControlItem lciIsCrypto;
        private DevExpress.XtraEditors.MemoEdit txtNotes;
        private DevExpress.XtraEditors.DateEdit txtAssignedOn;
        private DevExpress.XtraEditors.DateEdit txtRegisteredOn;
        private DevExpress.XtraLayout.LayoutControlItem lciRegisteredOn;
        private DevExpress.XtraLayout.LayoutControlItem lciAssignedOn;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem lciNotes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgBack;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraEditors.TextEdit txtPrjNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciPrjNumber;
        private DevExpress.XtraEditors.CheckEdit chkIsCrypto;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
        private DevExpress.XtraBars.BarButtonItem bbiRemovePerson;
        private DevExpress.XtraEditors.TextEdit txtTypeText;
        private DevExpress.XtraLayout.LayoutControlItem lciTypeText;
        private DevExpress.XtraEditors.DateEdit txtErasedOn;
        private DevExpress.XtraLayout.LayoutControlItem lciErasedOn;
    }
}

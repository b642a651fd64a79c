namespace KeyManager.Forms
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem3 = new DevExpress.XtraBars.Ribbon.GalleryItem();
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
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup2 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem4 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem5 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup3 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem6 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem7 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbiFlipLayout = new DevExpress.XtraBars.BarButtonItem();
            this.bsiNavigation = new DevExpress.XtraBars.BarSubItem();
            this.bbiCloseSearch = new DevExpress.XtraBars.BarButtonItem();
            this.bbiResetColumnsToDefault = new DevExpress.XtraBars.BarButtonItem();
            this.bsiColumns = new DevExpress.XtraBars.BarSubItem();
            this.bbiClearFilter = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRefreshFeed = new DevExpress.XtraBars.BarButtonItem();
            this.rgbiCurrentViewPersons = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.bbiNormal = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReading = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCustomFlag = new DevExpress.XtraBars.BarButtonItem();
            this.bbiNewPerson = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEditPerson = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDeletePerson = new DevExpress.XtraBars.BarButtonItem();
            this.skinDropDownButtonItem = new DevExpress.XtraBars.SkinDropDownButtonItem();
            this.bbiRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.bsiInfo = new DevExpress.XtraBars.BarStaticItem();
            this.beiKeyReaderPort = new DevExpress.XtraBars.BarEditItem();
            this.cboPort = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.bbiKeyReaderConnect = new DevExpress.XtraBars.BarButtonItem();
            this.bsiEmpty = new DevExpress.XtraBars.BarStaticItem();
            this.bsiStatus = new DevExpress.XtraBars.BarStaticItem();
            this.bbiPersonInfoPane = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPersonDetailPane = new DevExpress.XtraBars.BarButtonItem();
            this.rgbiCurrentViewKeys = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.ribbonGalleryBarItem1 = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.bbiDeleteKey = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpenDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.bbiNewDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.bbiKeyReaderDisconnect = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDatabaseNew = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDatabaseOpen = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFilePrint = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDatabaseImportExport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDatabaseEncrypt = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFileExit = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDatabaseProperties = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDatabaseClear = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEditKey = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEraseKey = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCancelEraseKey = new DevExpress.XtraBars.BarButtonItem();
            this.bbiKeyInfoPane = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAbout = new DevExpress.XtraBars.BarButtonItem();
            this.beiKeyReaderModel = new DevExpress.XtraBars.BarEditItem();
            this.cboModel = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.bsiDatabaseName = new DevExpress.XtraBars.BarStaticItem();
            this.rpcSearch = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.rpSearch = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgFind = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgFilterColumns = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbgClose = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpFile = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgCommon = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgDatabaseTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpPersons = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgPersons = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgEraseKeyOnPersons = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgCurrentViewPersons = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgRefreshPersons = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgLayoutPersons = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpKeys = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgKeys = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgEraseKeyOnKeys = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgCurrentViewKeys = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgRefreshKeys = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgLayoutKeys = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpView = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgNavigation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.prgAppearance = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpKeyReader = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgKeyReader = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.txtUserNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtDescription = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgPersons = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.personsView = new KeyManager.Controls.PersonsView();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.keysView = new KeyManager.Controls.KeysView();
            this.nbgKeys = new DevExpress.XtraNavBar.NavBarGroup();
            this.pcMain = new DevExpress.XtraEditors.PanelControl();
            this.tsiOnOff = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.svgImageStatus = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer3.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.AutoSizeItems = true;
            this.ribbon.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories1")))});
            this.ribbon.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Teal;
            this.ribbon.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(26, 24, 26, 24);
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.bbiFlipLayout,
            this.bsiNavigation,
            this.bbiCloseSearch,
            this.bbiResetColumnsToDefault,
            this.bsiColumns,
            this.bbiClearFilter,
            this.bbiRefreshFeed,
            this.rgbiCurrentViewPersons,
            this.bbiNormal,
            this.bbiReading,
            this.bbiCustomFlag,
            this.bbiNewPerson,
            this.bbiEditPerson,
            this.bbiDeletePerson,
            this.skinDropDownButtonItem,
            this.bbiRefresh,
            this.bsiInfo,
            this.beiKeyReaderPort,
            this.bbiKeyReaderConnect,
            this.bsiEmpty,
            this.bsiStatus,
            this.bbiPersonInfoPane,
            this.bbiPersonDetailPane,
            this.rgbiCurrentViewKeys,
            this.ribbonGalleryBarItem1,
            this.bbiDeleteKey,
            this.bbiOpenDatabase,
            this.bbiNewDatabase,
            this.bbiKeyReaderDisconnect,
            this.bbiDatabaseNew,
            this.bbiDatabaseOpen,
            this.bbiFilePrint,
            this.bbiDatabaseImportExport,
            this.bbiDatabaseEncrypt,
            this.bbiFileExit,
            this.bbiDatabaseProperties,
            this.bbiDatabaseClear,
            this.bbiEditKey,
            this.bbiEraseKey,
            this.bbiCancelEraseKey,
            this.bbiKeyInfoPane,
            this.bbiAbout,
            this.beiKeyReaderModel,
            this.bsiDatabaseName});
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.MaxItemId = 155;
            this.ribbon.Name = "ribbon";
            this.ribbon.OptionsMenuMinWidth = 283;
            this.ribbon.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
            this.rpcSearch});
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpFile,
            this.rpPersons,
            this.rpKeys,
            this.rpView,
            this.rpKeyReader});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cboPort,
            this.txtUserNumber,
            this.txtDescription,
            this.cboModel});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.TransparentEditorsMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbonControl_ShowCustomizationMenu);
            // 
            // bbiFlipLayout
            // 
            resources.ApplyResources(this.bbiFlipLayout, "bbiFlipLayout");
            this.bbiFlipLayout.Id = 3;
            this.bbiFlipLayout.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiFlipLayout.ImageOptions.SvgImage")));
            this.bbiFlipLayout.Name = "bbiFlipLayout";
            this.bbiFlipLayout.Tag = "FlipLayout";
            this.bbiFlipLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_ItemClick);
            // 
            // bsiNavigation
            // 
            resources.ApplyResources(this.bsiNavigation, "bsiNavigation");
            this.bsiNavigation.Id = 16;
            this.bsiNavigation.ImageOptions.ImageUri.Uri = "NavigationBar";
            this.bsiNavigation.Name = "bsiNavigation";
            // 
            // bbiCloseSearch
            // 
            resources.ApplyResources(this.bbiCloseSearch, "bbiCloseSearch");
            this.bbiCloseSearch.Id = 17;
            this.bbiCloseSearch.ImageOptions.ImageUri.Uri = "richedit/clearheaderandfooter";
            this.bbiCloseSearch.Name = "bbiCloseSearch";
            // 
            // bbiResetColumnsToDefault
            // 
            resources.ApplyResources(this.bbiResetColumnsToDefault, "bbiResetColumnsToDefault");
            this.bbiResetColumnsToDefault.Id = 23;
            this.bbiResetColumnsToDefault.ImageOptions.ImageUri.Uri = "Refresh;Size16x16";
            this.bbiResetColumnsToDefault.Name = "bbiResetColumnsToDefault";
            // 
            // bsiColumns
            // 
            resources.ApplyResources(this.bsiColumns, "bsiColumns");
            this.bsiColumns.Id = 24;
            this.bsiColumns.Name = "bsiColumns";
            // 
            // bbiClearFilter
            // 
            resources.ApplyResources(this.bbiClearFilter, "bbiClearFilter");
            this.bbiClearFilter.Id = 31;
            this.bbiClearFilter.ImageOptions.ImageUri.Uri = "Delete";
            this.bbiClearFilter.Name = "bbiClearFilter";
            // 
            // bbiRefreshFeed
            // 
            resources.ApplyResources(this.bbiRefreshFeed, "bbiRefreshFeed");
            this.bbiRefreshFeed.Id = 35;
            this.bbiRefreshFeed.ImageOptions.ImageUri.Uri = "icon%20builder/actions_reload";
            this.bbiRefreshFeed.Name = "bbiRefreshFeed";
            // 
            // rgbiCurrentViewPersons
            // 
            resources.ApplyResources(this.rgbiCurrentViewPersons, "rgbiCurrentViewPersons");
            this.rgbiCurrentViewPersons.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseFont = true;
            this.rgbiCurrentViewPersons.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseTextOptions = true;
            this.rgbiCurrentViewPersons.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rgbiCurrentViewPersons.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
            this.rgbiCurrentViewPersons.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            this.rgbiCurrentViewPersons.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rgbiCurrentViewPersons.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseFont = true;
            this.rgbiCurrentViewPersons.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseTextOptions = true;
            this.rgbiCurrentViewPersons.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rgbiCurrentViewPersons.Gallery.ColumnCount = 4;
            resources.ApplyResources(galleryItem1, "galleryItem1");
            galleryItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
            galleryItem1.Tag = "PersonList";
            resources.ApplyResources(galleryItem2, "galleryItem2");
            galleryItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage1")));
            galleryItem2.Tag = "PersonAlphabetical";
            galleryItem3.Checked = true;
            resources.ApplyResources(galleryItem3, "galleryItem3");
            galleryItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage2")));
            galleryItem3.Tag = "PersonByAddress";
            galleryItemGroup1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            galleryItem1,
            galleryItem2,
            galleryItem3});
            this.rgbiCurrentViewPersons.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.rgbiCurrentViewPersons.Gallery.ImageSize = new System.Drawing.Size(26, 26);
            this.rgbiCurrentViewPersons.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheck;
            this.rgbiCurrentViewPersons.Gallery.RowCount = 1;
            this.rgbiCurrentViewPersons.Gallery.ShowItemText = true;
            this.rgbiCurrentViewPersons.Id = 36;
            this.rgbiCurrentViewPersons.Name = "rgbiCurrentViewPersons";
            this.rgbiCurrentViewPersons.GalleryInitDropDownGallery += new DevExpress.XtraBars.Ribbon.InplaceGalleryEventHandler(this.rgbiCurrentView_GalleryInitDropDownGallery);
            // 
            // bbiNormal
            // 
            this.bbiNormal.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bbiNormal.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.bbiNormal, "bbiNormal");
            this.bbiNormal.Id = 39;
            this.bbiNormal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiNormal.ImageOptions.SvgImage")));
            this.bbiNormal.Name = "bbiNormal";
            this.bbiNormal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNormal_ItemClick);
            // 
            // bbiReading
            // 
            this.bbiReading.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bbiReading.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.bbiReading, "bbiReading");
            this.bbiReading.Id = 40;
            this.bbiReading.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiReading.ImageOptions.SvgImage")));
            this.bbiReading.Name = "bbiReading";
            this.bbiReading.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReading_ItemClick);
            // 
            // bbiCustomFlag
            // 
            this.bbiCustomFlag.Id = 107;
            this.bbiCustomFlag.Name = "bbiCustomFlag";
            // 
            // bbiNewPerson
            // 
            resources.ApplyResources(this.bbiNewPerson, "bbiNewPerson");
            this.bbiNewPerson.Id = 51;
            this.bbiNewPerson.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiNewPerson.ImageOptions.SvgImage")));
            this.bbiNewPerson.Name = "bbiNewPerson";
            this.bbiNewPerson.Tag = "NewPerson";
            this.bbiNewPerson.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_ItemClick);
            // 
            // bbiEditPerson
            // 
            resources.ApplyResources(this.bbiEditPerson, "bbiEditPerson");
            this.bbiEditPerson.Id = 52;
            this.bbiEditPerson.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiEditPerson.ImageOptions.SvgImage")));
            this.bbiEditPerson.Name = "bbiEditPerson";
            this.bbiEditPerson.Tag = "EditPerson";
            this.bbiEditPerson.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_ItemClick);
            // 
            // bbiDeletePerson
            // 
            resources.ApplyResources(this.bbiDeletePerson, "bbiDeletePerson");
            this.bbiDeletePerson.Id = 53;
            this.bbiDeletePerson.ImageOptions.ImageUri.Uri = "Delete";
            this.bbiDeletePerson.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiDeletePerson.ImageOptions.SvgImage")));
            this.bbiDeletePerson.Name = "bbiDeletePerson";
            this.bbiDeletePerson.Tag = "DeletePerson";
            this.bbiDeletePerson.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_ItemClick);
            // 
            // skinDropDownButtonItem
            // 
            this.skinDropDownButtonItem.Id = 101;
            this.skinDropDownButtonItem.Name = "skinDropDownButtonItem";
            // 
            // bbiRefresh
            // 
            resources.ApplyResources(this.bbiRefresh, "bbiRefresh");
            this.bbiRefresh.Id = 108;
            this.bbiRefresh.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiRefresh.ImageOptions.SvgImage")));
            this.bbiRefresh.Name = "bbiRefresh";
            this.bbiRefresh.Tag = "Refresh";
            this.bbiRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_ItemClick);
            // 
            // bsiInfo
            // 
            this.bsiInfo.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.bsiInfo, "bsiInfo");
            this.bsiInfo.Id = 109;
            this.bsiInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bsiInfo.ImageOptions.Image")));
            this.bsiInfo.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bsiInfo.ImageOptions.LargeImage")));
            this.bsiInfo.Name = "bsiInfo";
            this.bsiInfo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bsiInfo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // beiKeyReaderPort
            // 
            resources.ApplyResources(this.beiKeyReaderPort, "beiKeyReaderPort");
            this.beiKeyReaderPort.Edit = this.cboPort;
            this.beiKeyReaderPort.Id = 111;
            this.beiKeyReaderPort.Name = "beiKeyReaderPort";
            this.beiKeyReaderPort.EditValueChanged += new System.EventHandler(this.beiPort_EditValueChanged);
            // 
            // cboPort
            // 
            resources.ApplyResources(this.cboPort, "cboPort");
            resources.ApplyResources(editorButtonImageOptions2, "editorButtonImageOptions2");
            this.cboPort.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboPort.Buttons"))), resources.GetString("cboPort.Buttons1"), ((int)(resources.GetObject("cboPort.Buttons2"))), ((bool)(resources.GetObject("cboPort.Buttons3"))), ((bool)(resources.GetObject("cboPort.Buttons4"))), ((bool)(resources.GetObject("cboPort.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("cboPort.Buttons6"), resources.GetString("cboPort.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("cboPort.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("cboPort.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboPort.Buttons10"))), resources.GetString("cboPort.Buttons11"), ((int)(resources.GetObject("cboPort.Buttons12"))), ((bool)(resources.GetObject("cboPort.Buttons13"))), ((bool)(resources.GetObject("cboPort.Buttons14"))), ((bool)(resources.GetObject("cboPort.Buttons15"))), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("cboPort.Buttons16"), resources.GetString("cboPort.Buttons17"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("cboPort.Buttons18"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("cboPort.Buttons19"))))});
            this.cboPort.Name = "cboPort";
            this.cboPort.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboPort.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboPort_ButtonClick);
            // 
            // bbiKeyReaderConnect
            // 
            resources.ApplyResources(this.bbiKeyReaderConnect, "bbiKeyReaderConnect");
            this.bbiKeyReaderConnect.Id = 112;
            this.bbiKeyReaderConnect.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiKeyReaderConnect.ImageOptions.SvgImage")));
            this.bbiKeyReaderConnect.Name = "bbiKeyReaderConnect";
            this.bbiKeyReaderConnect.Tag = "KeyReaderConnect";
            this.bbiKeyReaderConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiConnect_ItemClick);
            // 
            // bsiEmpty
            // 
            this.bsiEmpty.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.bsiEmpty, "bsiEmpty");
            this.bsiEmpty.Id = 120;
            this.bsiEmpty.Name = "bsiEmpty";
            // 
            // bsiStatus
            // 
            this.bsiStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bsiStatus.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.bsiStatus, "bsiStatus");
            this.bsiStatus.Id = 121;
            this.bsiStatus.ImageOptions.AllowStubGlyph = DevExpress.Utils.DefaultBoolean.False;
            this.bsiStatus.ItemAppearance.Normal.BackColor = System.Drawing.SystemColors.Highlight;
            this.bsiStatus.ItemAppearance.Normal.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.bsiStatus.ItemAppearance.Normal.Options.UseBackColor = true;
            this.bsiStatus.ItemAppearance.Normal.Options.UseForeColor = true;
            this.bsiStatus.Name = "bsiStatus";
            this.bsiStatus.TextAlignment = System.Drawing.StringAlignment.Far;
            this.bsiStatus.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.bsiStatus_HyperlinkClick);
            // 
            // bbiPersonInfoPane
            // 
            this.bbiPersonInfoPane.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.bbiPersonInfoPane, "bbiPersonInfoPane");
            this.bbiPersonInfoPane.Down = true;
            this.bbiPersonInfoPane.Id = 127;
            this.bbiPersonInfoPane.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiPersonInfoPane.ImageOptions.SvgImage")));
            this.bbiPersonInfoPane.Name = "bbiPersonInfoPane";
            this.bbiPersonInfoPane.Tag = "PersonInfoPane";
            // 
            // bbiPersonDetailPane
            // 
            this.bbiPersonDetailPane.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.bbiPersonDetailPane, "bbiPersonDetailPane");
            this.bbiPersonDetailPane.Down = true;
            this.bbiPersonDetailPane.Id = 128;
            this.bbiPersonDetailPane.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiPersonDetailPane.ImageOptions.SvgImage")));
            this.bbiPersonDetailPane.Name = "bbiPersonDetailPane";
            this.bbiPersonDetailPane.Tag = "PersonDetailPane";
            // 
            // rgbiCurrentViewKeys
            // 
            resources.ApplyResources(this.rgbiCurrentViewKeys, "rgbiCurrentViewKeys");
            this.rgbiCurrentViewKeys.Gallery.AllowGlyphSkinning = true;
            this.rgbiCurrentViewKeys.Gallery.ColumnCount = 2;
            resources.ApplyResources(galleryItemGroup2, "galleryItemGroup2");
            resources.ApplyResources(galleryItem4, "galleryItem4");
            galleryItem4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage3")));
            galleryItem4.Tag = "KeyList";
            galleryItem5.Checked = true;
            resources.ApplyResources(galleryItem5, "galleryItem5");
            galleryItem5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage4")));
            galleryItem5.Tag = "PersonAlphabetical";
            galleryItemGroup2.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            galleryItem4,
            galleryItem5});
            this.rgbiCurrentViewKeys.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup2});
            this.rgbiCurrentViewKeys.Gallery.ImageSize = new System.Drawing.Size(26, 26);
            this.rgbiCurrentViewKeys.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheck;
            this.rgbiCurrentViewKeys.Gallery.RowCount = 1;
            this.rgbiCurrentViewKeys.Gallery.ShowItemText = true;
            this.rgbiCurrentViewKeys.Id = 131;
            this.rgbiCurrentViewKeys.Name = "rgbiCurrentViewKeys";
            this.rgbiCurrentViewKeys.GalleryInitDropDownGallery += new DevExpress.XtraBars.Ribbon.InplaceGalleryEventHandler(this.rgbiCurrentViewKeys_GalleryInitDropDownGallery);
            // 
            // ribbonGalleryBarItem1
            // 
            resources.ApplyResources(this.ribbonGalleryBarItem1, "ribbonGalleryBarItem1");
            resources.ApplyResources(galleryItemGroup3, "galleryItemGroup3");
            resources.ApplyResources(galleryItem6, "galleryItem6");
            galleryItem6.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage5")));
            galleryItem6.Tag = "KeyList";
            resources.ApplyResources(galleryItem7, "galleryItem7");
            galleryItem7.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage6")));
            galleryItem7.Tag = "PersonAlphabetical";
            galleryItemGroup3.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            galleryItem6,
            galleryItem7});
            this.ribbonGalleryBarItem1.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup3});
            this.ribbonGalleryBarItem1.Gallery.ImageSize = new System.Drawing.Size(26, 26);
            this.ribbonGalleryBarItem1.Id = 132;
            this.ribbonGalleryBarItem1.Name = "ribbonGalleryBarItem1";
            // 
            // bbiDeleteKey
            // 
            resources.ApplyResources(this.bbiDeleteKey, "bbiDeleteKey");
            this.bbiDeleteKey.Id = 133;
            this.bbiDeleteKey.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiDeleteKey.ImageOptions.SvgImage")));
            this.bbiDeleteKey.Name = "bbiDeleteKey";
            this.bbiDeleteKey.Tag = "DeleteKey";
            this.bbiDeleteKey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_ItemClick);
            // 
            // bbiOpenDatabase
            // 
            this.bbiOpenDatabase.Id = 145;
            this.bbiOpenDatabase.Name = "bbiOpenDatabase";
            // 
            // bbiNewDatabase
            // 
            this.bbiNewDatabase.Id = 146;
            this.bbiNewDatabase.Name = "bbiNewDatabase";
            // 
            // bbiKeyReaderDisconnect
            // 
            resources.ApplyResources(this.bbiKeyReaderDisconnect, "bbiKeyReaderDisconnect");
            this.bbiKeyReaderDisconnect.Id = 136;
            this.bbiKeyReaderDisconnect.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiKeyReaderDisconnect.ImageOptions.SvgImage")));
            this.bbiKeyReaderDisconnect.Name = "bbiKeyReaderDisconnect";
            this.bbiKeyReaderDisconnect.Tag = "KeyReaderDisconnect";
            this.bbiKeyReaderDisconnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDisconnect_ItemClick);
            // 
            // bbiDatabaseNew
            // 
            resources.ApplyResources(this.bbiDatabaseNew, "bbiDatabaseNew");
            this.bbiDatabaseNew.Id = 137;
            this.bbiDatabaseNew.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiDatabaseNew.ImageOptions.SvgImage")));
            this.bbiDatabaseNew.Name = "bbiDatabaseNew";
            this.bbiDatabaseNew.Tag = "DatabaseNew";
            this.bbiDatabaseNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDatabaseNew_ItemClick);
            // 
            // bbiDatabaseOpen
            // 
            resources.ApplyResources(this.bbiDatabaseOpen, "bbiDatabaseOpen");
            this.bbiDatabaseOpen.Id = 138;
            this.bbiDatabaseOpen.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiDatabaseOpen.ImageOptions.SvgImage")));
            this.bbiDatabaseOpen.Name = "bbiDatabaseOpen";
            this.bbiDatabaseOpen.Tag = "DatabaseOpen";
            this.bbiDatabaseOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDatabaseOpen_ItemClick);
            // 
            // bbiFilePrint
            // 
            resources.ApplyResources(this.bbiFilePrint, "bbiFilePrint");
            this.bbiFilePrint.Enabled = false;
            this.bbiFilePrint.Id = 139;
            this.bbiFilePrint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiFilePrint.ImageOptions.SvgImage")));
            this.bbiFilePrint.Name = "bbiFilePrint";
            this.bbiFilePrint.Tag = "FilePrint";
            this.bbiFilePrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiFilePrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFilePrint_ItemClick);
            // 
            // bbiDatabaseImportExport
            // 
            resources.ApplyResources(this.bbiDatabaseImportExport, "bbiDatabaseImportExport");
            this.bbiDatabaseImportExport.Id = 140;
            this.bbiDatabaseImportExport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiDatabaseImportExport.ImageOptions.SvgImage")));
            this.bbiDatabaseImportExport.Name = "bbiDatabaseImportExport";
            this.bbiDatabaseImportExport.Tag = "DatabaseImportExport";
            this.bbiDatabaseImportExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDatabaseImportExport_ItemClick);
            // 
            // bbiDatabaseEncrypt
            // 
            resources.ApplyResources(this.bbiDatabaseEncrypt, "bbiDatabaseEncrypt");
            this.bbiDatabaseEncrypt.Id = 141;
            this.bbiDatabaseEncrypt.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiDatabaseEncrypt.ImageOptions.SvgImage")));
            this.bbiDatabaseEncrypt.Name = "bbiDatabaseEncrypt";
            this.bbiDatabaseEncrypt.Tag = "DatabaseEncrypt";
            this.bbiDatabaseEncrypt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDatabaseEncrypt_ItemClick);
            // 
            // bbiFileExit
            // 
            resources.ApplyResources(this.bbiFileExit, "bbiFileExit");
            this.bbiFileExit.Id = 142;
            this.bbiFileExit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiFileExit.ImageOptions.SvgImage")));
            this.bbiFileExit.Name = "bbiFileExit";
            this.bbiFileExit.Tag = "FileExit";
            this.bbiFileExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFileExit_ItemClick);
            // 
            // bbiDatabaseProperties
            // 
            resources.ApplyResources(this.bbiDatabaseProperties, "bbiDatabaseProperties");
            this.bbiDatabaseProperties.Id = 143;
            this.bbiDatabaseProperties.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiDatabaseProperties.ImageOptions.SvgImage")));
            this.bbiDatabaseProperties.Name = "bbiDatabaseProperties";
            this.bbiDatabaseProperties.Tag = "DatabaseProperties";
            this.bbiDatabaseProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDatabaseProperties_ItemClick);
            // 
            // bbiDatabaseClear
            // 
            resources.ApplyResources(this.bbiDatabaseClear, "bbiDatabaseClear");
            this.bbiDatabaseClear.Id = 144;
            this.bbiDatabaseClear.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiDatabaseClear.ImageOptions.SvgImage")));
            this.bbiDatabaseClear.Name = "bbiDatabaseClear";
            this.bbiDatabaseClear.Tag = "DatabaseClear";
            this.bbiDatabaseClear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDatabaseClear_ItemClick);
            // 
            // bbiEditKey
            // 
            resources.ApplyResources(this.bbiEditKey, "bbiEditKey");
            this.bbiEditKey.Id = 147;
            this.bbiEditKey.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiEditKey.ImageOptions.SvgImage")));
            this.bbiEditKey.Name = "bbiEditKey";
            this.bbiEditKey.Tag = "EditKey";
            this.bbiEditKey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_ItemClick);
            // 
            // bbiEraseKey
            // 
            resources.ApplyResources(this.bbiEraseKey, "bbiEraseKey");
            this.bbiEraseKey.Id = 148;
            this.bbiEraseKey.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiEraseKey.ImageOptions.SvgImage")));
            this.bbiEraseKey.Name = "bbiEraseKey";
            this.bbiEraseKey.Tag = "EraseKey";
            this.bbiEraseKey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_ItemClick);
            // 
            // bbiCancelEraseKey
            // 
            resources.ApplyResources(this.bbiCancelEraseKey, "bbiCancelEraseKey");
            this.bbiCancelEraseKey.Id = 149;
            this.bbiCancelEraseKey.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiCancelEraseKey.ImageOptions.SvgImage")));
            this.bbiCancelEraseKey.Name = "bbiCancelEraseKey";
            this.bbiCancelEraseKey.Tag = "CancelEraseKey";
            this.bbiCancelEraseKey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_ItemClick);
            // 
            // bbiKeyInfoPane
            // 
            this.bbiKeyInfoPane.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.bbiKeyInfoPane, "bbiKeyInfoPane");
            this.bbiKeyInfoPane.Down = true;
            this.bbiKeyInfoPane.Id = 150;
            this.bbiKeyInfoPane.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiKeyInfoPane.ImageOptions.SvgImage")));
            this.bbiKeyInfoPane.Name = "bbiKeyInfoPane";
            // 
            // bbiAbout
            // 
            resources.ApplyResources(this.bbiAbout, "bbiAbout");
            this.bbiAbout.Id = 151;
            this.bbiAbout.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiAbout.ImageOptions.SvgImage")));
            this.bbiAbout.Name = "bbiAbout";
            this.bbiAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAbout_ItemClick);
            // 
            // beiKeyReaderModel
            // 
            resources.ApplyResources(this.beiKeyReaderModel, "beiKeyReaderModel");
            this.beiKeyReaderModel.Edit = this.cboModel;
            this.beiKeyReaderModel.Id = 152;
            this.beiKeyReaderModel.Name = "beiKeyReaderModel";
            this.beiKeyReaderModel.EditValueChanged += new System.EventHandler(this.beiKeyReaderModel_EditValueChanged);
            // 
            // cboModel
            // 
            resources.ApplyResources(this.cboModel, "cboModel");
            this.cboModel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboModel.Buttons"))))});
            this.cboModel.Name = "cboModel";
            // 
            // bsiDatabaseName
            // 
            resources.ApplyResources(this.bsiDatabaseName, "bsiDatabaseName");
            this.bsiDatabaseName.Id = 153;
            this.bsiDatabaseName.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bsiDatabaseName.ImageOptions.Image")));
            this.bsiDatabaseName.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bsiDatabaseName.ImageOptions.LargeImage")));
            this.bsiDatabaseName.Name = "bsiDatabaseName";
            this.bsiDatabaseName.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bsiDatabaseName.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // rpcSearch
            // 
            this.rpcSearch.Name = "rpcSearch";
            this.rpcSearch.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpSearch});
            resources.ApplyResources(this.rpcSearch, "rpcSearch");
            // 
            // rpSearch
            // 
            this.rpSearch.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgFind,
            this.rpgFilterColumns,
            this.rbgClose});
            this.rpSearch.Name = "rpSearch";
            resources.ApplyResources(this.rpSearch, "rpSearch");
            this.rpSearch.Visible = false;
            // 
            // rpgFind
            // 
            this.rpgFind.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.rpgFind.ItemLinks.Add(this.bbiClearFilter);
            this.rpgFind.Name = "rpgFind";
            resources.ApplyResources(this.rpgFind, "rpgFind");
            // 
            // rpgFilterColumns
            // 
            this.rpgFilterColumns.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.rpgFilterColumns.ItemLinks.Add(this.bsiColumns);
            this.rpgFilterColumns.ItemLinks.Add(this.bbiResetColumnsToDefault);
            this.rpgFilterColumns.Name = "rpgFilterColumns";
            resources.ApplyResources(this.rpgFilterColumns, "rpgFilterColumns");
            // 
            // rbgClose
            // 
            this.rbgClose.AllowTextClipping = false;
            this.rbgClose.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.rbgClose.ItemLinks.Add(this.bbiCloseSearch);
            this.rbgClose.Name = "rbgClose";
            resources.ApplyResources(this.rbgClose, "rbgClose");
            // 
            // rpFile
            // 
            this.rpFile.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgCommon,
            this.rpgDatabaseTools});
            this.rpFile.Name = "rpFile";
            resources.ApplyResources(this.rpFile, "rpFile");
            // 
            // rpgCommon
            // 
            this.rpgCommon.ItemLinks.Add(this.bbiFilePrint);
            this.rpgCommon.ItemLinks.Add(this.bbiAbout, true);
            this.rpgCommon.ItemLinks.Add(this.bbiFileExit, true);
            this.rpgCommon.Name = "rpgCommon";
            resources.ApplyResources(this.rpgCommon, "rpgCommon");
            // 
            // rpgDatabaseTools
            // 
            this.rpgDatabaseTools.ItemLinks.Add(this.bbiDatabaseNew);
            this.rpgDatabaseTools.ItemLinks.Add(this.bbiDatabaseOpen);
            this.rpgDatabaseTools.ItemLinks.Add(this.bbiDatabaseClear);
            this.rpgDatabaseTools.ItemLinks.Add(this.bbiDatabaseImportExport);
            this.rpgDatabaseTools.ItemLinks.Add(this.bbiDatabaseEncrypt);
            this.rpgDatabaseTools.ItemLinks.Add(this.bbiDatabaseProperties);
            this.rpgDatabaseTools.Name = "rpgDatabaseTools";
            resources.ApplyResources(this.rpgDatabaseTools, "rpgDatabaseTools");
            // 
            // rpPersons
            // 
            this.rpPersons.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgPersons,
            this.rpgEraseKeyOnPersons,
            this.rpgCurrentViewPersons,
            this.rpgRefreshPersons,
            this.rpgLayoutPersons});
            this.rpPersons.Name = "rpPersons";
            this.rpPersons.Tag = "Persons";
            resources.ApplyResources(this.rpPersons, "rpPersons");
            // 
            // rpgPersons
            // 
            this.rpgPersons.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.rpgPersons.ItemLinks.Add(this.bbiNewPerson);
            this.rpgPersons.ItemLinks.Add(this.bbiEditPerson);
            this.rpgPersons.ItemLinks.Add(this.bbiDeletePerson);
            this.rpgPersons.ItemLinks.Add(this.bbiEditKey, true);
            this.rpgPersons.ItemLinks.Add(this.bbiDeleteKey);
            this.rpgPersons.Name = "rpgPersons";
            resources.ApplyResources(this.rpgPersons, "rpgPersons");
            // 
            // rpgEraseKeyOnPersons
            // 
            this.rpgEraseKeyOnPersons.ItemLinks.Add(this.bbiEraseKey);
            this.rpgEraseKeyOnPersons.ItemLinks.Add(this.bbiCancelEraseKey);
            this.rpgEraseKeyOnPersons.Name = "rpgEraseKeyOnPersons";
            resources.ApplyResources(this.rpgEraseKeyOnPersons, "rpgEraseKeyOnPersons");
            // 
            // rpgCurrentViewPersons
            // 
            this.rpgCurrentViewPersons.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.rpgCurrentViewPersons.ItemLinks.Add(this.rgbiCurrentViewPersons);
            this.rpgCurrentViewPersons.Name = "rpgCurrentViewPersons";
            resources.ApplyResources(this.rpgCurrentViewPersons, "rpgCurrentViewPersons");
            // 
            // rpgRefreshPersons
            // 
            this.rpgRefreshPersons.ItemLinks.Add(this.bbiRefresh);
            this.rpgRefreshPersons.Name = "rpgRefreshPersons";
            resources.ApplyResources(this.rpgRefreshPersons, "rpgRefreshPersons");
            this.rpgRefreshPersons.Visible = false;
            // 
            // rpgLayoutPersons
            // 
            this.rpgLayoutPersons.AllowTextClipping = false;
            this.rpgLayoutPersons.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.rpgLayoutPersons.ItemLinks.Add(this.bbiPersonDetailPane);
            this.rpgLayoutPersons.ItemLinks.Add(this.bbiPersonInfoPane);
            this.rpgLayoutPersons.ItemLinks.Add(this.bbiFlipLayout);
            this.rpgLayoutPersons.Name = "rpgLayoutPersons";
            resources.ApplyResources(this.rpgLayoutPersons, "rpgLayoutPersons");
            // 
            // rpKeys
            // 
            this.rpKeys.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgKeys,
            this.rpgEraseKeyOnKeys,
            this.rpgCurrentViewKeys,
            this.rpgRefreshKeys,
            this.rpgLayoutKeys});
            this.rpKeys.Name = "rpKeys";
            this.rpKeys.Tag = "Keys";
            resources.ApplyResources(this.rpKeys, "rpKeys");
            // 
            // rpgKeys
            // 
            this.rpgKeys.ItemLinks.Add(this.bbiEditKey);
            this.rpgKeys.ItemLinks.Add(this.bbiDeleteKey);
            this.rpgKeys.ItemLinks.Add(this.bbiEditPerson, true);
            this.rpgKeys.Name = "rpgKeys";
            this.rpgKeys.Tag = "";
            resources.ApplyResources(this.rpgKeys, "rpgKeys");
            // 
            // rpgEraseKeyOnKeys
            // 
            this.rpgEraseKeyOnKeys.ItemLinks.Add(this.bbiEraseKey);
            this.rpgEraseKeyOnKeys.ItemLinks.Add(this.bbiCancelEraseKey);
            this.rpgEraseKeyOnKeys.Name = "rpgEraseKeyOnKeys";
            resources.ApplyResources(this.rpgEraseKeyOnKeys, "rpgEraseKeyOnKeys");
            // 
            // rpgCurrentViewKeys
            // 
            this.rpgCurrentViewKeys.ItemLinks.Add(this.rgbiCurrentViewKeys);
            this.rpgCurrentViewKeys.Name = "rpgCurrentViewKeys";
            resources.ApplyResources(this.rpgCurrentViewKeys, "rpgCurrentViewKeys");
            // 
            // rpgRefreshKeys
            // 
            this.rpgRefreshKeys.ItemLinks.Add(this.bbiRefresh);
            this.rpgRefreshKeys.Name = "rpgRefreshKeys";
            resources.ApplyResources(this.rpgRefreshKeys, "rpgRefreshKeys");
            this.rpgRefreshKeys.Visible = false;
            // 
            // rpgLayoutKeys
            // 
            this.rpgLayoutKeys.ItemLinks.Add(this.bbiKeyInfoPane);
            this.rpgLayoutKeys.ItemLinks.Add(this.bbiFlipLayout);
            this.rpgLayoutKeys.Name = "rpgLayoutKeys";
            resources.ApplyResources(this.rpgLayoutKeys, "rpgLayoutKeys");
            // 
            // rpView
            // 
            this.rpView.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgNavigation,
            this.prgAppearance});
            this.rpView.Name = "rpView";
            resources.ApplyResources(this.rpView, "rpView");
            // 
            // rpgNavigation
            // 
            this.rpgNavigation.AllowTextClipping = false;
            this.rpgNavigation.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.rpgNavigation.ItemLinks.Add(this.bsiNavigation);
            this.rpgNavigation.Name = "rpgNavigation";
            resources.ApplyResources(this.rpgNavigation, "rpgNavigation");
            this.rpgNavigation.Visible = false;
            // 
            // prgAppearance
            // 
            this.prgAppearance.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.prgAppearance.ItemLinks.Add(this.skinDropDownButtonItem);
            this.prgAppearance.Name = "prgAppearance";
            resources.ApplyResources(this.prgAppearance, "prgAppearance");
            // 
            // rpKeyReader
            // 
            this.rpKeyReader.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgKeyReader});
            this.rpKeyReader.Name = "rpKeyReader";
            resources.ApplyResources(this.rpKeyReader, "rpKeyReader");
            // 
            // rpgKeyReader
            // 
            this.rpgKeyReader.ItemLinks.Add(this.beiKeyReaderModel);
            this.rpgKeyReader.ItemLinks.Add(this.beiKeyReaderPort);
            this.rpgKeyReader.ItemLinks.Add(this.bbiKeyReaderConnect, true);
            this.rpgKeyReader.ItemLinks.Add(this.bbiKeyReaderDisconnect, true);
            this.rpgKeyReader.Name = "rpgKeyReader";
            resources.ApplyResources(this.rpgKeyReader, "rpgKeyReader");
            // 
            // txtUserNumber
            // 
            this.txtUserNumber.Name = "txtUserNumber";
            // 
            // txtDescription
            // 
            this.txtDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtDescription.Buttons"))))});
            this.txtDescription.Name = "txtDescription";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.bsiStatus, true);
            this.ribbonStatusBar.ItemLinks.Add(this.bsiEmpty);
            this.ribbonStatusBar.ItemLinks.Add(this.bbiNormal);
            this.ribbonStatusBar.ItemLinks.Add(this.bbiReading);
            this.ribbonStatusBar.ItemLinks.Add(this.bsiDatabaseName);
            this.ribbonStatusBar.ItemLinks.Add(this.bsiInfo);
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.nbgPersons;
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            resources.ApplyResources(this.navBarControl, "navBarControl");
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgPersons,
            this.nbgKeys});
            this.navBarControl.MenuManager = this.ribbon;
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl.OptionsNavPane.ShowOverflowButton = false;
            this.navBarControl.SuspendFormLayoutInAnimation = false;
            this.navBarControl.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            this.navBarControl.NavPaneStateChanged += new System.EventHandler(this.navBarControl_NavPaneStateChanged);
            this.navBarControl.ActiveGroupChanged += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControl_ActiveGroupChanged);
            // 
            // nbgPersons
            // 
            resources.ApplyResources(this.nbgPersons, "nbgPersons");
            this.nbgPersons.ControlContainer = this.navBarGroupControlContainer3;
            this.nbgPersons.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.nbgPersons.Expanded = true;
            this.nbgPersons.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
            this.nbgPersons.GroupClientHeight = 437;
            this.nbgPersons.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgPersons.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("nbgPersons.ImageOptions.SvgImage")));
            this.nbgPersons.Name = "nbgPersons";
            this.nbgPersons.Tag = "Persons";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Controls.Add(this.personsView);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            resources.ApplyResources(this.navBarGroupControlContainer3, "navBarGroupControlContainer3");
            // 
            // personsView
            // 
            resources.ApplyResources(this.personsView, "personsView");
            this.personsView.Name = "personsView";
            this.personsView.CheckedChanged += new System.EventHandler(this.personView_CheckedChanged);
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.keysView);
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            // 
            // keysView
            // 
            resources.ApplyResources(this.keysView, "keysView");
            this.keysView.Name = "keysView";
            this.keysView.CheckedChanged += new System.EventHandler(this.keyView_CheckedChanged);
            // 
            // nbgKeys
            // 
            resources.ApplyResources(this.nbgKeys, "nbgKeys");
            this.nbgKeys.ControlContainer = this.navBarGroupControlContainer1;
            this.nbgKeys.GroupClientHeight = 428;
            this.nbgKeys.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgKeys.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("nbgKeys.ImageOptions.SvgImage")));
            this.nbgKeys.Name = "nbgKeys";
            this.nbgKeys.Tag = "Keys";
            // 
            // pcMain
            // 
            this.pcMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.pcMain, "pcMain");
            this.pcMain.Name = "pcMain";
            // 
            // tsiOnOff
            // 
            this.tsiOnOff.BindableChecked = true;
            resources.ApplyResources(this.tsiOnOff, "tsiOnOff");
            this.tsiOnOff.Checked = true;
            this.tsiOnOff.Id = 110;
            this.tsiOnOff.Name = "tsiOnOff";
            // 
            // svgImageStatus
            // 
            this.svgImageStatus.Add("ok", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageStatus.ok"))));
            this.svgImageStatus.Add("error", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageStatus.error"))));
            this.svgImageStatus.Add("information", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageStatus.information"))));
            this.svgImageStatus.Add("question", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageStatus.question"))));
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pcMain);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MainForm.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer3.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraEditors.PanelControl pcMain;
        private DevExpress.XtraNavBar.NavBarGroup nbgPersons;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpPersons;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpView;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgNavigation;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup prgAppearance;
        private DevExpress.XtraBars.BarButtonItem bbiFlipLayout;
        private DevExpress.XtraBars.BarSubItem bsiNavigation;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory rpcSearch;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpSearch;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgFilterColumns;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgFind;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbgClose;
        private DevExpress.XtraBars.BarButtonItem bbiCloseSearch;
        private DevExpress.XtraBars.BarButtonItem bbiResetColumnsToDefault;
        private DevExpress.XtraBars.BarSubItem bsiColumns;
        private DevExpress.XtraBars.BarButtonItem bbiClearFilter;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private KeyManager.Controls.PersonsView personsView;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgLayoutPersons;
        private DevExpress.XtraBars.BarButtonItem bbiRefreshFeed;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiCurrentViewPersons;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgCurrentViewPersons;
        private DevExpress.XtraBars.BarButtonItem bbiNormal;
        private DevExpress.XtraBars.BarButtonItem bbiReading;
        private DevExpress.XtraBars.BarButtonItem bbiCustomFlag;
        private DevExpress.XtraBars.BarButtonItem bbiNewPerson;
        private DevExpress.XtraBars.BarButtonItem bbiEditPerson;
        private DevExpress.XtraBars.BarButtonItem bbiDeletePerson;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgPersons;
        private DevExpress.XtraBars.SkinDropDownButtonItem skinDropDownButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpKeys;
        private DevExpress.XtraNavBar.NavBarGroup nbgKeys;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private KeyManager.Controls.KeysView keysView;
        private DevExpress.XtraBars.BarButtonItem bbiRefresh;
        private DevExpress.XtraBars.BarStaticItem bsiInfo;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpKeyReader;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgKeyReader;
        private DevExpress.XtraBars.BarEditItem beiKeyReaderPort;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboPort;
        private DevExpress.XtraBars.BarButtonItem bbiKeyReaderConnect;
        private DevExpress.XtraBars.BarStaticItem bsiEmpty;
        private DevExpress.XtraBars.BarStaticItem bsiStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtUserNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit txtDescription;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgRefreshPersons;
        private DevExpress.XtraBars.BarButtonItem bbiPersonInfoPane;
        private DevExpress.XtraBars.BarButtonItem bbiPersonDetailPane;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgKeys;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiCurrentViewKeys;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgCurrentViewKeys;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgRefreshKeys;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgLayoutKeys;
        private DevExpress.XtraBars.RibbonGalleryBarItem ribbonGalleryBarItem1;
        private DevExpress.XtraBars.BarButtonItem bbiDeleteKey;
        private DevExpress.XtraBars.BarButtonItem bbiOpenDatabase;
        private DevExpress.XtraBars.BarButtonItem bbiNewDatabase;
        private DevExpress.XtraBars.BarButtonItem bbiKeyReaderDisconnect;
        private DevExpress.XtraBars.BarToggleSwitchItem tsiOnOff;
        private DevExpress.XtraBars.BarButtonItem bbiDatabaseNew;
        private DevExpress.XtraBars.BarButtonItem bbiDatabaseOpen;
        private DevExpress.XtraBars.BarButtonItem bbiFilePrint;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgCommon;
        private DevExpress.XtraBars.BarButtonItem bbiDatabaseImportExport;
        private DevExpress.XtraBars.BarButtonItem bbiDatabaseEncrypt;
        private DevExpress.XtraBars.BarButtonItem bbiFileExit;
        private DevExpress.XtraBars.BarButtonItem bbiDatabaseProperties;
        private DevExpress.XtraBars.BarButtonItem bbiDatabaseClear;
        private DevExpress.XtraBars.BarButtonItem bbiEditKey;
        private DevExpress.XtraBars.BarButtonItem bbiEraseKey;
        private DevExpress.XtraBars.BarButtonItem bbiCancelEraseKey;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEraseKeyOnKeys;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEraseKeyOnPersons;
        private DevExpress.Utils.SvgImageCollection svgImageStatus;
        private DevExpress.XtraBars.BarButtonItem bbiKeyInfoPane;
        private DevExpress.XtraBars.BarButtonItem bbiAbout;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDatabaseTools;
        private DevExpress.XtraBars.BarEditItem beiKeyReaderModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboModel;
        private DevExpress.XtraBars.BarStaticItem bsiDatabaseName;
    }
}

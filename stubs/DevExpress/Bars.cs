// Stand-in for the DevExpress bars and ribbon: the ribbon shows its visible pages as tabs and the
// selected page's items as plain WinForms buttons, boxes and labels; the status bar shows its
// item links. Looks are plain properties.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
	public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }
	public enum BarItemLinkAlignment { Default, Left, Right }
	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

	public class BarManagerCategory
	{
		public BarManagerCategory() { }
		/// <summary>
		/// The guid is dropped in this stub, while the DevExpress category keeps it in its Guid
		/// property.
		/// </summary>
		public BarManagerCategory(string name, Guid guid) { Name = name; }
		public string Name { get; set; }
	}

	/// <summary>
	/// An empty component in this stub; the DevExpress BarManager holds bars, items and categories.
	/// </summary>
	public class BarManager : Component { }

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
		public BarItem Item { get; }
		public BarItemLink Link { get; }
	}

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class BarItemLink
	{
		internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
		public BarItem Item { get; }
		public bool BeginGroup { get; set; }
	}

	public class BarItemLinkCollection : Collection<BarItemLink>
	{
		public BarItemLink Add(BarItem item) => Add(item, false);

		public BarItemLink Add(BarItem item, bool beginGroup)
		{
			var link = new BarItemLink(item, beginGroup);
			Add(link);
			return link;
		}
	}

	/// <summary>
	/// An item of a ribbon page or the status bar. The controls that show it follow its caption,
	/// state and visibility.
	/// </summary>
	public class BarItem : Component
	{
		string caption = string.Empty;
		bool enabled = true;
		BarItemVisibility visibility;
		string hint;
		readonly List<Control> views = new List<Control>();
		readonly ToolTip toolTip = new ToolTip();

		public string Name { get; set; }
		public int Id { get; set; }
		public object Tag { get; set; }
		public string Description { get; set; }
		public bool CausesValidation { get; set; }
		public BarItemLinkAlignment Alignment { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
		public ImageOptions ImageOptions { get; } = new ImageOptions();
		public Image Glyph { get; set; }
		public StateAppearances ItemAppearance { get; } = new StateAppearances();
		public BarManagerCategory Category { get; set; }
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

		public event ItemClickEventHandler ItemClick;

		public virtual string Caption
		{
			get => caption;
			set { caption = value ?? string.Empty; Refresh(); }
		}

		public bool Enabled
		{
			get => enabled;
			set { enabled = value; Refresh(); }
		}

		public BarItemVisibility Visibility
		{
			get => visibility;
			set { visibility = value; Refresh(); }
		}

		public string Hint
		{
			get => hint;
			set { hint = value; Refresh(); }
		}

		public bool Visible => Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime;

		public void PerformClick() => OnClick(null);

		internal RibbonControl Ribbon { get; set; }

		/// <summary>Raises the item's ItemClick, then the ItemClick of the ribbon that holds it.</summary>
		protected internal virtual void OnClick(BarItemLink link)
		{
			var e = new ItemClickEventArgs(this, link);
			ItemClick?.Invoke(this, e);
			Ribbon?.RaiseItemClick(e);
		}

		/// <summary>Makes the control that shows this item on a ribbon page or the status bar.</summary>
		internal Control CreateView(bool statusBar)
		{
			var view = CreateControl(statusBar);
			views.Add(view);
			view.Disposed += (s, e) => views.Remove(view);
			UpdateView(view);
			return view;
		}

		protected virtual Control CreateControl(bool statusBar)
		{
			var button = new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlatStyle = FlatStyle.System };
			button.Click += (s, e) => OnClick(null);
			return button;
		}

		protected virtual void UpdateView(Control view)
		{
			view.Text = CaptionText;
			view.Enabled = Enabled;
			view.Visible = Visible;
			toolTip.SetToolTip(view, Hint ?? string.Empty);
			foreach (Control part in view.Controls) toolTip.SetToolTip(part, Hint ?? string.Empty);
		}

		protected string CaptionText => Regex.Replace(Caption, "<[^>]*>", string.Empty);

		protected void Refresh()
		{
			foreach (var view in views.ToList()) UpdateView(view);
		}
	}

	public class BarButtonItem : BarItem
	{
		bool down;

		public BarButtonItem() { }
		/// <summary>
		/// The manager is ignored here, whereas DevExpress adds the new item to that manager's
		/// items.
		/// </summary>
		public BarButtonItem(BarManager manager, string caption) { Caption = caption; }

		public BarButtonStyle ButtonStyle { get; set; }
		public event ItemClickEventHandler DownChanged;

		public bool Down
		{
			get => down;
			set
			{
				if (down == value) return;
				down = value;
				Refresh();
				DownChanged?.Invoke(this, new ItemClickEventArgs(this, null));
			}
		}

		protected override Control CreateControl(bool statusBar)
		{
			if (ButtonStyle != BarButtonStyle.Check) return base.CreateControl(statusBar);
			var box = new CheckBox { Appearance = Appearance.Button, AutoSize = true };
			box.Click += (s, e) =>
			{
				OnClick(null);
				box.Checked = Down;
			};
			return box;
		}

		/// <summary>A check button turns over its Down state before its click is raised.</summary>
		protected internal override void OnClick(BarItemLink link)
		{
			if (ButtonStyle == BarButtonStyle.Check) Down = !Down;
			base.OnClick(link);
		}

		protected override void UpdateView(Control view)
		{
			base.UpdateView(view);
			if (view is CheckBox box) box.Checked = Down;
		}
	}

	/// <summary>Text in the status bar; &lt;href=N&gt;text&lt;/href&gt; parts are links.</summary>
	public class BarStaticItem : BarItem
	{
		/// <summary>
		/// Ignored in this stub: CaptionText and UpdateView always strip tags and always turn href
		/// parts into links, while DevExpress parses HTML in the caption only when AllowHtmlText is
		/// True.
		/// </summary>
		public DefaultBoolean AllowHtmlText { get; set; }
		public StringAlignment TextAlignment { get; set; }
		public event HyperlinkClickEventHandler HyperlinkClick;

		protected override Control CreateControl(bool statusBar)
		{
			var label = new LinkLabel { AutoSize = true, LinkBehavior = LinkBehavior.HoverUnderline, Padding = new Padding(0, 4, 0, 0) };
			label.LinkClicked += (s, e) => HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = (string)e.Link.LinkData, Text = label.Text });
			return label;
		}

		protected override void UpdateView(Control view)
		{
			var label = (LinkLabel)view;
			label.Links.Clear();
			var text = string.Empty;
			var links = new List<LinkLabel.Link>();
			var pos = 0;
			foreach (Match m in Regex.Matches(Caption, @"<href=([^>]*)>(.*?)</href>"))
			{
				text += Strip(Caption.Substring(pos, m.Index - pos));
				links.Add(new LinkLabel.Link(text.Length, Strip(m.Groups[2].Value).Length, m.Groups[1].Value));
				text += Strip(m.Groups[2].Value);
				pos = m.Index + m.Length;
			}
			text += Strip(Caption.Substring(pos));
			label.Text = text;
			foreach (var link in links) label.Links.Add(link);
			label.Enabled = Enabled;
			label.Visible = Visible;
			var normal = ItemAppearance.Normal;
			label.BackColor = normal.Options.UseBackColor ? normal.BackColor : Color.Transparent;
			label.ForeColor = normal.Options.UseForeColor ? normal.ForeColor : SystemColors.ControlText;
		}

		static string Strip(string s) => Regex.Replace(s, "<[^>]*>", string.Empty);
	}

	/// <summary>A drop-down of its item links.</summary>
	public class BarSubItem : BarItem
	{
		protected override Control CreateControl(bool statusBar)
		{
			var button = new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
			button.Click += (s, e) =>
			{
				var menu = new ContextMenuStrip();
				foreach (var link in ItemLinks.Where(l => l.Item.Visible))
				{
					var item = link.Item;
					menu.Items.Add(new ToolStripMenuItem(item.Caption, null, (o, a) => item.OnClick(link)) { Enabled = item.Enabled });
				}
				menu.Show(button, new Point(0, button.Height));
			};
			return button;
		}
	}

	/// <summary>An editor on the ribbon; a combo box for a RepositoryItemComboBox.</summary>
	public class BarEditItem : BarItem
	{
		object editValue;
		bool updating;
		RepositoryItem edit;

		/// <summary>The editor's properties; the combo box takes their back colour.</summary>
		public RepositoryItem Edit
		{
			get => edit;
			// This stub reads value.Appearance straight away, so setting null throws a
			// NullReferenceException; DevExpress accepts null for Edit.
			set { edit = value; value.Appearance.Changed += (s, e) => Refresh(); }
		}
		public int EditWidth { get; set; } = 150;
		public event EventHandler EditValueChanged;

		public object EditValue
		{
			get => editValue;
			set
			{
				if (Equals(editValue, value)) return;
				editValue = value;
				Refresh();
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		protected override Control CreateControl(bool statusBar)
		{
			var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(2) };
			panel.Controls.Add(new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
			var box = new ComboBox { Width = EditWidth, DropDownStyle = ComboBoxStyle.DropDownList };
			box.SelectedIndexChanged += (s, e) => { if (!updating) EditValue = box.SelectedItem; };
			box.DropDown += (s, e) => FillItems(box);
			panel.Controls.Add(box);
			if (Edit is RepositoryItemButtonEdit buttons)
				foreach (var b in buttons.Buttons.Where(b => b.Kind != ButtonPredefines.Combo && b.Visible))
				{
					var extra = new Button { Text = string.IsNullOrEmpty(b.Caption) ? "↻" : b.Caption, Width = 28 };
					extra.Click += (s, e) => buttons.RaiseButtonClick(this, b);
					panel.Controls.Add(extra);
				}
			return panel;
		}

		void FillItems(ComboBox box)
		{
			updating = true;
			try
			{
				box.Items.Clear();
				if (Edit is RepositoryItemComboBox combo)
					foreach (var item in combo.Items) box.Items.Add(item);
				if (editValue != null && !box.Items.Contains(editValue)) box.Items.Add(editValue);
				box.SelectedItem = editValue;
			}
			finally { updating = false; }
		}

		protected override void UpdateView(Control view)
		{
			base.UpdateView(view);
			view.Controls[0].Text = CaptionText;
			FillItems((ComboBox)view.Controls[1]);
			var back = Edit?.Appearance.BackColor ?? Color.Empty;
			view.Controls[1].BackColor = back.IsEmpty ? SystemColors.Window : back;
		}
	}

	public class BarToggleSwitchItem : BarItem
	{
		/// <summary>
		/// A plain property in this stub with no view and no change event, unlike the DevExpress
		/// item, which shows a switch and raises CheckedChanged.
		/// </summary>
		public bool Checked { get; set; }
		public bool BindableChecked { get => Checked; set => Checked = value; }
	}

	/// <summary>The skin chooser; the stand-in has one look, so it only names the skin.</summary>
	public class SkinDropDownButtonItem : BarItem { }

	public class RibbonGalleryBarItem : BarItem
	{
		public RibbonGalleryBarItem()
		{
			Gallery = new RibbonGallery(this);
		}

		public RibbonGallery Gallery { get; }
		public event InplaceGalleryEventHandler GalleryInitDropDownGallery;

		protected override Control CreateControl(bool statusBar)
		{
			var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
			foreach (var item in Gallery.GetAllItems())
			{
				var box = new CheckBox { Appearance = Appearance.Button, AutoSize = true, Text = item.Caption, Checked = item.Checked, Tag = item };
				box.Click += (s, e) => Gallery.OnItemClick(item);
				panel.Controls.Add(box);
			}
			return panel;
		}

		protected override void UpdateView(Control view)
		{
			view.Visible = Visible;
			view.Enabled = Enabled;
			foreach (CheckBox box in view.Controls)
			{
				var item = (GalleryItem)box.Tag;
				box.Text = item.Caption;
				box.Checked = item.Checked;
			}
		}

		internal void RefreshGallery() => Refresh();
	}
}

namespace DevExpress.XtraBars.Ribbon
{
	public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019, OfficeUniversal, TabletOffice, MacOffice }
	public enum RibbonControlColorScheme { Default, Yellow, Blue, Green, Orange, DarkBlue, Purple, Teal, Red }
	public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

	public class GalleryItem
	{
		public string Caption { get; set; } = string.Empty;
		public string Description { get; set; }
		public string Hint { get; set; }
		public object Tag { get; set; }
		public ImageOptions ImageOptions { get; } = new ImageOptions();
		internal RibbonGallery Gallery { get; set; }
		bool isChecked;

		public bool Checked
		{
			get => isChecked;
			set
			{
				if (isChecked == value) return;
				isChecked = value;
				Gallery?.OnCheckedChanged(this);
			}
		}
	}

	public class GalleryItemCollection : ItemCollection<GalleryItem>
	{
		internal GalleryItemGroup Group { get; set; }

		protected override void InsertItem(int index, GalleryItem item)
		{
			base.InsertItem(index, item);
			item.Gallery = Group?.Gallery;
		}
	}

	public class GalleryItemGroup
	{
		public GalleryItemGroup() { Items = new GalleryItemCollection { Group = this }; }
		public string Caption { get; set; }
		public GalleryItemCollection Items { get; }
		RibbonGallery gallery;
		internal RibbonGallery Gallery
		{
			get => gallery;
			set
			{
				gallery = value;
				foreach (var item in Items) item.Gallery = value;
			}
		}
	}

	public class GalleryItemGroupCollection : ItemCollection<GalleryItemGroup>
	{
		internal RibbonGallery Gallery { get; set; }

		protected override void InsertItem(int index, GalleryItemGroup item)
		{
			base.InsertItem(index, item);
			item.Gallery = Gallery;
		}
	}

	public class GalleryAppearances
	{
		public StateAppearances ItemCaptionAppearance { get; } = new StateAppearances();
	}

	public class GalleryItemClickEventArgs : EventArgs
	{
		public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
		public GalleryItem Item { get; }
	}

	public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

	/// <summary>The gallery of a ribbon gallery item: check buttons, one per gallery item.</summary>
	public class RibbonGallery
	{
		readonly RibbonGalleryBarItem owner;
		internal RibbonGallery(RibbonGalleryBarItem owner)
		{
			this.owner = owner;
			Groups = new GalleryItemGroupCollection { Gallery = this };
		}

		public GalleryItemGroupCollection Groups { get; }
		public GalleryAppearances Appearance { get; } = new GalleryAppearances();
		public bool AllowGlyphSkinning { get; set; }
		public int ColumnCount { get; set; }
		public int RowCount { get; set; }
		public Size ImageSize { get; set; }
		public bool ShowItemText { get; set; }
		public Gallery.ItemCheckMode ItemCheckMode { get; set; }
		public event GalleryItemClickEventHandler ItemClick;
		public event GalleryItemClickEventHandler ItemCheckedChanged;

		public List<GalleryItem> GetAllItems() => Groups.SelectMany(g => g.Items).ToList();

		internal void OnItemClick(GalleryItem item)
		{
			item.Checked = ItemCheckMode == XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheck || !item.Checked;
			owner.RefreshGallery();
			ItemClick?.Invoke(owner, new GalleryItemClickEventArgs(item));
		}

		bool inChange;

		internal void OnCheckedChanged(GalleryItem item)
		{
			if (inChange) return;
			inChange = true;
			try
			{
				if (item.Checked && ItemCheckMode == XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheck)
					foreach (var other in GetAllItems().Where(i => i != item)) other.Checked = false;
			}
			finally { inChange = false; }
			owner.RefreshGallery();
			ItemCheckedChanged?.Invoke(owner, new GalleryItemClickEventArgs(item));
		}
	}

	public class InDropDownGallery
	{
		public bool SynchWithInRibbonGallery { get; set; }
	}

	public class InplaceGalleryEventArgs : EventArgs
	{
		public InDropDownGallery PopupGallery { get; } = new InDropDownGallery();
	}

	public delegate void InplaceGalleryEventHandler(object sender, InplaceGalleryEventArgs e);

	public class RibbonCustomizationMenu
	{
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		/// <summary>
		/// An empty body here; DevExpress fills the customization menu with its default links.
		/// </summary>
		public void InitializeMenu() { }
		public void RemoveLink(BarItemLink link) => ItemLinks.Remove(link);
	}

	public class RibbonCustomizationMenuEventArgs : EventArgs
	{
		public RibbonCustomizationMenu CustomizationMenu { get; } = new RibbonCustomizationMenu();
		public BarItemLink Link { get; set; }
	}

	public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

	public class RibbonPageGroup : Component
	{
		public string Name { get; set; }
		public string Text { get; set; }
		public object Tag { get; set; }
		public bool Visible { get; set; } = true;
		public bool AllowTextClipping { get; set; }
		public DefaultBoolean CaptionButtonVisible { get; set; }
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
	}

	public class RibbonPageGroupCollection : ItemCollection<RibbonPageGroup>
	{
	}

	public class RibbonPage : Component
	{
		bool visible = true;
		string text = string.Empty;
		internal RibbonControl Ribbon { get; set; }

		public string Name { get; set; }
		public object Tag { get; set; }
		public int MergeOrder { get; set; }
		public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();

		public string Text
		{
			get => text;
			set { text = value; Ribbon?.RefreshPages(); }
		}

		public bool Visible
		{
			get => visible;
			set { visible = value; Ribbon?.RefreshPages(); }
		}
	}

	public class RibbonPageCollection : ItemCollection<RibbonPage>
	{
		internal RibbonControl Ribbon { get; set; }

		protected override void InsertItem(int index, RibbonPage item)
		{
			base.InsertItem(index, item);
			item.Ribbon = Ribbon;
			Ribbon?.RefreshPages();
		}
	}

	public class RibbonPageCategory : Component
	{
		public RibbonPageCategory() { Pages = new RibbonPageCollection(); }
		public string Name { get; set; }
		public string Text { get; set; }
		public bool Visible { get; set; }
		public RibbonPageCollection Pages { get; }
	}

	public class RibbonPageCategoryCollection : ItemCollection<RibbonPageCategory>
	{
	}

	public class BarItemCollection : ItemCollection<BarItem>
	{
		internal RibbonControl Ribbon { get; set; }

		protected override void InsertItem(int index, BarItem item)
		{
			base.InsertItem(index, item);
			item.Ribbon = Ribbon;
		}
	}

	public class RepositoryItemCollection : ItemCollection<RepositoryItem>
	{
	}

	public class BarManagerCategoryCollection : ItemCollection<BarManagerCategory>
	{
	}

	public class RibbonQuickAccessToolbar
	{
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
	}

	/// <summary>
	/// Tabs for the visible pages and, below them, the selected page's groups of items.
	/// </summary>
	public class RibbonControl : Control, IDXMenuManager, ISupportInitialize
	{
		readonly FlowLayoutPanel tabs = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30, WrapContents = false };
		readonly FlowLayoutPanel page = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
		RibbonPage selectedPage;

		public RibbonControl()
		{
			Pages = new RibbonPageCollection { Ribbon = this };
			Items = new BarItemCollection { Ribbon = this };
			Dock = DockStyle.Top;
			Height = 136;
			Controls.Add(page);
			Controls.Add(tabs);
		}

		public RibbonPageCollection Pages { get; }
		public RibbonPageCategoryCollection PageCategories { get; } = new RibbonPageCategoryCollection();
		public BarItemCollection Items { get; }
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
		public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
		public BarManager Manager { get; } = new BarManager();
		public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
		public BarItem SearchEditItem { get; } = new BarItem();
		public RibbonStatusBar StatusBar { get; set; }
		public int MaxItemId { get; set; }
		public int OptionsMenuMinWidth { get; set; }
		public bool AutoSizeItems { get; set; }
		public RibbonControlStyle RibbonStyle { get; set; }
		public RibbonControlColorScheme ColorScheme { get; set; }
		public DefaultBoolean ShowApplicationButton { get; set; }
		public DefaultBoolean TransparentEditorsMode { get; set; }
		public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
		public ImageOptions EmptyAreaImageOptions { get; } = new ImageOptions();
		public event ItemClickEventHandler ItemClick;
		public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;

		internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

		IEnumerable<RibbonPage> AllPages => Pages.Concat(PageCategories.SelectMany(c => c.Pages));

		public RibbonPage SelectedPage
		{
			get => selectedPage;
			set
			{
				selectedPage = value;
				RefreshPages();
			}
		}

		/// <summary>
		/// BeginInit does nothing in this stub and EndInit only rebuilds the tabs and page, unlike
		/// DevExpress, where layout is suspended between the two calls.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() => RefreshPages();

		/// <summary>Shows the visible pages' tabs and the selected page's items.</summary>
		internal void RefreshPages()
		{
			foreach (var page in AllPages) page.Ribbon = this;
			if (selectedPage == null || !selectedPage.Visible) selectedPage = AllPages.FirstOrDefault(p => p.Visible);
			tabs.SuspendLayout();
			tabs.Controls.Clear();
			foreach (var p in AllPages.Where(p => p.Visible))
			{
				var pageToShow = p;
				var tab = new CheckBox { Appearance = Appearance.Button, AutoSize = true, Text = p.Text, Checked = p == selectedPage, Name = p.Name };
				tab.Click += (s, e) => SelectedPage = pageToShow;
				tabs.Controls.Add(tab);
			}
			tabs.ResumeLayout();
			page.SuspendLayout();
			foreach (Control c in page.Controls.Cast<Control>().ToList()) c.Dispose();
			page.Controls.Clear();
			if (selectedPage != null)
				foreach (var group in selectedPage.Groups.Where(g => g.Visible))
				{
					var box = new GroupBox { Text = group.Text };
					var items = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, WrapContents = false, FlowDirection = FlowDirection.LeftToRight };
					foreach (var link in group.ItemLinks) items.Controls.Add(link.Item.CreateView(false));
					box.Controls.Add(items);
					box.Size = new Size(Math.Max(items.PreferredSize.Width, TextRenderer.MeasureText(group.Text ?? string.Empty, box.Font).Width) + 16, 80);
					page.Controls.Add(box);
				}
			page.ResumeLayout();
		}
	}

	public class RibbonStatusBar : Control
	{
		readonly FlowLayoutPanel left = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
		readonly FlowLayoutPanel right = new FlowLayoutPanel { Dock = DockStyle.Right, WrapContents = false, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };

		public RibbonStatusBar()
		{
			Dock = DockStyle.Bottom;
			Height = 30;
			Controls.Add(left);
			Controls.Add(right);
		}

		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		public RibbonControl Ribbon { get; set; }

		/// <summary>
		/// The item views are built once, when the control is created, so in this stub links added
		/// later never appear. DevExpress shows a link as soon as it is added.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			foreach (var link in ItemLinks)
			{
				var view = link.Item.CreateView(true);
				if (link.Item.Alignment == BarItemLinkAlignment.Right) right.Controls.Add(view);
				else left.Controls.Add(view);
			}
		}
	}

	public class RibbonForm : XtraEditors.XtraForm
	{
		/// <summary>
		/// Only stored in this stub; a DevExpress RibbonForm draws the ribbon and status bar as
		/// part of its own frame.
		/// </summary>
		public RibbonControl Ribbon { get; set; }
		public RibbonStatusBar StatusBar { get; set; }
	}
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
	public enum ItemCheckMode { None, SingleCheck, SingleRadio, Multiple, SingleCheckInGroup, SingleRadioInGroup }
}

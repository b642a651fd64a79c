// Stand-in for the DevExpress grid: a GridControl shows its MainView's visible columns of the
// DataSource rows in a WinForms DataGridView, with a find box, sorting on a header click (grouping is
// shown as sorting by the grouped column), focus events and layouts kept in an XML file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

namespace DevExpress.XtraGrid
{
	/// <summary>
	/// The view's state is kept in ColumnView. RefreshRows builds the row list from the grid's
	/// bound list: it filters by the find text, then sorts by the grouped columns and then by the
	/// sorted columns. When the view is the grid's MainView, RefreshRows redraws the GridTable and
	/// gives the focus back to the same row object. Column setters, list changes and option calls
	/// all lead to RefreshRows. A shared refreshing flag keeps the table's own selection events
	/// from feeding back into it.
	/// </summary>
	public enum ColumnSortMode { Default, Value, DisplayText, Custom }
	public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }

	public class GridSummaryItem
	{
		public SummaryItemType SummaryType { get; set; }
		public string FieldName { get; set; }
		public string DisplayFormat { get; set; }
	}

	public class GridGroupSummaryItem : GridSummaryItem
	{
		/// <summary>
		/// The showInColumn argument is ignored in this stub. In DevExpress it sets the column in
		/// whose group footer the summary is shown.
		/// </summary>
		public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat)
		{
			SummaryType = summaryType;
			FieldName = fieldName;
			DisplayFormat = displayFormat;
		}
	}

	public class GridGroupSummaryItemCollection : ItemCollection<GridSummaryItem>
	{
	}

	public class EmbeddedNavigator
	{
		public Padding Margin { get; set; }
	}

	public class ViewRepositoryCollection : ItemCollection<BaseView>
	{
	}

	/// <summary>
	/// Shows the rows of DataSource through MainView; the find box sits above the table.
	/// </summary>
	public class GridControl : EditorContainer, ISupportInitialize
	{
		object dataSource;
		BaseView mainView;
		IBindingList boundList;
		internal readonly GridTable Table;
		internal readonly FindControl Find;

		public GridControl()
		{
			Table = new GridTable { Dock = DockStyle.Fill };
			Find = new FindControl(this) { Dock = DockStyle.Top, Visible = false };
			Controls.Add(Table);
			Controls.Add(Find);
		}

		public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
		public XtraBars.Ribbon.RepositoryItemCollection RepositoryItems { get; } = new XtraBars.Ribbon.RepositoryItemCollection();
		public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
		public string DataMember { get; set; } = string.Empty;

		public object DataSource
		{
			get => dataSource;
			set
			{
				dataSource = value;
				if (boundList != null) boundList.ListChanged -= OnListChanged;
				boundList = List as IBindingList;
				if (boundList != null) boundList.ListChanged += OnListChanged;
				RefreshDataSource();
			}
		}

		internal IList List => dataSource == null ? null : ListBindingHelper.GetList(dataSource, DataMember) as IList;

		void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType != ListChangedType.ItemChanged || e.NewIndex < 0) RefreshDataSource();
			else (MainView as ColumnView)?.RefreshRows();
		}

		public BaseView MainView
		{
			get => mainView;
			set
			{
				if (mainView == value) return;
				var previous = mainView as ColumnView;
				mainView = value;
				if (value != null) value.GridControl = this;
				(value as ColumnView)?.TakeFindTextFrom(previous);
				RefreshDataSource();
			}
		}

		public void RefreshDataSource() => (MainView as ColumnView)?.RefreshRows();

		public void ForceInitialize() => RefreshDataSource();

		public void BeginInit() { }
		public void EndInit() => RefreshDataSource();

		public new void Focus()
		{
			if (Table.CanFocus) Table.Focus(); else base.Focus();
		}
	}

	/// <summary>The DataGridView that draws the rows; its KeyDown, Enter too, is the view's KeyDown.</summary>
	internal class GridTable : DataGridView
	{
		public GridTable()
		{
			ReadOnly = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			MultiSelect = false;
			RowHeadersVisible = false;
			AutoGenerateColumns = false;
			BackgroundColor = SystemColors.Window;
			EditMode = DataGridViewEditMode.EditProgrammatically;
		}

		/// <summary>Enter, raised as the view's KeyDown, keeps the focused row.</summary>
		protected override bool ProcessDataGridViewKey(KeyEventArgs e) => e.KeyCode == Keys.Return || base.ProcessDataGridViewKey(e);
	}
}

namespace DevExpress.XtraGrid.Controls
{
	/// <summary>The find box: typing filters the rows by their text.</summary>
	public class FindControl : Panel
	{
		readonly GridControl grid;
		readonly TextBox text = new TextBox { Dock = DockStyle.Fill };

		public FindControl(GridControl grid)
		{
			this.grid = grid;
			Height = 28;
			Padding = new Padding(3);
			FindButton = new SimpleButton { Text = "Najít", Dock = DockStyle.Right, Width = 60 };
			ClearButton = new SimpleButton { Text = "Vymazat", Dock = DockStyle.Right, Width = 70 };
			Controls.Add(text);
			Controls.Add(FindButton);
			Controls.Add(ClearButton);
			text.TextChanged += (s, e) => Apply();
			FindButton.Click += (s, e) => Apply();
			ClearButton.Click += (s, e) => text.Text = string.Empty;
		}

		public SimpleButton FindButton { get; }
		public SimpleButton ClearButton { get; }
		public string FindText { get => text.Text; set => text.Text = value; }

		public void CalcButtonsBestFit() { }

		void Apply() => (grid.MainView as ColumnView)?.ApplyFindFilter(text.Text);
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith }

	/// <summary>Options of columns and views; one class serves every option group.</summary>
	public class GridOptions
	{
		public bool AllowEdit { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public DefaultBoolean AllowSort { get; set; }
		public bool FixedWidth { get; set; }
		public bool ReadOnly { get; set; }
		public bool ShowCaption { get; set; } = true;
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool AllowAutoFilter { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public AutoFilterCondition AutoFilterCondition { get; set; }
		public DefaultBoolean AllowFixedGroups { get; set; }
		public DefaultBoolean AllowPixelScrolling { get; set; }
		public bool AutoExpandAllGroups { get; set; }
		public bool Editable { get; set; } = true;
		public bool AllowExpandEmptyDetails { get; set; }
		public DetailMode DetailMode { get; set; }
		public bool EnableMasterViewMode { get; set; } = true;
		public bool ShowDetailTabs { get; set; } = true;
		public DefaultBoolean ShowEmbeddedDetailIndent { get; set; }
		public bool AllowFindPanel { get; set; } = true;
		public bool AlwaysVisible { get; set; }
		public string FindFilterColumns { get; set; } = "*";
		public bool EnableColumnMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
		public bool EnableGroupPanelMenu { get; set; } = true;
		public bool EnableGroupRowMenu { get; set; }
		public ScrollBarOrientation MultiColumnScrollBarOrientation { get; set; }
		public bool PrintHorzLines { get; set; } = true;
		public bool PrintVertLines { get; set; } = true;
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool EnableAppearanceHideSelection { get; set; } = true;
		public bool ColumnAutoWidth { get; set; } = true;
		public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
		public ContentAlignment ContentAlignment { get; set; }
		public bool ShowCardCaption { get; set; } = true;
		public bool ShowColumnHeaders { get; set; } = true;
		public bool ShowGroupPanel { get; set; } = true;
		public bool ShowGroupedColumns { get; set; }
		public bool ShowHeaderPanel { get; set; } = true;
		public DefaultBoolean ShowHorizontalLines { get; set; }
		public bool ShowIndicator { get; set; } = true;
		public DefaultBoolean ShowVerticalLines { get; set; }
		public LayoutViewMode ViewMode { get; set; }
	}

	public class GridColumn : Component
	{
		bool visible;
		int visibleIndex = -1;

		public string Name { get; set; }
		public string Caption { get; set; } = string.Empty;
		public string CustomizationCaption { get; set; }
		public string FieldName { get; set; } = string.Empty;
		public int Width { get; set; } = 75;
		public int MinWidth { get; set; }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public RepositoryItem ColumnEdit { get; set; }
		public ColumnGroupInterval GroupInterval { get; set; }
		public ColumnSortMode SortMode { get; set; }
		public Type UnboundDataType { get; set; }
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
		public GridOptions OptionsColumn { get; } = new GridOptions();
		public GridOptions OptionsFilter { get; } = new GridOptions();
		internal ColumnView View { get; set; }
		internal int GroupIndex { get; set; } = -1;
		internal int SortIndex { get; set; }
		ColumnSortOrder sortOrder;

		public bool Visible
		{
			get => visible;
			set
			{
				visible = value;
				if (value && visibleIndex < 0) visibleIndex = View?.Columns.Count(c => c.Visible) ?? 0;
				if (!value) visibleIndex = -1;
				View?.RefreshRows();
			}
		}

		public int VisibleIndex
		{
			get => visibleIndex;
			set
			{
				visibleIndex = value;
				visible = value >= 0;
				View?.RefreshRows();
			}
		}

		public ColumnSortOrder SortOrder
		{
			get => sortOrder;
			set
			{
				sortOrder = value;
				SortIndex = View == null ? 0 : View.NextSortIndex();
				View?.RefreshRows();
			}
		}

		internal void SortOrderSilently(ColumnSortOrder order) => sortOrder = order;

		/// <summary>Groups the rows by this column; the stand-in shows it as sorting by it.</summary>
		public void Group()
		{
			GroupIndex = View == null ? 0 : View.Columns.Max(c => c.GroupIndex) + 1;
			View?.RefreshRows();
		}
	}

	public class GridColumnCollection : ItemCollection<GridColumn>
	{
		readonly ColumnView view;
		internal GridColumnCollection(ColumnView view) { this.view = view; }

		public GridColumn this[string name] => this.FirstOrDefault(c => c.Name == name) ?? this.FirstOrDefault(c => c.FieldName == name);

		public GridColumn AddVisible(string fieldName)
		{
			var column = new GridColumn { FieldName = fieldName, Name = fieldName, Caption = fieldName };
			Add(column);
			column.Visible = true;
			return column;
		}

		protected override void InsertItem(int index, GridColumn item)
		{
			base.InsertItem(index, item);
			item.View = view;
		}
	}

	public class GridColumnSortInfo
	{
		public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
		public GridColumn Column { get; }
		public ColumnSortOrder SortOrder { get; }
	}

	public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
	{
		public void AddRange(GridColumnSortInfo[] infos)
		{
			foreach (var i in infos)
			{
				Add(i);
				i.Column.SortOrder = i.SortOrder;
			}
		}
	}

	public class LayoutViewColumn : GridColumn
	{
		public LayoutViewField LayoutViewField { get; set; }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
		{
			PrevFocusedRowHandle = prevFocusedRowHandle;
			FocusedRowHandle = focusedRowHandle;
		}
		public int PrevFocusedRowHandle { get; }
		public int FocusedRowHandle { get; }
	}

	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public class FocusedRowObjectChangedEventArgs : EventArgs
	{
		public FocusedRowObjectChangedEventArgs(int focusedRowHandle, object row) { FocusedRowHandle = focusedRowHandle; Row = row; }
		public int FocusedRowHandle { get; }
		public object Row { get; }
	}

	public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

	public class CustomDrawEventArgs : EventArgs
	{
		public CustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance)
		{
			Graphics = graphics;
			Bounds = bounds;
			Appearance = appearance;
		}
		public Graphics Graphics { get; }
		public Rectangle Bounds { get; }
		public AppearanceObject Appearance { get; }
		public bool Handled { get; set; }
	}

	public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

	public class CustomColumnDisplayTextEventArgs : EventArgs
	{
		public GridColumn Column { get; internal set; }
		public object Value { get; internal set; }
		public string DisplayText { get; set; }
		public int ListSourceRowIndex { get; internal set; }
	}

	public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object Value { get; }
	}

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public abstract class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public virtual GridControl GridControl { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
		public abstract object GetFocusedRow();
		public abstract int DataRowCount { get; }
		public abstract void SaveLayoutToXml(string xmlFile);
		public abstract void RestoreLayoutFromXml(string xmlFile);
	}

	public class ViewAppearances
	{
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject FieldCaption { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
	}

	/// <summary>
	/// The rows of the data source after the find text and sorting; a row handle is an index into
	/// them, negative for none.
	/// </summary>
	public class ColumnView : BaseView
	{
		List<object> rows = new List<object>();
		List<GridColumn> shown = new List<GridColumn>();
		int focusedRowHandle = int.MinValue;
		object focusedRow;
		string findText = string.Empty;
		bool refreshing;
		int sortCounter;

		public ColumnView()
		{
			Columns = new GridColumnCollection(this);
		}

		public GridColumnCollection Columns { get; }
		public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
		public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
		public GridOptions OptionsBehavior { get; } = new GridOptions();
		public GridOptions OptionsDetail { get; } = new GridOptions();
		public GridOptions OptionsFind { get; } = new GridOptions();
		public GridOptions OptionsMenu { get; } = new GridOptions();
		public GridOptions OptionsPrint { get; } = new GridOptions();
		public GridOptions OptionsSelection { get; } = new GridOptions();
		public GridOptions OptionsView { get; } = new GridOptions();
		public GridOptions OptionsMultiRecordMode { get; } = new GridOptions();
		public ViewAppearances Appearance { get; } = new ViewAppearances();
		public ViewAppearances AppearancePrint { get; } = new ViewAppearances();
		public DrawFocusRectStyle FocusRectStyle { get; set; }
		public int DetailHeight { get; set; }

		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
		public event EventHandler ColumnFilterChanged;
		public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
		public event CustomDrawEventHandler CustomDrawEmptyForeground;
		public event KeyEventHandler KeyDown;
		public event CellValueChangedEventHandler CellValueChanging;
		public event CellValueChangedEventHandler CellValueChanged;

		internal int NextSortIndex() => ++sortCounter;

		public override int DataRowCount => rows.Count;
		public int RowCount => rows.Count;

		public int FocusedRowHandle
		{
			get => focusedRowHandle;
			set => SetFocus(value, true);
		}

		public override object GetFocusedRow() => GetRow(focusedRowHandle);

		public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;

		// Grouping is shown as sorting, so there are no group rows.
		public int GetChildRowCount(int rowHandle) => 0;
		public int GetChildRowHandle(int rowHandle, int index) => int.MinValue;
		public bool IsGroupRow(int rowHandle) => false;

		public object GetRowCellValue(int rowHandle, string fieldName) => ReadValue(GetRow(rowHandle), fieldName);

		/// <summary>The handle of the first shown row whose field has the value; -1 when none.</summary>
		public int LocateByValue(string fieldName, object value, OperationCompleted completed = null)
		{
			for (var i = 0; i < rows.Count; i++)
			{
				var v = ReadValue(rows[i], fieldName);
				if (Equals(v, value) || (v != null && value != null && Convert.ToString(v, CultureInfo.InvariantCulture) == Convert.ToString(value, CultureInfo.InvariantCulture)))
					return i;
			}
			return -1;
		}

		public void ClearSorting()
		{
			foreach (var c in Columns) c.SortOrderSilently(ColumnSortOrder.None);
			RefreshRows();
		}

		public void ClearGrouping()
		{
			foreach (var c in Columns) c.GroupIndex = -1;
			RefreshRows();
		}

		public void ShowFindPanel()
		{
			OptionsFind.AlwaysVisible = true;
			RefreshRows();
		}

		public void HideFindPanel()
		{
			OptionsFind.AlwaysVisible = false;
			RefreshRows();
		}

		public void MakeRowVisible(int rowHandle)
		{
			var table = GridControl?.Table;
			if (table != null && GridControl.MainView == this && rowHandle >= 0 && rowHandle < table.Rows.Count)
			{
				try { table.FirstDisplayedScrollingRowIndex = rowHandle; } catch (InvalidOperationException) { }
			}
		}

		public void UpdateCurrentRow() => RefreshRows();

		public void Focus() => GridControl?.Focus();

		public override void SaveLayoutToXml(string xmlFile)
		{
			// Only the name, visible index, width, sort and group settings of each column are
			// kept, in a format of this stub's own. DevExpress saves the whole view in its
			// serializer format, so layout files of the two cannot be exchanged.
			new XElement("Layout", Columns.Select(c => new XElement("Column",
				new XAttribute("Name", c.Name ?? c.FieldName), new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width),
				new XAttribute("SortOrder", c.SortOrder), new XAttribute("SortIndex", c.SortIndex), new XAttribute("GroupIndex", c.GroupIndex))))
				.Save(xmlFile);
		}

		public override void RestoreLayoutFromXml(string xmlFile)
		{
			foreach (var e in XElement.Load(xmlFile).Elements("Column"))
			{
				var column = Columns[(string)e.Attribute("Name")];
				if (column == null) continue;
				column.Width = (int)e.Attribute("Width");
				column.VisibleIndex = (int)e.Attribute("VisibleIndex");
				column.SortOrderSilently((ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)e.Attribute("SortOrder") ?? "None"));
				column.SortIndex = (int?)e.Attribute("SortIndex") ?? 0;
				column.GroupIndex = (int?)e.Attribute("GroupIndex") ?? -1;
			}
			RefreshRows();
		}

		internal void TakeFindTextFrom(ColumnView previous)
		{
			if (previous != null) findText = previous.findText;
		}

		internal void ApplyFindFilter(string text)
		{
			if (findText == (text ?? string.Empty)) return;
			findText = text ?? string.Empty;
			RefreshRows();
			ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
		}

		internal static object ReadValue(object row, string fieldName)
		{
			if (row == null || string.IsNullOrEmpty(fieldName)) return null;
			object value = row;
			foreach (var part in fieldName.Split('.'))
			{
				if (value == null) return null;
				var property = TypeDescriptor.GetProperties(value)[part];
				if (property == null) return null;
				value = property.GetValue(value);
			}
			return value;
		}

		internal string DisplayText(GridColumn column, object row, int index)
		{
			var value = ReadValue(row, column.FieldName);
			var args = new CustomColumnDisplayTextEventArgs
			{
				Column = column,
				Value = value,
				// The date editor takes DateTime.MinValue as no date.
				DisplayText = Equals(value, DateTime.MinValue) ? string.Empty : column.DisplayFormat.GetDisplayText(value),
				ListSourceRowIndex = index
			};
			CustomColumnDisplayText?.Invoke(this, args);
			return args.DisplayText;
		}

		/// <summary>Reads the rows again and shows them; the focused object keeps the focus.</summary>
		internal void RefreshRows()
		{
			if (refreshing || GridControl == null) return;
			refreshing = true;
			try
			{
				var list = GridControl.List;
				shown = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
				var all = list == null ? new List<object>() : list.Cast<object>().ToList();
				// Each row's place in the data source, found once for the display texts below.
				sourceIndex = new Dictionary<object, int>();
				for (var i = all.Count - 1; i >= 0; i--) if (all[i] != null) sourceIndex[all[i]] = i;
				IEnumerable<object> result = all;
				if (findText.Length > 0)
					result = result.Where(r => shown.Any(c => (DisplayText(c, r, SourceIndex(r)) ?? string.Empty)
						.IndexOf(findText, StringComparison.CurrentCultureIgnoreCase) >= 0));
				var order = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex)
					.Concat(Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex)).ToList();
				IOrderedEnumerable<object> sorted = null;
				foreach (var c in order)
				{
					var column = c;
					Func<object, object> key = r => ReadValue(r, column.FieldName);
					var descending = column.SortOrder == ColumnSortOrder.Descending;
					sorted = sorted == null
						? (descending ? result.OrderByDescending(key, ValueComparer.Instance) : result.OrderBy(key, ValueComparer.Instance))
						: (descending ? sorted.ThenByDescending(key, ValueComparer.Instance) : sorted.ThenBy(key, ValueComparer.Instance));
				}
				rows = (sorted ?? result).ToList();
				if (GridControl.MainView == this) Fill();
			}
			finally
			{
				refreshing = false;
			}
			var index = focusedRow == null ? -1 : rows.IndexOf(focusedRow);
			SetFocus(index >= 0 ? index : rows.Count > 0 ? 0 : int.MinValue, true);
		}

		Dictionary<object, int> sourceIndex = new Dictionary<object, int>();

		int SourceIndex(object row) => row != null && sourceIndex.TryGetValue(row, out var i) ? i : -1;

		void Fill()
		{
			var table = GridControl.Table;
			// In this stub the find panel shows only through OptionsFind.AlwaysVisible or
			// ShowFindPanel. In DevExpress, Ctrl+F also opens it when AllowFindPanel is set.
			GridControl.Find.Visible = OptionsFind.AlwaysVisible && OptionsFind.AllowFindPanel;
			table.SuspendLayout();
			table.Rows.Clear();
			table.Columns.Clear();
			table.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
			table.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			if (Appearance.Row.Options.UseFont) table.DefaultCellStyle.Font = Appearance.Row.Font;
			foreach (var c in shown)
			{
				var isBool = rows.Count > 0 && ReadValue(rows[0], c.FieldName) is bool;
				DataGridViewColumn column = isBool ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
				column.HeaderText = c.Caption;
				column.Width = Math.Max(c.Width, Math.Max(c.MinWidth, 20));
				column.SortMode = DataGridViewColumnSortMode.Programmatic;
				column.Tag = c;
				// In this stub, only check box cells of bool fields can ever be edited, and every
				// other cell stays read-only. The DevExpress grid edits cells in place in any
				// column that its options allow.
				column.ReadOnly = !(isBool && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly);
				table.Columns.Add(column);
				column.HeaderCell.SortGlyphDirection = (SortOrder)c.SortOrder;
			}
			if (shown.Count > 0)
				foreach (var row in rows)
					table.Rows.Add(shown.Select(c => ReadValue(row, c.FieldName) is bool b && table.Columns[shown.IndexOf(c)] is DataGridViewCheckBoxColumn
						? (object)b : DisplayText(c, row, SourceIndex(row))).ToArray());
			table.ResumeLayout();
			if (!wired) Wire(table);
		}

		bool wired;

		void Wire(GridTable table)
		{
			wired = true;
			table.SelectionChanged += (s, e) =>
			{
				if (GridControl?.MainView != this || refreshing || table.CurrentRow == null) return;
				SetFocus(table.CurrentRow.Index, false);
			};
			table.CellMouseClick += (s, e) => { if (GridControl?.MainView == this && e.RowIndex >= 0) OnRowClick(e, 1); };
			table.CellMouseDoubleClick += (s, e) => { if (GridControl?.MainView == this && e.RowIndex >= 0) OnRowClick(e, 2); };
			table.KeyDown += (s, e) => { if (GridControl?.MainView == this) KeyDown?.Invoke(this, e); };
			// A header click sorts by its column, ascending, then descending; grouping stays.
			table.ColumnHeaderMouseClick += (s, e) =>
			{
				var column = (GridColumn)table.Columns[e.ColumnIndex].Tag;
				if (GridControl?.MainView != this || e.Button != MouseButtons.Left || column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
				var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
				foreach (var c in Columns.Where(c => c.GroupIndex < 0)) c.SortOrderSilently(ColumnSortOrder.None);
				column.SortOrder = order;
			};
			table.CellContentClick += (s, e) =>
			{
				if (GridControl?.MainView != this || e.RowIndex < 0 || e.ColumnIndex < 0) return;
				var cell = table.Columns[e.ColumnIndex];
				if (cell.ReadOnly || !(cell is DataGridViewCheckBoxColumn)) return;
				var column = (GridColumn)cell.Tag;
				var row = rows[e.RowIndex];
				var value = !(ReadValue(row, column.FieldName) is bool b && b);
				CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
				TypeDescriptor.GetProperties(row)[column.FieldName]?.SetValue(row, value);
				table.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
				CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
			};
			table.Paint += (s, e) =>
			{
				if (GridControl?.MainView != this || rows.Count > 0) return;
				var top = table.ColumnHeadersVisible ? table.ColumnHeadersHeight : 0;
				var bounds = new Rectangle(0, top, table.ClientSize.Width, Math.Max(0, table.ClientSize.Height - top));
				CustomDrawEmptyForeground?.Invoke(this, new CustomDrawEventArgs(e.Graphics, bounds, Appearance.Empty));
			};
		}

		protected virtual void OnRowClick(DataGridViewCellMouseEventArgs e, int clicks) { }

		void SetFocus(int handle, bool moveTable)
		{
			if (handle < 0 || handle >= rows.Count) handle = int.MinValue;
			var previous = focusedRowHandle;
			var previousRow = focusedRow;
			focusedRowHandle = handle;
			focusedRow = GetRow(handle);
			if (moveTable && GridControl != null && GridControl.MainView == this && !refreshing)
			{
				var table = GridControl.Table;
				refreshing = true;
				try
				{
					if (handle >= 0 && handle < table.Rows.Count && table.Columns.Count > 0)
					{
						table.CurrentCell = table.Rows[handle].Cells[0];
						table.Rows[handle].Selected = true;
					}
					else table.ClearSelection();
				}
				catch (InvalidOperationException) { }
				finally { refreshing = false; }
			}
			if (previous != handle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
			if (!ReferenceEquals(previousRow, focusedRow) || previous != handle) FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(handle, focusedRow));
		}

		/// <summary>Orders values of one column: nulls first, then by their own comparison.</summary>
		sealed class ValueComparer : IComparer<object>
		{
			public static readonly ValueComparer Instance = new ValueComparer();

			public int Compare(object x, object y)
			{
				if (x == null) return y == null ? 0 : -1;
				if (y == null) return 1;
				if (x is string a && y is string b) return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
				if (x is IComparable c && x.GetType() == y.GetType()) return c.CompareTo(y);
				return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
			}
		}
	}

	public delegate void OperationCompleted(object result);
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
	public enum DetailMode { Default, Classic, Embedded }

	public class RowCellClickEventArgs : MouseEventArgs
	{
		public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, int clicks)
			: base(e.Button, clicks, e.X, e.Y, e.Delta)
		{
			RowHandle = rowHandle;
			Column = column;
		}
		public int RowHandle { get; }
		public GridColumn Column { get; }
	}

	public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

	public class GridView : ColumnView
	{
		public GridView() { }
		public GridView(GridControl grid) { GridControl = grid; }

		public event RowCellClickEventHandler RowCellClick;

		protected override void OnRowClick(DataGridViewCellMouseEventArgs e, int clicks)
		{
			var column = e.ColumnIndex >= 0 ? GridControl.Table.Columns[e.ColumnIndex].Tag as GridColumn : null;
			RowCellClick?.Invoke(this, new RowCellClickEventArgs(e, e.RowIndex, column, clicks));
		}
	}
}

namespace DevExpress.XtraGrid.Views.Layout
{
	public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }
	public enum ScrollBarOrientation { Default, Horizontal, Vertical }

	public class LayoutViewField : XtraLayout.LayoutControlItem
	{
		public int EditorPreferredWidth { get; set; }
	}

	public class LayoutViewCard : XtraLayout.LayoutControlGroup
	{
		public GroupElementLocation HeaderButtonsLocation { get; set; }
	}

	/// <summary>The card view; the stand-in shows its fields as a table like the grid view.</summary>
	public class LayoutView : ColumnView
	{
		public LayoutViewCard TemplateCard { get; set; }
		public int CardHorzInterval { get; set; }
		public int CardVertInterval { get; set; }
		public Size CardMinSize { get; set; }
		public event Events.CardClickEventHandler CardClick;

		protected override void OnRowClick(DataGridViewCellMouseEventArgs e, int clicks)
			=> CardClick?.Invoke(this, new Events.CardClickEventArgs(e, e.RowIndex, clicks));
	}
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
	public class CardClickEventArgs : MouseEventArgs
	{
		public CardClickEventArgs(MouseEventArgs e, int rowHandle, int clicks) : base(e.Button, clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
		public int RowHandle { get; }
	}

	public delegate void CardClickEventHandler(object sender, CardClickEventArgs e);
}

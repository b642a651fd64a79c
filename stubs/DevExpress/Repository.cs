// Stand-in for the DevExpress editors' settings (repository items), editor buttons, list items and
// the validation provider: settings are plain properties; what the editors show is live.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph, Ellipsis, Combo, Delete, Close, OK, Plus, Minus, Search, Clear }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
	public enum PictureStoreMode { Default, Image, ByteArray }
	public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch, AutoSuggest }

	public class EditorButtonImageOptions : ImageOptions { }

	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Combo) { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; }

		/// <summary>
		/// Only kind, caption, visibility and tag are kept; width, enabled, side, images, shortcut,
		/// appearances and tool tips are dropped. DevExpress stores each of these.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
			EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered,
			AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
			ToolTipAnchor toolTipAnchor)
		{
			Kind = kind;
			Caption = caption;
			Visible = visible;
			Tag = tag;
		}

		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; }
		public bool Visible { get; set; } = true;
		public object Tag { get; set; }
	}

	public class EditorButtonCollection : ItemCollection<EditorButton>
	{
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; }
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
		public object OldValue { get; }
		public object NewValue { get; set; }
	}

	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	public class OpenLinkEventArgs : EventArgs
	{
		public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
		public object EditValue { get; set; }
		public bool Handled { get; set; }
	}

	public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

	public class ImageComboBoxItem
	{
		public ImageComboBoxItem() { }
		public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
		public ImageComboBoxItem(string description, object value, int imageIndex)
		{
			Description = description;
			Value = value;
			ImageIndex = imageIndex;
		}

		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }
		public override string ToString() => Description;
	}

	/// <summary>The items of a combo box; Changed tells the editor to show them again.</summary>
	public class ComboBoxItemCollection : Collection<object>
	{
		internal event EventHandler Changed;

		public void AddRange(IEnumerable items)
		{
			foreach (var item in items) Items.Add(item);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void InsertItem(int index, object item)
		{
			base.InsertItem(index, item);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class LookUpColumnInfo
	{
		/// <summary>
		/// Only fieldName and caption are kept; width, format, visibility, alignment and sorting
		/// are dropped. DevExpress applies them to the drop-down columns.
		/// </summary>
		public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible,
			HorzAlignment alignment, Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
		{
			FieldName = fieldName;
			Caption = caption;
		}

		public string FieldName { get; }
		public string Caption { get; }
	}

	public class LookUpColumnInfoCollection : ItemCollection<LookUpColumnInfo>
	{
	}

	/// <summary>Mask settings given by name, as the designer sets them.</summary>
	public class MaskSettings
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		internal event EventHandler Changed;

		public void Set(string name, object value)
		{
			values[name] = value;
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public object Get(string name) => values.TryGetValue(name, out var value) ? value : null;
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : Component, ISupportInitialize
	{
		bool readOnly;

		internal BaseEdit Owner { get; set; }
		public string Name { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
		public bool AutoHeight { get; set; } = true;
		public DefaultBoolean AllowHtmlDraw { get; set; }
		public bool ValidateOnEnterKey { get; set; }
		public string NullValuePrompt { get; set; }
		public string NullText { get; set; }
		public bool BeepOnError { get; set; }

		public bool ReadOnly
		{
			get => readOnly;
			set
			{
				readOnly = value;
				Owner?.ApplyReadOnly();
			}
		}

		public void BeginInit() { }
		public void EndInit() { }

		internal virtual string FormatValue(object value) => Convert.ToString(value);
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		public MaskSettings MaskSettings { get; } = new MaskSettings();
		public int MaxLength { get; set; }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public FormatInfo EditFormat { get; } = new FormatInfo();
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public TextEditStyles TextEditStyle { get; set; }
		public event ButtonPressedEventHandler ButtonClick;
		public event ButtonPressedEventHandler ButtonPressed;

		/// <summary>
		/// Both events fire together on one click here. In DevExpress, ButtonPressed comes when the
		/// button is pressed and ButtonClick after it is released.
		/// </summary>
		internal void RaiseButtonClick(object sender, EditorButton button)
		{
			ButtonPressed?.Invoke(sender, new ButtonPressedEventArgs(button));
			ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
		}
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		public ScrollBars ScrollBars { get; set; }
		public bool WordWrap { get; set; } = true;
	}

	public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
	{
		public bool ShowIcon { get; set; }
	}

	public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
	{
		public bool SingleClick { get; set; }
		public event OpenLinkEventHandler OpenLink;

		internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) => OpenLink?.Invoke(sender, e);
	}

	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
		public bool ImmediatePopup { get; set; }
		public int DropDownRows { get; set; } = 7;
	}

	public class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		public object SmallImages { get; set; }
		public object LargeImages { get; set; }
		public HorzAlignment GlyphAlignment { get; set; }

		internal override string FormatValue(object value)
			=> Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Value, value))?.Description ?? Convert.ToString(value);
	}

	/// <summary>The list a look-up editor chooses from.</summary>
	public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
	{
		object dataSource;
		internal event EventHandler DataSourceChanged;

		public object DataSource
		{
			get => dataSource;
			set
			{
				dataSource = value;
				DataSourceChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public string DisplayMember { get; set; } = string.Empty;
		public string ValueMember { get; set; } = string.Empty;
		public string KeyMember { get; set; } = string.Empty;
		public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
		public PopupFilterMode PopupFilterMode { get; set; }
		public int PopupWidth { get; set; }
		public PopupWidthMode PopupWidthMode { get; set; }
		public SearchMode SearchMode { get; set; }
		public DefaultBoolean UseAdvancedMode { get; set; }

		internal object GetValue(object row) => row == null || string.IsNullOrEmpty(ValueMember) ? row : ReadMember(row, ValueMember);

		internal string GetDisplayText(object row) => Convert.ToString(string.IsNullOrEmpty(DisplayMember) ? row : ReadMember(row, DisplayMember));

		static object ReadMember(object row, string member) => TypeDescriptor.GetProperties(row)[member]?.GetValue(row);
	}

	public class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
		public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
		public object NullDate { get; set; }
		public DefaultBoolean AllowNullInput { get; set; }
		public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string caption;
		internal event EventHandler CaptionChanged;

		public string Caption
		{
			get => caption;
			set
			{
				caption = value;
				CaptionChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public BorderStyles BorderStyle { get; set; }
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public PictureStoreMode PictureStoreMode { get; set; }
		public PictureSizeMode SizeMode { get; set; }
		public ContentAlignment PictureAlignment { get; set; }
		public InterpolationMode PictureInterpolationMode { get; set; }
		public bool ShowMenu { get; set; } = true;
	}

	public class RepositoryItemProgressBar : RepositoryItem
	{
		public bool ShowTitle { get; set; }
		public int Step { get; set; }
		public bool PercentView { get; set; }
	}
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
	public enum ErrorType { Default, None, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }
	public enum ConditionOperator { None, Equals, NotEquals, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, BeginsWith, EndsWith, Contains, NotContains, Like, NotLike, IsBlank, IsNotBlank, AnyOf, NotAnyOf }
	public enum ValidationMode { Default, Auto, Manual }

	public abstract class ValidationRuleBase
	{
		public string ErrorText { get; set; }
		public ErrorType ErrorType { get; set; }
		public abstract bool Validate(Control control, object value);
	}

	public abstract class ValidationRule : ValidationRuleBase { }

	/// <summary>A rule by condition; the program uses IsNotBlank: null or empty text fails.</summary>
	public class ConditionValidationRule : ValidationRule
	{
		public ConditionOperator ConditionOperator { get; set; }

		public override bool Validate(Control control, object value)
		{
			// Only IsNotBlank and IsBlank are checked, and every other operator passes. DevExpress
			// evaluates each operator.
			switch (ConditionOperator)
			{
				case ConditionOperator.IsNotBlank: return !string.IsNullOrEmpty(value?.ToString());
				case ConditionOperator.IsBlank: return string.IsNullOrEmpty(value?.ToString());
				default: return true;
			}
		}
	}

	/// <summary>Checks each control's value against its rule and marks the failing ones.</summary>
	public class DXValidationProvider : Component, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
		/// <summary>
		/// Failures show with the standard Windows Forms error icon, and the rule's ErrorType is
		/// ignored. DevExpress picks the icon by ErrorType.
		/// </summary>
		readonly ErrorProvider errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

		public DXValidationProvider() { }
		public DXValidationProvider(IContainer container) { container.Add(this); }

		/// <summary>
		/// ValidationMode is only stored, so checks run only when Validate is called. In Auto mode
		/// DevExpress also validates a control when it loses focus.
		/// </summary>
		public ValidationMode ValidationMode { get; set; }

		public void SetValidationRule(Control control, ValidationRuleBase rule)
		{
			if (rule == null)
			{
				rules.Remove(control);
				errors.SetError(control, string.Empty);
			}
			else rules[control] = rule;
		}

		public ValidationRuleBase GetValidationRule(Control control) => rules.TryGetValue(control, out var rule) ? rule : null;

		public bool Validate()
		{
			var valid = true;
			foreach (var pair in rules)
			{
				var value = pair.Key is BaseEdit edit ? edit.EditValue : pair.Key.Text;
				var ok = pair.Value.Validate(pair.Key, value);
				errors.SetError(pair.Key, ok ? string.Empty : pair.Value.ErrorText);
				valid &= ok;
			}
			return valid;
		}

		public string GetError(Control control) => errors.GetError(control);

		protected override void Dispose(bool disposing)
		{
			if (disposing) errors.Dispose();
			base.Dispose(disposing);
		}
	}
}

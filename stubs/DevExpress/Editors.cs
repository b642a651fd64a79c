// Stand-in for the DevExpress editors: each editor is a thin control around the WinForms control
// that does the same job, with EditValue, EditValueChanging and EditValueChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Imitates the DevExpress editors, forms, message box and file dialogs with plain WinForms
	/// controls. Each editor hosts one inner control, set by SetInner. Input from the user reaches
	/// EditValue through UserChanged, and EditValue reaches the screen through ShowValue. A shared
	/// updating flag keeps these two paths from setting off each other. Many appearance and
	/// behaviour properties are only stored here and change nothing on screen.
	/// </summary>
	public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
	public enum PopupWidthMode { Default, ContentWidth, UseEditorWidth }
	public enum PopupFilterMode { Default, StartsWith, Contains }

	public interface IStyleController { }

	public class FormIconOptions
	{
		readonly Form form;
		internal FormIconOptions(Form form) { this.form = form; }
		public Icon Icon { get => form.Icon; set { if (value != null) form.Icon = value; } }
		public bool ShowIcon { get => form.ShowIcon; set => form.ShowIcon = value; }
		/// <summary>
		/// This stub only stores SvgImage, and the form never shows it. In DevExpress, an SVG image
		/// set here becomes the form's icon.
		/// </summary>
		public Utils.Svg.SvgImage SvgImage { get; set; }
	}

	public class XtraForm : Form
	{
		public XtraForm() { IconOptions = new FormIconOptions(this); }

		public FormIconOptions IconOptions { get; }

		/// <summary>The caption with its HTML tags; the stand-in shows the plain text.</summary>
		public string HtmlText
		{
			get => Text;
			set => Text = Regex.Replace(value ?? string.Empty, "<[^>]*>", string.Empty);
		}
	}

	public class XtraUserControl : UserControl { }

	/// <summary>
	/// An editor: a control hosting one WinForms input control, with an edit value.
	/// </summary>
	public class BaseEdit : Control
	{
		object editValue;
		bool updating;
		protected Control Inner { get; private set; }

		public BaseEdit()
		{
			Size = new Size(100, 20);
		}

		protected void SetInner(Control inner)
		{
			if (Inner != null)
			{
				Controls.Remove(Inner);
				Inner.Dispose();
			}
			Inner = inner;
			inner.Dock = DockStyle.Fill;
			inner.KeyDown += (s, e) => OnKeyDown(e);
			inner.Enter += (s, e) => OnEnter(e);
			inner.Leave += (s, e) => OnLeave(e);
			inner.Validated += (s, e) => OnInnerValidated();
			Controls.Add(inner);
			UpdateInner();
			ApplyReadOnly();
		}

		public virtual RepositoryItem BaseProperties => null;
		public RepositoryItem Properties => BaseProperties;
		public IDXMenuManager MenuManager { get; set; }
		/// <summary>
		/// This stub only stores the controller. In DevExpress, the style controller supplies the
		/// editor's appearance and border.
		/// </summary>
		public IStyleController StyleController { get; set; }
		/// <summary>
		/// This stub only stores the flag, so Enter never moves focus. In DevExpress, setting it
		/// true makes the Enter key move focus to the next control in tab order.
		/// </summary>
		public bool EnterMoveNextControl { get; set; }
		public new bool CausesValidation { get => base.CausesValidation; set => base.CausesValidation = value; }

		public bool ReadOnly
		{
			get => BaseProperties != null && BaseProperties.ReadOnly;
			set => BaseProperties.ReadOnly = value;
		}

		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;

		[Bindable(true)]
		public virtual object EditValue
		{
			get => editValue;
			set => SetEditValue(value, true);
		}

		/// <summary>Sets the value; false when an EditValueChanging handler cancelled it.</summary>
		protected bool SetEditValue(object value, bool updateInner)
		{
			if (Equals(editValue, value)) return true;
			var changing = new ChangingEventArgs(editValue, value);
			EditValueChanging?.Invoke(this, changing);
			if (changing.Cancel)
			{
				UpdateInner();
				return false;
			}
			editValue = changing.NewValue;
			if (updateInner) UpdateInner();
			OnEditValueChanged();
			return true;
		}

		protected virtual void OnEditValueChanged()
		{
			// The bound value follows the editor at once, as the program reads it on any ribbon click;
			// a value the data source already holds, as the binding pushes it in, is not written back.
			foreach (Binding binding in DataBindings)
				if (!Equals(SourceValue(binding), editValue is DBNull ? null : editValue)) binding.WriteValue();
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}

		static object SourceValue(Binding binding)
		{
			var manager = binding.BindingManagerBase;
			if (manager == null || manager.Count == 0) return null;
			var item = manager.Current;
			return TypeDescriptor.GetProperties(item)[binding.BindingMemberInfo.BindingField]?.GetValue(item);
		}

		void UpdateInner()
		{
			if (Inner == null || updating) return;
			updating = true;
			try { ShowValue(editValue); }
			finally { updating = false; }
		}

		/// <summary>Called by the inner control when the user changed its value.</summary>
		protected void UserChanged(object value)
		{
			if (updating) return;
			updating = true;
			try { SetEditValue(value, false); }
			finally { updating = false; }
			// A handler may have cancelled or replaced the value during the call.
			if (!Equals(editValue, value)) UpdateInner();
		}

		protected virtual void ShowValue(object value) { }
		protected virtual void OnInnerValidated() { }

		internal void ApplyReadOnly()
		{
			if (Inner is TextBoxBase box) box.ReadOnly = ReadOnly;
			else if (Inner != null && !(Inner is PictureBox)) Inner.Enabled = !ReadOnly;
		}

		public override string Text
		{
			get => EditValue?.ToString() ?? string.Empty;
			set => EditValue = value;
		}

		public new void Focus()
		{
			if (Inner != null) Inner.Focus(); else base.Focus();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Inner?.Focus();
		}

		protected internal void Repaint() => UpdateInner();
	}

	public class TextEdit : BaseEdit
	{
		readonly RepositoryItemTextEdit properties;

		public TextEdit() : this(new RepositoryItemTextEdit()) { }

		protected TextEdit(RepositoryItemTextEdit properties)
		{
			this.properties = properties;
			properties.Owner = this;
			properties.MaskSettings.Changed += (s, e) => CreateBox();
			CreateBox();
		}

		protected virtual bool Multiline => false;

		protected virtual void CreateBox()
		{
			var mask = properties.MaskSettings.Get("mask") as string;
			TextBoxBase box;
			if (mask != null)
				box = new MaskedTextBox(mask.Replace('9', '0')) { TextMaskFormat = MaskFormat.IncludeLiterals, PromptChar = ' ' };
			else
				box = new TextBox { Multiline = Multiline, ScrollBars = Multiline ? ScrollBars.Vertical : ScrollBars.None, AcceptsReturn = Multiline };
			box.TextChanged += (s, e) => UserChanged(mask != null ? box.Text.TrimEnd() : box.Text);
			// Typing after a click fills a masked box from its first empty place.
			if (box is MaskedTextBox masked)
				masked.MouseUp += (s, e) => masked.SelectionStart = Math.Min(masked.SelectionStart, masked.MaskedTextProvider.LastAssignedPosition + 1);
			SetInner(box);
		}

		public new RepositoryItemTextEdit Properties => properties;
		public override RepositoryItem BaseProperties => properties;

		protected override void ShowValue(object value)
		{
			if (Inner != null) Inner.Text = properties.FormatValue(value);
		}
	}

	public class ButtonEdit : TextEdit
	{
		public ButtonEdit() : base(new RepositoryItemButtonEdit()) { }
		protected ButtonEdit(RepositoryItemButtonEdit properties) : base(properties) { }
		public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit() : base(new RepositoryItemMemoEdit()) { }
		protected override bool Multiline => true;
		public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
	}

	/// <summary>A date typed as text; an empty text is no date (null).</summary>
	public class DateEdit : ButtonEdit
	{
		public DateEdit() : base(new RepositoryItemDateEdit()) { }

		public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

		protected override void CreateBox()
		{
			// This stub gives the date editor a bare text box with no button or popup. The
			// DevExpress DateEdit opens a calendar from its drop-down button.
			var box = new TextBox();
			SetInner(box);
		}

		public DateTime DateTime
		{
			get => EditValue is DateTime d ? d : DateTime.MinValue;
			set => EditValue = value;
		}

		protected override void ShowValue(object value)
		{
			if (Inner != null) Inner.Text = value is DateTime d ? d.ToString("g", CultureInfo.CurrentCulture) : string.Empty;
		}

		protected override void OnInnerValidated()
		{
			var text = Inner.Text.Trim();
			if (text.Length == 0) UserChanged(null);
			else if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d)) UserChanged(d);
			Repaint();
		}
	}

	public class ComboBoxEdit : ButtonEdit
	{
		public ComboBoxEdit() : base(new RepositoryItemComboBox()) { }
		protected ComboBoxEdit(RepositoryItemComboBox properties) : base(properties) { }

		public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

		protected ComboBox Box => (ComboBox)Inner;

		protected override void CreateBox()
		{
			var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
			box.TextChanged += (s, e) => UserChanged(box.Text);
			box.SelectedIndexChanged += (s, e) => UserChanged(box.SelectedItem);
			SetInner(box);
			Properties.Items.Changed += (s, e) => FillItems();
			FillItems();
		}

		protected virtual void FillItems()
		{
			Box.Items.Clear();
			foreach (var item in Properties.Items) Box.Items.Add(item);
			Repaint();
		}

		public int SelectedIndex
		{
			get => Box.SelectedIndex;
			set => Box.SelectedIndex = value;
		}

		protected override void ShowValue(object value)
		{
			if (value != null && Box.Items.Contains(value)) Box.SelectedItem = value;
			else Box.Text = Convert.ToString(value);
		}
	}

	public class ImageComboBoxEdit : ComboBoxEdit
	{
		public ImageComboBoxEdit() : base(new RepositoryItemImageComboBox()) { }

		public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

		protected override void CreateBox()
		{
			var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			box.SelectedIndexChanged += (s, e) => UserChanged((box.SelectedItem as ImageComboBoxItem)?.Value);
			SetInner(box);
			Properties.Items.Changed += (s, e) => FillItems();
			FillItems();
		}

		protected override void ShowValue(object value)
		{
			Box.SelectedItem = Properties.Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Value, value));
		}
	}

	/// <summary>Chooses one object of Properties.DataSource, shown by its DisplayMember.</summary>
	public class LookUpEdit : ButtonEdit
	{
		public LookUpEdit() : base(new RepositoryItemLookUpEdit()) { }

		public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

		ComboBox Box => (ComboBox)Inner;

		protected override void CreateBox()
		{
			var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			box.SelectedIndexChanged += (s, e) => UserChanged(Properties.GetValue((box.SelectedItem as LookUpItem)?.Row));
			SetInner(box);
			Properties.DataSourceChanged += (s, e) => FillItems();
		}

		sealed class LookUpItem
		{
			public object Row;
			public string Text;
			public override string ToString() => Text;
		}

		void FillItems()
		{
			Box.Items.Clear();
			if (Properties.DataSource != null)
				foreach (var row in ListBindingHelper.GetList(Properties.DataSource) as IEnumerable ?? new object[0])
					Box.Items.Add(new LookUpItem { Row = row, Text = Properties.GetDisplayText(row) });
			Repaint();
		}

		protected override void ShowValue(object value)
		{
			Box.SelectedItem = Box.Items.OfType<LookUpItem>().FirstOrDefault(i => Equals(Properties.GetValue(i.Row), value));
		}
	}

	public class CheckEdit : BaseEdit
	{
		readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();

		public CheckEdit()
		{
			properties.Owner = this;
			var box = new CheckBox();
			box.CheckedChanged += (s, e) => UserChanged(box.Checked);
			properties.CaptionChanged += (s, e) => box.Text = properties.Caption;
			SetInner(box);
			base.EditValue = false;
		}

		public new RepositoryItemCheckEdit Properties => properties;
		public override RepositoryItem BaseProperties => properties;

		public event EventHandler CheckedChanged;

		public bool Checked
		{
			get => EditValue is bool b && b;
			set => EditValue = value;
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			CheckedChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void ShowValue(object value) => ((CheckBox)Inner).Checked = value is bool b && b;
	}

	/// <summary>A picture, loaded from a file or cleared from its context menu.</summary>
	public class PictureEdit : BaseEdit
	{
		readonly RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();

		public PictureEdit()
		{
			properties.Owner = this;
			var box = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
			// This stub's menu offers only loading a file and clearing the picture. The DevExpress
			// PictureEdit menu also offers cut, copy, paste and save.
			var menu = new ContextMenuStrip();
			menu.Items.Add("Načíst...", null, (s, e) => LoadImage());
			menu.Items.Add("Vymazat", null, (s, e) => { if (!ReadOnly) EditValue = null; });
			box.ContextMenuStrip = menu;
			box.DoubleClick += (s, e) => LoadImage();
			SetInner(box);
		}

		public new RepositoryItemPictureEdit Properties => properties;
		public override RepositoryItem BaseProperties => properties;

		public event EventHandler ImageChanged;

		[Bindable(true)]
		public Image Image
		{
			get => EditValue as Image;
			set => EditValue = value;
		}

		public void LoadImage()
		{
			if (ReadOnly) return;
			using (var dialog = new OpenFileDialog { Filter = "Obrázky|*.bmp;*.jpg;*.jpeg;*.png;*.gif|Všechny soubory|*.*" })
			{
				if (dialog.ShowDialog(FindForm()) != DialogResult.OK) return;
				using (var image = Image.FromFile(dialog.FileName)) EditValue = new Bitmap(image);
			}
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			ImageChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void ShowValue(object value) => ((PictureBox)Inner).Image = value as Image;
	}

	public class SimpleButton : Button
	{
		public ImageOptions ImageOptions { get; } = new ImageOptions();
		public IStyleController StyleController { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		/// <summary>
		/// This stub only stores the flag, and the button still takes focus like any WinForms
		/// button. In DevExpress, false keeps the button from receiving focus.
		/// </summary>
		public bool AllowFocus { get; set; } = true;
	}

	public class LabelControl : Label
	{
		LabelAutoSizeMode autoSizeMode;

		public LabelControl()
		{
			Appearance = new LabelAppearance(this);
		}

		public LabelAppearance Appearance { get; }

		public LabelAutoSizeMode AutoSizeMode
		{
			get => autoSizeMode;
			set { autoSizeMode = value; FitText(); }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			FitText();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			FitText();
		}

		/// <summary>
		/// Sizes the label to its text unless AutoSizeMode is None; a text wider than the room left
		/// in its parent wraps onto more lines.
		/// </summary>
		void FitText()
		{
			if (autoSizeMode == LabelAutoSizeMode.None || Parent == null || !Visible) return;
			var room = Math.Max(Width, Parent.ClientSize.Width - Left);
			Size = TextRenderer.MeasureText(Text, Font, new Size(room, 0), TextFormatFlags.WordBreak);
		}
		public IStyleController StyleController { get; set; }
		/// <summary>
		/// This stub only stores the flag and always shows the text as written, tags included. In
		/// DevExpress, true makes the label render HTML-like tags as formatting.
		/// </summary>
		public bool AllowHtmlString { get; set; }

		public override string Text
		{
			get => base.Text;
			set => base.Text = value;
		}

		/// <summary>Applies a font set with UseFont to the label.</summary>
		public class LabelAppearance : AppearanceObject
		{
			readonly LabelControl owner;
			internal LabelAppearance(LabelControl owner) { this.owner = owner; }

			public new Font Font
			{
				get => base.Font;
				set { base.Font = value; owner.Font = value; }
			}
		}
	}

	public class ListBoxControl : ListBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>
		/// This stub only stores the style, so the caption is drawn the WinForms GroupBox way. In
		/// DevExpress, the group style changes how the caption and frame are painted.
		/// </summary>
		public GroupStyle GroupStyle { get; set; }
		public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>
		/// This property hides Panel.BorderStyle and is only stored here, so the panel keeps the
		/// WinForms default of no border. DevExpress draws the panel border that this value
		/// selects.
		/// </summary>
		public new BorderStyles BorderStyle { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class ProgressBarControl : ProgressBar
	{
		public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();

		public int Position
		{
			get => Value;
			set => Value = Math.Max(Minimum, Math.Min(Maximum, value));
		}
	}

	public class XtraMessageBoxClosedArgs : EventArgs
	{
		public XtraMessageBoxClosedArgs(bool visible) { Visible = visible; }
		/// <summary>False when the user ticked "do not show again".</summary>
		public bool Visible { get; }
	}

	public class XtraMessageBoxArgs
	{
		public XtraMessageBoxArgs() { }

		/// <summary>
		/// This stub's constructor ignores buttonCaptions, allowHtmlText and beepSound, and has no
		/// properties for them. The DevExpress arguments class keeps them for the box's captions,
		/// text rendering and sound.
		/// </summary>
		public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, string[] buttonCaptions,
			int defaultButtonIndex, DefaultBoolean allowHtmlText, MessageBeepSound beepSound)
		{
			Owner = owner;
			Text = text;
			Caption = caption;
			if (buttons != null) Buttons = buttons;
			Icon = icon;
			DefaultButtonIndex = defaultButtonIndex;
		}

		public IWin32Window Owner { get; set; }
		public string Text { get; set; }
		public string Caption { get; set; }
		public DialogResult[] Buttons { get; set; } = { DialogResult.OK };
		public Icon Icon { get; set; }
		public int DefaultButtonIndex { get; set; }
		public bool DoNotShowAgainCheckBoxVisible { get; set; }
		public string DoNotShowAgainCheckBoxText { get; set; }
		public event EventHandler<XtraMessageBoxClosedArgs> Closed;

		internal void RaiseClosed(bool visible) => Closed?.Invoke(this, new XtraMessageBoxClosedArgs(visible));
	}

	public static class XtraMessageBox
	{
		/// <summary>Shown on the box below, with its icon and Czech captions; it answers only with its buttons.</summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
			=> Show(new XtraMessageBoxArgs(owner, text, caption, Results(buttons), SystemIcon(icon), null, 0, DefaultBoolean.Default, MessageBeepSound.None));

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
			=> Show(null, text, caption, buttons, icon);

		/// <summary>
		/// A message box with the given buttons and, when asked for, the "do not show again" box. Escape and
		/// the close box answer Cancel, or the only button; a box without either has neither.
		/// </summary>
		public static DialogResult Show(XtraMessageBoxArgs args)
		{
			using (var form = new Form { Text = args.Caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, ShowInTaskbar = false })
			{
				var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12) };
				var message = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
				if (args.Icon != null) message.Controls.Add(new PictureBox { Image = args.Icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize });
				message.Controls.Add(new Label { Text = args.Text, AutoSize = true, MaximumSize = new Size(520, 0) });
				layout.Controls.Add(message);
				var check = new CheckBox { Text = args.DoNotShowAgainCheckBoxText, AutoSize = true, Visible = args.DoNotShowAgainCheckBoxVisible };
				layout.Controls.Add(check);
				var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true };
				foreach (var result in args.Buttons)
					buttons.Controls.Add(new Button { Text = ButtonText(result), DialogResult = result, AutoSize = true });
				layout.Controls.Add(buttons);
				form.Controls.Add(layout);
				if (buttons.Controls.Count > args.DefaultButtonIndex) form.AcceptButton = (Button)buttons.Controls[args.DefaultButtonIndex];
				var escape = args.Buttons.Contains(DialogResult.Cancel) ? DialogResult.Cancel : args.Buttons.Length == 1 ? args.Buttons[0] : DialogResult.None;
				form.CancelButton = buttons.Controls.Cast<Button>().FirstOrDefault(b => b.DialogResult == escape);
				form.ControlBox = form.CancelButton != null;
				form.FormClosing += (s, e) => e.Cancel = form.CancelButton == null && !args.Buttons.Contains(form.DialogResult);
				var answer = form.ShowDialog(args.Owner);
				args.RaiseClosed(!check.Checked);
				return args.Buttons.Contains(answer) ? answer : escape;
			}
		}

		static DialogResult[] Results(MessageBoxButtons buttons)
			=> Regex.Matches(buttons.ToString(), "OK|[A-Z][a-z]+").Cast<Match>().Select(m => (DialogResult)Enum.Parse(typeof(DialogResult), m.Value)).ToArray();

		static Icon SystemIcon(MessageBoxIcon icon)
		{
			switch (icon)
			{
				case MessageBoxIcon.Error: return SystemIcons.Error;
				case MessageBoxIcon.Exclamation: return SystemIcons.Exclamation;
				case MessageBoxIcon.Information: return SystemIcons.Information;
				case MessageBoxIcon.Question: return SystemIcons.Question;
				default: return null;
			}
		}

		static string ButtonText(DialogResult result)
		{
			switch (result)
			{
				case DialogResult.Yes: return "Ano";
				case DialogResult.No: return "Ne";
				case DialogResult.Cancel: return "Storno";
				default: return result.ToString();
			}
		}
	}

	/// <summary>Wraps the WinForms open dialog.</summary>
	public class XtraOpenFileDialog : Component
	{
		public string InitialDirectory { get; set; }
		public string Filter { get; set; }
		public int FilterIndex { get; set; } = 1;
		public string Title { get; set; }
		public bool CheckPathExists { get; set; }
		public bool CheckFileExists { get; set; } = true;
		public bool RestoreDirectory { get; set; }
		public string FileName { get; set; } = string.Empty;

		public DialogResult ShowDialog(IWin32Window owner = null)
		{
			using (var dialog = new OpenFileDialog { InitialDirectory = InitialDirectory, Filter = Filter, FilterIndex = FilterIndex, Title = Title, CheckPathExists = CheckPathExists, CheckFileExists = CheckFileExists, RestoreDirectory = RestoreDirectory, FileName = FileName })
			{
				var result = dialog.ShowDialog(owner);
				FileName = dialog.FileName;
				return result;
			}
		}
	}

	/// <summary>Wraps the WinForms save dialog.</summary>
	public class XtraSaveFileDialog : Component
	{
		public string InitialDirectory { get; set; }
		public string Filter { get; set; }
		public int FilterIndex { get; set; } = 1;
		public string Title { get; set; }
		public bool CheckPathExists { get; set; }
		public bool RestoreDirectory { get; set; }
		public string FileName { get; set; } = string.Empty;

		public DialogResult ShowDialog(IWin32Window owner = null)
		{
			using (var dialog = new SaveFileDialog { InitialDirectory = InitialDirectory, Filter = Filter, FilterIndex = FilterIndex, Title = Title, CheckPathExists = CheckPathExists, RestoreDirectory = RestoreDirectory, FileName = FileName })
			{
				var result = dialog.ShowDialog(owner);
				FileName = dialog.FileName;
				return result;
			}
		}
	}
}

namespace DevExpress.XtraEditors.Container
{
	public class EditorContainer : Control
	{
		public Utils.Menu.IDXMenuManager MenuManager { get; set; }
	}
}

// Stand-in for the DevExpress layout control: each item's control is placed at the item's
// location and size inside the Root group (scaled to the control's size), with the item's text
// as a caption on its left.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
	public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

	/// <summary>Inner spacing of a layout item: left, right, top, bottom.</summary>
	[Serializable]
	[TypeConverter(typeof(PaddingConverter))]
	public struct Padding
	{
		public Padding(int all) : this(all, all, all, all) { }
		public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
		public int Left { get; set; }
		public int Right { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }
		public override string ToString() => string.Join(", ", Left, Right, Top, Bottom);
	}

	public class PaddingConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			=> sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (!(value is string s)) return base.ConvertFrom(context, culture, value);
			var n = s.Split(',').Select(p => int.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
			return n.Length == 1 ? new Padding(n[0]) : new Padding(n[0], n[1], n[2], n[3]);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
			=> destinationType == typeof(string) && value is Padding p ? p.ToString() : base.ConvertTo(context, culture, value, destinationType);
	}
}

namespace DevExpress.XtraLayout
{
	public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
	public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

	public class LayoutOptions
	{
		public int TextToControlDistance { get; set; }
		public bool EnableAutoTabOrder { get; set; } = true;
		public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
	}

	public abstract class BaseLayoutItem : Component, ISupportInitialize
	{
		Point location;
		Size size;
		LayoutVisibility visibility;

		internal LayoutControlGroup ParentGroup { get; set; }
		public string Name { get; set; }
		string text = string.Empty;

		public string Text
		{
			get => text;
			set { text = value; Relayout(); }
		}

		public string CustomizationFormText { get; set; }
		public bool TextVisible { get; set; } = true;
		public Size TextSize { get; set; }
		public Size MinSize { get; set; }
		public Size MaxSize { get; set; }
		public SizeConstraintsType SizeConstraintsType { get; set; }
		public bool AllowHotTrack { get; set; }
		public bool AllowHtmlStringInCaption { get; set; }
		public Utils.Padding Padding { get; set; }
		public Utils.Padding Spacing { get; set; }
		public Locations TextLocation { get; set; }
		public TextAlignModeItem TextAlignMode { get; set; }
		public int TextToControlDistance { get; set; }
		public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

		public Point Location
		{
			get => location;
			set { location = value; Relayout(); }
		}

		public Size Size
		{
			get => size;
			set { size = value; Relayout(); }
		}

		public int Width { get => size.Width; set => Size = new Size(value, size.Height); }
		public int Height { get => size.Height; set => Size = new Size(size.Width, value); }

		public LayoutVisibility Visibility
		{
			get => visibility;
			set { visibility = value; Relayout(); }
		}

		internal bool IsVisible => (Visibility == LayoutVisibility.Always || Visibility == LayoutVisibility.OnlyInRuntime) && (ParentGroup == null || ParentGroup.IsVisible);

		internal virtual LayoutControl Owner => ParentGroup?.Owner;

		protected void Relayout() => Owner?.PerformLayout();

		public void BeginInit() { }
		public void EndInit() { }

		internal virtual void Place(Point origin, SizeF scale) { }

		/// <summary>The area the item takes: its own, grown over hidden neighbours.</summary>
		internal Rectangle Area { get; set; }

		internal virtual void Flip(int parentWidth) => location = new Point(parentWidth - location.X - size.Width, location.Y);
	}

	/// <summary>Places its control, with its text as a caption on the left (or above).</summary>
	public class LayoutControlItem : BaseLayoutItem
	{
		Control control;
		Label caption;

		public LayoutControlItem() { }
		/// <summary>
		/// The layoutControl argument is ignored here, so the item joins no group until it is added
		/// to a group's Items. DevExpress adds the item to that control's Root group in this
		/// constructor.
		/// </summary>
		public LayoutControlItem(LayoutControl layoutControl, Control control)
		{
			Control = control;
		}

		public ContentAlignment ControlAlignment { get; set; }
		public HorzAlignment ContentHorzAlignment { get; set; }

		public Control Control
		{
			get => control;
			set { control = value; Relayout(); }
		}

		internal override void Place(Point origin, SizeF scale)
		{
			var owner = Owner;
			if (control == null || owner == null) return;
			var bounds = new Rectangle((int)((origin.X + Area.X) * scale.Width), (int)((origin.Y + Area.Y) * scale.Height),
				(int)(Area.Width * scale.Width), (int)(Area.Height * scale.Height));
			bounds.Inflate(-2, -2);
			// Markup is stripped from every caption here, whatever AllowHtmlStringInCaption says.
			// DevExpress shows the tags as plain text when that option is off.
			var text = Regex.Replace(Text ?? string.Empty, "<[^>]*>", string.Empty);
			var showCaption = TextVisible && text.Length > 0 && IsVisible;
			if (showCaption && caption == null)
			{
				caption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
				owner.Controls.Add(caption);
			}
			if (caption != null)
			{
				caption.Visible = showCaption;
				caption.Text = text;
			}
			if (showCaption)
			{
				var width = Math.Max(TextSize.Width, TextRenderer.MeasureText(text, caption.Font).Width) + 4;
				// Only Top is honoured here; every other TextLocation puts the caption on the
				// left. DevExpress places the caption on the side that is named.
				if (TextLocation == Locations.Top)
				{
					caption.Bounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, 18);
					bounds = new Rectangle(bounds.X, bounds.Y + 18, bounds.Width, Math.Max(0, bounds.Height - 18));
				}
				else
				{
					caption.Bounds = new Rectangle(bounds.X, bounds.Y, width, Math.Min(bounds.Height, 22));
					bounds = new Rectangle(bounds.X + width, bounds.Y, Math.Max(0, bounds.Width - width), bounds.Height);
				}
			}
			if (control.Parent != owner) owner.Controls.Add(control);
			control.Bounds = bounds;
			control.Visible = IsVisible;
		}
	}

	public class EmptySpaceItem : BaseLayoutItem { }
	public class SplitterItem : BaseLayoutItem { }
	public class SimpleSeparator : BaseLayoutItem { }

	public class LayoutGroupItemCollection : ItemCollection<BaseLayoutItem>
	{
		readonly LayoutControlGroup group;
		internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }

		protected override void InsertItem(int index, BaseLayoutItem item)
		{
			base.InsertItem(index, item);
			item.ParentGroup = group;
		}
	}

	public class LayoutControlGroup : BaseLayoutItem
	{
		public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }

		internal LayoutControl OwnerControl { get; set; }
		internal override LayoutControl Owner => OwnerControl ?? base.Owner;

		public LayoutGroupItemCollection Items { get; }
		public bool GroupBordersVisible { get; set; } = true;
		public bool AllowDrawBackground { get; set; } = true;
		public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
		public LayoutOptions OptionsItemText { get; } = new LayoutOptions();

		/// <summary>Mirrors the items left to right.</summary>
		public void FlipLayout()
		{
			foreach (var item in Items) item.Flip(Size.Width);
			Relayout();
		}

		internal override void Flip(int parentWidth)
		{
			base.Flip(parentWidth);
			foreach (var item in Items) item.Flip(Size.Width);
		}

		internal override void Place(Point origin, SizeF scale)
		{
			var inner = ParentGroup == null ? origin : new Point(origin.X + Location.X, origin.Y + Location.Y);
			foreach (var item in Items) item.Area = new Rectangle(item.Location, item.Size);
			// A visible item takes the room of the hidden items beside or below it, up to the next
			// visible one, so that hiding a pane leaves no gap.
			var hidden = Items.Where(i => !i.IsVisible).Select(i => i.Area).ToList();
			var shown = Items.Where(i => i.IsVisible).ToList();
			foreach (var item in shown)
			{
				var a = item.Area;
				var right = hidden.Where(h => h.Left >= a.Right && h.Top <= a.Top && h.Bottom >= a.Bottom
					&& !shown.Any(v => v != item && v.Area.Left >= a.Right && v.Area.Left < h.Left && v.Area.Top < a.Bottom && v.Area.Bottom > a.Top))
					.Select(h => h.Right).DefaultIfEmpty(a.Right).Max();
				var bottom = hidden.Where(h => h.Top >= a.Bottom && h.Left <= a.Left && h.Right >= a.Right
					&& !shown.Any(v => v != item && v.Area.Top >= a.Bottom && v.Area.Top < h.Top && v.Area.Left < a.Right && v.Area.Right > a.Left))
					.Select(h => h.Bottom).DefaultIfEmpty(a.Bottom).Max();
				item.Area = Rectangle.FromLTRB(a.Left, a.Top, right, bottom);
			}
			foreach (var item in Items) item.Place(inner, scale);
		}
	}

	public class LayoutControl : Control, IStyleController, ISupportInitialize
	{
		LayoutControlGroup root;

		public LayoutControl() { }

		public LayoutControlGroup Root
		{
			get => root;
			set
			{
				root = value;
				if (value != null) value.OwnerControl = this;
				PerformLayout();
			}
		}

		public bool AllowCustomization { get; set; }
		public LayoutOptions OptionsFocus { get; } = new LayoutOptions();
		public LayoutOptions OptionsCustomizationForm { get; } = new LayoutOptions();

		public void BeginInit() { }
		public void EndInit() => PerformLayout();

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (root == null || root.Size.Width <= 0 || root.Size.Height <= 0 || ClientSize.Width <= 0) return;
			// Items are scaled in proportion to the client size against Root.Size, and MinSize,
			// MaxSize and the size constraints are never applied. DevExpress holds items within
			// those limits under custom size constraints.
			var scale = new SizeF((float)ClientSize.Width / root.Size.Width, (float)ClientSize.Height / root.Size.Height);
			root.Place(Point.Empty, scale);
		}
	}
}


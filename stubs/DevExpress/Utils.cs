// Stand-in for the DevExpress utilities (appearance, images, tool tips, skins) the program uses:
// plain configuration holders, written from the program's own calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, Wrap, NoWrap }
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum ToolTipAnchor { Default, Object, Cursor }
	public enum ToolTipType { Default, Standard, SuperTip, Flyout }
	public enum Locations { Default, Left, Top, Right, Bottom }
	public enum GroupStyle { Default, Light, Standard, Card, Title }
	public enum GroupElementLocation { Default, BeforeText, AfterText }
	public enum MessageBeepSound { None, Default, Asterisk, Exclamation, Hand, Question, Information, Warning, Error }

	/// <summary>Format applied to a value shown as text.</summary>
	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; } = string.Empty;

		public string GetDisplayText(object value)
		{
			if (value == null) return string.Empty;
			if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value, CultureInfo.CurrentCulture);
			if (FormatString.Contains("{0")) return string.Format(CultureInfo.CurrentCulture, FormatString, value);
			return value is IFormattable f ? f.ToString(FormatString, CultureInfo.CurrentCulture) : value.ToString();
		}
	}

	public class AppearanceOptions
	{
		public bool UseFont { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseTextOptions { get; set; }
		public bool UseImage { get; set; }
		public bool UseBorderColor { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
		public WordWrap WordWrap { get; set; }
	}

	public class AppearanceObject
	{
		public static Font DefaultFont { get; set; } = Control.DefaultFont;
		Font font;
		public Font Font { get => font ?? DefaultFont; set => font = value; }
		Color backColor;
		public Color BackColor { get => backColor; set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public Color ForeColor { get; set; }
		public Color BorderColor { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		internal event EventHandler Changed;
		public TextOptions TextOptions { get; } = new TextOptions();
	}

	[Serializable]
	public class SerializableAppearanceObject : AppearanceObject { }

	public class StateAppearances
	{
		public AppearanceObject Normal { get; } = new AppearanceObject();
		public AppearanceObject Hovered { get; } = new AppearanceObject();
		public AppearanceObject Pressed { get; } = new AppearanceObject();
		public AppearanceObject Disabled { get; } = new AppearanceObject();
	}

	/// <summary>A collection the designer fills with AddRange.</summary>
	public class ItemCollection<T> : Collection<T>
	{
		public void AddRange(IEnumerable<T> items)
		{
			foreach (var item in items) Add(item);
		}
	}

	public class KeyShortcut
	{
		public KeyShortcut(Keys key) { Key = key; }
		public Keys Key { get; }
	}

	public class ImageUri
	{
		public string Uri { get; set; }
	}

	/// <summary>Image settings of an item; only looks, the stand-in draws no images.</summary>
	public class ImageOptions
	{
		public Svg.SvgImage SvgImage { get; set; }
		public Size SvgImageSize { get; set; }
		public Image Image { get; set; }
		public Image LargeImage { get; set; }
		public ImageUri ImageUri { get; } = new ImageUri();
		public DefaultBoolean AllowStubGlyph { get; set; }
		public int ImageWidth { get; set; }
		public Padding ImagePadding { get; set; }
	}

	public class SvgImageCollection : Collection<Svg.SvgImage>, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		public SvgImageCollection() { }
		public SvgImageCollection(IContainer container) { }
		/// <summary>
		/// The name is dropped, so images can't be looked up by name as in the library's
		/// collection.
		/// </summary>
		public void Add(string name, Svg.SvgImage image) => Add(image);
	}

	public abstract class BaseToolTipItem { }

	public class ToolTipItem : BaseToolTipItem
	{
		public string Text { get; set; }
		public Image Image { get; set; }
		public int ImageToTextDistance { get; set; }
	}

	public class ToolTipTitleItem : ToolTipItem { }

	public class SuperToolTip
	{
		public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
	}

	public class ToolTipControlInfo
	{
		public object Object { get; set; }
		public SuperToolTip SuperTip { get; set; }
		public Point ToolTipPosition { get; set; }
	}

	/// <summary>Shows the text items of a super tip in a WinForms tool tip at the given point.</summary>
	public class ToolTipController : Component
	{
		readonly ToolTip toolTip = new ToolTip();
		Form host;

		public ToolTipType ToolTipType { get; set; }
		public bool AllowHtmlText { get; set; }
		public int InitialDelay { get; set; } = 500;
		public int ReshowDelay { get; set; }
		public int AutoPopDelay { get; set; } = 5000;

		/// <summary>
		/// Shows only the text items as a plain tool tip; ToolTipType, AllowHtmlText and
		/// InitialDelay are ignored, unlike the library, which draws super tips with images and
		/// HTML.
		/// </summary>
		public void ShowHint(ToolTipControlInfo info)
		{
			var text = string.Join(Environment.NewLine, info.SuperTip.Items.ConvertAll(i => (i as ToolTipItem)?.Text));
			host = Form.ActiveForm;
			if (host == null || string.IsNullOrEmpty(text)) return;
			toolTip.Show(text, host, host.PointToClient(info.ToolTipPosition), AutoPopDelay);
		}

		public void HideHint()
		{
			if (host != null) toolTip.Hide(host);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) toolTip.Dispose();
			base.Dispose(disposing);
		}
	}

	public class HyperlinkClickEventArgs : EventArgs
	{
		public string Link { get; set; }
		public string Text { get; set; }
	}

	public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);
}

namespace DevExpress.Utils.Svg
{
	/// <summary>
	/// An SVG picture kept as its bytes; the stand-in does not render it.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(SvgImageConverter))]
	public class SvgImage
	{
		public SvgImage() : this(new byte[0]) { }
		public SvgImage(byte[] data) { Data = data; }
		public byte[] Data { get; }
		public static explicit operator SvgImage(byte[] data) => new SvgImage(data);
	}

	public class SvgImageConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			=> sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
			=> value is byte[] data ? new SvgImage(data) : base.ConvertFrom(context, culture, value);

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			=> destinationType == typeof(byte[]) || base.CanConvertTo(context, destinationType);

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
			=> destinationType == typeof(byte[]) && value is SvgImage svg ? svg.Data : base.ConvertTo(context, culture, value, destinationType);
	}
}

namespace DevExpress.Utils.Menu
{
	public interface IDXMenuManager { }
}

namespace DevExpress.Utils.CommonDialogs
{
	public enum FolderBrowserDialogStyle { Default, Compact, Wide }

	/// <summary>Wraps the WinForms folder dialog.</summary>
	public class XtraFolderBrowserDialog : Component
	{
		/// <summary>
		/// DialogStyle is ignored; the plain WinForms folder dialog is always used.
		/// </summary>
		public FolderBrowserDialogStyle DialogStyle { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string SelectedPath { get; set; }
		public bool ShowNewFolderButton { get; set; } = true;

		public DialogResult ShowDialog(IWin32Window owner = null)
		{
			using (var dialog = new FolderBrowserDialog { Description = Description ?? Title, SelectedPath = SelectedPath ?? string.Empty, ShowNewFolderButton = ShowNewFolderButton })
			{
				var result = dialog.ShowDialog(owner);
				if (result == DialogResult.OK) SelectedPath = dialog.SelectedPath;
				return result;
			}
		}
	}
}

namespace DevExpress.LookAndFeel
{
	public class UserLookAndFeel
	{
		public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
		public string SkinName { get; set; } = string.Empty;
		public string ActiveSvgPaletteName { get; set; } = string.Empty;

		/// <summary>
		/// Only stores the name; the library applies the skin and repaints its controls.
		/// </summary>
		public void SetSkinStyle(string skinName) => SkinName = skinName;
	}
}

namespace DevExpress.Skins
{
	public static class SkinManager
	{
		/// <summary>
		/// Empty in this stub; the library turns on skinned title bars for its forms.
		/// </summary>
		public static void EnableFormSkins() { }
	}

	public class Skin
	{
		/// <summary>
		/// Returns the color unchanged; the library maps it through the skin's palette.
		/// </summary>
		public Color TranslateColor(Color color) => color;
	}

	public static class CommonSkins
	{
		/// <summary>
		/// Ignores the look and feel and returns a fresh skin.
		/// </summary>
		public static Skin GetSkin(LookAndFeel.UserLookAndFeel lookAndFeel) => new Skin();
	}
}

namespace DevExpress.UserSkins
{
	public static class BonusSkins
	{
		/// <summary>
		/// Empty here; the library registers its bonus skins so they can be chosen by name.
		/// </summary>
		public static void Register() { }
	}
}

namespace DevExpress.Data
{
	public enum ColumnSortOrder { None, Ascending, Descending }
	public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Data.Mask
{
	public class SimpleMaskManager { }
}

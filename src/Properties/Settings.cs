/*
 * User-scoped settings. Each property reads and writes the base indexer under its own name and
 * casts the result to its type, and the attribute gives the default as text. The form entries come
 * in threes per form name: Location, Size and WindowState. Save assigns every property to itself
 * before saving.
 */
using System.Configuration;
using System.Drawing;

namespace KeyManager.Properties
{
	/// <summary>
	/// The user's settings; each form keeps its location, size and window state under
	/// &lt;FormName&gt;Location, Size and WindowState.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so that access to its values is locked, and this one
		/// Default is shared by the whole program.
		/// </summary>
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());

		public override void Save()
		{
			// Mono's settings provider writes the settings that were never read as empty values, so
			// each one is set to its own value first and keeps its default.
			foreach (SettingsProperty property in Properties) this[property.Name] = this[property.Name];
			base.Save();
		}

		/// <summary>
		/// Empty until a database is chosen; DatabasePropertiesForm passes it to FileInfo to show
		/// the file and its size.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string DatabasePath { get => (string)this[nameof(DatabasePath)]; set => this[nameof(DatabasePath)] = value; }

		/// <summary>
		/// Boolean entries are parsed from their default texts "False" and "True", so both password
		/// flags start as "not required by default" and "ask".
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("False")]
		public bool PasswordRequiredByDefault { get => (bool)this[nameof(PasswordRequiredByDefault)]; set => this[nameof(PasswordRequiredByDefault)] = value; }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool PasswordRequiredQuestion { get => (bool)this[nameof(PasswordRequiredQuestion)]; set => this[nameof(PasswordRequiredQuestion)] = value; }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool PersonDetailPane { get => (bool)this[nameof(PersonDetailPane)]; set => this[nameof(PersonDetailPane)] = value; }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool PersonInfoPane { get => (bool)this[nameof(PersonInfoPane)]; set => this[nameof(PersonInfoPane)] = value; }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool KeyInfoPane { get => (bool)this[nameof(KeyInfoPane)]; set => this[nameof(KeyInfoPane)] = value; }

		/// <summary>
		/// The splitter and pane sizes all default to -1, and the navigation pane state defaults to
		/// 0.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("-1")]
		public int GridKeysWidth { get => (int)this[nameof(GridKeysWidth)]; set => this[nameof(GridKeysWidth)] = value; }

		[UserScopedSetting, DefaultSettingValue("-1")]
		public int GridPersonsHeight { get => (int)this[nameof(GridPersonsHeight)]; set => this[nameof(GridPersonsHeight)] = value; }

		[UserScopedSetting, DefaultSettingValue("-1")]
		public int GridPersonsWidth { get => (int)this[nameof(GridPersonsWidth)]; set => this[nameof(GridPersonsWidth)] = value; }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int NavPaneState { get => (int)this[nameof(NavPaneState)]; set => this[nameof(NavPaneState)] = value; }

		[UserScopedSetting, DefaultSettingValue("-1")]
		public int NavPaneWidth { get => (int)this[nameof(NavPaneWidth)]; set => this[nameof(NavPaneWidth)] = value; }

		/// <summary>
		/// Defaults to the text "Persons".
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("Persons")]
		public string ActiveGroupName { get => (string)this[nameof(ActiveGroupName)]; set => this[nameof(ActiveGroupName)] = value; }

		/// <summary>
		/// The reader model and port start empty.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string KeyReaderModel { get => (string)this[nameof(KeyReaderModel)]; set => this[nameof(KeyReaderModel)] = value; }

		[UserScopedSetting, DefaultSettingValue("")]
		public string KeyReaderPort { get => (string)this[nameof(KeyReaderPort)]; set => this[nameof(KeyReaderPort)] = value; }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool ImportDatabaseWizardDontShowWelcomePage { get => (bool)this[nameof(ImportDatabaseWizardDontShowWelcomePage)]; set => this[nameof(ImportDatabaseWizardDontShowWelcomePage)] = value; }

		[UserScopedSetting, DefaultSettingValue("")]
		public string DefaultSkinName { get => (string)this[nameof(DefaultSkinName)]; set => this[nameof(DefaultSkinName)] = value; }

		[UserScopedSetting, DefaultSettingValue("")]
		public string DefaultActiveSvgPaletteName { get => (string)this[nameof(DefaultActiveSvgPaletteName)]; set => this[nameof(DefaultActiveSvgPaletteName)] = value; }

		/// <summary>
		/// Point and Size entries are converted from the text "0, 0", so each form starts with an
		/// empty location and size until one is saved.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Point MainFormLocation { get => (Point)this[nameof(MainFormLocation)]; set => this[nameof(MainFormLocation)] = value; }

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Size MainFormSize { get => (Size)this[nameof(MainFormSize)]; set => this[nameof(MainFormSize)] = value; }

		/// <summary>
		/// The window state is kept as text, with the default "Normal".
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("Normal")]
		public string MainFormWindowState { get => (string)this[nameof(MainFormWindowState)]; set => this[nameof(MainFormWindowState)] = value; }

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Point EditKeyFormLocation { get => (Point)this[nameof(EditKeyFormLocation)]; set => this[nameof(EditKeyFormLocation)] = value; }

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Size EditKeyFormSize { get => (Size)this[nameof(EditKeyFormSize)]; set => this[nameof(EditKeyFormSize)] = value; }

		[UserScopedSetting, DefaultSettingValue("Normal")]
		public string EditKeyFormWindowState { get => (string)this[nameof(EditKeyFormWindowState)]; set => this[nameof(EditKeyFormWindowState)] = value; }

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Point EditPersonFormLocation { get => (Point)this[nameof(EditPersonFormLocation)]; set => this[nameof(EditPersonFormLocation)] = value; }

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Size EditPersonFormSize { get => (Size)this[nameof(EditPersonFormSize)]; set => this[nameof(EditPersonFormSize)] = value; }

		[UserScopedSetting, DefaultSettingValue("Normal")]
		public string EditPersonFormWindowState { get => (string)this[nameof(EditPersonFormWindowState)]; set => this[nameof(EditPersonFormWindowState)] = value; }
	}
}

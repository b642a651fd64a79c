/*
 * String constants, grouped by the comments above each block. Five Menu constants repeat values
 * from the list groups: MenuPersonDelete equals PersonDelete. MenuKeyEdit, MenuKeyDelete,
 * MenuKeyErase and MenuCancelKeyErase equal KeyEdit, KeyDelete, KeyErase and KeyCancelErase. A tag
 * compared against either constant of a pair matches both, and changing one value splits the pair.
 */
namespace KeyManager
{
	public class TagResources
	{
		// Virtual personel list
		public const string PersonNew = "NewPerson";
		public const string PersonEdit = "EditPerson";
		public const string PersonDelete = "DeletePerson";
		public const string PersonList = "PersonList";
		// Virtual keys list
		public const string KeyEdit = "EditKey";
		public const string KeyDelete = "DeleteKey";
		public const string KeyErase = "EraseKey";
		public const string KeyCancelErase = "CancelEraseKey";
		public const string KeyList = "KeyList";
		// People Directory
		public const string PersonAlphabetical = "PersonAlphabetical";
		public const string PersonByAddress = "PersonByAddress";
		public const string PersonCard = "PersonCard";
		// Menu tags
		public const string MenuSave = "Save";
		public const string MenuSaveClose = "SaveClose";
		public const string MenuClose = "Close";
		public const string MenuRevertChanges = "RevertChanges";
		public const string MenuPersonDelete = "DeletePerson";
		public const string MenuPersonRemove = "RemovePerson";
		public const string MenuKeyErase = "EraseKey";
		public const string MenuCancelKeyErase = "CancelEraseKey";
		public const string MenuKeyEdit = "EditKey";
		public const string MenuKeyDelete = "DeleteKey";
		public const string MenuSaveAs = "SaveAs";
		public const string MenuClearLog = "ClearLog";
		public const string Refresh = "Refresh";
		public const string FlipLayout = "FlipLayout";
		public const string RotateLayout = "RotateLayout";
		public const string DeleteItem = "DeleteItem";
		/// <summary>
		/// The only value here that contains a space.
		/// </summary>
		public const string SearchTools = "Search Tools";
		public const string CloseSearch = "CloseSearch";
		public const string ClearFilter = "ClearFilter";
		// Columns names
		public const string PersonColumn = "Person";
		/// <summary>
		/// The value, ShowPreview, differs from the constant's name.
		/// </summary>
		public const string Preview = "ShowPreview";
		// Personel form
		public const string AssignNewKey = "AssignNewKey";
		public const string ClearExistingKey = "ClearExistingKey";
		public const string CancelNewKey = "CancelNewKey";
		// Personel detail panes
		public const string PersonDetailPane = "PersonDetailPane";
		public const string PersonInfoPane = "PersonInfoPane";
	}
}

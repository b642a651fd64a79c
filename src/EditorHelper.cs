/*
 * Fills DevExpress image combo boxes with the person-prefix and key-type choices and maps those
 * enum values to localized resource strings. It also supplies a fixed list of region names. The
 * combo initializers build their item captions through the two Get...Name methods. An enum value
 * that is missing from a switch makes the lookup throw InvalidEnumArgumentException.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using KeyManager.Serial;

namespace KeyManager {
    public class EditorHelper {
        public static void InitializePrefixComboBox(RepositoryItemImageComboBox edit) {
            // The image indices on the items below point into this collection. Index 0 is a blank
            // SvgImage, so the None entry shows no icon; indices 1 to 3 are the Mr, Miss and Mrs
            // icons.
            SvgImageCollection svgImageCollection = new SvgImageCollection {
                 new SvgImage(),
                 Properties.Resources.Mr,
                 Properties.Resources.Miss,
                 Properties.Resources.Mrs
            };
			edit.Items.Add(new ImageComboBoxItem(GetPrefixNameByPersonPrefix(PersonPrefix.None), PersonPrefix.None, 0));
			edit.Items.Add(new ImageComboBoxItem(GetPrefixNameByPersonPrefix(PersonPrefix.Mr), PersonPrefix.Mr, 1));
            edit.Items.Add(new ImageComboBoxItem(GetPrefixNameByPersonPrefix(PersonPrefix.Miss), PersonPrefix.Miss, 2));
            edit.Items.Add(new ImageComboBoxItem(GetPrefixNameByPersonPrefix(PersonPrefix.Mrs), PersonPrefix.Mrs, 3));

			edit.SmallImages = svgImageCollection;
        }

        /// <summary>
        /// Also returns text for Ms, which the combo box initializer above does not list.
        /// </summary>
        public static string GetPrefixNameByPersonPrefix(PersonPrefix prefix) {
            switch(prefix) {
                case PersonPrefix.None :
                    return Properties.Resources.PersonPrefixNone;
                case PersonPrefix.Mr:
                    return Properties.Resources.PersonPrefixMr;
                case PersonPrefix.Ms:
                    return Properties.Resources.PersonPrefixMs;
                case PersonPrefix.Miss:
                    return Properties.Resources.PersonPrefixMiss;
                case PersonPrefix.Mrs:
                    return Properties.Resources.PersonPrefixMrs;
                default:
                    throw new InvalidEnumArgumentException();
            }
        }

        public static void InitializeKeyTypeComboBox(RepositoryItemImageComboBox edit) {
			// These items carry no image index, so no icons are shown. KeyToRemove has a name in
			// the lookup below but is not offered here.
			edit.Items.Add(new ImageComboBoxItem(GetKeyNameByKeyType(KeyType.Normal), KeyType.Normal));
			edit.Items.Add(new ImageComboBoxItem(GetKeyNameByKeyType(KeyType.Erasing), KeyType.Erasing));
			edit.Items.Add(new ImageComboBoxItem(GetKeyNameByKeyType(KeyType.SemiFinished), KeyType.SemiFinished));
			edit.Items.Add(new ImageComboBoxItem(GetKeyNameByKeyType(KeyType.Master), KeyType.Master));
        }

        public static string GetKeyNameByKeyType(KeyType keyType) {
            switch(keyType) {
                case KeyType.Master:
                    return Properties.Resources.MasterKey;
                case KeyType.Erasing:
                    return Properties.Resources.ErasingKey;
                case KeyType.SemiFinished:
                    return Properties.Resources.SemiFinishedKey;
                case KeyType.Normal:
                    return Properties.Resources.NormalKey;
                case KeyType.KeyToRemove:
                    return Properties.Resources.KeyToRemove;
                default:
                    throw new InvalidEnumArgumentException();
            }
        }

		/// <summary>
		/// Builds a new list on each call. It starts with an empty string so the editor can show no
		/// region, followed by fourteen Czech region names.
		/// </summary>
		internal static List<string> GetStates() {
			List<string> states = new List<string> { 
				string.Empty, 
				"Hlavní město Praha",
				"Středočeský",
				"Jihočeský",
				"Plzeňský",
				"Karlovarský",
				"Ústecký",
				"Liberecký",
				"Královéhradecký",
				"Pardubický",
				"Vysočina",
				"Jihomoravský",
				"Olomoucký",
				"Moravskoslezský",
				"Zlínský"
			};
			return states;
		}

        /// <summary>
        /// True for null and for any value whose ToString() is empty. A string of spaces counts as
        /// non-empty.
        /// </summary>
        public static bool IsNullOrEmpty(object value) {
            return value == null || value.ToString() == string.Empty;
        }
    }
}

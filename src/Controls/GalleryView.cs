using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace KeyManager.Controls
{
	/// <summary>
	/// The views of a module as check boxes in the navigation pane, one per item of the ribbon
	/// gallery and kept in step with it both ways. Checking one raises CheckedChanged with that
	/// CheckEdit as sender; its Tag is the view's tag.
	/// </summary>
	public class GalleryView : BaseControl
	{
		readonly Dictionary<GalleryItem, CheckEdit> checks = new Dictionary<GalleryItem, CheckEdit>();

		public event EventHandler CheckedChanged;

		public void SynchronizeGalleryItems(RibbonGalleryBarItem galleryItem)
		{
			var top = 8;
			foreach (var item in galleryItem.Gallery.GetAllItems())
			{
				var check = new CheckEdit { Tag = item.Tag, Left = 8, Top = top, Width = 180, Height = 24, Name = "chk" + item.Tag };
				check.Properties.Caption = item.Caption;
				check.Checked = item.Checked;
				check.CheckedChanged += Check_CheckedChanged;
				checks[item] = check;
				Controls.Add(check);
				top += 28;
			}
			galleryItem.Gallery.ItemClick += (s, e) => checks[e.Item].Checked = true;
		}

		void Check_CheckedChanged(object sender, EventArgs e)
		{
			var check = (CheckEdit)sender;
			var item = checks.First(p => p.Value == check).Key;
			if (!check.Checked)
			{
				// The checked view stays checked until another one is chosen.
				if (item.Checked) check.Checked = true;
				return;
			}
			item.Checked = true;
			foreach (var other in checks.Where(p => p.Value != check)) other.Value.Checked = false;
			CheckedChanged?.Invoke(check, e);
		}
	}

	public class PersonsView : GalleryView
	{
	}

	public class KeysView : GalleryView
	{
	}
}

/*
 * Shows HTML-enabled super tooltips over one parent control for one object at a time, and disposes
 * itself when that control is disposed. ShowHint ignores a call for the object already shown,
 * builds a single tooltip item that a subclass fills through InitToolTipItem, and places the hint
 * at the parent-relative point converted to screen coordinates. Leaving the parent hides the hint
 * and forgets the object, so the same object can show again. A mouse press only hides the hint, so
 * that object stays suppressed until a different object or a mouse leave resets it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace KeyManager
{
	public class ObjectToolTipController : IDisposable
	{
		private ToolTipController controller;
		private Control parent;
		private object editObject;

		public ObjectToolTipController(Control parent)
		{
			this.parent = parent;
			this.parent.Disposed += Control_Disposed;
			this.controller = new ToolTipController();
			this.controller.ToolTipType = ToolTipType.SuperTip;
			this.controller.AllowHtmlText = true;
			this.controller.ReshowDelay = this.controller.InitialDelay;
			this.controller.AutoPopDelay = 10000;
			this.parent.MouseDown += Control_MouseDown;
			this.parent.MouseLeave += Parent_MouseLeave;
		}

		private void Parent_MouseLeave(object sender, EventArgs e)
		{
			HideHint(true);
		}

		private void Control_MouseDown(object sender, EventArgs e)
		{
			HideHint(false);
		}

		public void ShowHint(object editObject, Point location)
		{
			if (object.Equals(editObject, this.editObject))
				return;
			this.editObject = editObject;

			var item = new ToolTipItem();
			InitToolTipItem(item);
			item.ImageToTextDistance = 10;

			ToolTipControlInfo toolTipInfo = new ToolTipControlInfo();
			// A fresh tick count gives each hint an Object that differs from the previous hint's.
			toolTipInfo.Object = DateTime.Now.Ticks;
			toolTipInfo.SuperTip = new SuperToolTip();
			toolTipInfo.SuperTip.Items.Add(item);
			toolTipInfo.ToolTipPosition = parent.PointToScreen(location);
			this.controller.ShowHint(toolTipInfo);
		}

		protected virtual void InitToolTipItem(ToolTipItem item)
		{
		}

		public void HideHint(bool clearCurrentObject)
		{
			if (clearCurrentObject)
				editObject = null;
			this.controller.HideHint();
		}

		public object EditObject { get { return this.editObject; } }

		private void Control_Disposed(object sender, EventArgs e)
		{
			Dispose();
		}
		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.parent.Disposed -= Control_Disposed;
				this.parent.MouseDown -= Control_MouseDown;
				this.parent.MouseLeave -= Parent_MouseLeave;
				this.controller.Dispose();
			}
		}
		~ObjectToolTipController()
		{
			Dispose(false);
		}

		#endregion
	}
}

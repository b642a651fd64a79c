// Stand-in for the DevExpress navigation bar: one button per visible group; the active group's
// container fills the rest; collapsed, it shrinks to its buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraNavBar
{
	public enum NavPaneState { Expanded, Collapsed }
	public enum NavBarGroupStyle { Default, SmallIconsText, LargeIconsText, SmallIconsList, LargeIconsList, ControlContainer }
	public enum NavBarImage { Default, Small, Large }
	[Flags] public enum NavBarDragDrop { Default = 0, None = 1, AllowDrag = 2, AllowDrop = 4 }

	public class NavBarGroupEventArgs : EventArgs
	{
		public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
		public NavBarGroup Group { get; }
	}

	public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

	public class NavBarGroupControlContainer : Panel
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class NavBarGroup : Component
	{
		public NavBarGroup() { }
		public NavBarGroup(string caption) { Caption = caption; }

		public string Name { get; set; }
		public string Caption { get; set; } = string.Empty;
		/// <summary>
		/// Changing Visible or Caption redraws nothing until RefreshGroups runs, through
		/// ActiveGroup, the pane state, AddRange or EndInit. DevExpress updates the bar at once.
		/// </summary>
		public bool Visible { get; set; } = true;
		public object Tag { get; set; }
		public bool Expanded { get; set; }
		public NavBarGroupControlContainer ControlContainer { get; set; }
		public NavBarGroupStyle GroupStyle { get; set; }
		public int GroupClientHeight { get; set; }
		public NavBarImage GroupCaptionUseImage { get; set; }
		public NavBarDragDrop DragDropFlags { get; set; }
		public ImageOptions ImageOptions { get; } = new ImageOptions();
		public Image SmallImage { get; set; }
	}

	public class NavBarGroupCollection : Collection<NavBarGroup>
	{
		internal NavBarControl Owner { get; set; }

		/// <summary>
		/// Only AddRange redraws the bar here; groups added one by one with Add stay unshown until
		/// the next refresh. DevExpress shows them at once.
		/// </summary>
		public void AddRange(NavBarGroup[] groups)
		{
			foreach (var g in groups) Add(g);
			Owner?.RefreshGroups();
		}
	}

	public class NavPaneOptions
	{
		readonly NavBarControl owner;
		NavPaneState state;
		internal NavPaneOptions(NavBarControl owner) { this.owner = owner; }

		public int ExpandedWidth { get; set; } = 200;
		public bool ShowOverflowButton { get; set; } = true;

		public NavPaneState NavPaneState
		{
			get => state;
			set
			{
				if (state == value) return;
				state = value;
				owner.OnNavPaneStateChanged();
			}
		}
	}

	public class NavBarControl : Control, ISupportInitialize
	{
		readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
		readonly Label header = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(Control.DefaultFont, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
		readonly Button toggle = new Button { Dock = DockStyle.Top, Height = 24, Text = "«" };
		readonly Panel body = new Panel { Dock = DockStyle.Fill };
		NavBarGroup activeGroup;
		int expandedWidth;

		public NavBarControl()
		{
			OptionsNavPane = new NavPaneOptions(this);
			Groups = new NavBarGroupCollection { Owner = this };
			Dock = DockStyle.Left;
			Controls.Add(body);
			Controls.Add(buttons);
			Controls.Add(header);
			Controls.Add(toggle);
			toggle.Click += (s, e) => OptionsNavPane.NavPaneState = OptionsNavPane.NavPaneState == NavPaneState.Expanded ? NavPaneState.Collapsed : NavPaneState.Expanded;
		}

		public NavBarGroupCollection Groups { get; }
		public NavPaneOptions OptionsNavPane { get; }
		/// <summary>
		/// View is only stored, so this stub looks the same whatever view is set. DevExpress
		/// changes how the bar is painted according to the view.
		/// </summary>
		public object View { get; set; }
		public IDXMenuManager MenuManager { get; set; }
		public bool SuspendFormLayoutInAnimation { get; set; }
		public NavBarDragDrop DragDropFlags { get; set; }
		public event NavBarGroupEventHandler ActiveGroupChanged;
		public event EventHandler NavPaneStateChanged;

		public NavBarGroup ActiveGroup
		{
			get => activeGroup;
			set
			{
				if (activeGroup == value) return;
				activeGroup = value;
				RefreshGroups();
				ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(value));
			}
		}

		public void BeginInit() { }
		public void EndInit() => RefreshGroups();

		internal void RefreshGroups()
		{
			if (activeGroup == null) activeGroup = Groups.FirstOrDefault(g => g.Visible);
			var collapsed = OptionsNavPane.NavPaneState == NavPaneState.Collapsed;
			buttons.Controls.Clear();
			foreach (var group in Groups.Where(g => g.Visible))
			{
				var g = group;
				var button = new CheckBox { Appearance = Appearance.Button, Text = collapsed ? g.Caption.Substring(0, Math.Min(1, g.Caption.Length)) : g.Caption, Checked = g == activeGroup, Width = Math.Max(30, Width - 8), Height = 28, TextAlign = ContentAlignment.MiddleCenter };
				button.Click += (s, e) => ActiveGroup = g;
				buttons.Controls.Add(button);
			}
			header.Text = collapsed ? string.Empty : activeGroup?.Caption;
			foreach (var group in Groups)
			{
				var container = group.ControlContainer;
				if (container == null) continue;
				if (container.Parent != body) body.Controls.Add(container);
				container.Dock = DockStyle.Fill;
				container.Visible = group == activeGroup && !collapsed;
			}
			toggle.Text = collapsed ? "»" : "«";
		}

		internal void OnNavPaneStateChanged()
		{
			if (OptionsNavPane.NavPaneState == NavPaneState.Collapsed)
			{
				expandedWidth = Width;
				Width = 48;
			}
			else Width = expandedWidth > 48 ? expandedWidth : OptionsNavPane.ExpandedWidth;
			RefreshGroups();
			NavPaneStateChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			foreach (Control b in buttons.Controls) b.Width = Math.Max(30, Width - 8);
		}
	}
}

namespace DevExpress.XtraNavBar.ViewInfo
{
	public class SkinNavigationPaneViewInfoRegistrator { }
}

/*
 * Asks the user to confirm a destructive clear by retyping a random four-digit PIN. The
 * constructor puts a fresh PIN into the label, replacing the designer text. The edit's changing
 * handler turns the clear button on only while the typed value equals that label. The two buttons
 * close the dialog with OK or Cancel for the caller to read.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using KeyManager.Forms;

namespace KeyManager.Forms
{
    public class ClearDatabaseForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl lblPin;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit txtPin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton cmdClear;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private System.ComponentModel.IContainer components = null;

        public ClearDatabaseForm()
        {
            InitializeComponent();
            // Each Next(0, 10) yields a digit 0 to 9. Digits 3, 0, 7, 1 give "3 0 7 1 ", and
            // trimming the trailing space leaves "3 0 7 1". That is the spaced shape of the edit's
            // "9 9 9 9" mask, so an exact comparison can succeed.
            Random rnd = new Random();
            lblPin.Text = string.Empty;
            for (int i = 0; i < 4; i++)
                lblPin.Text += rnd.Next(0, 10) + " ";
            lblPin.Text = lblPin.Text.TrimEnd(' ');
            txtPin.Text = string.Empty;
        }

        private void txtPin_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Uses e.NewValue because the edit still holds the old value while the change is
            // pending. A null or partial value such as "3 0" disables the button.
            cmdClear.Enabled = e.NewValue != null && e.NewValue.ToString() == lblPin.Text;
        }

        private void cmdStorno_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so the caller gets Cancel back.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            // Returns OK, and the caller is left to do the actual clearing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClearDatabaseForm));
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            cmdClear = new DevExpress.XtraEditors.SimpleButton();
            cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            txtPin = new DevExpress.XtraEditors.TextEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            lblPin = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtPin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(cmdClear);
            layoutControl.Controls.Add(cmdCancel);
            layoutControl.Controls.Add(txtPin);
            layoutControl.Controls.Add(labelControl3);
            layoutControl.Controls.Add(lblPin);
            layoutControl.Controls.Add(labelControl1);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(857, 415, 718, 442);
            layoutControl.Root = Root;
            layoutControl.Size = new System.Drawing.Size(424, 221);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl";
            // 
            // cmdClear
            // 
            cmdClear.Location = new System.Drawing.Point(260, 188);
            cmdClear.Name = "cmdClear";
            cmdClear.Size = new System.Drawing.Size(72, 22);
            cmdClear.StyleController = layoutControl;
            cmdClear.TabIndex = 4;
            cmdClear.Text = "Vymazat";
            cmdClear.Click += new EventHandler(cmdClear_Click);
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new System.Drawing.Point(341, 188);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(72, 22);
            cmdCancel.StyleController = layoutControl;
            cmdCancel.TabIndex = 5;
            cmdCancel.Text = "Storno";
            cmdCancel.Click += new EventHandler(cmdStorno_Click);
            // 
            // txtPin
            // 
            txtPin.Location = new System.Drawing.Point(170, 118);
            txtPin.Name = "txtPin";
            txtPin.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            txtPin.Properties.Appearance.Options.UseFont = true;
            txtPin.Properties.Appearance.Options.UseTextOptions = true;
            txtPin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtPin.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            txtPin.Properties.MaskSettings.Set("mask", "9 9 9 9");
            txtPin.Properties.MaskSettings.Set("MaskManagerSignature", "ignoreMaskBlank=True");
            txtPin.Size = new System.Drawing.Size(86, 26);
            txtPin.StyleController = layoutControl;
            txtPin.TabIndex = 3;
            txtPin.EditValueChanging += new ChangingEventHandler(txtPin_EditValueChanging);
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(79, 96);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(265, 13);
            labelControl3.StyleController = layoutControl;
            labelControl3.TabIndex = 2;
            labelControl3.Text = "Pro potvrzení vymazání databáze opište zobrazený PIN";
            // 
            // lblPin
            // 
            lblPin.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            lblPin.Appearance.Options.UseFont = true;
            lblPin.Appearance.Options.UseTextOptions = true;
            lblPin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblPin.Location = new System.Drawing.Point(184, 68);
            lblPin.Name = "lblPin";
            lblPin.Size = new System.Drawing.Size(55, 19);
            lblPin.StyleController = layoutControl;
            lblPin.TabIndex = 1;
            lblPin.Text = "0 1 9 5";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl1.Location = new System.Drawing.Point(11, 11);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(402, 43);
            labelControl1.StyleController = layoutControl;
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Chcete-li skutečně vymazat obsah databáze osob a klíčů aplikace KeyManager, opište do textového pole níže zobrazený PIN a potvrďte svoje rozhodnutí tlačítkem 'Vymazat'.";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem1, layoutControlItem1, emptySpaceItem2, layoutControlItem2, layoutControlItem3, layoutControlItem4, emptySpaceItem3, emptySpaceItem4, emptySpaceItem5, simpleSeparator1, layoutControlItem6, layoutControlItem5 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(424, 221);
            Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 138);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(406, 31);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.Control = labelControl1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MinSize = new System.Drawing.Size(61, 15);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(406, 47);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 47);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(406, 10);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutControlItem2.Control = lblPin;
            layoutControlItem2.Location = new System.Drawing.Point(0, 57);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(406, 23);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            layoutControlItem3.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutControlItem3.Control = labelControl3;
            layoutControlItem3.Location = new System.Drawing.Point(0, 80);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 7);
            layoutControlItem3.Size = new System.Drawing.Size(406, 27);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            layoutControlItem4.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutControlItem4.Control = txtPin;
            layoutControlItem4.Location = new System.Drawing.Point(159, 107);
            layoutControlItem4.MinSize = new System.Drawing.Size(53, 22);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(90, 31);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 107);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(159, 31);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new System.Drawing.Point(249, 107);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(157, 31);
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.Location = new System.Drawing.Point(0, 170);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(249, 33);
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.AllowHotTrack = false;
            simpleSeparator1.Location = new System.Drawing.Point(0, 169);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new System.Drawing.Size(406, 1);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = cmdCancel;
            layoutControlItem6.Location = new System.Drawing.Point(325, 170);
            layoutControlItem6.MaxSize = new System.Drawing.Size(81, 33);
            layoutControlItem6.MinSize = new System.Drawing.Size(81, 33);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 2, 9, 2);
            layoutControlItem6.Size = new System.Drawing.Size(81, 33);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            layoutControlItem5.Control = cmdClear;
            layoutControlItem5.Location = new System.Drawing.Point(249, 170);
            layoutControlItem5.MaxSize = new System.Drawing.Size(76, 33);
            layoutControlItem5.MinSize = new System.Drawing.Size(76, 33);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 9, 2);
            layoutControlItem5.Size = new System.Drawing.Size(76, 33);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // ClearDatabaseForm
            // 
            AcceptButton = cmdClear;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(424, 221);
            Controls.Add(layoutControl);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            IconOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("ClearDatabaseForm.IconOptions.SvgImage");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ClearDatabaseForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Vymazání databáze";
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(txtPin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ResumeLayout(false);
        }
    }
}

/*
 * A fixed-size dialog edits two settings objects through data binding: the text boxes bind to the
 * system settings and the check box binds to the common settings. OK saves both and closes with
 * DialogResult.OK, Cancel closes without saving, and a third button opens a modal memos dialog
 * that receives the same system settings instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace selroRel
{
	public class SystemSettingForm : Form
	{
		private System.ComponentModel.IContainer components;
		private Button okButton;
		private Label label2;
		private TextBox textBoxSalesClaimPeriod;
		private TextBox textBoxAdvanceStockInRemind;
		private Label label3;
		private BindingSource systemSettingsBindingSource;
		private CheckBox checkBoxSalesClaimPeriod;
		private BindingSource commonSettingsBindingSource;
		private Button cancelButton;
		private Button journalMemosButton;

		/// <summary>
		/// The form's Load handler adds these instances to the binding sources, so the text boxes
		/// and check box edit them in place.
		/// </summary>
		private BLL.SystemSettings systemSettings = new BLL.SystemSettings();
		private BLL.CommonSettings commonSettings = new BLL.CommonSettings();
		
		public SystemSettingForm()
		{
			InitializeComponent();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Each binding source first gets a type as its DataSource, so the bindings can resolve
		/// property names before Load supplies the instances.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSettingForm));
			this.okButton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxSalesClaimPeriod = new System.Windows.Forms.TextBox();
			this.systemSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.textBoxAdvanceStockInRemind = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBoxSalesClaimPeriod = new System.Windows.Forms.CheckBox();
			this.commonSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.cancelButton = new System.Windows.Forms.Button();
			this.journalMemosButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.systemSettingsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.commonSettingsBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.AccessibleDescription = null;
			this.okButton.AccessibleName = null;
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.BackgroundImage = null;
			this.okButton.Font = null;
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.recordClaimButton_Click);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// textBoxSalesClaimPeriod
			// 
			this.textBoxSalesClaimPeriod.AccessibleDescription = null;
			this.textBoxSalesClaimPeriod.AccessibleName = null;
			resources.ApplyResources(this.textBoxSalesClaimPeriod, "textBoxSalesClaimPeriod");
			this.textBoxSalesClaimPeriod.BackgroundImage = null;
			this.textBoxSalesClaimPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.systemSettingsBindingSource, "SalesClaimPeriod", true));
			this.textBoxSalesClaimPeriod.Font = null;
			this.textBoxSalesClaimPeriod.Name = "textBoxSalesClaimPeriod";
			// 
			// systemSettingsBindingSource
			// 
			this.systemSettingsBindingSource.DataSource = typeof(selroRel.BLL.SystemSettings);
			// 
			// textBoxAdvanceStockInRemind
			// 
			this.textBoxAdvanceStockInRemind.AccessibleDescription = null;
			this.textBoxAdvanceStockInRemind.AccessibleName = null;
			resources.ApplyResources(this.textBoxAdvanceStockInRemind, "textBoxAdvanceStockInRemind");
			this.textBoxAdvanceStockInRemind.BackgroundImage = null;
			this.textBoxAdvanceStockInRemind.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.systemSettingsBindingSource, "AdvanceStockInRemind", true));
			this.textBoxAdvanceStockInRemind.Font = null;
			this.textBoxAdvanceStockInRemind.Name = "textBoxAdvanceStockInRemind";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// checkBoxSalesClaimPeriod
			// 
			this.checkBoxSalesClaimPeriod.AccessibleDescription = null;
			this.checkBoxSalesClaimPeriod.AccessibleName = null;
			resources.ApplyResources(this.checkBoxSalesClaimPeriod, "checkBoxSalesClaimPeriod");
			this.checkBoxSalesClaimPeriod.BackgroundImage = null;
			this.checkBoxSalesClaimPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.commonSettingsBindingSource, "LockUsedSalesClaimPeriod", true));
			this.checkBoxSalesClaimPeriod.Font = null;
			this.checkBoxSalesClaimPeriod.Name = "checkBoxSalesClaimPeriod";
			this.checkBoxSalesClaimPeriod.UseVisualStyleBackColor = true;
			// 
			// commonSettingsBindingSource
			// 
			this.commonSettingsBindingSource.DataSource = typeof(selroRel.BLL.CommonSettings);
			// 
			// cancelButton
			// 
			this.cancelButton.AccessibleDescription = null;
			this.cancelButton.AccessibleName = null;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.BackgroundImage = null;
			this.cancelButton.Font = null;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.recordProductTitleButton_Click);
			// 
			// journalMemosButton
			// 
			this.journalMemosButton.AccessibleDescription = null;
			this.journalMemosButton.AccessibleName = null;
			resources.ApplyResources(this.journalMemosButton, "journalMemosButton");
			this.journalMemosButton.BackgroundImage = null;
			this.journalMemosButton.Font = null;
			this.journalMemosButton.Name = "journalMemosButton";
			this.journalMemosButton.UseVisualStyleBackColor = true;
			this.journalMemosButton.Click += new EventHandler((object sender, EventArgs e)
				=>
				{
					using (JournalMemosForm journalMemosForm = new JournalMemosForm(this.systemSettings))
					{
						journalMemosForm.ShowDialog();
					}
				});
			// 
			// SystemSettingForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.journalMemosButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.checkBoxSalesClaimPeriod);
			this.Controls.Add(this.textBoxAdvanceStockInRemind);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBoxSalesClaimPeriod);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.okButton);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SystemSettingForm";
			this.ShowInTaskbar = false;
			this.Load += new EventHandler((object sender, EventArgs e)
				=>
				{
					this.systemSettingsBindingSource.Add(this.systemSettings);
					this.commonSettingsBindingSource.Add(this.commonSettings);
				});
			((System.ComponentModel.ISupportInitialize)(this.systemSettingsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.commonSettingsBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		void recordClaimButton_Click(object sender, EventArgs e)
		{
			// Both settings are saved before DialogResult is set; if a Save throws, the dialog
			// stays open.
			this.systemSettings.Save();
			this.commonSettings.Save();
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Nothing is saved here.
		/// </summary>
		void recordProductTitleButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}

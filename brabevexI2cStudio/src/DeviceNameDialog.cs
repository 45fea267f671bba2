/*
 * Windows Forms dialog for editing a grid of device entries: the user adds blank rows and deletes
 * selected rows after a Yes/No confirmation. The constructor builds the designer components and
 * then fills the address lookup table with three fixed values. MyComboValueChanged only writes the
 * row index and new value to the console.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	public partial class DeviceNameDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Data.DataSet dataSet1;
		private System.Data.DataColumn Address;
		private System.Data.DataColumn colDeviceName;
		private System.Data.DataColumn colDescription;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.DataGrid grdDevices;
		private System.Data.DataColumn col10bit;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataTable tblDeviceEntries;
		private System.Data.DataTable tblAddresses;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private DataGridComboBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Data.DataColumn ID;
		private System.Windows.Forms.DataGridBoolColumn dataGridBoolColumn1;
		private System.Data.DataColumn colID;
		private System.Data.DataColumn colAddress;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DeviceNameDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent so that the designer-built tables exist before rows
			// are added to them.
			SetupGrid();
		}

		private void SetupGrid()
		{
			// i takes the values 1, 2 and 3, so the addresses added are the strings "100", "200"
			// and "300".
			for (int i=1;i<4;i++)
			{
				DataRow dr = tblAddresses.NewRow();
				dr["Address"] = (i*100).ToString();
				tblAddresses.Rows.Add(dr);
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public void MyComboValueChanged(int rowChanging, Object newValue)
		{
			Console.WriteLine("index changed {0} {1}",rowChanging,newValue);
		}
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Nothing happens when there is no current row (index -1) or the index is outside the
			// table.
			if (grdDevices.CurrentRowIndex >= 0 && grdDevices.CurrentRowIndex < tblDeviceEntries.Rows.Count)
			{
				if (DialogResult.Yes == Framework.MessageBoxShow(this,
					"Are you sure you want to delete the selected item(s)?",null,MessageBoxButtons.YesNo,MessageBoxIcon.Warning))
				{
					// Walks backwards because deleting a newly added row removes it from the
					// collection, which would shift the indexes of rows not yet checked.
					for (int i = tblDeviceEntries.Rows.Count - 1; i >= 0; i--)
					{
						if (grdDevices.IsSelected(i))
						{
							tblDeviceEntries.Rows[i].Delete();
						}
					}
				}
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// An empty value array adds a row with every column left at its default.
			tblDeviceEntries.Rows.Add(new object [] {});
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Framework.MessageBoxShow(this,"TODO validate");
		}

		private void tblDevices_RowChanging(object sender, System.Data.DataRowChangeEventArgs e)
		{
		}

	}
}

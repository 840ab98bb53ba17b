/*
 * Lets the user pick export data types from the ExportDataType table in a checked list. The
 * constructor queries the rows through dbFunc.List and stores each DataTypeID in szDataTypeIDs in
 * list order. It also pre-checks the IDs found in the comma list passed in. OK maps the checked
 * indices back through szDataTypeIDs and joins them. Callers read szOutExportDataType only after
 * DialogResult.OK; Cancel leaves it empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

namespace pRoMiSeFrontConfig
{
    /// <summary>
    /// Lists the export data types as check boxes. The IDs in the comma list it is given start
    /// checked; OK puts the checked IDs, joined by commas, in szOutExportDataType.
    /// </summary>
    public class FormDataTypeDetail : Form
    {
        public string szOutExportDataType = "";

        private CheckedListBox lstDataType;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Runs parallel to lstDataType.Items: list index i holds the item whose ID is
        /// szDataTypeIDs[i]. This lets btnOK_Click recover IDs without parsing the display text.
        /// </summary>
        private List<string> szDataTypeIDs = new List<string>();

        public FormDataTypeDetail(MySqlConnection conn, CDBUtil dbFunc, string szExportDataType)
        {
            lstDataType = new CheckedListBox();
            btnOK = new Button();
            btnCancel = new Button();

            lstDataType.Location = new Point(12, 12);
            lstDataType.Size = new Size(300, 260);
            lstDataType.CheckOnClick = true;

            btnOK.Location = new Point(152, 284);
            btnOK.Size = new Size(75, 28);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);

            btnCancel.Location = new Point(237, 284);
            btnCancel.Size = new Size(75, 28);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Export Data Type";
            ClientSize = new Size(324, 324);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = btnCancel;
            Controls.Add(lstDataType);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);

            // Matching uses exact string equality, so spaces around commas stop an ID from
            // matching. For example, "1, 2" splits into "1" and " 2", and only ID 1 starts
            // checked. An empty input gives one empty entry, which matches no non-empty ID.
            List<string> szSelIDs = new List<string>(szExportDataType.Split(','));
            DataTable dt = dbFunc.List("SELECT DataTypeID, DataTypeName FROM ExportDataType ORDER BY DataTypeID", conn);
            foreach (DataRow dr in dt.Rows)
            {
                string szID = dr["DataTypeID"].ToString();
                szDataTypeIDs.Add(szID);
                lstDataType.Items.Add(szID + ". " + dr["DataTypeName"], szSelIDs.Contains(szID));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> szChecked = new List<string>();
            foreach (int i in lstDataType.CheckedIndices)
                szChecked.Add(szDataTypeIDs[i]);
            // The result follows the list order, which is the query's DataTypeID order, not the
            // input order. If nothing is checked, the result is an empty string.
            szOutExportDataType = string.Join(",", szChecked);
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Exercises the database side of FormMain against a live MariaDB schema. The constructor wipes and
 * reseeds the tables before every test, and each test then drives the form through Connected or
 * Connect and checks combo boxes, the EDC table and the rows written back. Scalar is the one
 * helper for both seeding and reading results back, and it opens a new connection for every
 * statement. Row turns an EDC table row into its cell texts and PickPort works the serial-port
 * picker for a row, so the EDC tests compare plain string arrays.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using pRoMiSeFrontConfig;
using XPTable.Events;
using XPTable.Models;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs against the MariaDB database frontconfig_test (made from src/schema.sql by
    /// tests/run.sh): two shops, three computers, two regions besides HQ, three EDC pay types.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Scalar uses this name, and Connected passes it as the DBName entry, so the form and the
        /// checks read the same schema unless a test overrides DBName.
        /// </summary>
        public const string Database = "frontconfig_test";

        public static object Scalar(string sql, params object[] values)
        {
            using (MySqlConnection conn = new POSMySQL.POSControl.CDBUtil().EstablishConnection("127.0.0.1", Database))
            using (MySqlCommand command = new MySqlCommand(sql, conn))
            {
                // The parameter name is built from the index, so values[0] becomes @p0, and a
                // statement with no placeholders passes no values and binds nothing.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so this wipe-and-seed runs before every one
        /// and no test sees rows left by another. Seed: HQ is ProductLevel 1 and ProductRegion 1,
        /// both at 10.0.0.1. Shops are levels 2 and 3. Computers 1 and 2 belong to shop 2 and
        /// computer 3 to shop 3. Regions 2 and 3 have ConnectionType 99 and 1. Pay types 10 to 12
        /// use EDC types 1, 4 and 9, and only type 1 has an EDC_TypeName row.
        /// </summary>
        public DatabaseTests()
        {
            // Deleting everything first keeps the fixed IDs below from colliding with rows left by
            // an earlier test or run.
            foreach (string table in new[] { "ProductLevel", "ComputerName", "ComputerAccess", "ProductRegion", "PayType", "EDC_TypeName", "ExportDataType" })
                Scalar("DELETE FROM " + table);
            // HQ has to exist in both tables with the same address, because SaveHQ checks that one
            // save updates ProductRegion.IP_Connection and ProductLevel.IPAddress together.
            Scalar("INSERT INTO ProductLevel (ProductLevelID, ProductLevelName, IPAddress) VALUES (1, @p0, @p1)", "HQ", "10.0.0.1");
            Scalar("INSERT INTO ProductRegion (RegionID, RegionName, IP_Connection) VALUES (1, @p0, @p1)", "HQ", "10.0.0.1");
            // Only these two rows set IsShop, and the shop combo is expected to list exactly two
            // entries, which leaves the HQ level out.
            Scalar("INSERT INTO ProductLevel (ProductLevelID, ProductLevelName, IsShop) VALUES (2, @p0, 1), (3, @p1, 1)", "Shop A", "Shop B");
            Scalar("INSERT INTO ComputerName (ComputerID, ComputerName) VALUES (1, @p0), (2, @p1), (3, @p2)", "POS-1", "POS-2", "POS-3");
            // Maps computers to shops: shop 2 lists POS-1 and POS-2, and choosing shop 3 narrows
            // the list to POS-3.
            Scalar("INSERT INTO ComputerAccess (ComputerID, ProductLevelID) VALUES (1, 2), (2, 2), (3, 3)");
            // The tests read region 2 (ConnectionType 99) as stand-alone and region 3
            // (ConnectionType 1) as HQ branch.
            Scalar("INSERT INTO ProductRegion (RegionID, RegionName, ConnectionType) VALUES (2, @p0, 99), (3, @p1, 1)", "North", "South");
            // EDCType 9 has no name anywhere and shows the unknown label, while EDCType 4 still
            // gets a name in the EDC table although EDC_TypeName has no row for it.
            Scalar("INSERT INTO PayType (TypeID, DisplayName, EDCType) VALUES (10, @p0, 1), (11, @p1, 4), (12, @p2, 9)", "Visa", "Master", "Amex");
            Scalar("INSERT INTO EDC_TypeName (EDCTypeID, EDCTypeName) VALUES (1, @p0)", "Bank Terminal");
            // The data-type dialog lists these as "ID. Name", for example "1. Products".
            Scalar("INSERT INTO ExportDataType (DataTypeID, DataTypeName) VALUES (1, @p0), (2, @p1), (3, @p2)", "Products", "Members", "Sales");
        }

        /// <summary>FormMain started on shop 2, computer 2, region 2 (later entries override these), and Connect clicked.</summary>
        public static FormMain Connected(params (string key, object value)[] entries)
        {
            // Keys are section/entry paths. ShopID 2, ComputerID 2 and RegionID 2 match the seeded
            // Shop A, POS-2 and North, which is what the connect test expects to find selected.
            var all = new[] { ("FrontDataSetting/IPAddress", (object)"127.0.0.1"), ("FrontDataSetting/DBName", Database),
                ("FrontDataSetting/ShopID", 2), ("FrontDataSetting/ComputerID", 2), ("ManageDataSetting/RegionID", 2) };
            return Connect(Ui.Start(all.Concat(entries).ToArray()));
        }

        /// <summary>
        /// Kept apart from Connected so that a form obtained some other way can be connected, as
        /// the reconnect step in Edc_PickPortSaveAndReconnectShowsIt does.
        /// </summary>
        public static FormMain Connect(FormMain form)
        {
            form.ClickOn("btnConnectDb");
            return form;
        }

        /// <summary>
        /// Reads the cell texts of EDC row r from the tmlEDC model in column order: row number with
        /// a dot, pay type ID, display name, EDC type name and serial port.
        /// </summary>
        static string[] Row(FormMain form, int r)
        {
            var cells = form.Get<TableModel>("tmlEDC").Rows[r].Cells;
            return Enumerable.Range(0, cells.Count).Select(i => cells[i].Text).ToArray();
        }

        /// <summary>
        /// Checks the state right after connecting: both shop levels are listed, the saved shop and
        /// computer are selected, the computer list is filtered to shop 2, the controls are
        /// enabled, the HQ address can be edited, and there is one EDC row per pay type in TypeID
        /// order.
        /// </summary>
        [Fact]
        public void Connect_FillsListsSelectsSavedShowsHQAndEdc()
        {
            using (FormMain form = Connected())
            {
                ComboBox shops = form.Get<ComboBox>("cbxShopName"), computers = form.Get<ComboBox>("cbxComputerName"), regions = form.Get<ComboBox>("cbxRegionName");
                Assert.Equal(2, shops.Items.Count);
                Assert.Equal("Shop A", shops.Text);
                // The items are DataRowView objects, so the list is bound to a table and each name
                // is read from its ComputerName column.
                Assert.Equal(new[] { "POS-1", "POS-2" }, computers.Items.Cast<DataRowView>().Select(r => r["ComputerName"].ToString()));
                Assert.Equal("POS-2", computers.Text);
                Assert.Equal("North", regions.Text);
                Assert.True(shops.Enabled && computers.Enabled && regions.Enabled && form.Get<GroupBox>("grpShopType").Enabled);
                Assert.True(form.Get<Button>("btnSaveRegionHQ").Enabled && form.Get<Button>("btnDataTypeDetail").Enabled);
                Assert.Equal("10.0.0.1", form.Text("edtHQIPServer"));
                Assert.False(form.Get<TextBox>("edtHQIPServer").ReadOnly);
                Assert.True(form.Get<RadioButton>("rbShopTypeStandAlone").Checked);
                // Each row follows the seed: TypeID 10 with EDCType 1 takes its EDC_TypeName, 11
                // with EDCType 4 takes a name that has no table row, and 12 with EDCType 9 falls
                // back to the unknown label.
                Assert.Equal(new[] { "1.", "10", "Visa", "Bank Terminal", "" }, Row(form, 0));
                Assert.Equal(new[] { "2.", "11", "Master", "EDC KTC", "" }, Row(form, 1));
                Assert.Equal(new[] { "3.", "12", "Amex", "< Unknown EDC >", "" }, Row(form, 2));
            }
        }

        /// <summary>
        /// Selecting shop 3 updates the shop ID and narrows the computers to POS-3, which is then
        /// selected. Going back to shop 2 and picking index 0 selects POS-1 (ID 1). Region 3 has
        /// ConnectionType 1 in the seed, so choosing it switches the shop-type radio to HQ branch.
        /// </summary>
        [Fact]
        public void ChooseShopComputerRegion_RefreshesIdsAndShopType()
        {
            using (FormMain form = Connected())
            {
                // SelectedValue takes the ProductLevelID rather than the list position, so 3 picks
                // Shop B.
                form.Get<ComboBox>("cbxShopName").SelectedValue = 3;
                Assert.Equal("3", form.Text("txtShopID"));
                Assert.Equal("POS-3", form.Get<ComboBox>("cbxComputerName").Text);
                Assert.Equal("3", form.Text("txtComputerID"));
                form.Get<ComboBox>("cbxShopName").SelectedValue = 2;
                form.Get<ComboBox>("cbxComputerName").SelectedIndex = 0;
                Assert.Equal("1", form.Text("txtComputerID"));
                form.Get<ComboBox>("cbxRegionName").SelectedValue = 3;
                Assert.Equal("3", form.Text("txtRegionID"));
                Assert.True(form.Get<RadioButton>("rbShopTypeHqBranch").Checked);
            }
        }

        /// <summary>
        /// A blank HQ address is rejected with one warning and ProductRegion keeps 10.0.0.1. A real
        /// address is then written to both HQ rows.
        /// </summary>
        [Fact]
        public void SaveHQ_WritesBothTables_BlankWarnsAndWritesNothing()
        {
            using (FormMain form = Connected())
            {
                // A single space, not only an empty string, is enough to be rejected.
                form.Get<TextBox>("edtHQIPServer").Text = " ";
                Assert.StartsWith("< HQ IP Server invalid >|", Ui.Modal(() => form.ClickOn("btnSaveRegionHQ")).Single());
                Assert.Equal("10.0.0.1", Scalar("SELECT IP_Connection FROM ProductRegion WHERE RegionID=1"));
                form.Get<TextBox>("edtHQIPServer").Text = "192.168.9.9";
                Assert.StartsWith("Save complete.|", Ui.Modal(() => form.ClickOn("btnSaveRegionHQ")).Single());
            }
            // These reads come after the using block, so they check the rows once the form has
            // been disposed.
            Assert.Equal("192.168.9.9", Scalar("SELECT IP_Connection FROM ProductRegion WHERE RegionID=1"));
            Assert.Equal("192.168.9.9", Scalar("SELECT IPAddress FROM ProductLevel WHERE ProductLevelID=1"));
        }

        /// <summary>
        /// Choosing HQ branch and saving writes ConnectionType 1 for region 2. Then a second form
        /// on which Connect is never clicked saves stand-alone, the row stays at 1, and RegionID 2
        /// is still stored in the ManageDataSetting section.
        /// </summary>
        [Fact]
        public void SaveManageData_WritesConnectionTypeOnlyWhenConnected()
        {
            using (FormMain form = Connected())
            {
                form.Get<RadioButton>("rbShopTypeHqBranch").Checked = true;
                Ui.Modal(() => form.ClickOn("btnSaveManageData"));
            }
            Assert.Equal(1, Scalar("SELECT ConnectionType FROM ProductRegion WHERE RegionID=2"));
            using (FormMain form = Ui.Open())
            {
                form.Get<RadioButton>("rbShopTypeStandAlone").Checked = true;
                Ui.Modal(() => form.ClickOn("btnSaveManageData"));
            }
            Assert.Equal(1, Scalar("SELECT ConnectionType FROM ProductRegion WHERE RegionID=2"));
            Assert.Equal("2", Ui.Profile().GetValue("ManageDataSetting", "RegionID", ""));
        }

        /// <summary>
        /// An unknown database name gives one error, leaves the lists and buttons disabled and
        /// leaves FormMain.conn null. After a good connect, switching to a bad name and
        /// reconnecting disables the controls again.
        /// </summary>
        [Fact]
        public void Connect_UnknownDatabaseShowsErrorAndLeavesListsDisabled()
        {
            // Declared outside the lambda so that the form built inside it can be checked and
            // disposed afterwards.
            FormMain form = null;
            var seen = Ui.Modal(() => form = Connected(("FrontDataSetting/DBName", "frontconfig_nosuchdb")));
            Assert.StartsWith("Error! Connect Database|", seen.Single());
            Assert.False(form.Get<ComboBox>("cbxShopName").Enabled);
            Assert.False(form.Get<Button>("btnDataTypeDetail").Enabled);
            // FormMain.conn is static, so its null state after a failed connect is shared by every
            // form.
            Assert.Null(FormMain.conn);
            form.Dispose();
            using (form = Connected())
            {
                form.Get<TextBox>("edtDatabase").Text = "frontconfig_nosuchdb";
                Ui.Modal(() => form.ClickOn("btnConnectDb"));
                Assert.False(form.Get<ComboBox>("cbxShopName").Enabled || form.Get<ComboBox>("cbxRegionName").Enabled || form.Get<Button>("btnSaveRegionHQ").Enabled);
            }
        }

        /// <summary>
        /// With every region set to ConnectionType 1, the saved RegionID 7 matches no row and the
        /// shop type still shows stand-alone, so a missing region is not read as HQ branch.
        /// </summary>
        [Fact]
        public void Connect_RegionWithoutRowCountsAsStandAlone()
        {
            Scalar("UPDATE ProductRegion SET ConnectionType=1");
            using (FormMain form = Connected(("ManageDataSetting/RegionID", 7)))
                Assert.True(form.Get<RadioButton>("rbShopTypeStandAlone").Checked);
        }

        /// <summary>
        /// The dialog lists every export type as "ID. Name" and ticks those whose IDs are in
        /// edtExportDataType. OK writes the ticked IDs back separated by commas, and Cancel leaves
        /// the field as it was.
        /// </summary>
        [Fact]
        public void DataTypeDialog_KeepsCheckedAndPutsChosenIds()
        {
            using (FormMain form = Connected())
            {
                form.Get<TextBox>("edtExportDataType").Text = "2";
                // items captures the list and its ticked indices as one string so that it can be
                // asserted after the dialog has closed.
                string items = "";
                Ui.Modal(() => form.ClickOn("btnDataTypeDetail"), dlg =>
                {
                    CheckedListBox list = Ui.All(dlg).OfType<CheckedListBox>().Single();
                    items = string.Join(";", list.Items.Cast<object>()) + " checked " + string.Join(";", list.CheckedIndices.Cast<int>());
                    // Index 2 is Sales (ID 3), so with Members (ID 2) already ticked, OK is
                    // expected to give "2,3".
                    list.SetItemChecked(2, true);
                    Ui.Press(dlg, "OK");
                });
                Assert.Equal("1. Products;2. Members;3. Sales checked 1", items);
                Assert.Equal("2,3", form.Text("edtExportDataType"));
                Ui.Modal(() => form.ClickOn("btnDataTypeDetail"), dlg => Ui.Press(dlg, "Cancel"));
                Assert.Equal("2,3", form.Text("edtExportDataType"));
            }
        }

        /// <summary>Clicks row r's Serial Port button and picks the port in the picker; returns the port it opened on.</summary>
        static int PickPort(FormMain form, int r, int port)
        {
            Table tbl = form.Get<Table>("tblEDC");
            int opened = -1;
            // Raises the cell-button event for column 4, the serial-port column, just as clicking
            // that row's button would.
            Ui.Modal(() => tbl.OnCellButtonClicked(new CellButtonEventArgs(tbl.TableModel.Rows[r].Cells[4], 4)), dlg =>
            {
                ListBox ports = Ui.All(dlg).OfType<ListBox>().Single();
                // The index the picker has on opening is returned, so a test can check which port
                // it started at.
                opened = ports.SelectedIndex;
                // The chosen index becomes the port, so picking 6 shows "COM : 6" in the row.
                ports.SelectedIndex = port;
                Ui.Press(dlg, "OK");
            });
            return opened;
        }

        /// <summary>
        /// Saving writes one pay type ID and one port per row into BankEDC, each followed by a
        /// comma, and blank ports stay empty: ",6,," holds row 1's port only. After reconnecting,
        /// only row 1 shows a port, so it can only come from those saved values.
        /// </summary>
        [Fact]
        public void Edc_PickPortSaveAndReconnectShowsIt()
        {
            using (FormMain form = Connected())
            {
                Assert.Equal(1, PickPort(form, 1, 6));
                Assert.Equal("COM : 6", Row(form, 1)[4]);
                Ui.Modal(() => form.ClickOn("btnSaveDisplayPort"));
            }
            Assert.Equal("10,11,12,", Ui.Profile().GetValue("BankEDC", "EdcPaymentType", ""));
            Assert.Equal(",6,,", Ui.Profile().GetValue("BankEDC", "ComPortType", ""));
            using (FormMain form = Connect(Ui.Open()))
                Assert.Equal(new[] { "", "COM : 6", "" }, Enumerable.Range(0, 3).Select(r => Row(form, r)[4]));
        }

        /// <summary>
        /// Ports are applied by row position, not matched to the pay type IDs stored beside them.
        /// With "3,0,,9", row 0 (TypeID 10) shows COM 3 even though 12 comes first in
        /// EdcPaymentType. Both 0 and an empty entry show blank, and the fourth port has no row to
        /// go to.
        /// </summary>
        [Fact]
        public void Edc_PortsLaidByPosition_BlankOrZeroShownBlank()
        {
            using (FormMain form = Connected(("BankEDC/EdcPaymentType", "12,11,10,"), ("BankEDC/ComPortType", "3,0,,9")))
            {
                Assert.Equal(new[] { "COM : 3", "", "" }, Enumerable.Range(0, 3).Select(r => Row(form, r)[4]));
                // Row 2's port is blank, and for that row the picker is expected to open at index
                // 0.
                Assert.Equal(0, PickPort(form, 2, 4));
                Assert.Equal("COM : 4", Row(form, 2)[4]);
            }
        }
    }
}

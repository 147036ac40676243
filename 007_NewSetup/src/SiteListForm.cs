/*
 * Shows a dialog where the user ticks items in one of two grids, and returns the ticked names as
 * one comma-joined string in slist. The constructor stores the earlier list and a type code. On
 * load, type "1" fills the database grid from GetDataDBList("mysql"), "3" fills it from
 * GetDataDBList("mssql"), and any other value fills the site grid from BLLSiteClass.GetDataList();
 * only the grid in use is shown. Names from the earlier list that match a row start ticked. Row
 * clicks and the select-all box change ticks, and the OK button gathers the ticked names, sets
 * DialogResult to OK and closes.
 */
using System;
using System.Windows.Forms;
using BLL;

namespace NewSetup
{
    public partial class SiteListForm : Form
    {
        /// <summary>
        /// The comma-joined list passed in by the caller; it decides which rows start ticked and is
        /// copied back into slist if collecting fails.
        /// </summary>
        public string vallist = string.Empty;
        /// <summary>
        /// The result the caller reads after the dialog ends: ticked names joined by commas, with
        /// no trailing comma.
        /// </summary>
        public string slist = string.Empty;
        /// <summary>
        /// The code also treats "3" as a database list taken from the "mssql" source; any value
        /// other than "1" or "3" selects the site grid.
        /// </summary>
        public string ruletype = "0"; //1为数据库 0为网站
        /// <summary>
        /// Only stores the arguments; the grids are filled later in the Load handler, which reads
        /// both fields.
        /// </summary>
        public SiteListForm(string silist,string type)
        {
            InitializeComponent();
            vallist = silist;
            ruletype = type;
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first because Load already filled slist with the pre-ticked names, and
                // appending to them would repeat entries.
                slist = "";
               if (ruletype == "1")
                {
                    for (int i = 0; i < dgvdb.Rows.Count; i++)
                    {
                        // EditedFormattedValue is read so that a tick still being edited counts;
                        // an unset cell converts to false.
                        if (Convert.ToBoolean(dgvdb.Rows[i].Cells[0].EditedFormattedValue))
                        {
                            slist = slist + dgvdb.Rows[i].Cells["dbname"].Value.ToString() + ",";
                        }
                    }

                }
                else if (ruletype == "3")
                {
                    for (int i = 0; i < dgvdb.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvdb.Rows[i].Cells[0].EditedFormattedValue))
                        {
                            slist = slist + dgvdb.Rows[i].Cells["dbname"].Value.ToString() + ",";
                        }
                    }

                }
                else
                {
                    for (int i = 0; i < dgvsite.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvsite.Rows[i].Cells[0].EditedFormattedValue))
                        {
                            slist = slist + dgvsite.Rows[i].Cells["siteName"].Value.ToString() + ",";
                        }
                    }
                }

                // For example, ticked rows "a" and "c" build "a,c," and trimming gives "a,c"; with
                // nothing ticked the result is an empty string.
                slist = slist.TrimEnd(',');
                // slist is a plain field, so the caller can still read it after Dispose and Close.
                this.DialogResult = DialogResult.OK;
                this.Dispose();
                this.Close();
            }
            catch (Exception ex)
            {
                // On any exception, such as a ticked row with an empty name cell, slist goes back
                // to the incoming list and DialogResult is never set to OK.
                slist = vallist;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same choice as Load, so "1" and "3" act on the database grid and any other
        /// value acts on the site grid; every row's tick is set to the box's new state.
        /// </summary>
        private void ckbselete_CheckedChanged(object sender, EventArgs e)
        {
            if (ruletype != "1" && ruletype != "3")
            {
                if (dgvsite.Rows.Count > 0)
                {
                    if (ckbselete.Checked)
                    {
                        for (int i = 0; i <= dgvsite.Rows.Count - 1; i++)
                        {
                            dgvsite.Rows[i].Cells[0].Value = true;
                        }
                    }
                    else
                    {
                        for (int i = 0; i <= dgvsite.Rows.Count - 1; i++)
                        {
                            dgvsite.Rows[i].Cells[0].Value = false;
                        }
                    }
                }
            }
            else
            {
                if (dgvdb.Rows.Count > 0)
                {
                    if (ckbselete.Checked)
                    {
                        for (int i = 0; i <= dgvdb.Rows.Count - 1; i++)
                        {
                            dgvdb.Rows[i].Cells[0].Value = true;
                        }
                    }
                    else
                    {
                        for (int i = 0; i <= dgvdb.Rows.Count - 1; i++)
                        {
                            dgvdb.Rows[i].Cells[0].Value = false;
                        }
                    }
                }
            }
        }

        private void SiteListForm_Load(object sender, EventArgs e)
        {
            // Turned off before DataSource is set, so only the designer columns appear; they bind
            // through their DataPropertyName values "dbname" and "siteName".
            dgvsite.AutoGenerateColumns = false;
            dgvdb.AutoGenerateColumns = false;
            if (ruletype=="1")
            {
                this.dgvdb.Visible = true;
                this.dgvsite.Visible = false;
                dgvdb.DataSource = BLL.BLLDBClass.GetDataDBList("mysql");
                if (!string.IsNullOrEmpty(vallist))
                {
                    // Names are compared as exact strings with no trimming, so "a, b" pre-ticks
                    // "a" but not " b". A name listed twice is appended twice, and names with no
                    // matching row are dropped.
                    string[] arrlist = vallist.Split(',');
                    if (arrlist.Length > 0)
                    {
                        for (int i = 0; i < arrlist.Length; i++)
                        {
                            for (int j = 0; j < dgvdb.Rows.Count; j++)
                            {
                                if (arrlist[i] == dgvdb.Rows[j].Cells["dbname"].Value.ToString())
                                {
                                    dgvdb.Rows[j].Cells[0].Value = true;
                                    // Until OK is pressed, slist holds only these load-time
                                    // matches, so closing the dialog another way leaves the caller
                                    // with this filtered list.
                                    slist = slist + dgvdb.Rows[j].Cells["dbname"].Value.ToString() + ",";
                                }
                            }
                        }
                        slist = slist.TrimEnd(',');
                    }
                }
            }
            else if (ruletype == "3")
            {
                this.dgvdb.Visible = true;
                this.dgvsite.Visible = false;
                dgvdb.DataSource = BLL.BLLDBClass.GetDataDBList("mssql");
                if (!string.IsNullOrEmpty(vallist))
                {
                    string[] arrlist = vallist.Split(',');
                    if (arrlist.Length > 0)
                    {
                        for (int i = 0; i < arrlist.Length; i++)
                        {
                            for (int j = 0; j < dgvdb.Rows.Count; j++)
                            {
                                if (arrlist[i] == dgvdb.Rows[j].Cells["dbname"].Value.ToString())
                                {
                                    dgvdb.Rows[j].Cells[0].Value = true;
                                    slist = slist + dgvdb.Rows[j].Cells["dbname"].Value.ToString() + ",";
                                }
                            }
                        }
                        slist = slist.TrimEnd(',');
                    }
                }
            }
            else
            {

                this.dgvdb.Visible = false;
                this.dgvsite.Visible = true;
                dgvsite.DataSource = BLL.BLLSiteClass.GetDataList();

                if (!string.IsNullOrEmpty(vallist))
                {
                    string[] arrlist = vallist.Split(',');
                    if (arrlist.Length > 0)
                    {
                        for (int i = 0; i < arrlist.Length; i++)
                        {
                            for (int j = 0; j < dgvsite.Rows.Count; j++)
                            {
                                if (arrlist[i] == dgvsite.Rows[j].Cells["siteName"].Value.ToString())
                                {
                                    dgvsite.Rows[j].Cells[0].Value = true;
                                    slist = slist + dgvsite.Rows[j].Cells["siteName"].Value.ToString() + ",";
                                }
                            }
                        }
                        slist = slist.TrimEnd(',');
                    }
                }
            }
        }


        /// <summary>
        /// A click on any cell of a row toggles that row's tick, and header clicks (RowIndex -1)
        /// are ignored. EndEdit commits the new Value so that later reads of EditedFormattedValue
        /// agree with it.
        /// </summary>
        private void dgvsite_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (Convert.ToBoolean(dgvsite.Rows[e.RowIndex].Cells[0].EditedFormattedValue))
                {
                    dgvsite.Rows[e.RowIndex].Cells[0].Value = false;
                }
                else
                {
                    dgvsite.Rows[e.RowIndex].Cells[0].Value = true;
                }
                dgvsite.EndEdit();
            }
        }

        /// <summary>
        /// Works the same way as the site grid handler, but on the database grid's first column.
        /// </summary>
        private void dgvdb_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (Convert.ToBoolean(dgvdb.Rows[e.RowIndex].Cells[0].EditedFormattedValue))
                {
                    dgvdb.Rows[e.RowIndex].Cells[0].Value = false;
                }
                else
                {
                    dgvdb.Rows[e.RowIndex].Cells[0].Value = true;
                }
                dgvdb.EndEdit();
            }
        }
    }
}

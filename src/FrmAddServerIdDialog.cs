/*
 * Lets the user edit the stored list of server IDs. On load, the IDs read from the settings XML
 * fill the list box. Add and Delete change only that list box, using the text typed in the ID box,
 * and nothing is written until Save. Save copies every list item, in its current order, back to
 * the settings XML and closes the dialog. Cancel closes it and drops the edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace TimeRankManager
{
    public partial class FrmAddServerIdDialog : Form
    {
        public FrmAddServerIdDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 起動時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddServerIdDialog_Load(object sender, EventArgs e)
        {
            // The list is read once each time the dialog opens. Items keep the order returned by
            // the settings reader until an Add turns sorting on.
            List<string> lObjServerId = SettingsFileAccess.GetServerIdSettingFromXml();

            foreach (string lStrId in lObjServerId)
            {
                LstServerId.Items.Add(lStrId);
            }
        }

        /// <summary>
        /// 追加のクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object sender, EventArgs e)
        {

            // The checks run in order: empty, then digits only, then duplicate. Only the first
            // rule that fails shows a message.
            if (String.IsNullOrEmpty(TxtId.Text))
            {
                MessageBox.Show("IDを入力してください", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!IsNumeric(TxtId.Text))
            {
                MessageBox.Show("設定できるのは数値のみです", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (LstServerId.Items.Contains(TxtId.Text))
            {
                // The typed text is already listed. Matching is by exact string value, so "7" and
                // "07" count as separate IDs.
                MessageBox.Show("すでに登録済みです", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                LstServerId.Items.Add(TxtId.Text);
                // Turning Sorted on also reorders the items already present. Sorting is by text,
                // so adding "9" to a list holding "10" gives the order "10", "9".
                LstServerId.Sorted = true;
            }

        }

        /// <summary>
        /// 削除のクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelete_Click(object sender, EventArgs e)
        {

            if (String.IsNullOrEmpty(TxtId.Text))
            {
                MessageBox.Show("IDを入力してください", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!LstServerId.Items.Contains(TxtId.Text))
            {
                MessageBox.Show("登録されていないIDです", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Removes the entry equal to the typed text; the list box selection is not used.
                LstServerId.Items.Remove(TxtId.Text);
            }

        }

        /// <summary>
        /// 保存のクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, EventArgs e)
        {

            List<string> lObjServerIdSetting = new List<string>();
            foreach (string lStrServerId in LstServerId.Items)
            {
                lObjServerIdSetting.Add(lStrServerId);
            }
            // The whole list is written, so IDs deleted in the dialog are also gone from the
            // settings.
            SettingsFileAccess.SetServerIdSettingToXml(lObjServerIdSetting);

            Close();
        }

        /// <summary>
        /// キャンセルのクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 数値チェック
        /// </summary>
        /// <param name="prmInput"></param>
        public static bool IsNumeric(string prmInput)
        {
            bool lObjResult = true;
            // Accepts one or more ASCII digits only: "123" passes, while "-1", "1.5", " 12" and an
            // empty string all fail.
            Regex lObjRegex = new Regex(@"^[0-9]+$");
            Match lObjMatch = lObjRegex.Match(prmInput);

            //不正なら
            if (!lObjMatch.Success)
            {
                lObjResult = false;
            }
            
            return lObjResult;
        }

    }
}

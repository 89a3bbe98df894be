/*
 * Edits the static CompTypes list, which every instance of this form shares. The list box is bound
 * to that list, so additions and removals show at once and carry over to later instances.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ReboundAnalyzer
{
    public partial class FrmCustomCompType : Form
    {
        /// <summary>
        /// 主窗体“构件类型”框提供的类型名称
        /// </summary>
        public static readonly BindingList<string> CompTypes = new BindingList<string> { "梁", "柱", "墙", "板", "承台", "其他" };

        public FrmCustomCompType()
        {
            InitializeComponent();
            // Through BindingList change notifications the list box refreshes itself, so no items
            // are copied by hand.
            lstCompType.DataSource = CompTypes;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtCompType.Text.Trim();
            // 空名称和已有的名称不再加入
            if (name.Length == 0 || CompTypes.Contains(name)) return;
            CompTypes.Add(name);
            txtCompType.Clear();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstCompType.SelectedItem == null) return;
            // Removes by value. This removes only the selected entry because btnAdd rejects
            // duplicates, keeping names unique.
            CompTypes.Remove((string)lstCompType.SelectedItem);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

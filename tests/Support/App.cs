/*
 * Wraps one FrmMain for a test. It resets the static project and person state, shows the window
 * and starts a Modals helper that answers every modal the window opens. Actions go through the
 * real controls, found by field name via Priv, and each one pumps messages afterwards so the
 * window's handlers have run before the test checks anything.
 */
using System;
using System.Windows.Forms;

namespace ReboundAnalyzer.Tests
{
    /// <summary>
    /// The main window as the program starts it, with its modal windows answered.
    /// </summary>
    public sealed class App : IDisposable
    {
        public FrmMain Main { get; }
        public Modals Modals { get; }

        /// <summary>
        /// Global state is reset before the form is built because it is static and would otherwise
        /// carry over from the previous test.
        /// </summary>
        public App()
        {
            GlobalProjectData.CurrentProject = new ProjectInfoModel();
            GlobalPersonData.CurrentAssign = new PersonAssignModel();
            GlobalPersonData.Persons.Clear();
            csGlobal.recordItem_all = 0;
            Main = new FrmMain();
            Main.Show();
            Modals = new Modals();
            Ui.Pump();
        }

        public T Get<T>(string name) => Priv.Get<T>(Main, name);

        public void Click(string button)
        {
            // PerformClick runs the handler at once, and any modal it opens is served by the
            // Modals timer inside that modal's own loop.
            Get<ToolStripButton>(button).PerformClick();
            Ui.Pump();
        }

        public void Open(string binPath)
        {
            // The path is queued before the click so that the open dialog raised by the click
            // takes it.
            Modals.Files.Enqueue(binPath);
            Click("btnOpen");
        }

        public DataGridView Components => Get<DataGridView>("dgvComponent");
        public DataGridView Areas => Get<DataGridView>("dgvDebound");

        public string Area(int row, string column) => Convert.ToString(Areas.Rows[row].Cells[column].Value);

        public void Select(int row)
        {
            // The selection moves through column 1 of the row, and the pump lets the grid's
            // selection handlers run.
            Components.CurrentCell = Components.Rows[row].Cells[1];
            Ui.Pump();
        }

        public void Dispose()
        {
            // The timer is stopped first so that nothing gets answered while the window closes.
            Modals.Dispose();
            Main.Close();
            Main.Dispose();
        }
    }
}

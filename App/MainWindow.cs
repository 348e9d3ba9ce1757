using System;
using System.Drawing;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace App
{
    /// <summary>
    /// The main window: the MDI container of the documents, with one menu entry per document and
    /// the shared actions that the documents' tool bars are bound to. Each action runs on the
    /// controller of the document whose button was used, else of the active document.
    /// </summary>
    public class MainWindow : Form
    {
        public readonly MenuStrip MainMenu = new MenuStrip();
        public readonly ToolStripMenuItem ModulesMenu = new ToolStripMenuItem("Module");
        public readonly TTntActionList ActionList = new TTntActionList();

        public MainWindow()
        {
            Text = "Stammdaten";
            IsMdiContainer = true;
            ClientSize = new Size(1000, 700);
            AddAction("SaveAction", c => c.Save());
            AddAction("BackAction", c => c.PreviousPage());
            AddAction("DetailAction", c => c.NextPage());
            AddAction("NewAction", c => c.Create());
            AddAction("DeleteAction", c => c.Delete());
            AddAction("PrintAction", c => c.Print());
            AddAction("FirstAction", c => c.First());
            AddAction("PreviousAction", c => c.Previous());
            AddAction("NextAction", c => c.Next());
            AddAction("LastAction", c => c.Last());
            AddAction("ReloadAction", c => c.Reload());
            AddDocument<BankAccountsMaintenance.TVBankAccountsMaintenanceForm>("Bank-/Kassenkonten");
            AddDocument<VDEUVRecipient.TVDEUVRecipientForm>("DEÜV-Empfänger");
            AddDocument<VLumpSumExpense.TVLumpSumExpenseForm>("Kostenpauschale");
            MainMenu.Items.Add(ModulesMenu);
            MainMenuStrip = MainMenu;
            Controls.Add(ActionList);
            Controls.Add(MainMenu);
            MdiChildActivate += (sender, e) => UpdateActions();
        }

        private void AddAction(string id, Action<VDocumentController> run)
        {
            TTntAction action = new TTntAction { ID = id, Enabled = false };
            action.Execute += (sender, e) =>
            {
                TVDocument document = ((sender as ToolStripItem)?.Owner?.FindForm() ?? ActiveMdiChild) as TVDocument;
                VDocumentController controller = document?.GetDocumentController();
                if (controller != null)
                {
                    run(controller);
                }
            };
            ActionList.Actions.Add(action);
        }

        private void AddDocument<T>(string text) where T : TVDocument, new()
        {
            ModulesMenu.DropDownItems.Add(text, null, (sender, e) => OpenDocument(new T()));
        }

        /// <summary>
        /// Shows the document and initializes it. Its Load makes it a child of this window; it is
        /// one before it is shown too, since Mono cannot close a child that became one while
        /// loading.
        /// </summary>
        public void OpenDocument(TVDocument document)
        {
            document.MdiParent = this;
            document.Show();
            document.Initialize();
        }

        /// <summary>
        /// The actions follow the active document; without one they are off.
        /// </summary>
        private void UpdateActions()
        {
            if (ActiveMdiChild is TVDocument document && document.GetDocumentController() != null)
            {
                document.UpdateVActions();
            }
            else
            {
                foreach (TTntAction action in ActionList.Actions)
                {
                    action.Enabled = false;
                }
            }
        }
    }
}

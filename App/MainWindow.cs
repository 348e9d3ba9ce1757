using System;
using System.Drawing;
using System.Linq;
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
            AddAction("SaveAction", "Speichern", c => c.Save());
            AddAction("BackAction", "Zurück", c => c.PreviousPage());
            AddAction("DetailAction", "Detail", c => c.NextPage());
            AddAction("NewAction", "Neu", c => c.Create());
            AddAction("DeleteAction", "Löschen", c => c.Delete());
            AddAction("PrintAction", "Drucken", c => c.Print());
            AddAction("FirstAction", "Erster", c => c.First());
            AddAction("PreviousAction", "Vorheriger", c => c.Previous());
            AddAction("NextAction", "Nächster", c => c.Next());
            AddAction("LastAction", "Letzter", c => c.Last());
            AddAction("ReloadAction", "Aktualisieren", c => c.Reload());
            AddDocument<BankAccountsMaintenance.TVBankAccountsMaintenanceForm>("Bank-/Kassenkonten");
            AddDocument<VDEUVRecipient.TVDEUVRecipientForm>("DEÜV-Empfänger");
            AddDocument<VLumpSumExpense.TVLumpSumExpenseForm>("Kostenpauschale");
            MainMenu.Items.Add(ModulesMenu);
            MainMenuStrip = MainMenu;
            Controls.Add(ActionList);
            Controls.Add(MainMenu);
            MdiChildActivate += (sender, e) => UpdateActions(ActiveMdiChild);
        }

        private void AddAction(string id, string text, Action<VDocumentController> run)
        {
            TTntAction action = new TTntAction { ID = id, Text = text, Enabled = false };
            action.Execute += (sender, e) =>
            {
                TVDocument document = ((sender as ToolStripItem)?.Owner?.FindForm() ?? ActiveMdiChild) as TVDocument;
                VDocumentController controller = document?.GetDocumentController();
                if (controller != null)
                {
                    LeaveField(document);
                    run(controller);
                }
            };
            ActionList.Actions.Add(action);
        }

        /// <summary>
        /// A tool bar button takes no focus, so the field being edited in the document is left
        /// first, as tabbing away does, and its exit handler runs before the action.
        /// </summary>
        private static void LeaveField(TVDocument document)
        {
            Control holder = document.Controls.Cast<Control>().FirstOrDefault(c => c.ContainsFocus);
            if (holder != null)
            {
                document.ActiveControl = holder;
            }
        }

        private void AddDocument<T>(string text) where T : TVDocument, new()
        {
            ModulesMenu.DropDownItems.Add(text, null, (sender, e) => OpenDocument(new T()));
        }

        /// <summary>
        /// Shows the document and initializes it. Its Load makes it a child of this window; it is
        /// one before it is shown too, since Mono cannot close a child that became one while
        /// loading. A child activated with the mouse raises only its Activated under Mono.
        /// </summary>
        public void OpenDocument(TVDocument document)
        {
            document.MdiParent = this;
            document.Activated += (sender, e) => UpdateActions(document);
            document.Show();
            document.Initialize();
        }

        /// <summary>
        /// The actions follow the active document; without one they are off.
        /// </summary>
        private void UpdateActions(Form active)
        {
            if (active is TVDocument document && document.GetDocumentController() != null)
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

/*
 * Drives the bank and cash account maintenance window through its controls and checks both what
 * its grids and detail frames show and what the server holds afterwards. Each test body runs
 * inside Ui.Run and opens a fresh form with Open, then reaches the list or the detail frame
 * through the form's tool buttons. Detail selects a grid row before pressing the detail button, so
 * any row it is given must exist in the current list. Dialog answers are set up with Ui.Answer
 * before the click that raises the dialog. Stored reads the committed account back from the
 * server, so saves and deletes are proven beyond the screen.
 */
using System.Linq;
using System.Windows.Forms;
using BankAccountsMaintenance;
using FrameworkWrapper;
using PersonalAccWrapper;
using Stubs;
using Xunit;

namespace Tests
{
    public class BankAccountsTests
    {
        /// <summary>
        /// Returns the window opened under its caption, typed as the maintenance form so the tests
        /// can reach its frames, combo boxes and tool buttons directly.
        /// </summary>
        internal static TVBankAccountsMaintenanceForm Open() => Ui.Open<TVBankAccountsMaintenanceForm>("Bank-/Kassenkonten");

        /// <summary>
        /// Reads every cell of one row as a string, in column order; an empty cell gives null,
        /// which is why the cash account's row expects nulls in its trailing columns.
        /// </summary>
        private static string[] Row(DataGridView grid, int row) =>
            Enumerable.Range(0, grid.ColumnCount).Select(col => (string)grid[col, row].Value).ToArray();

        /// <summary>
        /// Collects column 0 (the account code) of every row in grid order, so the assertions check
        /// the order of the list and not just its content.
        /// </summary>
        private static string[] Codes(DataGridView grid) =>
            Enumerable.Range(0, grid.RowCount).Select(row => (string)grid[0, row].Value).ToArray();

        /// <summary>
        /// Reads the account from the server rather than the grid: it takes the one company whose
        /// ObjectID matches (Single throws on none or several), wraps it in CompanyShort and
        /// returns the account with that code, or null once it has been deleted.
        /// </summary>
        internal static BankAccount Stored(string code, string company = "C1") =>
            BankAccount.GetAllBankAccounts(new CompanyShort(Company.GetCompanies().Single(c => c.ObjectID == company))).SingleOrDefault(a => a.Code == code);

        [Fact]
        public void OpeningTheWindowListsTheAccountsOfTheCompanyByType()
        {
            Ui.Run(() =>
            {
                var grid = Open().VBankAccountsMaintenanceListFrame1.Grid;
                // The three accounts are expected in this order, with the two bank-type rows
                // before the cash account KA01, which leaves every column after its currency
                // empty.
                Assert.Equal(new[] { "BK01", "Hausbank", "1200", "EUR", "DE Deutschland", "10070000", "1234567", "DEUTDEBBXXX", "DE89100700000123456700" }, Row(grid, 0));
                Assert.Equal(new[] { "FG01", "Festgeld USD", "1210", "USD", "DE Deutschland", "20050550", "7654321", "HASPDEHHXXX", "DE12200505500007654321" }, Row(grid, 1));
                Assert.Equal(new[] { "KA01", "Hauptkasse", "1000", "EUR", null, null, null, null, null }, Row(grid, 2));
            });
        }

        [Fact]
        public void AnotherCompanyInTheToolBarListsItsAccounts()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                Assert.True(form.FirmaComboBox.Visible);
                // Choosing the second company is enough to refill the grid without Reload, and
                // that company owns only the account UBS.
                form.FirmaComboBox.SelectedIndex = 1;
                Assert.Equal(new[] { "UBS" }, Codes(form.VBankAccountsMaintenanceListFrame1.Grid));
            });
        }

        [Fact]
        public void DeleteRemovesTheAccountFromTheListAndTheServer()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                // Down moves the selection from the first row to FG01 so that Delete acts on it;
                // the Yes answer confirms the deletion prompt.
                Ui.Click(form.DownToolButton);
                Ui.Answer(DialogResult.Yes);
                Ui.Click(form.DeleteButton);
                Assert.Equal(new[] { "BK01", "KA01" }, Codes(form.VBankAccountsMaintenanceListFrame1.Grid));
                Assert.Null(Stored("FG01"));
                // The server's protocol for object BA2 must hold a deleted entry, so the deletion
                // went through the server and was logged there, not only removed from the grid.
                Assert.Contains(AppServer.Protocol("BankAccount", "BA2"), entry => (string)entry.Attribute("what") == "deleted");
            });
        }

        [Fact]
        public void NavigationReloadDetailBackAndClose()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                var grid = form.VBankAccountsMaintenanceListFrame1.Grid;
                // Last selects row 2 and Up goes back to row 1; Detail then shows that row, and
                // First moves the detail itself to BK01 while the detail page stays open.
                Ui.Click(form.LastToolButton);
                Assert.Equal(2, grid.CurrentCell.RowIndex);
                Ui.Click(form.UpToolButton);
                Assert.Equal(1, grid.CurrentCell.RowIndex);
                Ui.Click(form.DetailToolButton);
                Assert.Equal("FG01", form.VBankAccountsMaintenanceDetailFrame1.CodeEdit.Text);
                Ui.Click(form.FirstToolButton);
                Assert.Equal("BK01", form.VBankAccountsMaintenanceDetailFrame1.CodeEdit.Text);
                Ui.Click(form.BackToolButton);
                Assert.Equal(0, form.VPageControlWithoutTabs1.ActivePageIndex);
                // The row is added straight into the server table behind the open form, so only
                // Reload brings it into the grid, where it appears before the other three.
                AppServer.Table("BankAccount").Add(System.Xml.Linq.XElement.Parse("<row oid='BA9' company='C1' Code='AB01' AccountType='CREDIT' Currency='EUR' />"));
                Ui.Click(form.ReloadToolButton);
                Assert.Equal(new[] { "AB01", "BK01", "FG01", "KA01" }, Codes(grid));
                // DoEvents lets the form process its closing so it ends up disposed, while the
                // main window must stay open.
                form.Close();
                Application.DoEvents();
                Assert.True(form.IsDisposed);
                Assert.False(Ui.Main.IsDisposed);
            });
        }

        [Fact]
        public void TheProtocolListsTheChangesOfTheSelectedAccount()
        {
            Ui.Run(() =>
            {
                // The account is changed and committed before the window opens, so the protocol of
                // BK01, the row selected by default, holds exactly one changed entry.
                BankAccount account = Stored("BK01");
                account.ShortName = "Hausbank Mitte";
                account.Commit(new CompanyShort(Company.GetCompanies()[0]));
                TVBankAccountsMaintenanceForm form = Open();
                // The action is executed directly instead of through a button; it switches to page
                // 2, and column 1 of the protocol must carry the name of the operating system user
                // who ran the test.
                form.ProtocolAction.DoExecute(null);
                Assert.Equal(2, form.VPageControlWithoutTabs1.ActivePageIndex);
                Assert.Equal(new[] { "changed" }, form.VProtocolPanel1.Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));
                Assert.Equal(System.Environment.UserName, form.VProtocolPanel1.Grid[1, 0].Value);
            });
        }

        [Fact]
        public void WithoutAnyCompanyTheListIsDisabled()
        {
            Ui.Run(() =>
            {
                // With every company removed the form has nothing to load: the grid stays empty
                // and disabled and the Detail and Reload buttons are off.
                AppServer.Table("Company").RemoveAll();
                TVBankAccountsMaintenanceForm form = Open();
                Assert.False(form.VBankAccountsMaintenanceListFrame1.Grid.Enabled);
                Assert.Equal(0, form.VBankAccountsMaintenanceListFrame1.Grid.RowCount);
                Assert.False(form.DetailToolButton.Enabled);
                Assert.False(form.ReloadToolButton.Enabled);
            });
        }
    
        /// <summary>
        /// Makes column 0 of the given row the current cell, presses Detail and returns the detail
        /// frame, which then shows that row; row defaults to the first account.
        /// </summary>
        internal static TVBankAccountsMaintenanceDetailFrame Detail(TVBankAccountsMaintenanceForm form, int row = 0)
        {
            form.VBankAccountsMaintenanceListFrame1.Grid.CurrentCell = form.VBankAccountsMaintenanceListFrame1.Grid[0, row];
            Ui.Click(form.DetailToolButton);
            return form.VBankAccountsMaintenanceDetailFrame1;
        }

        /// <summary>
        /// Lists the names of the detail's tab pages in order; pages that the account type hides
        /// are absent from TabPages, so the result shows which tabs the type allows.
        /// </summary>
        private static string[] Tabs(TVBankAccountsMaintenanceDetailFrame detail) =>
            detail.PageControl1.TabPages.Cast<TabPage>().Select(page => page.Name).ToArray();

        /// <summary>
        /// Types a code into an account picker and leaves it; leaving starts the lookup that
        /// completes the code and fills the caption beside it, and an empty code clears the
        /// account.
        /// </summary>
        private static void Pick(VarCom10.TVEditPanel field, string code)
        {
            Ui.Type(field.EditControl, code);
            Ui.Leave(field);
        }

        [Fact]
        public void TheDetailShowsTheAccountAndNewAnEmptyBankAccount()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                TVBankAccountsMaintenanceDetailFrame detail = Detail(form);
                Assert.Equal("BK01", detail.CodeEdit.Text);
                Assert.Equal("Bank", detail.AccountTypeComboBox.Text);
                Assert.Equal("1200", detail.NCodeOfBankAccountEdit.Text);
                // The caption beside the nominal account shows that account's name, and the
                // charges account has both its code and its name filled.
                Assert.Equal("Bank", detail.NCodeOfBankAccountStaticText.Caption);
                Assert.Equal("EUR", detail.CurrencyComboBox.Text);
                Assert.Equal("Deutschland", detail.BankCountryComboBox.Text);
                Assert.Equal("DEUTDEBBXXX", detail.SwiftVEdit.Text);
                Assert.Equal("4970", detail.BankChargesEdit.Text);
                Assert.Equal("Nebenkosten des Geldverkehrs", detail.BankChargesStaticText.Caption);
                Assert.Equal("Berlin", detail.CityEdit.Text);
                // Nothing has changed yet, so Save stays off; New then empties the detail but
                // keeps Bank as the account type.
                Assert.False(form.SaveButton.Enabled);

                Ui.Click(form.NewButton);
                Assert.Equal("", detail.CodeEdit.Text);
                Assert.Equal("Bank", detail.AccountTypeComboBox.Text);
                Assert.Equal("", detail.NCodeOfBankAccountEdit.Text);
                Assert.Equal("", detail.BankCountryComboBox.Text);
            });
        }

        [Fact]
        public void TheAccountTypeDecidesTheTabsAndTheFinanceSetupTheReconciliationTab()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                TVBankAccountsMaintenanceDetailFrame detail = Detail(form);
                // The bank type shows these six tabs in this order and hides the Diverse check
                // box.
                Assert.Equal(new[] { "BankAccountTabSheet", "BankAddressTabSheet", "PaymentsTabSheet", "OtherNCodesTabSheet", "ChargesTabSheet", "AgreementsTabSheet" }, Tabs(detail));
                Assert.False(detail.DiverseCheckBox.Visible);
                // Index 2 selects a type that keeps only the charges tab and shows Diverse;
                // changing the type counts as an edit, which is why Save becomes enabled.
                detail.AccountTypeComboBox.SelectedIndex = 2;
                Assert.Equal(new[] { "ChargesTabSheet" }, Tabs(detail));
                Assert.True(detail.ChargesTabSheet.Visible);
                Assert.True(detail.DiverseCheckBox.Visible);
                Assert.True(form.SaveButton.Enabled);
                // Going back to index 1 restores the nominal account tabs, and the tab that is
                // selected then must be a visible one.
                detail.AccountTypeComboBox.SelectedIndex = 1;
                Assert.Contains("OtherNCodesTabSheet", Tabs(detail));
                Assert.True(detail.PageControl1.SelectedTab.Visible);
                Assert.Equal("", detail.BankCodeNumberField1.Text);

                // The other company reconciles no banks: its bank accounts book in circulation.
                Ui.Answer(DialogResult.No);
                Ui.Click(form.BackToolButton);
                form.FirmaComboBox.SelectedIndex = 1;
                detail = Detail(form);
                Assert.Equal(new[] { "BankAccountTabSheet", "BankAddressTabSheet", "PaymentsTabSheet", "TabSheetInCirculation", "ChargesTabSheet", "AgreementsTabSheet", "CessionTabSheet" }, Tabs(detail));
            });
        }

        [Fact]
        public void TheNominalAccountIsFoundByItsCodeAndBringsItsCurrency()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                Ui.Click(form.NewButton);
                TVBankAccountsMaintenanceDetailFrame detail = form.VBankAccountsMaintenanceDetailFrame1;
                // Only 1210 starts with 121, so the code is completed without a dialog and that
                // account's USD currency is copied into the currency combo.
                Pick(detail.NCodeOfBankAccountEdit, "121");
                Assert.Equal("1210", detail.NCodeOfBankAccountEdit.Text);
                Assert.Equal("Bank USD", detail.NCodeOfBankAccountStaticText.Caption);
                Assert.Equal("USD", detail.CurrencyComboBox.Text);

                // Two bank accounts start with 12: the dialog lists them and the user picks 1200,
                // which has no currency of its own: a new account takes the base currency.
                Ui.Answer(dialog =>
                {
                    // The dialog is expected to list three matching accounts in code order;
                    // selecting the first and pressing OK returns 1200 to the picker.
                    var accounts = (VNomledgerDialogs.TVSelectAccountForm)dialog;
                    Assert.Equal(new[] { "1200", "1210", "1220" }, accounts.ResultListView.Items.Cast<ListViewItem>().Select(i => i.Text));
                    accounts.ResultListView.Items[0].Selected = true;
                    accounts.OkButton.PerformClick();
                });
                Pick(detail.NCodeOfBankAccountEdit, "12");
                Assert.Equal("1200", detail.NCodeOfBankAccountEdit.Text);
                Assert.Equal("EUR", detail.CurrencyComboBox.Text);
            });
        }

        [Fact]
        public void AccountPickersTakeClearAndKeepTheirAccounts()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                TVBankAccountsMaintenanceDetailFrame detail = Detail(form);
                // Each picker shows the name of the account it found; the bank charges picker gets
                // an empty code and so clears both its account and its caption.
                Pick(detail.InterestGainEdit, "2650");
                Assert.Equal("Zinserträge", detail.InterestGainStaticText.Caption);
                Pick(detail.BankChargesEdit, "");
                Assert.Equal("", detail.BankChargesStaticText.Caption);
                Pick(detail.RevaluationLossEdit, "2150");
                Assert.Equal("Kursverluste", detail.RevaluationLossStaticText.Caption);
                // Cancel answers the dialog that the picker's own button opens, so the interest
                // gain account typed before is kept.
                Ui.Answer(DialogResult.Cancel);
                detail.InterestGainEdit.Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal("2650", detail.InterestGainEdit.Text);
                Ui.Click(form.SaveButton);
                BankAccount saved = Stored("BK01");
                // The stored references hold the object ids A2650 and A2150, and the cleared
                // charges account is stored as absent rather than as an empty reference.
                Assert.Equal("A2650", saved.GiroSetting.ReconciliationAndRevaluationProp.InterestGain.GetObjectID());
                Assert.False(saved.GiroSetting.ReconciliationAndRevaluationProp.HasBankCharges);
                Assert.Equal("A2150", saved.RevaluationLoss.GetObjectID());
            });
            Ui.Run(() =>
            {
                // The in-circulation accounts of a company without bank reconciliation.
                TVBankAccountsMaintenanceForm form = Open();
                // The second company uses in-circulation pickers instead of the reconciliation
                // ones; after Save their ids read back as B2030 and B1090 for company C2.
                form.FirmaComboBox.SelectedIndex = 1;
                TVBankAccountsMaintenanceDetailFrame detail = Detail(form);
                Pick(detail.PaymentInCirculationEdit, "2030");
                Assert.Equal("Zahlungen im Umlauf", detail.PaymentInCirculationStaticText.Caption);
                Pick(detail.ChequeReceiptVEditPanel, "1090");
                Ui.Click(form.SaveButton);
                Assert.Equal("B2030", Stored("UBS", "C2").GiroSetting.ReconciliationAndRevaluationProp.PaymentInCirculation.GetObjectID());
                Assert.Equal("B1090", Stored("UBS", "C2").GiroSetting.ReconciliationAndRevaluationProp.ChequeReceipt.GetObjectID());
            });
        }

        [Fact]
        public void ACashAccountCanHaveDiverseCurrencies()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                // Row 2 is the cash account KA01; checking Diverse clears the currency selection
                // to -1 and disables the combo.
                TVBankAccountsMaintenanceDetailFrame detail = Detail(form, 2);
                Assert.Equal("EUR", detail.CurrencyComboBox.Text);
                Ui.Check(detail.DiverseCheckBox, true);
                Assert.Equal(-1, detail.CurrencyComboBox.SelectedIndex);
                Assert.False(detail.CurrencyComboBox.Enabled);
                Ui.Click(form.SaveButton);
                // After Save the stored cash setting has no currency, and the check box stays
                // checked on the reloaded detail.
                Assert.False(Stored("KA01").SpecificCashSettingProp.HasCurrency);
                Assert.True(detail.DiverseCheckBox.Checked);
            });
        }

        [Fact]
        public void SaveChecksTheFieldsInOrderAndCommitsTheAccount()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                Ui.Click(form.NewButton);
                TVBankAccountsMaintenanceDetailFrame detail = form.VBankAccountsMaintenanceDetailFrame1;
                // Each Save below meets exactly one missing field, shows one message and stops, so
                // the six messages record the order of the checks.
                Ui.Type(detail.ShortNameEdit, "Zweitbank");
                Ui.Click(form.SaveButton);
                Ui.Type(detail.CodeEdit, "BK02");
                Ui.Click(form.SaveButton);
                detail.BankCountryComboBox.SelectedIndex = 1;
                Ui.Click(form.SaveButton);
                Pick(detail.NCodeOfBankAccountEdit, "1220");
                // Picking 1220 also fills the currency, so it is cleared here to trigger the
                // currency message.
                detail.CurrencyComboBox.SelectedIndex = -1;
                Ui.Click(form.SaveButton);
                detail.CurrencyComboBox.SelectedIndex = 0;
                Ui.Click(form.SaveButton);
                // The failing language check also switched the page control to the bank address
                // tab.
                Assert.Equal(detail.BankAddressTabSheet, detail.PageControl1.ActivePage);
                detail.LanguageComboBox.SelectedIndex = 0;
                Ui.Click(form.SaveButton);
                Assert.Equal(new[]
                {
                    "Bitte geben Sie den Code an.", "Bitte wählen Sie das Land aus.", "Bitte geben Sie das Sachkonto an.",
                    "Bitte wählen Sie die Währung aus.", "Bitte wählen Sie die Sprache aus.", "Bitte wählen Sie das Land aus."
                }, Ui.Shown);
                detail.CountryComboBox.SelectedIndex = 1;
                Ui.Click(form.SaveButton);
                // This last Save passes every check, so no seventh message appears and BK02 is
                // stored with the short name typed first.
                Assert.Equal(6, Ui.Shown.Count);
                Assert.Equal("Zweitbank", Stored("BK02").ShortName);
                Ui.Click(form.BackToolButton);
                // After Back the list already contains the new account.
                Assert.Contains("BK02", Codes(form.VBankAccountsMaintenanceListFrame1.Grid));
            });
        }

        [Fact]
        public void BackWithUnsavedChangesAsksAndNavigationRefillsTheDetail()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                TVBankAccountsMaintenanceDetailFrame detail = Detail(form);
                // The typed name marks the detail as changed; Cancel on the prompt raised by Back
                // keeps page 1 open.
                Ui.Type(detail.ShortNameEdit, "Geändert");
                Ui.Answer(DialogResult.Cancel);
                Ui.Click(form.BackToolButton);
                Assert.Equal(1, form.VPageControlWithoutTabs1.ActivePageIndex);
                // No on the prompt raised by Down drops the change: the detail refills with FG01
                // and the stored BK01 keeps its old short name.
                Ui.Answer(DialogResult.No);
                Ui.Click(form.DownToolButton);
                Assert.Equal("FG01", detail.CodeEdit.Text);
                Assert.Equal("Festgeld USD", detail.ShortNameEdit.Text);
                Assert.Equal("Hausbank", Stored("BK01").ShortName);
                // Nothing is changed any more, so Last moves without a prompt and only the two
                // earlier prompts were shown.
                Ui.Click(form.LastToolButton);
                Assert.Equal("KA01", detail.CodeEdit.Text);
                Assert.Equal(2, Ui.Shown.Count);
            });
        }
    }
}

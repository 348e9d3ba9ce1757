/*
 * Drives the bank account maintenance form through the Ui helpers and checks both the detail
 * frame's reactions and what reaches storage. Each Ui.Run block opens its own form and works on
 * the detail frame of a row, row 0 unless another is given. Stored reads a saved account by its
 * code, so assertions on it show what Save wrote. Answers for the file and mail dialogs are set up
 * with Ui.AnswerPath and Ui.Answer before the click that opens the dialog, and Temp builds paths
 * in the system temp folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BankAccountsMaintenance;
using PersonalAccWrapper;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The bank data, charges, agreements, settings and object details of the detail page.
    /// </summary>
    public class BankAccountDetailTests
    {
        private static TVBankAccountsMaintenanceForm Open() => BankAccountsTests.Open();

        private static TVBankAccountsMaintenanceDetailFrame Detail(TVBankAccountsMaintenanceForm form, int row = 0) => BankAccountsTests.Detail(form, row);

        private static BankAccount Stored(string code) => BankAccountsTests.Stored(code);

        private static string Temp(string name) => Path.Combine(Path.GetTempPath(), name);

        private static void Country(TVBankAccountsMaintenanceDetailFrame detail, string name)
        {
            // A name missing from the list gives IndexOf -1, which clears the selection rather
            // than failing.
            detail.BankCountryComboBox.SelectedIndex = detail.BankCountryComboBox.Items.IndexOf(name);
        }

        [Fact]
        public void TheBankCountryDecidesPcCodeOcraChargesAndSepa()
        {
            // The country of row 0 shows OCRA and the cheque type, hides the PC code and the AWV
            // panel, and offers no MT940 import.
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceDetailFrame detail = Detail(Open());
                Assert.True(detail.OCRACheckBox.Visible);
                Assert.True(detail.ChequeTypeComboBox.Visible);
                Assert.False(detail.PCCodeEdit.Visible);
                Assert.True(detail.ChargesIbanEdit.Enabled);
                Assert.True(detail.GenerateSEPACheckBox.Enabled);
                Assert.False(detail.GenerateSEPACheckBox.Checked);
                Assert.False(detail.AWVPanel.Visible);
                Assert.DoesNotContain("MT940", detail.BankStatementTransferFormatVComboBox.Items.Cast<string>());

                // The charges IBAN is filled first so that the switch to Switzerland can be seen
                // to empty it, not just disable it; that switch also turns SEPA generation on.
                Ui.Type(detail.ChargesIbanEdit, "DE0012");
                Country(detail, "Schweiz");
                Assert.True(detail.PCCodeEdit.Visible);
                Assert.False(detail.OCRACheckBox.Visible);
                Assert.False(detail.ChargesIbanEdit.Enabled);
                Assert.Equal("", detail.ChargesIbanEdit.Text);
                Assert.True(detail.GenerateSEPACheckBox.Checked);

                // Outside SEPA, SEPA generation and SEPA express are both switched off.
                Country(detail, "Vereinigte Staaten");
                Assert.False(detail.GenerateSEPACheckBox.Enabled);
                Assert.False(detail.GenerateSEPACheckBox.Checked);
                Assert.False(detail.SepaExpressDirectDebitCheckBox.Enabled);
            });
            Ui.Run(() =>
            {
                // An Austrian company reports to the AWV.
                TVBankAccountsMaintenanceForm form = Open();
                // The company is chosen before New, so the new account is created for it and the
                // AWV panel follows that company.
                form.FirmaComboBox.SelectedIndex = 2;
                Ui.Click(form.NewButton);
                Assert.True(form.VBankAccountsMaintenanceDetailFrame1.AWVPanel.Visible);
            });
            Ui.Run(() =>
            {
                // OCRA and the PC code stay when the account opens with another page in front.
                TVBankAccountsMaintenanceForm form = Open();
                TVBankAccountsMaintenanceDetailFrame detail = Detail(form);
                Ui.Check(detail.OCRACheckBox, true);
                Ui.Click(form.SaveButton);
                detail.PageControl1.SelectedTab = detail.PaymentsTabSheet;
                // Down then First leaves row 0 and comes back, so the checked OCRA must come from
                // the saved account while the payments page is in front.
                Ui.Click(form.DownToolButton);
                Ui.Click(form.FirstToolButton);
                Assert.True(detail.OCRACheckBox.Checked);
                Ui.Click(form.BackToolButton);
                // Back returns to the list and another company is chosen; the address page is
                // selected before Detail(form) opens row 0 again, and its stored PC code must
                // still show.
                form.FirmaComboBox.SelectedIndex = 1;
                detail.PageControl1.SelectedTab = detail.BankAddressTabSheet;
                Assert.Equal("80-2-2", Detail(form).PCCodeEdit.Text);
            });
        }

        [Fact]
        public void BankCodeAndSwiftFindTheirBankAndAnUnknownCodeNothing()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceDetailFrame detail = Detail(Open());
                // Leaving the bank code field looks the code up and fills SWIFT, bank name and
                // country from the bank found.
                Ui.Type(detail.BankCodeNumberField1, "20050550");
                Ui.Leave(detail.BankCodeNumberField1);
                Assert.Equal("HASPDEHHXXX", detail.SwiftVEdit.Text);
                Assert.Equal("Hamburger Sparkasse", detail.BankNameEdit.Text);
                Assert.Equal("Deutschland", detail.BankCountryComboBox.Text);

                // The reverse way: leaving the SWIFT field fills bank code and name.
                Ui.Type(detail.SwiftVEdit, "DEUTDEBBXXX");
                Ui.Leave(detail.SwiftVEdit);
                Assert.Equal("10070000", detail.BankCodeNumberField1.Text);
                Assert.Equal("Deutsche Bank Berlin", detail.BankNameEdit.Text);

                // The Swiss bank is not in the bank country's list.
                Ui.Type(detail.BankCodeNumberField1, "230");
                // A code that finds no bank leaves SWIFT and name from the previous lookup
                // unchanged.
                Ui.Leave(detail.BankCodeNumberField1);
                Assert.Equal("DEUTDEBBXXX", detail.SwiftVEdit.Text);
                Assert.Equal("Deutsche Bank Berlin", detail.BankNameEdit.Text);
            });
        }

        [Fact]
        public void SepaExpressFollowsSepaAndTheChequeTypeFollowsOcra()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                TVBankAccountsMaintenanceDetailFrame detail = Detail(form);
                // The cheque type is editable only while OCRA is checked, and SEPA express only
                // while SEPA generation is.
                Assert.False(detail.ChequeTypeComboBox.Enabled);
                Ui.Check(detail.OCRACheckBox, true);
                Assert.True(detail.ChequeTypeComboBox.Enabled);
                Ui.Check(detail.GenerateSEPACheckBox, true);
                Assert.True(detail.SepaExpressDirectDebitCheckBox.Enabled);
                Ui.Check(detail.SepaExpressDirectDebitCheckBox, true);
                // Both flags reach the stored account on save; unchecking SEPA generation
                // afterwards clears and locks SEPA express in the frame.
                Ui.Click(form.SaveButton);
                Assert.True(Stored("BK01").OCRA);
                Assert.True(Stored("BK01").SepaExpressDirectDebit);
                Ui.Check(detail.GenerateSEPACheckBox, false);
                Assert.False(detail.SepaExpressDirectDebitCheckBox.Checked);
                Assert.False(detail.SepaExpressDirectDebitCheckBox.Enabled);
            });
        }

        [Fact]
        public void AtMostFiveChargesEachWithItsAccount()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                TVBankAccountsMaintenanceDetailFrame detail = Detail(form);
                detail.PageControl1.SelectedTab = detail.ChargesTabSheet;
                // With no charge row there is nothing to remove, so Remove starts disabled.
                Assert.False(detail.RemoveChargeButton.Enabled);
                for (int i = 0; i < 5; i++)
                {
                    // Five rows reach the limit, after which Add is disabled.
                    detail.AddChargeButton.PerformClick();
                }
                Assert.Equal(5, detail.ChargesGrid.RowCount);
                Assert.False(detail.AddChargeButton.Enabled);
                // Entering an account code in column 0 fills that account's name into column 1 of
                // the same row.
                Ui.EditCell(detail.ChargesGrid, 0, 0, "4970");
                Assert.Equal("Nebenkosten des Geldverkehrs", detail.ChargesGrid[1, 0].Value);
                Ui.EditCell(detail.ChargesGrid, 0, 1, "2110");
                // Row 0 is removed and rows 2 to 4 stay empty, so of five rows only the account of
                // row 1 is stored; removing a row also enables Add again.
                detail.ChargesGrid.CurrentCell = detail.ChargesGrid[0, 0];
                detail.RemoveChargeButton.PerformClick();
                Assert.True(detail.AddChargeButton.Enabled);
                Ui.Click(form.SaveButton);
                Assert.Equal(new[] { "2110" }, Stored("BK01").OtherCharges.Select(a => a.GetCode().ToString()));
            });
        }

        [Fact]
        public void AgreementsAndForwardContractsOfBankAccounts()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                TVBankAccountsMaintenanceDetailFrame detail = Detail(form);
                detail.PageControl1.SelectedTab = detail.AgreementsTabSheet;
                // With no agreement row yet, even the first cell cannot be edited.
                Assert.False(detail.AgreementsGrid.IsCellEditable(0, 0));
                detail.AddAgreementButton.PerformClick();
                Assert.True(detail.AgreementsGrid.IsCellEditable(0, 0));
                // The grid shows the date with two-digit day and month and the amount with two
                // decimals, while storage keeps the amount as typed, as the assertion on the saved
                // agreement shows.
                Ui.EditCell(detail.AgreementsGrid, 0, 0, "1.2.2026");
                Ui.EditCell(detail.AgreementsGrid, 1, 0, "12,5");
                Assert.Equal("01.02.2026", detail.AgreementsGrid[0, 0].Value);
                Assert.Equal("12,50", detail.AgreementsGrid[1, 0].Value);
                // Two contracts are added and row 0 is removed, so Single finds the one edited in
                // row 1.
                detail.AddContractButton.PerformClick();
                detail.AddContractButton.PerformClick();
                // The number is typed 53 characters long, FX- plus 50 nines, and is stored cut to
                // 40.
                Ui.EditCell(detail.ForwardContractsGrid, 1, 1, "FX-" + new string('9', 50));
                Ui.EditCell(detail.ForwardContractsGrid, 2, 1, "1000");
                detail.ForwardContractsGrid.CurrentCell = detail.ForwardContractsGrid[0, 0];
                detail.RemoveContractButton.PerformClick();
                Ui.Click(form.SaveButton);
                SpecificGiroAndDepositSetting setting = Stored("BK01").GiroSetting;
                // Agreements and contracts are stored under the account's GiroSetting.
                Assert.Equal("12,5", setting.BankAccountAgreementsProp.Single().GetValue(BankAccountAgreementIndexEnum.BAAGRS_SPESEN));
                BankAccountForwardContract contract = setting.BankAccountForwardContractsProp.Single();
                Assert.Equal(40, contract.GetValue(BankAccountForwardContractIndexEnum.BACNTRS_CONTRACTNUMBER).Length);
                Assert.Equal("1000", contract.GetValue(BankAccountForwardContractIndexEnum.BACNTRS_CONTRACTNOMINAL));
            });
            Ui.Run(() =>
            {
                // A cash account has no agreements.
                TVBankAccountsMaintenanceDetailFrame detail = Detail(Open(), 2);
                // This account's agreements page is taken out of the tabs, and its grid stays
                // read-only.
                Assert.False(detail.AgreementsGrid.IsCellEditable(0, 0));
                Assert.DoesNotContain(detail.AgreementsTabSheet, detail.PageControl1.TabPages.Cast<TabPage>());
            });
        }

        [Fact]
        public void PaymentStatementAndChequeSettingsAreSavedAndShownAgain()
        {
            Ui.Run(() =>
            {
                // An extra export format is added whose exporter class is the state's
                // DTA_CLASS_AT, so the bank code label can be checked against it.
                AppServer.Table("PaymentExportFormat").Add(new XElement("format", new XAttribute("oid", "PE9"), new XAttribute("Type", "BW_PE_TPT_BANK_TRANSFERS"),
                    new XAttribute("Name", "Paymul"), new XAttribute("ExporterClass", BankAccountsMaintenanceDetailState.DTA_CLASS_AT)));
                TVBankAccountsMaintenanceForm form = Open();
                TVBankAccountsMaintenanceDetailFrame detail = Detail(form);
                detail.PaymentExportFormatsComboBox.SelectedIndex = detail.PaymentExportFormatsComboBox.Items.IndexOf("Paymul");
                Assert.Equal("BLZ Auftraggeber", detail.BankCodeNumberLabel.Text);
                // Any other format, here index 1, restores the plain label; it is also the format
                // that ends up stored.
                detail.PaymentExportFormatsComboBox.SelectedIndex = 1;
                Assert.Equal("Bankleitzahl", detail.BankCodeNumberLabel.Text);
                detail.PageControl1.SelectedTab = detail.PaymentsTabSheet;
                Ui.AnswerPath(Temp("export"));
                // The path panel's only button picks the path that AnswerPath set up and writes it
                // into the panel text.
                detail.ExportPathEditPanel.Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal(Temp("export"), detail.ExportPathEditPanel.Text);

                // The transfer file panel starts disabled; choosing ASCII as the statement format
                // enables the choice of ASCII layout.
                Assert.False(detail.TransferFileNamePanel.Enabled);
                detail.BankStatementTransferFormatVComboBox.SelectedIndex = detail.BankStatementTransferFormatVComboBox.Items.IndexOf("ASCII");
                Assert.True(detail.AsciiTransferFormatVComboBox.Enabled);
                detail.AsciiTransferFormatVComboBox.SelectedIndex = 2;
                Ui.AnswerPath(Temp("auszug.sta"));
                detail.TransferFileNamePanel.Controls.OfType<Button>().Single().PerformClick();
                Ui.AnswerPath(Temp("backup"));
                detail.BackupDirEditPanel.Controls.OfType<Button>().Single().PerformClick();
                detail.TransactionDateVComboBox.SelectedIndex = 1;
                detail.ChequeXMLFileComboBox.SelectedIndex = 1;
                // The last bill of exchange form is chosen; the account stores the name of its
                // exporter.
                detail.BillOfExchangeFormComboBox.SelectedIndex = detail.BillOfExchangeFormComboBox.Items.Count - 1;
                detail.MaturityComboBox.SelectedIndex = 2;
                detail.ReceiptsDocumentTypeComboBox.SelectedIndex = 1;
                Ui.Click(form.SaveButton);
                // Save must show no message beginning with Bitte, so every setting above was
                // accepted.
                Assert.Empty(Ui.Shown.Where(text => text.StartsWith("Bitte")));

                // The stored account holds codes, enum values and file names for the chosen
                // indexes, e.g. index 2 of maturity becomes AFTER_SIGHT and index 1 of the
                // receipts document type becomes DT1.
                BankAccount saved = Stored("BK01");
                Assert.Equal("PE1", saved.PaymentExportFormat);
                Assert.Equal(Temp("export"), saved.PaymentExportPath);
                Assert.Equal(BankStatementTransferFormatTypeEnum.BSTFRT_ASCII, saved.BankStatementTransferFormat);
                Assert.Equal("CSV Sparkasse", saved.AsciiTransferFormat);
                Assert.Equal(Temp("auszug.sta"), saved.TransferFileName);
                Assert.Equal(Temp("backup"), saved.BackupDir);
                Assert.Equal(TransactionDateTypeEnum.VALUE_DATE, saved.TransactionDate);
                Assert.Equal("ChequeDE.jrxml", saved.ChequeXMLFile);
                Assert.Equal("BillOfExchangeFileExporter", saved.BillOfExchangeLayout);
                Assert.Equal(MaturityTypeEnum.AFTER_SIGHT, saved.Maturity);
                Assert.Equal("DT1", saved.ReceiptsDocumentType);

                // Down and Up leave the account and come back, so the frame is filled again from
                // storage and must show display texts for the stored codes.
                Ui.Click(form.DownToolButton);
                Ui.Click(form.UpToolButton);
                Assert.Equal(Temp("auszug.sta"), detail.TransferFileNamePanel.Text);
                Assert.Equal("CSV Sparkasse", detail.AsciiTransferFormatVComboBox.Text);
                Assert.Equal("ChequeDE.jrxml", detail.ChequeXMLFileComboBox.Text);
                Assert.Equal("BE Bankeingang", detail.ReceiptsDocumentTypeComboBox.Text);
            });
        }

        [Fact]
        public void AnEMailToTheBankGoesThroughTheMailServer()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceDetailFrame detail = Detail(Open());
                detail.PageControl1.SelectedTab = detail.BankAddressTabSheet;
                // The address is typed into the panel's inner edit control, the way the user would
                // enter it.
                Ui.Type(detail.EMailEditPanel.EditControl, "service@bank.example");
                // A fresh GUID as the subject tells this test's mail apart from files already in
                // the outbox.
                string subject = Guid.NewGuid().ToString();
                Ui.Answer(dialog =>
                {
                    // The answer finds the subject field by its Name and closes with OK, as the
                    // send button would.
                    dialog.Controls.Find("SubjectTextBox", false)[0].Text = subject;
                    dialog.DialogResult = DialogResult.OK;
                });
                // The e-mail panel's button leads to the mail dialog; the message must arrive as a
                // file in MailServer.Outbox with the subject and the typed recipient.
                detail.EMailEditPanel.Controls.OfType<Button>().Single().PerformClick();
                Assert.Contains(Directory.GetFiles(MailServer.Outbox).Select(File.ReadAllText), mail => mail.Contains(subject) && mail.Contains("To: service@bank.example"));
            });
        }

        [Fact]
        public void TheChartOfAccountsAndTheNominalAccountInformation()
        {
            Ui.Run(() =>
            {
                TVBankAccountsMaintenanceForm form = Open();
                // Disabled while only the list is shown; the click below comes after Detail has
                // opened an account.
                Assert.False(form.ChartOfAccountsToolButton.Enabled);
                TVBankAccountsMaintenanceDetailFrame detail = Detail(form);
                form.ChartOfAccountsToolButton.PerformClick();
                Form chart = detail.ChartOfAccountsObjectDetails.DetailsWindow;
                // The window title is the word Kontenplan, a space and the chart's name; Substring
                // cuts that prefix off.
                Assert.Equal("Kontenrahmen Muster GmbH", chart.Text.Substring("Kontenplan ".Length));
                // The chart window's first control is a ListView with one item per account.
                Assert.Equal(16, ((ListView)chart.Controls[0]).Items.Count);
                form.NLInformationToolButton.PerformClick();
                ListView account = (ListView)detail.ShowNLInformationObjectDetails.DetailsWindow.Controls[0];
                // The nominal account window shows the account as one preselected row: number,
                // name, two type columns and an empty last column.
                Assert.Equal(new[] { "1200", "Bank", "ASSET", "BANK", "" }, account.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.True(account.Items[0].Selected);
                // Both detail windows are closed so that none stays open after the test.
                chart.Close();
                detail.ShowNLInformationObjectDetails.DetailsWindow.Close();
            });
        }
    }
}

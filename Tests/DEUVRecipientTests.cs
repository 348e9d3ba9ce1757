/*
 * Drives the DEÜV recipient window: its list filters, new and existing recipients in the detail,
 * saving, the history and effective-date views, printing and the mail and homepage buttons. Each
 * test checks both what the window shows and what DEUVRecipient reads back from the server.
 * Recipient commits extra recipients before a form opens, so the list holds one seeded recipient
 * plus whatever a test adds. Dialogs are answered through Ui.Answer, set up before the action that
 * raises them, and tests count the entries in Ui.Shown to prove that a message was or was not
 * shown. Printing is checked outside Ui.Run by extracting the text of the produced PDF with
 * pdftotext.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using BaseWrapper;
using PersonnelGui;
using PersonnelWrapper;
using PForms;
using Stubs;
using VDEUVRecipient;
using Xunit;

namespace Tests
{
    public class DEUVRecipientTests
    {
        /// <summary>
        /// Returns the window opened under its caption, typed as the recipient form so the tests
        /// reach its list, detail and history frames.
        /// </summary>
        private static TVDEUVRecipientForm Open() => Ui.Open<TVDEUVRecipientForm>("DEÜV-Empfänger");

        /// <summary>
        /// Reads every cell of one row as a string, in column order.
        /// </summary>
        private static string[] Row(DataGridView grid, int row) =>
            Enumerable.Range(0, grid.ColumnCount).Select(col => (string)grid[col, row].Value).ToArray();

        /// <summary>
        /// Reads one column over all rows in grid order, so assertions on it also check the list's
        /// order.
        /// </summary>
        private static string[] Column(DataGridView grid, int col) =>
            Enumerable.Range(0, grid.RowCount).Select(row => (string)grid[col, row].Value).ToArray();

        /// <summary>
        /// Builds a recipient and commits it: the root carries the sender and the fund type, the
        /// history carries name, health fund and company number.
        /// </summary>
        private static DEUVRecipient Recipient(string name, string sender, TypeOfHealthFundEnum type, string fund, string number)
        {
            DEUVRecipient recipient = new DEUVRecipient();
            recipient.SetValidFrom(new VDate(1, 0, 2021));
            recipient.GetRoot().SetOidDEUVSender(sender);
            recipient.GetRoot().SetTypeOfHealthFund(type);
            recipient.GetHistory().SetName(name);
            recipient.GetHistory().SetOidHealthFund(fund);
            recipient.GetHistory().SetStdCompanyNumber(number);
            recipient.Commit();
            return recipient;
        }

        /// <summary>
        /// Selects the given result in the health fund search dialog and confirms with OK; the cast
        /// throws if another dialog is open.
        /// </summary>
        private static void Pick(Form dialog, int item)
        {
            ListView list = ((TVHealthFundSearchForm)dialog).ResultListView;
            list.Items[item].Selected = true;
            ((TVHealthFundSearchForm)dialog).OkButton.PerformClick();
        }

        [Fact]
        public void OpeningTheWindowListsTheCurrentRecipients()
        {
            Ui.Run(() =>
            {
                var grid = Open().VDEUVRecipientListFrame1.Grid;
                Assert.Equal(1, grid.RowCount);
                // Only the seeded recipient is listed; its second and third columns are empty
                // strings, not null.
                Assert.Equal(new[] { "AOK Süd Datenannahmestelle", "", "", "01.01.2020", "", "Lohnbüro Zentrale", "AOK Süd", "AOK", "10800001" }, Row(grid, 0));
            });
        }

        [Fact]
        public void TheFilterAppliesOnReloadAndFindsItsHealthFund()
        {
            Ui.Run(() =>
            {
                // Two recipients of sender DS2 raise the list to three rows; filter changes take
                // effect only when Reload is pressed.
                Recipient("BKK Empfänger", "DS2", TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_BKK, "HF3", "10800003");
                Recipient("AOK Nord Empfänger", "DS2", TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_AOK, "HF2", "10800002");
                TVDEUVRecipientForm form = Open();
                TVDEUVRecipientListFrame list = form.VDEUVRecipientListFrame1;
                Assert.Equal(3, list.Grid.RowCount);
                list.DEUVSenderVComboBox.SelectedIndex = 2;
                Ui.Click(form.ReloadToolButton);
                Assert.Equal(new[] { "AOK Nord Empfänger", "BKK Empfänger" }, Column(list.Grid, 0));
                // The fund type at index 1 keeps only the first of the two new recipients.
                list.TypeOfHealthFundVComboBox.SelectedIndex = 1;
                Ui.Click(form.ReloadToolButton);
                Assert.Equal(new[] { "AOK Nord Empfänger" }, Column(list.Grid, 0));

                // "AOK" matches two funds: the user picks the second (AOK Süd), then no recipient
                // of sender 2 is left.
                Ui.Answer(dialog => Pick(dialog, 1));
                Ui.Type(list.HealthFundVEditPanel.EditControl, "AOK");
                Ui.Leave(list.HealthFundVEditPanel);
                Assert.Equal("AOK Süd", list.HealthFundVEditPanel.Text);
                // The fund picked from the dialog belongs to no recipient of that sender, so the
                // list becomes empty.
                Ui.Click(form.ReloadToolButton);
                Assert.Equal(0, list.Grid.RowCount);

                // All filters are reset; the number 1080000 is a prefix of all three company
                // numbers and keeps every row, while the full number 10800003 keeps one.
                list.DEUVSenderVComboBox.SelectedIndex = 0;
                list.TypeOfHealthFundVComboBox.SelectedIndex = 0;
                list.HealthFundVEditPanel.Text = "";
                Ui.Type(list.StdCompanyNumberVEdit, "1080000");
                Ui.Click(form.ReloadToolButton);
                Assert.Equal(3, list.Grid.RowCount);
                Ui.Type(list.StdCompanyNumberVEdit, "10800003");
                Ui.Click(form.ReloadToolButton);
                Assert.Equal(new[] { "BKK Empfänger" }, Column(list.Grid, 0));
            });
        }

        [Fact]
        public void AFundTypedIntoTheFilterIsLookedUpBeforeTheReload()
        {
            Ui.Run(() =>
            {
                Recipient("AOK Nord Empfänger", "DS2", TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_AOK, "HF2", "10800002");
                TVDEUVRecipientForm form = Open();
                TVDEUVRecipientListFrame list = form.VDEUVRecipientListFrame1;
                // The fund field keeps focus while Reload is pressed, and the typed text is still
                // resolved to its fund before the filter is applied.
                list.HealthFundVEditPanel.EditControl.Focus();
                Ui.Type(list.HealthFundVEditPanel.EditControl, "Nord");
                Ui.Click(form.ReloadToolButton);
                Assert.Equal("AOK Nord", list.HealthFundVEditPanel.Text);
                Assert.Equal(new[] { "AOK Nord Empfänger" }, Column(list.Grid, 0));
            });
        }

        [Fact]
        public void PrintWritesTheListsRowsToThePrinter()
        {
            // The queue of stubs/printer.sh writes each print to ~/PDF after Print returns.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Start is set one second back so that a PDF written within the same second still
            // passes the write-time filter.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Ui.Run(() => Ui.Click(Open().PrintButton));
            // Printing must not show any message to the user.
            Assert.Empty(Ui.Shown);
            string text = "";
            // Polls every 500 ms for up to 60 seconds until the company number appears; each pass
            // extracts every new PDF again, and the text of the last one read is kept.
            for (DateTime limit = DateTime.Now.AddSeconds(60); !text.Contains("10800001") && DateTime.Now < limit; Thread.Sleep(500))
            {
                foreach (string file in Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Where(f => File.GetLastWriteTime(f) >= start) : new string[0])
                {
                    Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                    // Line breaks are removed, so a value is still found when the extracted text
                    // splits it across lines.
                    text = pdftotext.StandardOutput.ReadToEnd().Replace("\n", "");
                    pdftotext.WaitForExit();
                }
            }
            foreach (string value in new[] { "DEÜV-Empfänger", "AOK Süd", "Datenannahmestelle", "01.01.2020", "Lohnbüro Zentrale", "10800001" })
            {
                Assert.Contains(value, text);
            }
        }

        [Fact]
        public void NewOpensAnEmptyDetailAndPreselectsTheOnlySender()
        {
            Ui.Run(() =>
            {
                TVDEUVRecipientForm form = Open();
                // New switches to the detail page with empty fields and both the sender and the
                // fund type combos enabled; Back returns to the unchanged list.
                Ui.Click(form.NewButton);
                TVDEUVRecipientDetailFrame detail = form.VDEUVRecipientDetailFrame1;
                Assert.Equal(1, form.VPageControlWithoutTabs1.ActivePageIndex);
                Assert.Equal("", detail.NameVEdit.Text);
                Assert.Equal("", detail.DEUVSenderVComboBox.Text);
                Assert.True(detail.DEUVSenderVComboBox.Enabled);
                Assert.True(detail.TypeOfHealthFundVComboBox.Enabled);
                Ui.Click(form.BackToolButton);
                Assert.Equal(1, form.VDEUVRecipientListFrame1.Grid.RowCount);
            });
            Ui.Run(() =>
            {
                // Removing the second sender leaves one sender, which New then preselects.
                AppServer.Rows("DEUVSender", "DS2").Remove();
                TVDEUVRecipientForm form = Open();
                Ui.Click(form.NewButton);
                Assert.Equal("Lohnbüro Zentrale", form.VDEUVRecipientDetailFrame1.DEUVSenderVComboBox.Text);
            });
        }

        [Fact]
        public void DetailShowsTheRecipientAndNavigationWalksTheList()
        {
            Ui.Run(() =>
            {
                // A second recipient gives the list two rows; Detail opens the first, where the
                // sender is locked for an existing recipient and Up is off.
                Recipient("BKK Empfänger", "DS2", TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_BKK, "HF3", "10800003");
                TVDEUVRecipientForm form = Open();
                Ui.Click(form.DetailToolButton);
                TVDEUVRecipientDetailFrame detail = form.VDEUVRecipientDetailFrame1;
                Assert.Equal("AOK Süd Datenannahmestelle", detail.NameVEdit.Text);
                Assert.Equal("Lohnbüro Zentrale", detail.DEUVSenderVComboBox.Text);
                Assert.Equal("AOK", detail.TypeOfHealthFundVComboBox.Text);
                Assert.Equal("Stuttgart", detail.PAddressPanel1.CityEdit.Text);
                Assert.Equal("12", detail.FileNumberOfDEUVVNumberField.Text);
                Assert.False(detail.DEUVSenderVComboBox.Enabled);
                Assert.False(form.UpToolButton.Enabled);
                Ui.Click(form.LastToolButton);
                Assert.Equal("BKK Empfänger", detail.NameVEdit.Text);
                Ui.Click(form.UpToolButton);
                Assert.Equal("AOK Süd Datenannahmestelle", detail.NameVEdit.Text);
                Ui.Click(form.BackToolButton);
                Assert.Equal(0, form.VPageControlWithoutTabs1.ActivePageIndex);
            });
        }

        /// <summary>
        /// Fills every detail field a new recipient needs; the file number fields get 1 to 11 in
        /// the order of TVNumberFields.
        /// </summary>
        private static void Fill(TVDEUVRecipientDetailFrame detail)
        {
            Ui.Type(detail.NameVEdit, "Neuer Empfänger");
            Ui.Type(detail.PAddressPanel1.StreetEdit, "Neue Straße 9");
            Ui.Type(detail.PAddressPanel1.ZipCodeEdit, "12345");
            Ui.Type(detail.PAddressPanel1.CityEdit, "Neustadt");
            // Select and ToList only serve to type into each field with its position; the returned
            // zeros are discarded.
            TVNumberFields(detail).Select((field, i) => { Ui.Type(field, (i + 1).ToString()); return 0; }).ToList();
            Ui.Type(detail.PhoneVEdit, "030 1");
            Ui.Type(detail.FaxVEdit, "030 2");
            Ui.Type(detail.EMailVEditPanel.EditControl, "post@neu.example");
            Ui.Type(detail.HomepageURLVEditPanel.EditControl, "http://neu.example");
        }

        /// <summary>
        /// The order is fixed: the save test expects 11 in the last field and 7 in the seventh, the
        /// RVBEA field.
        /// </summary>
        private static VarCom10.TVNumberField[] TVNumberFields(TVDEUVRecipientDetailFrame d) => new[]
        {
            d.FileNumberOfDEUVVNumberField, d.FileNumberOfStatementOfContributionsVNumberField, d.FileNumberZahlsAdviceVNumberField,
            d.FileNumberKVdRStatementOfContributionsVNumberField, d.FileNumberAAGVNumberField, d.FileNumberEELVNumberField,
            d.FileNumberRVBEAVNumberField, d.FileNumberAEINSVNumberField, d.FileNumberEAUVNumberField, d.FileNumberALGVNumberField,
            d.FileNumberEUBPVNumberField
        };

        [Fact]
        public void ANewRecipientIsSavedWithAllItsFieldsAndShownAgain()
        {
            Ui.Run(() =>
            {
                TVDEUVRecipientForm form = Open();
                Ui.Click(form.NewButton);
                TVDEUVRecipientDetailFrame detail = form.VDEUVRecipientDetailFrame1;
                // Sender index 2 and fund type index 1 must be stored as DS2 and the BKK type;
                // leaving the fund field resolves the typed text to HF3 without a dialog.
                detail.DEUVSenderVComboBox.SelectedIndex = 2;
                detail.TypeOfHealthFundVComboBox.SelectedIndex = 1;
                Ui.Type(detail.ValidFromVDateField, "01.02.2022");
                Ui.Type(detail.HealthFundVEditPanel.EditControl, "BKK");
                Ui.Leave(detail.HealthFundVEditPanel);
                Fill(detail);
                Ui.Click(form.SaveButton);
                // Save shows no message and then locks the sender, as for any stored recipient.
                Assert.Empty(Ui.Shown);
                Assert.False(detail.DEUVSenderVComboBox.Enabled);

                // Reads the active recipients with no filter and default sorting; Single fails
                // unless exactly one of them has the new name.
                DEUVRecipient saved = DEUVRecipient.GetActiveDEUVRecipients(new System.Collections.Generic.List<DEUVRecipientFilter>(), new Sortierung())
                    .Single(r => r.GetHistory().GetName() == "Neuer Empfänger");
                Assert.Equal("DS2", saved.GetRoot().GetOidDEUVSender());
                Assert.Equal(TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_BKK, saved.GetRoot().GetTypeOfHealthFund());
                Assert.Equal("HF3", saved.GetHistory().GetOidHealthFund());
                Assert.Equal(11, saved.GetHistory().GetFileNumberEUBP());
                Assert.Equal("http://neu.example", saved.GetHistory().GetComs().GetInternetAddress());
                Assert.Equal("01.02.2022", saved.GetValidFrom().ToString());

                Ui.Click(form.BackToolButton);
                Assert.Contains("Neuer Empfänger", Column(form.VDEUVRecipientListFrame1.Grid, 0));
                // The new recipient is expected in row 1 of the list, and its reopened detail
                // shows the address, fax and file number typed before.
                form.VDEUVRecipientListFrame1.Grid.CurrentCell = form.VDEUVRecipientListFrame1.Grid[0, 1];
                Ui.Click(form.DetailToolButton);
                Assert.Equal("Neustadt", detail.PAddressPanel1.CityEdit.Text);
                Assert.Equal("030 2", detail.FaxVEdit.Text);
                Assert.Equal("7", detail.FileNumberRVBEAVNumberField.Text);
            });
        }

        [Fact]
        public void TheFundTypeRelabelsTheFileNumbersAndClearsTheHealthFund()
        {
            Ui.Run(() =>
            {
                TVDEUVRecipientForm form = Open();
                Ui.Click(form.NewButton);
                TVDEUVRecipientDetailFrame detail = form.VDEUVRecipientDetailFrame1;
                detail.HealthFundVEditPanel.Text = "AOK Süd";
                detail.TypeOfHealthFundVComboBox.SelectedIndex = 6;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // protected OnSelectionChangeCommitted is invoked through reflection to run the
                // handling of a user's choice: type 6 relabels the file numbers and clears the
                // fund.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(detail.TypeOfHealthFundVComboBox, new object[] { EventArgs.Empty });
                Assert.Equal("Lfd. Datei-Nr. UNUVS", detail.FileNo1VLabel.Text);
                Assert.Equal("Lfd. Datei-Nr. UNUVL", detail.FileNo2VLabel.Text);
                Assert.Equal("Lfd. Datei-Nr. DSAK", detail.FileNumberRVBEAVLabel.Text);
                Assert.Equal("", detail.HealthFundVEditPanel.Text);
                Assert.True(form.SaveButton.Enabled);
                detail.TypeOfHealthFundVComboBox.SelectedIndex = 7;
                // Type 7 is applied by invoking the frame's private change handler directly with a
                // null sender, and the original labels return.
                detail.GetType().GetMethod("TypeOfHealthFundVComboBoxChange", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(detail, new object[] { null, EventArgs.Empty });
                Assert.Equal("Lfd. Datei-Nr. DEÜV", detail.FileNo1VLabel.Text);
                Assert.Equal("Lfd. Datei-Nr. rvBEA", detail.FileNumberRVBEAVLabel.Text);
            });
        }

        [Fact]
        public void TheHealthFundSearchFillsTheRecipientOrSaysNothingWasFound()
        {
            Ui.Run(() =>
            {
                TVDEUVRecipientForm form = Open();
                Ui.Click(form.NewButton);
                TVDEUVRecipientDetailFrame detail = form.VDEUVRecipientDetailFrame1;
                // A single match fills the fund and copies its name, company number and city into
                // the recipient.
                Ui.Type(detail.HealthFundVEditPanel.EditControl, "Ersatz");
                Ui.Leave(detail.HealthFundVEditPanel);
                Assert.Equal("Ersatzkassen", detail.HealthFundVEditPanel.Text);
                Assert.Equal("Datenannahmestelle der Ersatzkassen", detail.NameVEdit.Text);
                Assert.Equal("10800004", detail.StdCompanyNumberVEdit.Text);
                Assert.Equal("Berlin", detail.PAddressPanel1.CityEdit.Text);

                // With no match the dialog must show its nothing-found label; that dialog is the
                // one counted entry, and fund and name stay empty.
                Ui.Answer(dialog => Assert.True(((TVHealthFundSearchForm)dialog).NothingFoundLabel.Visible));
                Ui.Type(detail.HealthFundVEditPanel.EditControl, "Gibt es nicht");
                Ui.Leave(detail.HealthFundVEditPanel);
                Assert.Single(Ui.Shown);
                Assert.Equal("", detail.HealthFundVEditPanel.Text);
                Assert.Equal("", detail.NameVEdit.Text);
            });
        }

        [Fact]
        public void AnotherValidFromDateRefreshesTheSenders()
        {
            Ui.Run(() =>
            {
                // The PersonnelBasic setting is changed before the form opens; a new valid-from
                // date then reloads the senders, selects index 1 and locks the combo.
                AppServer.Table("PersonnelBasic").SetAttributeValue("DeuvSenderOne", "true");
                TVDEUVRecipientForm form = Open();
                Ui.Click(form.NewButton);
                TVDEUVRecipientDetailFrame detail = form.VDEUVRecipientDetailFrame1;
                Ui.Type(detail.ValidFromVDateField, "01.01.2030");
                Ui.Leave(detail.ValidFromVDateField);
                Assert.Equal(1, detail.DEUVSenderVComboBox.SelectedIndex);
                Assert.False(detail.DEUVSenderVComboBox.Enabled);
            });
        }

        [Fact]
        public void TheMailButtonSendsThroughTheMailServerAndTheHomepageButtonStartsTheBrowser()
        {
            Ui.Run(() =>
            {
                TVDEUVRecipientForm form = Open();
                Ui.Click(form.DetailToolButton);
                TVDEUVRecipientDetailFrame detail = form.VDEUVRecipientDetailFrame1;
                detail.PageControl1.SelectedTab = detail.ContactsTabSheet;
                // A fresh GUID subject singles out this test's mail among the files in the outbox;
                // the answer sets it in the send dialog and confirms with OK.
                string subject = Guid.NewGuid().ToString();
                Ui.Answer(dialog =>
                {
                    dialog.Controls.Find("SubjectTextBox", false)[0].Text = subject;
                    dialog.DialogResult = DialogResult.OK;
                });
                PerformButton(detail.EMailVEditPanel);
                string mail = Directory.GetFiles(MailServer.Outbox).Select(File.ReadAllText).Single(text => text.Contains(subject));
                Assert.Contains("To: dav@aok-sued.example", mail);

                // No browser is installed here, so starting one fails and the user is told.
                PerformButton(detail.HomepageURLVEditPanel);
                // Ui.Shown counts for the whole test, so the two entries include the mail step
                // before the failed browser start.
                Assert.Equal(2, Ui.Shown.Count);

                // When the mail server cannot be reached, the user is told too.
                Directory.Delete(MailServer.Outbox, true);
                // A plain file takes the place of the outbox folder so delivery fails, and finally
                // deletes it even if the assertion fails.
                File.WriteAllText(MailServer.Outbox, "");
                try
                {
                    Ui.Answer(dialog => dialog.DialogResult = DialogResult.OK);
                    PerformButton(detail.EMailVEditPanel);
                    Assert.Equal(4, Ui.Shown.Count);
                }
                finally
                {
                    File.Delete(MailServer.Outbox);
                }
            });
        }

        /// <summary>
        /// Clicks the one button inside an edit panel; Single throws if the panel holds none or
        /// more than one.
        /// </summary>
        private static void PerformButton(VarCom10.TVEditPanel panel) => panel.Controls.OfType<Button>().Single().PerformClick();

        [Fact]
        public void ContactsAndNotesAreSavedWithTheRecipient()
        {
            Ui.Run(() =>
            {
                TVDEUVRecipientForm form = Open();
                Ui.Click(form.DetailToolButton);
                TVDEUVRecipientDetailFrame detail = form.VDEUVRecipientDetailFrame1;
                detail.PageControl1.SelectedTab = detail.ContactsTabSheet;
                DataGridView contacts = detail.PContactPanel1.Grid;
                Assert.Equal("Frau Berg", contacts[0, 0].Value);
                // A contact is added in row 1 and the first one removed, so only the new contact
                // is left; a note is added on the notes tab before Save.
                detail.PContactPanel1.AddButton.PerformClick();
                contacts[0, 1].Value = "Herr Tal";
                contacts.CurrentCell = contacts[0, 0];
                detail.PContactPanel1.RemoveButton.PerformClick();
                detail.PageControl1.SelectedTab = detail.NotesTabSheet;
                detail.PNotePanel1.AddButton.PerformClick();
                detail.PNotePanel1.Grid[1, 0].Value = "Neue Anschrift ab März";
                Ui.Click(form.SaveButton);
                // DR1 is read back through its effective history; the saved contacts and notes are
                // compared through their XML attributes.
                DEUVRecipient saved = DEUVRecipient.GetActiveEffectiveDEUVRecipientHistory("DR1").Single();
                Assert.Equal(new[] { "Herr Tal" }, saved.GetContacts().Select(c => (string)c.GetXml().Attribute("Name")));
                Assert.Equal(new[] { "Neue Anschrift ab März" }, saved.GetNotes().Select(n => (string)n.GetXml().Attribute("Text")));
            });
        }

        [Fact]
        public void TheHistoryListsShowTheVersionsAndTheirDetailIsReadOnly()
        {
            Ui.Run(() =>
            {
                // A second version of DR1 with a later valid-from date and a new name is committed
                // before the window opens.
                DEUVRecipient version = DEUVRecipient.GetActiveEffectiveDEUVRecipientHistory("DR1").Single();
                version.SetValidFrom(new VDate(1, 0, 2023));
                version.GetHistory().SetName("AOK Süd ab 2023");
                version.Commit();
                TVDEUVRecipientForm form = Open();
                Ui.Click(form.HistoryToolButton);
                Assert.Equal(2, form.VPageControlWithoutTabs1.ActivePageIndex);
                // History is page 2 and lists both versions, the original first; the detail of a
                // version is read-only.
                Assert.Equal(new[] { "AOK Süd Datenannahmestelle", "AOK Süd ab 2023" }, Column(form.HVDEUVRecipientListFrame.Grid, 0));
                Ui.Click(form.DetailToolButton);
                Assert.False(form.VDEUVRecipientDetailFrame1.NameVEdit.Enabled);
                Assert.False(form.VDEUVRecipientDetailFrame1.ValidFromVDateField.Enabled);
                Ui.Click(form.BackToolButton);
                // The first Back leaves the version's detail, the second leaves the history list.
                Ui.Click(form.BackToolButton);

                Ui.Answer(dialog =>
                {
                    TVEffectiveSelectForm select = (TVEffectiveSelectForm)dialog;
                    // An effective date before the second version shows page 3 with the original
                    // version only.
                    select.DestinationTimePointRadioButton.Checked = true;
                    select.DestinationTimePointVDateField.SetDate(new VDate(1, 0, 2000));
                    dialog.DialogResult = DialogResult.OK;
                });
                Ui.Click(form.EffectiveToolButton);
                Assert.Equal(3, form.VPageControlWithoutTabs1.ActivePageIndex);
                Assert.Equal(new[] { "AOK Süd Datenannahmestelle" }, Column(form.EVDEUVRecipientListFrame.Grid, 0));
            });
            Ui.Run(() =>
            {
                // An impossible date: the dialog settles on today.
                TVDEUVRecipientForm form = Open();
                Ui.Answer(dialog =>
                {
                    // The typed date is invalid, yet only the original version is listed.
                    Ui.Type(((TVEffectiveSelectForm)dialog).DestinationTimePointVDateField, "32.13.2026");
                    dialog.DialogResult = DialogResult.OK;
                });
                Ui.Click(form.EffectiveToolButton);
                Assert.Equal(new[] { "AOK Süd Datenannahmestelle" }, Column(form.EVDEUVRecipientListFrame.Grid, 0));
            });
        }

        [Fact]
        public void DeleteStaysOffAndClosingWithChangesAsks()
        {
            Ui.Run(() =>
            {
                TVDEUVRecipientForm form = Open();
                // Delete stays off on the list and on the detail of an existing recipient.
                Assert.False(form.DeleteButton.Enabled);
                Ui.Click(form.DetailToolButton);
                Assert.False(form.DeleteButton.Enabled);
                Ui.Type(form.VDEUVRecipientDetailFrame1.NameVEdit, "Geändert");
                // Yes answers the prompt that closing with an unsaved name raises, so the name is
                // saved before the form is disposed.
                Ui.Answer(DialogResult.Yes);
                form.Close();
                Assert.True(form.IsDisposed);
                Assert.Equal("Geändert", DEUVRecipient.GetActiveEffectiveDEUVRecipientHistory("DR1").Single().GetHistory().GetName());
            });
        }
    }
}

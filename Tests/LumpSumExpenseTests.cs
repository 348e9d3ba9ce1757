/*
 * Exercises the lump-sum expense window end to end through the Ui helper. Each test runs inside
 * Ui.Run and seeds data in one of two ways: by committing LumpSumExpense objects directly, or by
 * adding rows to the stubbed app server table. It then opens the form and drives its list, detail,
 * history and effective pages by clicking and typing. Dialogs are answered by handlers registered
 * with Ui.Answer before the action that opens them, and Ui.Shown collects the messages and dialogs
 * that appeared. Assertions read both the German-formatted grid and field texts and the committed
 * objects, so each behaviour is checked on screen and in storage.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using DBTWrapper;
using PForms;
using VLumpSumExpense;
using Xunit;

namespace Tests
{
    public class LumpSumExpenseTests
    {
        /// <summary>
        /// Read once when the class loads; the New test expects a new entry to start on the first
        /// of January of this year.
        /// </summary>
        private static readonly int ThisYear = DateTime.Today.Year;

        /// <summary>
        /// With a null oid this creates a fresh entry. With an oid it edits the first version
        /// returned by the active effective history and moves its valid-from to the given year.
        /// Committing an oid with 2021 after a 2020 entry therefore adds a second version, and
        /// committing 2021 again replaces that one, as the history test shows with 4400 giving way
        /// to 4500.
        /// </summary>
        private static LumpSumExpense Commit(string oid, int validFromYear, int lumpSum)
        {
            LumpSumExpense entry = oid == null ? new LumpSumExpense() : LumpSumExpense.GetActiveEffectiveLumpSumExpenseHistory(oid)[0];
            // VDate takes day, zero-based month and year: VDate(1, 0, 2020) shows as 01.01.2020 in
            // the list.
            entry.SetValidFrom(new VDate(1, 0, validFromYear));
            entry.GetHistory().SetLumpSumExpense(new VFixed(lumpSum));
            // Every seeded entry gets the same value type oid; the list shows it as 1001 and the
            // detail resolves it to its description.
            entry.GetHistory().SetOidValueTypeLumpSumExpense("VT1001");
            entry.Commit();
            return entry;
        }

        private static TVLumpSumExpenseForm Open() => Ui.Open<TVLumpSumExpenseForm>("Kostenpauschale");

        private static TVLumpSumExpenseDetailFrame OpenDetail(TVLumpSumExpenseForm form)
        {
            Ui.Click(form.DetailToolButton);
            // Page 1 of the tabless page control is the detail frame; 0 is the list, 2 the history
            // list and 3 the effective list.
            Assert.Equal(1, form.VPageControlWithoutTabs1.ActivePageIndex);
            return form.VLumpSumExpenseDetailFrame1;
        }

        [Fact]
        public void OpeningTheWindowListsTheCurrentEntry()
        {
            Ui.Run(() =>
            {
                Commit(null, 2020, 4000);
                var grid = Open().VLumpSumExpenseListFrame1.Grid;
                Assert.Equal(1, grid.RowCount);
                // Column 2 holds valid-from, 4 the lump sum in German number format and 6 the
                // value type key; column 3 stays empty while only one version exists.
                Assert.Equal("01.01.2020", grid[2, 0].Value);
                Assert.Equal("", grid[3, 0].Value);
                Assert.Equal("4.000,00", grid[4, 0].Value);
                Assert.Equal("1001", grid[6, 0].Value);
            });
        }

        [Fact]
        public void NewOpensAnEmptyDetailValidFromTheFirstOfThisYearAndOnlyWhileTheListIsEmpty()
        {
            Ui.Run(() =>
            {
                TVLumpSumExpenseForm form = Open();
                Assert.True(form.NewButton.Enabled);
                // New switches straight to the detail page with an empty value type, and
                // afterwards New itself is disabled.
                Ui.Click(form.NewButton);
                Assert.Equal(1, form.VPageControlWithoutTabs1.ActivePageIndex);
                Assert.Equal("01.01." + ThisYear, form.VLumpSumExpenseDetailFrame1.ValidFromVDateField.Text);
                Assert.Equal("", form.VLumpSumExpenseDetailFrame1.ValueTypeLumpSumExpenseField.Text);
                Assert.False(form.NewButton.Enabled);
            });
            Ui.Run(() =>
            {
                // With an entry already stored, both the toolbar button and the list frame's own
                // New action start disabled.
                Commit(null, 2020, 4000);
                TVLumpSumExpenseForm form = Open();
                Assert.False(form.NewButton.Enabled);
                Assert.False(form.VLumpSumExpenseListFrame1.NewAction.Enabled);
            });
        }

        [Fact]
        public void DetailShowsTheSelectedEntryAndBackReturnsToTheList()
        {
            Ui.Run(() =>
            {
                Commit(null, 2020, 4000);
                TVLumpSumExpenseForm form = Open();
                TVLumpSumExpenseDetailFrame detail = OpenDetail(form);
                Assert.Equal("01.01.2020", detail.ValidFromVDateField.Text);
                Assert.Equal("4.000,00", detail.LumpSumExpenseField.Text);
                Assert.Equal("Kostenpauschale Abgeordnete", detail.ValueTypeLumpSumExpenseEdit.Text);
                Ui.Click(form.BackToolButton);
                Assert.Equal(0, form.VPageControlWithoutTabs1.ActivePageIndex);

                // A slot that the entry now leaves empty keeps no value type of the version shown before.
                LumpSumExpense entry = LumpSumExpense.GetActiveLumpSumExpenses(new Sortierung())[0];
                entry.GetHistory().SetOidValueTypeLumpSumExpense("");
                entry.Commit();
                Ui.Click(form.ReloadToolButton);
                detail = OpenDetail(form);
                // 999 matches no value type. Leaving the field therefore falls back to the
                // reloaded entry's choice, which is now empty, and not to 1001.
                Ui.Type(detail.ValueTypeLumpSumExpenseField.EditControl, "999");
                Ui.Leave(detail.ValueTypeLumpSumExpenseField);
                Assert.Equal("", detail.ValueTypeLumpSumExpenseField.Text);
            });
        }

        [Fact]
        public void TheRateOfIncreaseFollowsTheLumpSumAgainstTheVersionBeforeTheValidFromDate()
        {
            Ui.Run(() =>
            {
                Commit(null, 2020, 4000);
                TVLumpSumExpenseDetailFrame detail = OpenDetail(Open());
                Ui.Type(detail.LumpSumExpenseField, "4400");
                // While valid-from still equals the stored version's date, there is no earlier
                // version to compare against, so the rate stays 0,00 even at 4400.
                Assert.Equal("0,00", detail.RateOfIncreaseField.Text);
                Ui.Type(detail.ValidFromVDateField, "01.01.2021");
                // The amount is typed again after the date change; the 2020 version is now the one
                // before, so 4400 / 4000 − 1 gives 10,00.
                Ui.Type(detail.LumpSumExpenseField, "4400");
                Assert.Equal("10,00", detail.RateOfIncreaseField.Text);
                // The rate also drives the amount: 4000 × 1.05 = 4200.
                Ui.Type(detail.RateOfIncreaseField, "5");
                Assert.Equal("4.200,00", detail.LumpSumExpenseField.Text);
            });
        }

        [Fact]
        public void AValueTypeIsFoundByItsKeyOrPickedInTheSearchDialog()
        {
            Ui.Run(() =>
            {
                TVLumpSumExpenseForm form = Open();
                Ui.Click(form.NewButton);
                TVLumpSumExpenseDetailFrame detail = form.VLumpSumExpenseDetailFrame1;
                // 1001 matches exactly one value type, so leaving the field fills the description
                // without opening a dialog.
                Ui.Type(detail.ValueTypeLumpSumExpenseField.EditControl, "1001");
                Ui.Leave(detail.ValueTypeLumpSumExpenseField);
                Assert.Equal("Kostenpauschale Abgeordnete", detail.ValueTypeLumpSumExpenseEdit.Text);
                Assert.Empty(Ui.Shown);

                // An ambiguous key opens the dialog with the candidates; the user picks one.
                Ui.Answer(dialog =>
                {
                    ListView list = ((TVValueTypeSearchForm)dialog).ResultListView;
                    Assert.Equal(new[] { "1001", "1002", "1003", "1004" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    // Index 1 of the four candidates is 1002; confirming with OK hands it back to
                    // the field.
                    list.Items[1].Selected = true;
                    ((TVValueTypeSearchForm)dialog).OkButton.PerformClick();
                });
                Ui.Type(detail.ValueTypeCompensationPresidentField.EditControl, "10");
                // Leaving the field runs the lookup; the ambiguous key 10 opens the search dialog,
                // which the handler registered above answers.
                Ui.Leave(detail.ValueTypeCompensationPresidentField);
                Assert.Equal("1002", detail.ValueTypeCompensationPresidentField.Text);
                Assert.Equal("Aufwandsentschädigung Präsident", detail.ValueTypeCompensationPresidentEdit.Text);

                // An unknown key is not taken: the dialog finds nothing, and without a pick the
                // field shows the value type chosen before.
                Ui.Answer(dialog => Assert.Empty(((TVValueTypeSearchForm)dialog).ResultListView.Items));
                Ui.Type(detail.ValueTypeCompensationPresidentField.EditControl, "999");
                Ui.Leave(detail.ValueTypeCompensationPresidentField);
                Assert.Equal("1002", detail.ValueTypeCompensationPresidentField.Text);
                // Two dialogs in all, one for the ambiguous key and one for the unknown key; the
                // unique key opened none.
                Assert.Equal(2, Ui.Shown.Count);
            });
        }

        /// <summary>
        /// Fills every required field of a new entry: the lump sum, the president compensation and
        /// the four value type keys 1001 to 1004. Each key is followed by leaving its field,
        /// because the lookup that turns a key into a value type runs on leave.
        /// </summary>
        private static void FillNewEntry(TVLumpSumExpenseDetailFrame detail, string lumpSum)
        {
            Ui.Type(detail.LumpSumExpenseField, lumpSum);
            Ui.Type(detail.CompensationPresidentField, "1000");
            foreach (var (field, key) in new[] { (detail.ValueTypeLumpSumExpenseField, "1001"), (detail.ValueTypeCompensationPresidentField, "1002"), (detail.ValueTypeCompensationVicePresidentField, "1003"), (detail.ValueTypeDecreaseField, "1004") })
            {
                Ui.Type(field.EditControl, key);
                Ui.Leave(field);
            }
        }

        [Fact]
        public void SaveCommitsTheEntryAndANewValidFromDateAddsAVersion()
        {
            Ui.Run(() =>
            {
                TVLumpSumExpenseForm form = Open();
                Ui.Click(form.NewButton);
                TVLumpSumExpenseDetailFrame detail = form.VLumpSumExpenseDetailFrame1;
                Ui.Type(detail.ValidFromVDateField, "01.03.2020");
                FillNewEntry(detail, "4000");
                Assert.True(form.SaveButton.Enabled);
                Ui.Click(form.SaveButton);
                // A successful save disables Save until the next edit.
                Assert.False(form.SaveButton.Enabled);
                var saved = LumpSumExpense.GetActiveLumpSumExpenses(new Sortierung()).Single();
                Assert.Equal(new VFixed(4000).GetValue(), saved.GetHistory().GetLumpSumExpense().GetValue());
                // The decrease field received key 1004 in FillNewEntry and is stored as value type
                // oid VT1004.
                Assert.Equal("VT1004", saved.GetHistory().GetOidValueTypeDecrease());

                Ui.Type(detail.ValidFromVDateField, "01.01.2021");
                Ui.Type(detail.LumpSumExpenseField, "4400");
                // The saved entry now gets a different valid-from date, so this save adds a second
                // version instead of replacing the first.
                Ui.Click(form.SaveButton);
                Assert.Equal(2, LumpSumExpense.GetActiveEffectiveLumpSumExpenseHistory(saved.GetObjectID()).Count);
                Ui.Click(form.BackToolButton);
                // The list's single row shows the newest version, 4.400,00 from 01.01.2021.
                Assert.Equal("4.400,00", form.VLumpSumExpenseListFrame1.Grid[4, 0].Value);
                Assert.Equal("01.01.2021", form.VLumpSumExpenseListFrame1.Grid[2, 0].Value);
            });
        }

        [Fact]
        public void SaveRefusesAMissingValueType()
        {
            Ui.Run(() =>
            {
                TVLumpSumExpenseForm form = Open();
                Ui.Click(form.NewButton);
                Ui.Type(form.VLumpSumExpenseDetailFrame1.LumpSumExpenseField, "4000");
                // Only the lump sum was entered and the required value types are empty, so the
                // save is refused with the required-fields message.
                Ui.Click(form.SaveButton);
                Assert.Equal(new[] { "Bitte füllen Sie alle Pflichtfelder aus." }, Ui.Shown);
                Assert.Empty(LumpSumExpense.GetActiveLumpSumExpenses(new Sortierung()));
                // Save stays enabled after the refusal.
                Assert.True(form.SaveButton.Enabled);
            });
        }

        [Fact]
        public void TheHistoryListsShowTheVersionsAndTheirDetailIsReadOnly()
        {
            Ui.Run(() =>
            {
                string oid = Commit(null, 2020, 4000).GetObjectID();
                Commit(oid, 2021, 4400);
                // Both later commits use 2021, so the second replaces the first: the history holds
                // 4000 and 4500, not 4400.
                Commit(oid, 2021, 4500);
                TVLumpSumExpenseForm form = Open();
                Ui.Click(form.HistoryToolButton);
                Assert.Equal(2, form.VPageControlWithoutTabs1.ActivePageIndex);
                Assert.Equal(new[] { "4.000,00", "4.500,00" }, Column(form.HVLumpSumExpenseListFrame.Grid, 4));

                Ui.Click(form.DetailToolButton);
                TVLumpSumExpenseDetailFrame detail = form.VLumpSumExpenseDetailFrame1;
                Assert.Equal("4.000,00", detail.LumpSumExpenseField.Text);
                Assert.False(detail.LumpSumExpenseField.Enabled);
                Assert.False(detail.ValidFromVDateField.Enabled);
                // LastToolButton steps the read-only detail to the newest version in the history.
                Ui.Click(form.LastToolButton);
                Assert.Equal("4.500,00", detail.LumpSumExpenseField.Text);
                Ui.Click(form.BackToolButton);
                // Two Backs are needed: detail to history, then history to list.
                Ui.Click(form.BackToolButton);
                Assert.Equal(0, form.VPageControlWithoutTabs1.ActivePageIndex);

                Ui.Answer(dialog =>
                {
                    ((PersonnelGui.TVEffectiveSelectForm)dialog).DestinationTimePointRadioButton.Checked = true;
                    // Setting DialogResult to OK closes the effective-date dialog as confirmed,
                    // with the destination time point option chosen.
                    dialog.DialogResult = DialogResult.OK;
                });
                Ui.Click(form.EffectiveToolButton);
                Assert.Equal(3, form.VPageControlWithoutTabs1.ActivePageIndex);
                Assert.Equal(new[] { "4.000,00", "4.500,00" }, Column(form.EVLumpSumExpenseListFrame.Grid, 4));
            });
        }

        [Fact]
        public void VersionQueriesFollowValidityAndEffectivity()
        {
            Ui.Run(() =>
            {
                // Version 2020 was replaced on 1 June 2025 by a save with the same valid-from date;
                // version 2030 is valid only in the future.
                Stubs.AppServer.Table("LumpSumExpense").Add(
                    Row("2020-01-01", "2024-01-01", "2025-06-01", 1000), Row("2020-01-01", "2025-06-01", null, 1100), Row("2030-01-01", "2024-01-01", null, 1200));
                // The active query returns one entry for L1, the current row of the 2020 version;
                // the superseded 1000 row is not counted.
                Assert.Equal(1100m, LumpSumExpense.GetActiveLumpSumExpenses(new Sortierung()).Single().GetHistory().GetLumpSumExpense().GetValue());
                var inEffect = LumpSumExpense.GetActiveEffectiveLumpSumExpenseHistory("L1");
                // Effective history lists each valid-from once with its current row: 1100, then
                // 1200.
                Assert.Equal(new[] { 1100m, 1200m }, inEffect.Select(v => v.GetHistory().GetLumpSumExpense().GetValue()));
                // The 2020 version is valid until 31.12.2029, the day before the 2030 version
                // starts.
                Assert.Equal("31.12.2029", inEffect[0].GetValidUntil().ToString());
                // All history also keeps the superseded 1000 row, giving three rows.
                Assert.Equal(3, LumpSumExpense.GetAllLumpSumExpenseHistory("L1").Count);
                var atStartOf2025 = LumpSumExpense.GetEffectiveLumpSumExpenseHistory("L1", new VDate(1, 0, 2025));
                // Seen from 1 January 2025, the 1100 row is not effective yet, so the 2020 version
                // still reads 1000.
                Assert.Equal(new[] { 1000m, 1200m }, atStartOf2025.Select(v => v.GetHistory().GetLumpSumExpense().GetValue()));
                VDate until = null;
                // GetEffectiveUntil fills the ref argument; for the 1000 row it is the effFrom of
                // the row that replaced it.
                atStartOf2025[0].GetEffectiveUntil(ref until);
                Assert.Equal("01.06.2025", until.ToString());
            });
        }

        /// <summary>
        /// Builds one stub row for oid L1; when effUntil is null the attribute is left out, which
        /// makes the row effective with no end.
        /// </summary>
        private static System.Xml.Linq.XElement Row(string validFrom, string effFrom, string effUntil, int lumpSum) =>
            System.Xml.Linq.XElement.Parse($"<row oid='L1' validFrom='{validFrom}' effFrom='{effFrom}' {(effUntil == null ? "" : $"effUntil='{effUntil}'")}><root /><history LumpSumExpense='{lumpSum}' /></row>");

        /// <summary>
        /// Reads one grid column as strings, top row first.
        /// </summary>
        private static string[] Column(DataGridView grid, int col) =>
            Enumerable.Range(0, grid.RowCount).Select(row => (string)grid[col, row].Value).ToArray();

        [Fact]
        public void ClosingWithUnsavedChangesAsksAndCancelKeepsTheWindow()
        {
            Ui.Run(() =>
            {
                Commit(null, 2020, 4000);
                TVLumpSumExpenseForm form = Open();
                Ui.Type(OpenDetail(form).LumpSumExpenseField, "4100");
                // Cancel on the unsaved-changes question aborts the close, so the form is not
                // disposed and exactly one question has been shown.
                Ui.Answer(DialogResult.Cancel);
                form.Close();
                Assert.False(form.IsDisposed);
                Assert.Single(Ui.Shown);
                // No closes the window without saving; the stored amount is still 4000.
                Ui.Answer(DialogResult.No);
                form.Close();
                Assert.True(form.IsDisposed);
                Assert.Equal(4000m, LumpSumExpense.GetActiveLumpSumExpenses(new Sortierung())[0].GetHistory().GetLumpSumExpense().GetValue());
            });
        }

        [Fact]
        public void ReloadReadsTheServerAgain()
        {
            Ui.Run(() =>
            {
                string oid = Commit(null, 2020, 4000).GetObjectID();
                TVLumpSumExpenseForm form = Open();
                // Committed after the window loaded and with the same valid-from, so it replaces
                // the 2020 version; the grid shows it only after Reload.
                Commit(oid, 2020, 4100);
                Ui.Click(form.ReloadToolButton);
                Assert.Equal("4.100,00", form.VLumpSumExpenseListFrame1.Grid[4, 0].Value);
            });
        }
    }
}

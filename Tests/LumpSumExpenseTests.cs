using BaseWrapper;
using DBTWrapper;
using VLumpSumExpense;
using Xunit;

namespace Tests
{
    public class LumpSumExpenseTests
    {
        private static void Commit(int validFromYear, int lumpSum)
        {
            LumpSumExpense entry = new LumpSumExpense();
            entry.SetValidFrom(new VDate(1, 0, validFromYear));
            entry.GetHistory().SetLumpSumExpense(new VFixed(lumpSum));
            entry.Commit();
        }

        [Fact]
        public void OpeningTheWindowListsTheServersEntry()
        {
            Ui.Run(() =>
            {
                Commit(2020, 4000);
                TVLumpSumExpenseForm form = Ui.Open<TVLumpSumExpenseForm>("Kostenpauschale");
                var grid = form.VLumpSumExpenseListFrame1.Grid;
                Assert.Same(Ui.Main, form.MdiParent);
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("01.01.2020", grid[2, 0].Value);
                Assert.Equal("4.000,00", grid[4, 0].Value);
            });
        }
    }
}

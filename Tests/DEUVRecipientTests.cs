using System.Linq;
using System.Windows.Forms;
using VDEUVRecipient;
using Xunit;

namespace Tests
{
    public class DEUVRecipientTests
    {
        private static TVDEUVRecipientForm Open() => Ui.Open<TVDEUVRecipientForm>("DEÜV-Empfänger");

        private static string[] Row(DataGridView grid, int row) =>
            Enumerable.Range(0, grid.ColumnCount).Select(col => (string)grid[col, row].Value).ToArray();

        [Fact]
        public void OpeningTheWindowListsTheCurrentRecipients()
        {
            Ui.Run(() =>
            {
                var grid = Open().VDEUVRecipientListFrame1.Grid;
                Assert.Equal(1, grid.RowCount);
                Assert.Equal(new[] { "AOK Süd Datenannahmestelle", "", "", "01.01.2020", "", "Lohnbüro Zentrale", "AOK Süd", "AOK", "10800001" }, Row(grid, 0));
            });
        }
    }
}

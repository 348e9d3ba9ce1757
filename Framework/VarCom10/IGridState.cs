namespace VarCom10
{
    /// <summary>
    /// The state behind a grid: it formats the cells, decides which cells can be edited and
    /// follows the selected row.
    /// </summary>
    public interface IGridState
    {
        VCellFormatter GridGetCellFormatter(int col, int row);

        bool GridIsCellEditable(int col, int row);

        void GridRowChanged(int row);
    }
}

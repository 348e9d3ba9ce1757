namespace VarCom10
{
    /// <summary>
    /// What a detail state shows: the selected object of a list.
    /// </summary>
    public interface DataSource<TBo, TData>
    {
        TBo GetSelected();

        void SetSelectedBo(TBo bo);
    }
}

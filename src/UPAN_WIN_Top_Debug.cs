namespace UPAN_WIN
{
    #region Глобальные объявления. Делегаты
    public delegate void ActionWithStringInput(string input_string);

    public delegate void ActionWithThreeIntParameters(int msg_type, int block_count, int byte_count);

    public delegate void SimpleAction();

    /// <summary>
    /// Arguments arrive as an untyped params array, so each handler must cast them itself.
    /// </summary>
    public delegate void ThreadControllersDelegate(params object[] par1);
    #endregion // Глобальное
}

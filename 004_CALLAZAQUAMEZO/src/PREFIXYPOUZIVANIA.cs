namespace CALLAZA.QUAMEZO
{
    /// <summary>
    /// Prefix tabuliek segmentu: hodnota CALLAZA_p_TablePrefix (posledny parameter konstruktora CALLAZA_AddOn).
    /// 2 = nazvy tabuliek z kodu add-onu (CALLAZA_<kod>NAS), inak z prefixu add-onu.
    /// </summary>
    public enum PREFIXYPOUZIVANIA
    {
        AddOnPrefix = 1,
        AddOnCode = 2
    }
}

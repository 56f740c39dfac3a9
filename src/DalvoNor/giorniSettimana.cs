/*
 * Numbers the days in order from Lunedi=1 through Domenica=7, with Invalido set apart at -1.
 */
namespace DalvoNor
{
//    i giorni della settiana
    public enum giorniSettimana:int
    {
        Lunedi=1,
        Martedi,
        Mercoledi,
        Giovedi,
        Venerdi,
        Sabato,
        Domenica,
        Invalido=-1
    }
}

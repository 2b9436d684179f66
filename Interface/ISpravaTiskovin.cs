/*
 * Declares listing names and finding a name's int id; Tiskoviny offers both.
 */
using System.Collections.Generic;

namespace midetec.Interface
{
    interface ISpravaTiskovin
    {
        List<string> GetDruhTiskovin();
        int GetIdTiskoviny(string nazev);
    }
}

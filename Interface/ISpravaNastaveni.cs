/*
 * Declares loading and saving Nastaveni, an email-settings check and an antialiasing flag.
 */
using System.Windows.Forms;
using midetec.Model;

namespace midetec.Interface
{
    interface ISpravaNastaveni
    {
        Nastaveni GetNastveni();
        void SaveSetings(Nastaveni nastaveni);
        string ValidNastaveniEmail();
        bool isAntialiasing();
    }
}

/*
 * Passes requests for the list of publication kinds and for an ID looked up by name straight
 * through to the model object returned by Tiskoviny.GetInstanc().
 */
using System.Collections.Generic;
using midetec.Interface;
using midetec.Model;

namespace midetec.Controler
{
    class SpravaTiskovin : ISpravaTiskovin
    {
        Tiskoviny modelTiskoviny = Tiskoviny.GetInstanc();

        public List<string> GetDruhTiskovin()
        {
           return modelTiskoviny.GetDruhTiskovin();
        }

        public int GetIdTiskoviny(string nazev)
        {
            return modelTiskoviny.GetIdTiskoviny(nazev);

        }
    }
}

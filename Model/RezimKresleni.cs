/*
 * Lists the modes set and read through SetRezimKresleni and GetRezimKresleni.
 */
namespace midetec.Model
{
    internal enum RezimKresleni
    {
        vyber,
        obdelnik,
        elipsa,
        cara,
        text,
        obrazek
    }
}

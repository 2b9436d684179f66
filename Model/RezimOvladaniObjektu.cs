/*
 * Declares an internal three-member enum; its default (zero) value is roztahovani.
 */
namespace midetec.Model
{
    enum RezimOvladaniObjektu
    {
        roztahovani,
        posouvani,
        nic
    }
}

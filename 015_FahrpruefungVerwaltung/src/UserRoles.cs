/*
 * Role numbers for application users; each member keeps its explicit int value, so stored numbers
 * map back unchanged.
 */
namespace GARTELIX.Global {

    /// <summary>
    /// Rollen der Anwender.
    /// </summary>
    public enum UserRoles : int {
        Pruefstelle = 1,
        Aufsichtsperson = 2,
        Pruefer = 3,
        AufsichtUndPruefstelle = 4,
        NB_Aufsichtsperson = 5,
        NB_AufsichtUndPruefstelle = 6,
        Demo_User = 7,
        AM_Demo_User = 8,
    }
}
